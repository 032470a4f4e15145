/*
 * Reads hostsettings.json, starts WebApiStandIn and GameServerStandIn, and points the network
 * settings at them. It then builds the CoreApplication object with those settings and acts as the
 * user: its SSOHandler answers sign-in with the configured login and password. Frames run until
 * going online succeeds or fails; on success it prints the user and the player and enters the
 * lobby. The exit code is 0 once online, 1 otherwise, whatever happens in the lobby.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Threading;
using TorsaNix.Foundation;
using TorsaNix.Network.ScalableServer;
using TorsaNix.Stubs.Servers;
using TorsaNix.UserInterface;
using UnityEngine;

namespace TorsaNix.Examples.Host
{
    /// <summary>
    /// Does the engine's part: starts the stand-in servers, creates the CoreApplication object
    /// with the settings of hostsettings.json, runs the frames, and signs in and goes online as a
    /// user would.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// The members are fields, so the deserializer below needs IncludeFields; without it every
        /// member stays null and the first use of settings.Network throws.
        /// </summary>
        private class HostSettings
        {
            public NetworkParameters Network;
            public UserAccount[] Users;
            public string Login;
            public string Password;
        }

        public static int Main()
        {
            string json = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "hostsettings.json"));
            HostSettings settings = JsonSerializer.Deserialize<HostSettings>(json, new JsonSerializerOptions { IncludeFields = true });

            using (var webApi = new WebApiStandIn(settings.Users))
            using (var gameServer = new GameServerStandIn(webApi.UserForToken, settings.Network.HostName))
            {
                // The port, key and URL are only known once both servers run, so they replace the
                // file's values here, before the object wakes and hands this NetworkParameters to
                // its services. The pinned list holds just this server's key.
                settings.Network.HostPort = gameServer.Port;
                settings.Network.PinPublicKeys = new[] { gameServer.PublicKey };
                settings.Network.WebApiBaseUrl = webApi.BaseUrl;

                // As a scene holds it: the settings are serialized on the object before it wakes.
                var gameObject = new GameObject("CoreApplication");
                // The object is kept inactive so that Awake does not run during AddComponent:
                // SetField must first write the private _networkParameters that Awake reads.
                gameObject.SetActive(false);
                CoreApplication core = EngineLoop.SetField(gameObject.AddComponent<CoreApplication>(), "_networkParameters", settings.Network);
                gameObject.SetActive(true);

                // The sign-in screen: the user types their login and password.
                core.OAuthGate.SSOHandler = (authenticate, succeeded, abort) => authenticate(settings.Login, settings.Password, error =>
                {
                    if (error == null) succeeded();
                    else { Console.WriteLine($"Sign-in failed: {error}"); abort(); }
                });

                bool? online = null;
                EngineLoop.Frame();
                new InternetConnectionWithScalableServerConnectionRequiredStatus().MeetRequirements(() => online = true, () => online = false);
                // OAuthGate's results reach the main thread through EventManager's queue, which
                // CoreApplication's Update pumps, so frames must keep running for online to get a
                // value; after 30 seconds it stays null and the else branch runs.
                RunFramesUntil(() => online.HasValue);

                if (online == true)
                {
                    var player = core.ScalableServerManager.AuthenticationWorkflow.AuthenticatedPlayer;
                    Console.WriteLine($"Signed in as {core.OAuthGate.UserDetails.LoginName} (user {core.OAuthGate.UserDetails.UserId})");
                    Console.WriteLine($"Authenticated on the scalable server as {player.Name} (player {player.WWWId})");

                    var lobby = core.ScalableServerManager.LobbyWorkflow;
                    bool? entered = null;
                    lobby.EnterLobby(success => entered = success);
                    // Entering alone does not end the wait, since the player list may fill on a
                    // later frame; a timeout prints whatever list there is.
                    RunFramesUntil(() => entered == false || (lobby.LobbyState == LobbyState.InLobby && lobby.LobbyPlayers.Count > 0));
                    Console.WriteLine($"In the lobby: {string.Join(", ", lobby.LobbyPlayers.Select(p => p.Name))}");
                }
                else
                {
                    Console.WriteLine("Could not go online");
                }

                EngineLoop.Quit();
                return online == true ? 0 : 1;
            }
        }

        private static void RunFramesUntil(Func<bool> condition)
        {
            var clock = Stopwatch.StartNew();
            // The condition is checked before each frame, so one already true runs none; with the
            // 10 ms sleep this gives at most about 3000 frames.
            while (!condition() && clock.Elapsed < TimeSpan.FromSeconds(30))
            {
                EngineLoop.Frame();
                Thread.Sleep(10);
            }
        }
    }
}
