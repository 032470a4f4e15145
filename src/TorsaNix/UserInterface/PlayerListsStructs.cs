/*
 * Three notification types carry player-list requests through the notification center: a change to
 * a player's buddy or ignored link, with an add-or-remove flag and the origin to call back, and a
 * request to show a named module. Each passes its own identifier and null to the base
 * notification, and its properties are set only in the constructor.
 */
using TorsaNix.Foundation;
using com.zenmerix;

namespace TorsaNix.UserInterface
{
    // BuddyLinkModifiedNotification
    public class BuddyLinkModifiedNotification : Notification
    {
        public const string Identifier = "BuddyLinkModifiedNotification";

        public BuddyLinkModifiedNotification(IBuddyInteraction origin, Player player, bool add)
            : base(Identifier, null)
        {
            Origin = origin;
            Player = player;
            Add = add;
        }

        public Player Player { get; }

        public bool Add { get; }

        /// <summary>
        /// Called back by the list controller with the server's success or failure once the buddy
        /// request completes.
        /// </summary>
        public IBuddyInteraction Origin { get; }
    }

    // IgnoredLinkModifiedNotification
    public class IgnoredLinkModifiedNotification : Notification
    {
        public const string Identifier = "IgnoredLinkModifiedNotification";

        public IgnoredLinkModifiedNotification(IIgnoredInteraction origin, Player player, bool add)
            : base(Identifier, null)
        {
            Origin = origin;
            Player = player;
            Add = add;
        }

        public Player Player { get; }

        public bool Add { get; }

        public IIgnoredInteraction Origin { get; }
    }

    // ShowPlayerListModuleNotification
    public class ShowPlayerListModuleNotification : Notification
    {
        public const string Identifier = "ShowPlayerListModuleNotification";

        public ShowPlayerListModuleNotification(string moduleName)
            : base(Identifier, null)
        {
            ModuleName = moduleName;
        }

        public string ModuleName { get; }
    }
}
