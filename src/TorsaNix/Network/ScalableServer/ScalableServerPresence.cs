/*
 * Lists presence states and the callback through which subscribers receive a player's new status.
 */
namespace TorsaNix.Network.ScalableServer
{
    public enum PresenceStatus
    {
        Unknown,
        Absent,
        Away,
        Present,
        InMultiplayer,
        Online
    }

    public interface IPresenceSubscriber
    {
        void UpdatePresence(int playerWWWId, PresenceStatus newStatus);
    }
}
