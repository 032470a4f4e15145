/*
 * Notification posted by Chat for a single new entry; the chat is the subject and the entry is
 * carried alongside it.
 */
using TorsaNix.Foundation;

namespace TorsaNix.Network.ScalableServer.Chat
{
	public class ChatEntryReceivedNotification : Notification
	{
		public const string Identifier = "ChatEntryReceivedNotification";

		public ChatEntryReceivedNotification(Chat chat, ChatEntry entry) : base(Identifier, chat)
		{
			Entry = entry;
		}

		public Chat Chat
		{
			get { return Subject as Chat; }
		}

		public ChatEntry Entry { get; private set; }
	}
}
