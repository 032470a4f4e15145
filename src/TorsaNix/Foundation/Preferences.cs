namespace TorsaNix.Foundation
{
    /// <summary>
    /// The user's interface choices.
    /// </summary>
    public class Preferences
    {
        public enum DisplayMode
        {
            Normal,
            Large
        }

        public DisplayMode InterfaceDisplayMode { get; set; }
    }
}
