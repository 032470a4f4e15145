/*
 * A chat line sets its text and measures the height it needs at a given width.
 */
namespace TorsaNix.UserInterface
{
    public interface IChatMessage
    {
        void SetText(string message, string time, string senderName);
        float ComputePreferredHeight(string text, float width);
    }
}
