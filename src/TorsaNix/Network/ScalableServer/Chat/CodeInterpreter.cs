/*
 * Replaces the text of system-coded chat entries with localized sentences. Awake builds a
 * code-to-translation-key table from fixed administrative codes plus any premade sentences, and
 * both the reception and sending hooks look codes up in it.
 */
using System.Collections.Generic;
using TorsaNix.Foundation;
using TorsaNix.Network.ScalableServer.Chat;
using UnityEngine;
using TorsaNix.Utils;

namespace TorsaNix.Network.ScalableServer.Chat
{
	public class CodeInterpreter : Interpreter
	{
		[SerializeField] private PremadeSentenceData _premadeSentenceData;
		private Dictionary<int, string> _codeToTranslationKeys;
		
		protected void Awake()
		{
			// Codes 2 and 3 share a key. Add throws ArgumentException for a premade code that is
			// already present, including any of these.
			_codeToTranslationKeys = new Dictionary<int, string>()
			{
				{1, "Chat.AdministrativeMessage.Welcome.ingame"},
				{2, "Chat.AdministrativeMessage.Report.advertisement"},
				{3, "Chat.AdministrativeMessage.Report.advertisement"},
				{4, "Chat.AdministrativeMessage.Report.thanks"},
				{5, "Chat.AdministrativeMessage.Report.coolDown"},
				{6, "Chat.AdministrativeMessage.Help.help"},
				{9, "Chat.AdministrativeMessage.Welcome.lobby"},
			};
			
			if(_premadeSentenceData != null)
			{
				foreach (PremadeSentenceData.Data data in _premadeSentenceData.datas)
				{
					_codeToTranslationKeys.Add(data.Code, data.TranslationKey);
				}
			}
		}

		public override void Interpret(ChatEntry entry)
		{
			// A code of 0 or below is an ordinary player message and keeps its text; an unknown
			// positive code is logged and also left as is.
			if (entry.CodeSystem < 1)
			{
				return;
			}

			string translationKey;
			if (!_codeToTranslationKeys.TryGetValue(entry.CodeSystem, out translationKey))
			{
				GalterixLogger.Warning("CodeInterpreter", () => string.Format("Code server not found {0}", entry.CodeSystem));
				return;
			}

			entry.TextInterpreted = CoreApplication.Instance.LocalizationManager.GetLocalizedText(translationKey);
		}

		public override string Interpret(string message, int codeSystem, int broadcastCode, List<int> recipientIds)
		{
			if(codeSystem < 1)
			{
				return message;
			}

			string translationKey;
			if (!_codeToTranslationKeys.TryGetValue(codeSystem, out translationKey))
			{
				GalterixLogger.Warning("CodeInterpreter", () => string.Format("Code server not found {0}", codeSystem));
				return message;
			}

			// For a known code the typed message is discarded and the localized sentence is sent
			// instead.
			return CoreApplication.Instance.LocalizationManager.GetLocalizedText(translationKey);
		}
	}
}
