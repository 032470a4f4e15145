/*
 * Keeps the newest-first list of chat entries for one game, or for the lobby when the game ID is
 * null, fed by a ChatWorkflow's events. Incoming raw entries are filtered by game and turned into
 * ChatEntry objects flagged as mine or a buddy's. They then run through the registered reception
 * interpreters and the list is capped in size, after which a notification is posted. Outgoing text
 * goes through the sending interpreters, which may also pick recipients, is cut to the length
 * limit, and is handed back to the workflow. Dispose detaches from the workflow's events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorsaNix.Foundation;
using TorsaNix.Network.ScalableServer.Chat;
using com.zenmerix;

namespace TorsaNix.Network.ScalableServer.Chat
{
	public class Chat : IDisposable
	{

		public const int MessageLengthMaximum = 512;

		private readonly ChatWorkflow _workflow;

		public IList<ChatEntry> Entries
		{
			get { return _entries.AsReadOnly(); }
		}

		public int EntriesCount
		{
			get { return  _entries.Count; }
		}

		private readonly List<ChatEntry> _entries = new List<ChatEntry>();

		public ChatEntry EntryAtIndex(int index)
		{
			return _entries[index];
		}

		public long? GameId
		{
			get;
			private set;
		}

		private IEnumerable<Player> _buddies;
		public IEnumerable<Player> Buddies
		{
			get { return _buddies; }
			// Setting the buddies rechecks IsBuddy on every stored entry by matching WWWId against
			// GlobalPlayerID. A history notification is posted only when at least one flag
			// flipped, and a null value clears every flag.
			set
			{
				_buddies = value;
				bool changed = false;
				foreach (ChatEntry chatEntry in _entries)
				{
					bool wasBuddy = chatEntry.IsBuddy;
					chatEntry.IsBuddy = _buddies != null && _buddies.FirstOrDefault(player => player.WWWId == chatEntry.GlobalPlayerID) != null;
					if (wasBuddy != chatEntry.IsBuddy)
					{
						changed = true;
					}
				}

				if (changed)
				{
					CoreApplication.Instance.NotificationCenter.PostNotification(new ChatHistoryReceivedNotification(this));
				}
			}
		}

		/// <summary>
		/// Upper bound on stored entries; AddChatEntry drops entries from the end of the list once
		/// it is exceeded.
		/// </summary>
		public int MessagesCountMaximum = 5000;

		public Chat(ChatWorkflow workflow, long? gameId = null)
		{
			GameId = gameId;
			_workflow = workflow;
			// These handlers stay attached to the workflow until Dispose removes them.
			_workflow.ChatReceived += ChatReceived;
			_workflow.ChatHistoryReceived += ChatHistoryReceived;
		}

		public void Dispose()
		{
			_workflow.ChatReceived -= ChatReceived;
			_workflow.ChatHistoryReceived -= ChatHistoryReceived;
			_entries.Clear();
		}

		private void ChatReceived(ChatEntryRaw entryRaw)
		{
			// Only the entries of this chat's game (0 for the lobby) are taken.
			if (entryRaw.GameId != (GameId ?? 0))
			{
				return;
			}
			ChatEntry entry = ChatEntryFromRaw(entryRaw);
			AddChatEntry(entry);
			CoreApplication.Instance.NotificationCenter.PostNotification(new ChatEntryReceivedNotification(this, entry));
		}

		private void ChatHistoryReceived(long gameId, List<ChatEntryRaw> entriesRaw)
		{
			if (gameId != (GameId ?? 0))
			{
				return;
			}
			// A history replaces the whole list, and because each entry is inserted at the front,
			// the list ends up in the reverse of the raw order.
			_entries.Clear();
			foreach (ChatEntryRaw entryRaw in entriesRaw)
			{
				ChatEntry entry = ChatEntryFromRaw(entryRaw);
				AddChatEntry(entry);
			}

			CoreApplication.Instance.NotificationCenter.PostNotification(new ChatHistoryReceivedNotification(this));
		}

		private void AddChatEntry(ChatEntry entry)
		{
			// Reception interpreters run after insertion and before trimming. Example: with the
			// maximum at 5000, the 5001st entry brings the count to 5001, and the entry at index
			// 5000, the oldest, is removed.
			_entries.Insert(0, entry);

			ApplyReceptionInterpreter(entry);

			while (_entries.Count > MessagesCountMaximum)
			{
				_entries.RemoveAt(_entries.Count - 1);
			}
		}

		private ChatEntry ChatEntryFromRaw(ChatEntryRaw entryRaw)
		{
			ChatEntry entry = new ChatEntry(entryRaw);
			// Own entries are marked IsFromMe and are not checked against Buddies here; only other
			// players' entries can be marked as a buddy's.
			if (entry.GlobalPlayerID == CoreApplication.Instance.OAuthGate.UserDetails.UserId)
			{
				entry.IsFromMe = true;
			}
			else if(Buddies != null && Buddies.FirstOrDefault(player => player.WWWId == entry.GlobalPlayerID) != null)
			{
					entry.IsBuddy = true;
			}
			return entry;
		}

		public void SendMessage(string message, int broadcastCode = 0, int code = 0)
		{
			List<int> recipientIds;
			// Interpreters run in registration order, each seeing the previous one's output and
			// able to add recipient IDs. Truncation comes after them, so any text they add counts
			// toward the 512 characters.
			message = ApplySendingInterpreter(message, code, broadcastCode, out recipientIds);
			message = message.Substring(0, Math.Min(message.Length, MessageLengthMaximum));
			_workflow.SendMessage(message, GameId, recipientIds, code);
		}

		public void Clear()
		{
			_entries.Clear();
		}

		public void RefreshHistory()
		{
			_workflow.RefreshHistory(GameId);
		}

		public string InterpretMessage(string message)
		{
			foreach (IMessageTypingInterpreter interpreter in _typingInterpreter)
			{
				message = interpreter.InterpretTyping(message);
			}
			return message;
		}

		private readonly List<IReceptionInterpreter> _receptionInterpreter = new List<IReceptionInterpreter>();
		public void RegisterReceptionInterpreter(IReceptionInterpreter interpreter)
		{
			_receptionInterpreter.Add(interpreter);
		}
		public void UnregisterReceptionInterpreter(IReceptionInterpreter interpreter)
		{
			_receptionInterpreter.Remove(interpreter);
		}

		private readonly List<ISendingInterpreter> _sendingInterpreter = new List<ISendingInterpreter>();
		public void RegisterSendingInterpreter(ISendingInterpreter interpreter)
		{
			_sendingInterpreter.Add(interpreter);
		}
		public void UnregisterSendingInterpreter(ISendingInterpreter interpreter)
		{
			_sendingInterpreter.Remove(interpreter);
		}

		private readonly List<IMessageTypingInterpreter> _typingInterpreter = new List<IMessageTypingInterpreter>();
		public void RegisterTypingInterpreter(IMessageTypingInterpreter interpreter)
		{
			_typingInterpreter.Add(interpreter);
		}
		public void UnregisterTypingInterpreter(IMessageTypingInterpreter interpreter)
		{
			_typingInterpreter.Remove(interpreter);
		}

		private void ApplyReceptionInterpreter(ChatEntry entry)
		{
			foreach (IReceptionInterpreter interpreter in _receptionInterpreter)
			{
				interpreter.Interpret(entry);
			}
		}

		private string ApplySendingInterpreter(string message, int codeSystem, int codeBroadcast, out List<int> recipientIds)
		{
			recipientIds = new List<int>();
			foreach (ISendingInterpreter interpreter in _sendingInterpreter)
			{
				message = interpreter.Interpret(message, codeSystem, codeBroadcast, recipientIds);
			}
			return message;
		}
	}
}
