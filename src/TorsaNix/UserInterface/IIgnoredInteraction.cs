using com.zenmerix;

namespace TorsaNix.UserInterface
{
    /// <summary>
    /// Interface that must be implemented by all classes handling the callbacks of the ignored API. Authentication callbacks are specifically managed in AuthenticationInterface.cs
    /// </summary>    
    public interface IIgnoredInteraction
    {
        /// <summary>
        /// Called for both outcomes; when success is false the player was not added or removed, and
        /// implementations must handle that too.
        /// </summary>
        void CallBackAddToIgnored(Player player, bool success);
        void CallBackRemoveFromIgnored(Player player, bool success);
    }
}
