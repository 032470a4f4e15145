/*
 * Notification carrying a message and broadcast code for the chat controller to send.
 */
using TorsaNix.Foundation;

namespace TorsaNix.UserInterface
{
    public class NewMessageForChatControllerNotification : Notification
    {
        public const string Identifier = "NewMessageForChatControllerNotification";
        public string Message { get; }
        /// <summary>
        /// Defaults to 0 when the constructor is given no code.
        /// </summary>
        public int BroadCastCode { get; }

        public NewMessageForChatControllerNotification(string message, int broadcastCode = 0) : base(Identifier)
        {
            Message = message;
            BroadCastCode = broadcastCode;
        }
    }
}
