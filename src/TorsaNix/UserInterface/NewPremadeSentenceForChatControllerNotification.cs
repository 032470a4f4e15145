/*
 * Notification carrying a premade sentence's code, which the chat controller sends as text built
 * from that code.
 */
using TorsaNix.Foundation;

namespace TorsaNix.UserInterface
{
    public class NewPremadeSentenceForChatControllerNotification : Notification
    {
        public const string Identifier = "NewPremadeSentenceForChatControllerNotification";
        public int Code { get; }

        public NewPremadeSentenceForChatControllerNotification(int code) : base(Identifier)
        {
            Code = code;
        }
    }
}
