/*
 * Chat data: the raw entry from the server, the display entry that interpreters rewrite, and two
 * ScriptableObject tables for premade sentences and smileys.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace TorsaNix.Network.ScalableServer.Chat
{
	public class ChatEntryRaw
	{
		public string PlayerName { get; set; }
		public string Text { get; set; }
		public int CodeSystem { get; set; }
		public DateTime DateTime { get; set; }
		public int GlobalPlayerID { get; set; }
		public List<int> RecipientIds { get; set; }
		/// <summary>
		/// The game the entry was said in, 0 for the lobby.
		/// </summary>
		public long GameId { get; set; }

		public override string ToString()
		{
			return String.Format("ChatEntry for {0} Code {1} Time {2} Message {3}",PlayerName,CodeSystem,DateTime,Text);
		}
	}

	public class ChatEntry : ChatEntryRaw
	{
		public string PlayerNameInterpreted { get; set; }
		public string TextInterpreted { get; set; }
		public string DateTimeInterpreted { get; set; }
		public bool IsFromMe { get; set; }
		public bool IsBuddy { get; set; }
		public int CodeBroadcast { get; set; }
		public GameObject TableViewCellPrefab { get; set; }

		/// <summary>
		/// Each interpreted field starts as a copy of its raw value, so interpreters that append or
		/// replace work from the original name and text. The date starts as the short date.
		/// RecipientIds is copied into a new list, so the raw list is left untouched, and stays
		/// null when the raw entry has none.
		/// </summary>
		public ChatEntry(ChatEntryRaw raw)
		{
			PlayerName = PlayerNameInterpreted = raw.PlayerName;
			Text = TextInterpreted = raw.Text;
			CodeSystem = raw.CodeSystem;
			DateTime = raw.DateTime;
			GlobalPlayerID = raw.GlobalPlayerID;
			DateTimeInterpreted = raw.DateTime.ToShortDateString();
			if(raw.RecipientIds != null)
			{
				RecipientIds = new List<int>(raw.RecipientIds);
			}
		}

		public override string ToString()
		{
			return String.Format("ChatEntry for {0} Code {1} Time {2} Message {3}",PlayerName,CodeSystem,DateTime,Text);
		}
	}

	public class PremadeSentenceData : ScriptableObject
	{
		[Serializable]
		public struct Data
		{
			/// <summary>
			/// Code is the system code that CodeInterpreter maps to TranslationKey; a duplicate
			/// across rows, or one that clashes with its built-in codes, makes its Awake throw.
			/// </summary>
			public int Code;
			public string TranslationKeyResum;
			public string TranslationKey;
		}
		public Data[] datas;
	}

	public class SmileyData : ScriptableObject
	{
		[Serializable]
		public struct Data
		{
			/// <summary>
			/// Every text model maps to this SpriteCode in SmileyInterpreter; a model listed in
			/// several rows takes the last row's code.
			/// </summary>
			public string[] TextModels;
			public string SpriteCode;
		}
		public Data[] datas;
	}
}
