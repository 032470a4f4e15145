using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using TorsaNix.Foundation;
using TorsaNix.Network;
using TorsaNix.Stubs.Servers;
using TorsaNix.UserInterface;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TorsaNix.Tests
{
    /// <summary>
    /// The two stand-in servers and the CoreApplication object that a scene would hold, with the
    /// frames the engine would run.
    /// </summary>
    public sealed class Online : IDisposable
    {
        public static readonly UserAccount Alice = new UserAccount { UserId = 1001, Login = "alice", Password = "alice-pw", Coppa = true };
        public static readonly UserAccount Bob = new UserAccount { UserId = 1002, Login = "bob", Password = "bob-pw", Email = "bob@example.com" };
        public static readonly UserAccount Carol = new UserAccount { UserId = 1003, Login = "carol", Password = "carol-pw" };

        public readonly WebApiStandIn WebApi = new WebApiStandIn(new[] { Alice, Bob, Carol });
        public readonly GameServerStandIn GameServer;
        public readonly NetworkParameters Settings;
        public readonly CoreApplication Core;
        private readonly List<Peer> _peers = new List<Peer>();

        public Online(Func<string, UserAccount> userForToken = null, string pin = null, float pingDelay = 30, float reconnectDelay = 1, CommunityHubSkin skin = null)
        {
            // A custom token mapping replaces the web API's when given.
            GameServer = new GameServerStandIn(userForToken ?? WebApi.UserForToken);
            Settings = new NetworkParameters
            {
                HostName = "127.0.0.1",
                HostPort = GameServer.Port,
                PinPublicKeys = new[] { pin ?? GameServer.PublicKey },
                AutoReconnectDelay = reconnectDelay,
                PingDelay = pingDelay,
                GameType = "board",
                WebApiBaseUrl = WebApi.BaseUrl
            };
            // The fields are set while the object is inactive, so the component only becomes
            // active once they hold these settings.
            var gameObject = new GameObject("CoreApplication");
            gameObject.SetActive(false);
            Core = EngineLoop.SetField(gameObject.AddComponent<CoreApplication>(), "_networkParameters", Settings);
            EngineLoop.SetField(Core, "_communityHubSkin", skin);
            gameObject.SetActive(true);
            // One frame runs before any test step.
            EngineLoop.Frame();
        }

        /// <summary>
        /// The app's sign-in screen, where the user types this login and password.
        /// </summary>
        public void SignInAs(string login, string password)
        {
            Core.OAuthGate.SSOHandler = (authenticate, succeeded, abort) => authenticate(login, password, error =>
            {
                // Any error makes the sign-in abort instead of succeed.
                if (error == null) succeeded();
                else abort();
            });
        }

        /// <summary>
        /// Runs MeetRequirements through the frames and tells whether it succeeded.
        /// </summary>
        public bool Meet(RequiredOnlineStatus status)
        {
            bool? met = null;
            status.MeetRequirements(() => met = true, () => met = false);
            RunUntil(() => met.HasValue);
            // Safe once RunUntil returns, since the loop only ends when a callback has run.
            return met.Value;
        }

        public bool GoOnline(UserAccount user)
        {
            SignInAs(user.Login, user.Password);
            return Meet(new InternetConnectionWithScalableServerConnectionRequiredStatus());
        }

        /// <summary>
        /// Another player's client, signed in and online.
        /// </summary>
        public Peer AddPeer(UserAccount user)
        {
            var peer = new Peer(Settings, user);
            // The peer is added to _peers before waiting, because RunUntil only runs frames for
            // listed peers.
            _peers.Add(peer);
            RunUntil(() => peer.Online.HasValue);
            Assert.True(peer.Online);
            return peer;
        }

        /// <summary>
        /// Another player's client, online and in the lobby.
        /// </summary>
        public Peer AddPeerInLobby(UserAccount user)
        {
            Peer peer = AddPeer(user);
            List<object[]> entered = peer.Call(peer.Core.ScalableServerManager.LobbyWorkflow, "EnterLobby");
            RunUntil(() => entered.Count == 1);
            return peer;
        }

        /// <summary>
        /// Runs frames (of this client and of the peers) until the condition holds, failing after the given seconds.
        /// </summary>
        public void RunUntil(Func<bool> condition, double seconds = 10)
        {
            var clock = Stopwatch.StartNew();
            // The condition is checked before any frame, so a condition that already holds runs
            // none.
            while (!condition())
            {
                Assert.True(clock.Elapsed.TotalSeconds < seconds, "timed out");
                EngineLoop.Frame();
                // Each round runs one frame of this client, then one frame of each peer in the
                // order they were added.
                _peers.ForEach(peer => peer.Frame());
                Thread.Sleep(5);
            }
        }

        public void RunFor(double seconds)
        {
            var clock = Stopwatch.StartNew();
            // The extra second keeps RunUntil's own time limit from failing before the wanted time
            // has passed.
            RunUntil(() => clock.Elapsed.TotalSeconds >= seconds, seconds + 1);
        }

        public void Dispose()
        {
            // Quit is skipped when the application is already quitting. Reset then clears the
            // static engine state for the next test.
            if (!CoreApplication.IsQuitting)
            {
                EngineLoop.Quit();
            }
            EngineLoop.Reset();
            _peers.ForEach(peer => peer.Dispose());
            GameServer.Dispose();
            WebApi.Dispose();
        }
    }
}
