/*
 * Follows one server connection through its connect, disconnect, authenticated and refused events.
 * On connect it queues the auth request for a later pump and sets the state to Authenticating. The
 * 406 answer stores the player, sets Authenticated and fires Authenticated. A refusal, a
 * disconnect or Dispose clears the player and state, and fires DeAuthenticated only when the state
 * was Authenticated. The connection is shared, and this class only subscribes to it and sends
 * through it.
 */
using System;
using com.zenmerix;
using com.zenmerix.async;
using TorsaNix.Foundation;
using TorsaNix.Utils;

namespace TorsaNix.Network.ScalableServer
{
    /// <summary>
    /// Authenticates on every connection with the signed-in user's private token. The server
    /// answers 406 (authenticated, with the player) or 407 (refused); losing the connection ends
    /// the authentication.
    /// </summary>
    public class AuthenticationWorkflow : IDisposable
    {
        private const string _kModuleName = "AuthenticationWorkflow";

        private readonly ServerConnection _serverConnection;

        /// <summary>
        /// Authenticating from the sent request until 406, 407 or a disconnect; Authenticated only
        /// after a 406.
        /// </summary>
        public AuthenticationState AuthenticationState { get; private set; }
        public Player AuthenticatedPlayer { get; private set; }

        public event Action Authenticated;
        public event Action DeAuthenticated;

        public AuthenticationWorkflow(ServerConnection serverConnection)
        {
            _serverConnection = serverConnection;
            _serverConnection.ConnectedToServer += ServerConnectionDidConnect;
            _serverConnection.DisconnectedFromServer += ServerConnectionDidDisconnect;
            _serverConnection.AsyncConnectedRequestReceived += ServerConnectionDidReceiveAsyncConnected;
            _serverConnection.AsyncConnectionErrorRequestReceived += ServerConnectionDidReceiveAsyncConnectionError;
        }

        public void Dispose()
        {
            _serverConnection.ConnectedToServer -= ServerConnectionDidConnect;
            _serverConnection.DisconnectedFromServer -= ServerConnectionDidDisconnect;
            _serverConnection.AsyncConnectedRequestReceived -= ServerConnectionDidReceiveAsyncConnected;
            _serverConnection.AsyncConnectionErrorRequestReceived -= ServerConnectionDidReceiveAsyncConnectionError;
            // Runs after unsubscribing, so no later server event can change the state again; it
            // still fires DeAuthenticated if authenticated.
            SetNotAuthenticated();
        }

        /// <summary>
        /// The request leaves from the next pump, once every handler of the connection has run,
        /// so that those who wait for the server's answer have subscribed to it.
        /// </summary>
        private void ServerConnectionDidConnect()
        {
            CoreApplication.Instance.EventManager.QueueEvent(SendAuthRequest);
        }

        private void SendAuthRequest()
        {
            OAuthGate oAuthGate = CoreApplication.Instance.OAuthGate;
            // The queued call can run after the connection has dropped, so the state is checked
            // again here. If it is no longer connected, or the test of a private token and user
            // details fails, nothing is sent and the state is left as it was.
            if (_serverConnection.ConnectionState != ConnectionState.Connected
                || !GalterixTester.Test(oAuthGate.HasPrivateToken && oAuthGate.UserDetails != null, GalterixLogger.Severity.Error, _kModuleName, "Connected without a signed-in user"))
            {
                return;
            }

            AuthenticationState = AuthenticationState.Authenticating;
            // The login name and private access token go with the game type of the connection's
            // parameters; the answer comes back through the two async handlers below.
            _serverConnection.SendAsyncAuthRequest(oAuthGate.UserDetails.LoginName, new PartnerToken { Token = oAuthGate.PrivateAccessToken }, null, null,
                _serverConnection.NetworkParameters.GameType, null);
        }

        private void ServerConnectionDidDisconnect()
        {
            SetNotAuthenticated();
        }

        private void ServerConnectionDidReceiveAsyncConnected(AsyncConnectedRequest request, long packetId)
        {
            // The player comes from the 406 answer; with a null player the log shows an empty
            // name.
            AuthenticatedPlayer = request.Player;
            AuthenticationState = AuthenticationState.Authenticated;
            GalterixLogger.Info(_kModuleName, $"Authenticated as {AuthenticatedPlayer?.Name}");
            Authenticated?.Invoke();
        }

        private void ServerConnectionDidReceiveAsyncConnectionError(AsyncConnectionErrorRequest request, long packetId)
        {
            GalterixLogger.Error(_kModuleName, $"Authentication refused: {request.Code}");
            // Fires DeAuthenticated only if an earlier 406 had set Authenticated; a 407 while
            // Authenticating just resets the state.
            SetNotAuthenticated();
        }

        private void SetNotAuthenticated()
        {
            // Read before the reset, so DeAuthenticated fires once per lost authentication; a
            // second call, or one made while Authenticating, fires nothing.
            bool wasAuthenticated = AuthenticationState == AuthenticationState.Authenticated;
            AuthenticationState = AuthenticationState.NotAuthenticated;
            AuthenticatedPlayer = null;
            if (wasAuthenticated)
            {
                DeAuthenticated?.Invoke();
            }
        }
    }
}
