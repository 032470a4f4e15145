/*
 * Tests that start CoreApplication through the Online fixture and check how sign-in, the token
 * requirement statuses and the scalable server connection fit together. Each test builds an Online
 * inside a using block, so its Dispose runs even when an assertion throws. Asynchronous results
 * are awaited by pumping the engine with RunUntil, RunFor or EngineLoop.Frame until the callback
 * or state fires. Sign-in goes through OAuthGate, and the requirement statuses are met through
 * online.Meet or MeetRequirements. The later tests start from an authenticated connection and
 * exercise the heartbeat, reconnection after drops, pause and resume, delayed disconnection and
 * quitting.
 */
using System;
using System.Collections.Generic;
using System.Security.Authentication;
using TorsaNix.Foundation;
using TorsaNix.Network;
using TorsaNix.Network.ScalableServer;
using TorsaNix.UserInterface;
using UnityEngine;
using Xunit;

namespace TorsaNix.Tests
{
    /// <summary>
    /// The start, sign-in, and the connection to the scalable server with its workflows, as
    /// CoreApplication joins them, against the stand-in servers.
    /// </summary>
    public class ConnectionTests
    {
        [Fact]
        public void StartCreatesTheServicesAndTheServerManagerFromTheSettings()
        {
            using (var online = new Online())
            {
                // The singleton must be the core the fixture built. The manager fetched as a
                // component of the core's GameObject must be the same object the core exposes. The
                // community hub is already launched at this point, before any frame is pumped.
                CoreApplication core = CoreApplication.Instance;
                Assert.Same(online.Core, core);
                ScalableServerManager manager = core.gameObject.GetComponent<ScalableServerManager>();
                Assert.Same(manager, core.ScalableServerManager);
                // Assert.Same checks reference identity: the connection holds the fixture's
                // settings object itself, not an equal copy.
                Assert.Same(online.Settings, manager.ServerConnection.NetworkParameters);
                Assert.NotNull(manager.LobbyPresenceManager);
                Assert.Equal(ConnectionState.NotConnected, manager.ServerConnection.ConnectionState);
                Assert.True(core.CommunityHubLauncher.IsCommunityHubLaunched);

                // QueueEvent defers the action: it has not run when QueueEvent returns, and it
                // runs on the next EngineLoop.Frame. Queued work therefore executes on the frame
                // loop, not on the caller's stack.
                bool ran = false;
                core.EventManager.QueueEvent(() => ran = true);
                Assert.False(ran);
                EngineLoop.Frame();
                Assert.True(ran);
            }
        }

        [Fact]
        public void SignInGetsTheTokenAndTheUserOrAnError()
        {
            using (var online = new Online())
            {
                OAuthGate gate = online.Core.OAuthGate;
                var updates = new List<User>();
                gate.OnUserDetailsUpdated += updates.Add;

                // With a wrong password, the token request calls back with a non-null OAuthError,
                // leaves no private token and raises no user-details update.
                online.SignInAs("alice", "wrong");
                OAuthError error = null;
                bool done = false;
                gate.GetPrivateAccessToken(false, e => { error = e; done = true; });
                // The callback arrives asynchronously, so the engine is pumped until it has set
                // done.
                online.RunUntil(() => done);
                Assert.NotNull(error);
                Assert.False(gate.HasPrivateToken);
                Assert.Empty(updates);

                online.SignInAs("alice", "alice-pw");
                // After a correct sign-in, meeting the private-scope-required status fetches both
                // the token and the user details: id 1001, login alice, Coppa set. Exactly one
                // update is raised, and it carries the same User instance.
                Assert.True(online.Meet(new InternetConnectionWithPrivateScopeTokenRequiredStatus()));
                Assert.True(gate.HasPrivateToken);
                Assert.Equal(1001, gate.UserDetails.UserId);
                Assert.Equal("alice", gate.UserDetails.LoginName);
                Assert.True(gate.UserDetails.Coppa);
                Assert.Same(gate.UserDetails, Assert.Single(updates));

                // LogOut drops the private token and raises a second update carrying null, so
                // listeners of OnUserDetailsUpdated must accept a null User.
                gate.LogOut();
                Assert.False(gate.HasPrivateToken);
                Assert.Null(updates[1]);
            }
        }

        [Fact]
        public void TokenGatesPassOnceTheTokensAreHad()
        {
            using (var online = new Online())
            {
                // Before any sign-in, the private-optional status is not met. The public-scope
                // status is met and leaves a public token behind.
                Assert.False(online.Meet(new InternetConnectionWithPrivateScopeTokenOptionalStatus()));
                Assert.True(online.Meet(new InternetConnectionWithPublicScopeTokenStatus()));
                Assert.True(online.Core.OAuthGate.HasPublicToken);

                // Once bob has signed in, the same optional status succeeds and loads bob's
                // details. NoOnlineConnectionStatus is also met while online.
                online.SignInAs("bob", "bob-pw");
                Assert.True(online.Meet(new InternetConnectionWithPrivateScopeTokenOptionalStatus()));
                Assert.Equal("bob", online.Core.OAuthGate.UserDetails.LoginName);
                Assert.True(online.Meet(new NoOnlineConnectionStatus()));
            }
        }

        [Fact]
        public void ScalableServerGatesConnectAndAuthenticate()
        {
            using (var online = new Online())
            {
                AuthenticationWorkflow authentication = online.Core.ScalableServerManager.AuthenticationWorkflow;
                int authenticated = 0;
                authentication.Authenticated += () => authenticated++;

                // After GoOnline returns true, the workflow is Authenticated as player 1001 named
                // alice, the Authenticated event has fired once, and the server holds one
                // connection.
                Assert.True(online.GoOnline(Online.Alice));
                Assert.Equal(AuthenticationState.Authenticated, authentication.AuthenticationState);
                Assert.Equal(1001, authentication.AuthenticatedPlayer.WWWId);
                Assert.Equal("alice", authentication.AuthenticatedPlayer.Name);
                Assert.Equal(1, authenticated);
                Assert.Equal(1, online.GameServer.ConnectionCount);

                // Meeting the optional server status while already connected leaves the server's
                // connection count at 1, so the existing connection is reused.
                Assert.True(online.Meet(new InternetConnectionWithScalableServerConnectionOptionalStatus()));
                Assert.Equal(1, online.GameServer.ConnectionCount);
            }
        }

        [Fact]
        public void AServerWhosePublicKeyIsNotPinnedIsRefused()
        {
            // The fixture is built with a pin argument. With this value, DidDetectError reports an
            // AuthenticationException, the state never reaches Connected and authentication stays
            // NotAuthenticated.
            using (var online = new Online(pin: "30820122300d06092a864886f70d01010105000382010f00"))
            {
                ServerConnection connection = online.Core.ScalableServerManager.ServerConnection;
                Exception detected = null;
                connection.DidDetectError += e => detected = e;

                online.SignInAs("alice", "alice-pw");
                // The gate is triggered directly with null arguments, not through Meet, because it
                // is expected to fail. The test waits on the error event instead.
                new InternetConnectionWithScalableServerConnectionRequiredStatus().MeetRequirements(null, null);
                online.RunUntil(() => detected != null);

                Assert.IsType<AuthenticationException>(detected);
                Assert.NotEqual(ConnectionState.Connected, connection.ConnectionState);
                Assert.Equal(AuthenticationState.NotAuthenticated, online.Core.ScalableServerManager.AuthenticationWorkflow.AuthenticationState);
            }
        }

        [Fact]
        public void ARefusedAuthenticationFailsTheGate()
        {
            // With userForToken mapping every token to null, GoOnline returns false and the
            // workflow never leaves NotAuthenticated.
            using (var online = new Online(userForToken: token => null))
            {
                Assert.False(online.GoOnline(Online.Alice));
                Assert.Equal(AuthenticationState.NotAuthenticated, online.Core.ScalableServerManager.AuthenticationWorkflow.AuthenticationState);
            }
        }

        [Fact]
        public void HeartbeatPingsWhileAnsweredAndDegradesWhenNot()
        {
            // A pingDelay of 0.2 lets pings come quickly. While the server answers, three pings
            // leave the heartbeat Stable with a round-trip time between 0 and 1.
            using (var online = new Online(pingDelay: 0.2f))
            {
                ScalableServerManager manager = online.Core.ScalableServerManager;
                int pings = 0;
                manager.ServerConnection.PingRequestReceived += (ping, id) => pings++;
                var states = new List<HeartbeatState>();
                manager.HeartbeatWorkflow.HeartbeatStateDidChange += states.Add;

                Assert.True(online.GoOnline(Online.Alice));
                online.RunUntil(() => pings >= 3);
                Assert.Equal(HeartbeatState.Stable, manager.HeartbeatWorkflow.HeartbeatState);
                Assert.InRange(manager.HeartbeatWorkflow.RequestRoundTripTime, 0, 1);

                // Once the server stops answering pings, the wait for Degraded is given a second
                // argument of 8, unlike the default waits.
                online.GameServer.AnswerPings = false;
                online.RunUntil(() => states.Contains(HeartbeatState.Degraded), 8);
                // A degraded heartbeat counts as a lost network: the connection is closed.
                online.RunUntil(() => manager.HeartbeatWorkflow.HeartbeatState == HeartbeatState.Disabled);
                // After the heartbeat ends Disabled, the connection is NotConnected.
                Assert.Equal(ConnectionState.NotConnected, manager.ServerConnection.ConnectionState);
            }
        }

        [Fact]
        public void ADroppedConnectionIsReconnectedAndAuthenticatedAgain()
        {
            // A reconnectDelay of 0.5 spaces out the retry attempts, and each failed attempt is
            // counted through DidDetectError.
            using (var online = new Online(reconnectDelay: 0.5f))
            {
                AuthenticationWorkflow authentication = online.Core.ScalableServerManager.AuthenticationWorkflow;
                int deauthenticated = 0, failed = 0;
                authentication.DeAuthenticated += () => deauthenticated++;
                online.Core.ScalableServerManager.ServerConnection.DidDetectError += e => failed++;

                // A gate met after a failed attempt connects.
                online.GameServer.Away = true;
                // With the server away, meeting the required gate fails once. When the server is
                // back, GoOnline succeeds, so an earlier failure does not block later gates.
                online.SignInAs(Online.Alice.Login, Online.Alice.Password);
                new InternetConnectionWithScalableServerConnectionRequiredStatus().MeetRequirements(null, null);
                online.RunUntil(() => failed == 1);
                online.GameServer.Away = false;
                Assert.True(online.GoOnline(Online.Alice));

                // The reconnection cycle alone outlasts a server away for a few attempts.
                online.GameServer.Away = true;
                // Dropping the connections while the server is away deauthenticates once. At least
                // four failed retries follow, and when the server returns the workflow
                // authenticates again on its own with a single connection, without any gate being
                // met.
                online.GameServer.DropConnections();
                online.RunUntil(() => deauthenticated == 1);
                online.RunUntil(() => failed >= 4);
                online.GameServer.Away = false;
                online.RunUntil(() => authentication.AuthenticationState == AuthenticationState.Authenticated);
                Assert.Equal(1, online.GameServer.ConnectionCount);
            }
        }

        [Fact]
        public void DisconnectAndPauseCloseTheConnectionAndResumeReconnects()
        {
            using (var online = new Online())
            {
                ScalableServerManager manager = online.Core.ScalableServerManager;
                Assert.True(online.GoOnline(Online.Alice));

                // Pausing sets DisconnectedOnPause and closes the connection: authentication drops
                // and the server counts zero connections. Unpausing reconnects, authenticates
                // again and clears the flag.
                EngineLoop.Pause(true);
                Assert.True(manager.ServerConnection.DisconnectedOnPause);
                online.RunUntil(() => manager.AuthenticationWorkflow.AuthenticationState == AuthenticationState.NotAuthenticated);
                Assert.Equal(0, online.GameServer.ConnectionCount);

                EngineLoop.Pause(false);
                online.RunUntil(() => manager.AuthenticationWorkflow.AuthenticationState == AuthenticationState.Authenticated);
                Assert.False(manager.ServerConnection.DisconnectedOnPause);

                // An explicit Disconnect closes the server side and leaves the client
                // NotConnected.
                manager.ServerConnection.Disconnect();
                online.RunUntil(() => online.GameServer.ConnectionCount == 0);
                Assert.Equal(ConnectionState.NotConnected, manager.ServerConnection.ConnectionState);
            }
        }

        [Fact]
        public void DelayedDisconnectionCanBePreventedAndHappensOtherwise()
        {
            using (var online = new Online())
            {
                ServerConnection connection = online.Core.ScalableServerManager.ServerConnection;
                Assert.True(online.GoOnline(Online.Alice));

                // DisconnectAfterDelay schedules a close. After RunFor(1),
                // PreventFromDelayedDisconnection cancels it, and ten more units still leave the
                // connection Connected.
                connection.DisconnectAfterDelay();
                online.RunFor(1);
                connection.PreventFromDelayedDisconnection();
                online.RunFor(10);
                Assert.Equal(ConnectionState.Connected, connection.ConnectionState);

                // When scheduled again without a cancel, the server's connection count reaches
                // zero within a wait given 12.
                connection.DisconnectAfterDelay();
                online.RunUntil(() => online.GameServer.ConnectionCount == 0, 12);
            }
        }

        [Fact]
        public void QuitDisposesTheWorkflows()
        {
            using (var online = new Online())
            {
                ScalableServerManager manager = online.Core.ScalableServerManager;
                // The heartbeat workflow is captured before quitting, because the manager's
                // workflow references can be gone afterwards and its state must still be checked.
                HeartbeatWorkflow heartbeat = manager.HeartbeatWorkflow;
                Assert.True(online.GoOnline(Online.Alice));

                // Quit sets IsQuitting, nulls the manager's ServerConnection, LobbyWorkflow and
                // ChatWorkflow, and leaves the heartbeat Disabled.
                EngineLoop.Quit();
                Assert.True(CoreApplication.IsQuitting);
                Assert.Null(manager.ServerConnection);
                Assert.Null(manager.LobbyWorkflow);
                Assert.Null(manager.ChatWorkflow);
                Assert.Equal(HeartbeatState.Disabled, heartbeat.HeartbeatState);
            }
        }
    }
}
