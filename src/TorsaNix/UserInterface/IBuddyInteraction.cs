using com.zenmerix;

namespace TorsaNix.UserInterface
{
    /// <summary>
    /// Interface that must be implemented by all classes handling the callbacks of the buddy API. Authentication callbacks are specifically managed in AuthenticationInterface.cs
    /// </summary>    
    public interface IBuddyInteraction
    {
        /// <summary>
        /// success reports whether the buddy change took effect; false must be handled as well.
        /// </summary>
        void CallBackAddBuddy(Player player, bool success);
        void CallBackRemoveBuddy(Player player, bool success);
    }
}
