/*
 * Handles private messages: typing "/Name text" sends the text to one player, whose ID is learned
 * from the names seen in incoming entries.
 */
using System;
using System.Collections.Generic;
using TorsaNix.Foundation;
using TorsaNix.Network.ScalableServer.Chat;

namespace TorsaNix.Network.ScalableServer.Chat
{
	public class WhisperInterpreter : Interpreter
	{
		private const string _commandStart = "/";
		private readonly Dictionary<string, int> _pseudoToId = new Dictionary<string, int>(128, StringComparer.Ordinal);

		public override void Interpret(ChatEntry entry)
		{
			// Incoming entries from others that are addressed to exactly one recipient get the
			// localized whisper prefix. Non-system ones also record the sender's name, with the
			// latest ID winning.
			if(!entry.IsFromMe && entry.RecipientIds != null && entry.RecipientIds.Count == 1)
			{
				entry.TextInterpreted = CoreApplication.Instance.LocalizationManager.GetLocalizedText("Chat.Whisper.Main") + entry.TextInterpreted;
			}

			if(entry.CodeSystem > 0 || entry.IsFromMe)
			{
				return;
			}

			_pseudoToId[entry.PlayerName] = entry.GlobalPlayerID;
		}

		public override string Interpret(string message, int codeSystem, int broadcastCode, List<int> recipientIds)
		{
			if(!message.StartsWith(_commandStart))
			{
				return message;
			}

			// Example: "/p1 hi there" looks up "p1" and, if it is known, sends " hi there" with a
			// leading space to that ID. An unknown name sends the whole line unchanged and with no
			// recipient.
			string [] splittedMessage = message.Split(new string [] {" "}, StringSplitOptions.None);
			int playerId;
			if(!_pseudoToId.TryGetValue(splittedMessage[0].Remove(0,_commandStart.Length), out playerId))
			{
				return message;
			}

			message = string.Empty;
			for(int index = 1; index < splittedMessage.Length; index++)
			{
				message += " " + splittedMessage[index];
			}

			recipientIds.Add(playerId);
			return message;
		}

	}
}
