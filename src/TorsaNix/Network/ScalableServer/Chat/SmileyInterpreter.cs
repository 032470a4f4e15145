/*
 * Swaps whole words in an entry's text and name for TextMeshPro sprite tags, using a
 * model-to-sprite table built from SmileyData in Awake.
 */
using System;
using System.Text;
using TorsaNix.Network.ScalableServer.Chat;
using UnityEngine;
using System.Collections.Generic;

namespace TorsaNix.Network.ScalableServer.Chat
{
	public class SmileyInterpreter : Interpreter
	{
		private readonly StringBuilder _stringBuilder = new StringBuilder(712);
		private readonly char[] _splitArray = {' '};

		[SerializeField] private SmileyData _smileyData;
		private Dictionary<string, string> _modelToSpriteCode;

		protected void Awake()
		{
			_modelToSpriteCode = new Dictionary<string, string>(StringComparer.InvariantCulture);
			foreach (SmileyData.Data data in _smileyData.datas)
			{
				foreach (string model in data.TextModels)
				{
					_modelToSpriteCode[model] = data.SpriteCode;
				}
			}
		}

		public override void Interpret(ChatEntry entry)
		{
			entry.TextInterpreted = Analyse(entry.TextInterpreted);
			entry.PlayerNameInterpreted = Analyse(entry.PlayerNameInterpreted);
		}

		private string Analyse(string text)
		{
			// Splits on single spaces and matches each word exactly. Example: if ":)" were a model
			// for code "s", then "hi :)" becomes "hi <sprite name="s"> " with a trailing space,
			// and ":)" on its own also gets the 250% size tag because it is the only word.
			string [] sentenceParts = text.Split(_splitArray);
			string spriteCode;
			for (int wordIndex = 0; wordIndex < sentenceParts.Length; wordIndex++)
			{
				string word = sentenceParts[wordIndex];
				if(_modelToSpriteCode.TryGetValue(word, out spriteCode))
				{
					sentenceParts[wordIndex] = ApplySmileyCode(spriteCode, sentenceParts.Length == 1);
				}
			}

			// The builder is reused across calls and cleared first. An empty text splits into one
			// empty part, so the final append still has a part to add.
			_stringBuilder.Clear();
			for (int i = 0; i < sentenceParts.Length - 1; i++)
			{
				_stringBuilder.Append(sentenceParts[i]);
				_stringBuilder.Append(' ');
			}
			_stringBuilder.Append(sentenceParts[sentenceParts.Length - 1]);
			return _stringBuilder.ToString();

		}

		private string ApplySmileyCode(string code, bool lonely)
		{
			if (lonely)
			{
				return "<size=250%><sprite name=\"" + code + "\">" + ' ';
			}
			return "<sprite name=\"" + code + "\">" + ' ';
		}
	}
}
