/*
 * Same chain as the optional scalable-server status, with false passed to the token request. It
 * fails when offline and succeeds at once if already authenticated. Otherwise it gets a private
 * token if none is held, connects, and waits for the server's connected or connection-error
 * request. Each stage subscribes to the next event and unsubscribes itself, so no handler outlives
 * its step.
 */
namespace TorsaNix.UserInterface
{
    using TorsaNix.Foundation;
    using TorsaNix.Network;
    using TorsaNix.Network.ScalableServer;
    using com.zenmerix.async;
    using System;

    public class InternetConnectionWithScalableServerConnectionRequiredStatus : RequiredOnlineStatus
    {
        public override void MeetRequirements(Action onSuccess, Action onFailure)
        {
            SetCallbacks(onSuccess, onFailure);

            OAuthGate oAuthGate = CoreApplication.Instance.OAuthGate;
            ScalableServerManager serverManager = CoreApplication.Instance.ScalableServerManager;

            // Abort if we are not connected to the Internet
            if (!CoreApplication.Instance.CommunityHub.IsNetworkReachable)
            {
                CallOnFailure();
                return;
            }

            // Already connected to server, just return
            if (serverManager.AuthenticationWorkflow.AuthenticationState == AuthenticationState.Authenticated)
            {
                // Prevents delayed disconnection of the already authenticated connection before
                // success is reported.
                serverManager.ServerConnection.PreventFromDelayedDisconnection();
                CallOnSuccess();
                return;
            }

            if (!oAuthGate.HasPrivateToken)
            {
                // A failed token request ends the attempt with failure, and no connection is
                // opened.
                oAuthGate.GetPrivateAccessToken(false, (OAuthError error) =>
                {
                    if (error == null)          _ConnectToScalableServer();
                    else                        CallOnFailure();
                });
            }
            else
            {
                _ConnectToScalableServer();
            }
        }

        private void _ConnectToScalableServer()
        {
            ServerConnection serverConnection = CoreApplication.Instance.ScalableServerManager.ServerConnection;
            // The handler is attached before Connect so an immediate ConnectedToServer is not
            // lost.
            serverConnection.ConnectedToServer += _ConnectedToScalableServer;
            serverConnection.Connect();
        }

        private void _ConnectedToScalableServer()
        {
            ServerConnection serverConnection = CoreApplication.Instance.ScalableServerManager.ServerConnection;
            // Detaching here keeps a repeated ConnectedToServer from adding the result handlers
            // twice, which would report the outcome twice.
            serverConnection.ConnectedToServer -= _ConnectedToScalableServer;

            serverConnection.AsyncConnectedRequestReceived += _AuthenticatedToScalableServer;
            serverConnection.AsyncConnectionErrorRequestReceived += _FailedToAuthenticateToScalableServer;
        }

        private void _AuthenticatedToScalableServer(AsyncConnectedRequest request, long packetId)
        {
            // Clearing both subscriptions makes success final: a later connection-error request no
            // longer reaches this instance.
            CoreApplication.Instance.ScalableServerManager.ServerConnection.AsyncConnectedRequestReceived -= _AuthenticatedToScalableServer;
            CoreApplication.Instance.ScalableServerManager.ServerConnection.AsyncConnectionErrorRequestReceived -= _FailedToAuthenticateToScalableServer;
            CallOnSuccess();
        }

        private void _FailedToAuthenticateToScalableServer(AsyncConnectionErrorRequest request, long packetId)
        {
            // Clearing both subscriptions makes the failure final for this attempt.
            CoreApplication.Instance.ScalableServerManager.ServerConnection.AsyncConnectionErrorRequestReceived -= _FailedToAuthenticateToScalableServer;
            CoreApplication.Instance.ScalableServerManager.ServerConnection.AsyncConnectedRequestReceived -= _AuthenticatedToScalableServer;
            CallOnFailure();
        }
    }
}
