/*
 * Table cell that shows one chat entry and measures the height it needs: header, plus the wrapped
 * message, plus footer, at the font size the current display mode uses. It asks the table to
 * remeasure when its responsive font resizes.
 */
using TorsaNix.Foundation;
using TorsaNix.UserInterface;
using TMPro;
using UnityEngine;

namespace TorsaNix.Network.ScalableServer.Chat
{
	public class ChatTableViewCell : TableViewCell, IChatMessage
	{
		[SerializeField] private TextMeshProUGUI _playerName;
		[SerializeField] private TextMeshProUGUI _dateTime;
		[SerializeField] private TextMeshProUGUI _text;

		[SerializeField] private RectTransform _header;
		[SerializeField] private RectTransform _footer;

		private ResponsiveFont _responsiveFont;

		public ResponsiveFont ResponsiveFont
		{
			get
			{
				// The component is cached once found; while it is absent, GetComponent runs again
				// on every access.
				if (_responsiveFont == null)
				{
					_responsiveFont = _text.GetComponent<ResponsiveFont>();
				}
				return _responsiveFont;
			}
		}

		private void Start()
		{
			ResponsiveFont responsiveFont = ResponsiveFont;
			if (responsiveFont != null)
			{
				responsiveFont.OnFontIsResized += RequireDimensionUpdate;
			}
		}

		public void SetText(string message, string time, string senderName)
		{
			_playerName.text = senderName;
			_dateTime.text = time;
			_text.text = message;
		}

		public float ComputePreferredHeight(string text, float width)
		{
			ResponsiveFont responsiveFont = ResponsiveFont;
			if (responsiveFont != null)
			{
				_text.fontSize = responsiveFont.FontSizeForDisplayMode(CoreApplication.Instance.Preferences.InterfaceDisplayMode);
			}

			// Margins x and z are the left and right margins, so with a width of 300 and 10 on
			// each side the text wraps at 280. The height is left unbounded.
			Vector2 textSize = _text.GetPreferredValues(text, width - _text.margin.x - _text.margin.z, float.MaxValue);
			return _header.rect.height + textSize.y + _footer.rect.height;
		}

	}
}
