using TMPro;

namespace TorsaNix.Utils
{
    public static class TMP_InputFieldExtensions
    {
        /// <summary>
        /// Where a screen sets the engine's own options of its input field (caret, selection,
        /// mobile keyboard). The engine stand-in has none of them, so there is nothing to set.
        /// </summary>
        public static void ModifyBehaviour(this TMP_InputField inputField)
        {
        }
    }
}
