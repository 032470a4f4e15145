namespace TorsaNix.UserInterface
{
    /// <summary>
    /// Hands keyboard and pad input to the UINavigationInput objects on screen. Nothing in the
    /// code drives it: it is only the type that ProcessInput receives.
    /// </summary>
    public class UINavigationManager
    {
    }
}
