/*
 * Unity component that builds and owns the scalable-server client: one ServerConnection shared by
 * the authentication, heartbeat, lobby, general, game and chat workflows, plus the lobby presence
 * manager, all exposed through read-only properties. Initialize must run before any of them is
 * used; constructor-built workflows come after the parts they receive, and the Init-based ones
 * read what they need back from this manager. Unity's quit and pause messages are passed on to
 * these components.
 */
using UnityEngine;
using TorsaNix.Utils;

using TorsaNix.Foundation;

namespace TorsaNix.Network.ScalableServer
{
    public class ScalableServerManager : MonoBehaviour
    {
        private const string _kModuleName = "ScalableServerManager";

        public ServerConnection ServerConnection { get; private set; }
        public AuthenticationWorkflow AuthenticationWorkflow { get; private set; }
        public HeartbeatWorkflow HeartbeatWorkflow { get; private set; }
        public LobbyWorkflow LobbyWorkflow { get; private set; }
        public GeneralWorkflow GeneralWorkflow { get; private set; }
        public GameWorkflow GameWorkflow { get; private set; }
        public ChatWorkflow ChatWorkflow { get; private set; }
        public LobbyPresenceManager LobbyPresenceManager { get; private set; }

        private NetworkParameters _networkParameters;

        public void Initialize(NetworkParameters networkParameters)
        {
            _networkParameters = networkParameters;
            ServerConnection = new ServerConnection(_networkParameters);
            AuthenticationWorkflow = new AuthenticationWorkflow(ServerConnection);
            HeartbeatWorkflow = new HeartbeatWorkflow(ServerConnection, AuthenticationWorkflow);
            LobbyWorkflow = new LobbyWorkflow(ServerConnection, AuthenticationWorkflow);

            // GeneralWorkflow, GameWorkflow, ChatWorkflow and LobbyPresenceManager receive this
            // manager and read the components built above from it, so they are created only after
            // ServerConnection and AuthenticationWorkflow exist.
            GeneralWorkflow = new GeneralWorkflow();
            GeneralWorkflow.Init(this);
            // Subscribed at each authentication, so that the presence changes of the players
            // registered reach this user.
            AuthenticationWorkflow.Authenticated += GeneralWorkflow.SubscribePresenceService;
            GameWorkflow = new GameWorkflow();
            GameWorkflow.Init(this);
            ChatWorkflow = new ChatWorkflow();
            ChatWorkflow.Init(this);

            LobbyPresenceManager = new LobbyPresenceManager();
            LobbyPresenceManager.Init(this);
        }

        /// <summary>
        /// Each component is disposed and then released. LobbyPresenceManager.Dispose unhooks from
        /// AuthenticationWorkflow, which is disposed earlier and which it still references itself.
        /// </summary>
        private void OnApplicationQuit()
        {
            ServerConnection.Dispose();
            ServerConnection = null;

            AuthenticationWorkflow.Dispose();
            AuthenticationWorkflow = null;

            HeartbeatWorkflow.Dispose();
            HeartbeatWorkflow = null;

            LobbyWorkflow.Dispose();
            LobbyWorkflow = null;

            GeneralWorkflow.Dispose();
            GeneralWorkflow = null;

            GameWorkflow.Dispose();
            GameWorkflow = null;

            ChatWorkflow.Dispose();
            ChatWorkflow = null;

            LobbyPresenceManager.Dispose();
            LobbyPresenceManager = null;
        }

        /// <summary>
        /// Unity sends this message when the app pauses or resumes; only the connection is told
        /// about it.
        /// </summary>
        private void OnApplicationPause(bool isPaused)
        {
            ServerConnection.OnApplicationPause(isPaused);
        }
    }
}
