using com.zenmerix;
using TorsaNix.Foundation;

namespace TorsaNix.UserInterface
{
    /// <summary>
    /// Asks the player lists to show Player in the player overlay.
    /// </summary>
    public class PlayerOverlayShowPlayerNotification : Notification
    {
        public const string Identifier = "PlayerOverlayShowPlayerNotification";

        public PlayerOverlayShowPlayerNotification(Player player) : base(Identifier)
        {
            Player = player;
        }

        public Player Player { get; }
    }
}
