/*
 * Notification posted by Chat when its whole entry list should be redrawn, after a history load or
 * a buddy change.
 */
using TorsaNix.Foundation;
using TorsaNix.Network.ScalableServer.Chat;

namespace TorsaNix.Network.ScalableServer.Chat
{
	public class ChatHistoryReceivedNotification : Notification
	{
		public const string Identifier = "ChatHistoryReceivedNotification";

		public ChatHistoryReceivedNotification(Chat chat) : base(Identifier, chat)
		{
		}

		public Chat Chat
		{
			get { return Subject as Chat; }
		}
	}
}
