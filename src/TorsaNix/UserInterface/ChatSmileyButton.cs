/*
 * Posts its SmileyText as a new chat message notification, which the chat controller sends with
 * broadcast code 0.
 */
using TorsaNix.Foundation;
using UnityEngine;

namespace TorsaNix.UserInterface
{
    public class ChatSmileyButton : MonoBehaviour
    {
        public string SmileyText;

        public void Send()
        {
            CoreApplication.Instance.NotificationCenter.PostNotification(new NewMessageForChatControllerNotification(SmileyText));
        }
    }
}
