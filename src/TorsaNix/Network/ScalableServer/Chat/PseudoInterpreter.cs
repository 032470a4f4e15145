/*
 * Replaces the shown name on the local player's own entries with the localized word for "me".
 */
using TorsaNix.Foundation;

namespace TorsaNix.Network.ScalableServer.Chat
{
	public class PseudoInterpreter : Interpreter
	{
		public override void Interpret(ChatEntry entry)
		{
			if (entry.IsFromMe)
			{
				entry.PlayerNameInterpreted = CoreApplication.Instance.LocalizationManager.GetLocalizedText("Chat.Pseudo.Me");
			}
		}

	}
}
