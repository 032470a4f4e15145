/*
 * Enums for authentication, connection, heartbeat and lobby states.
 */
namespace TorsaNix.Network.ScalableServer
{
    public enum AuthenticationState
    {
        NotAuthenticated,
        Authenticating,
        Authenticated
    }

    public enum ConnectionState
    {
        /// <summary>
        /// NotConnected is zero, so it is the default for an unset field; FailedToConnect is the
        /// only negative member.
        /// </summary>
        FailedToConnect = -1,
        NotConnected = 0,
        Connecting = 1,
        Connected = 2
    }

    public enum HeartbeatState
    {
        /// <summary>
        /// Here too the zero member, Disabled, is the default.
        /// </summary>
        Failure = -1,
        Disabled = 0,
        Unstable = 1,
        Stable = 2,
        Degraded = 3
    }

    public enum LobbyState
    {
        NotInLobby,
        EnteringLobby,
        ExitingLobby,
        InLobby
    }
}
