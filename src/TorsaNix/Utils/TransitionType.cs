/*
 * Two transition kinds; Normal is the zero default.
 */
namespace TorsaNix.Utils
{
    public enum TransitionType
    {
        Normal,
        WithDuration
    }
}
