/*
 * Tests of the lobby workflow, with other players' clients added already inside the lobby through
 * AddPeerInLobby. This client is observed through typed callbacks and events. Each peer's
 * LobbyWorkflow is held as dynamic, so its collections can be read and its methods invoked by name
 * through Peer.Call. Call results come back as argument arrays, and the result code is compared by
 * its string form. The CreateGame helper enters the lobby before creating a game, because creating
 * outside the lobby fails with WrongState.
 */
using System.Collections.Generic;
using System.Linq;
using com.zenmerix;
using com.zenmerix.async;
using TorsaNix.Network.ScalableServer;
using Xunit;

namespace TorsaNix.Tests
{
    /// <summary>
    /// The lobby with another player's client beside this one.
    /// </summary>
    public class LobbyTests
    {
        [Fact]
        public void LobbyShowsThePlayersAndGamesOfTheClients()
        {
            using (var online = new Online())
            {
                LobbyWorkflow lobby = online.Core.ScalableServerManager.LobbyWorkflow;
                Assert.True(online.GoOnline(Online.Alice));
                Peer bob = online.AddPeerInLobby(Online.Bob);
                dynamic bobLobby = bob.Core.ScalableServerManager.LobbyWorkflow;

                bool? entered = null;
                // Entering succeeds and lists both Alice and Bob. The ids are sorted before
                // comparison, because the order of the list is not what the test checks.
                lobby.EnterLobby(success => entered = success);
                online.RunUntil(() => entered.HasValue && lobby.LobbyPlayers.Count == 2);
                Assert.True(entered);
                Assert.Equal(new[] { 1001, 1002 }, lobby.LobbyPlayers.Select(p => p.WWWId).OrderBy(id => id));

                Player bobInfo = null;
                lobby.GetPlayerInformation((error, player) => bobInfo = player, 1002);
                online.RunUntil(() => bobInfo != null);
                Assert.Equal("bob", bobInfo.Name);

                GameDetails created = null;
                // The created game must appear in both lobbies before Bob tries to join it.
                lobby.CreateGame((error, game) => created = game, new GameConfiguration { Name = "duel", MinPlayers = 2, MaxPlayers = 2 });
                online.RunUntil(() => created != null && lobby.LobbyGames.Count == 1 && (int)bobLobby.LobbyGames.Count == 1);
                Assert.Equal("duel", lobby.LobbyGames.Single().Configuration.Name);

                var newPlayers = new List<int>();
                lobby.NewPlayer += (game, playerId) => newPlayers.Add(playerId);
                var leftPlayers = new List<int>();
                lobby.PlayerLeftGame += (game, player) => leftPlayers.Add(player.WWWId);
                // Bob's join raises NewPlayer with id 1002. His leave raises PlayerLeftGame, and
                // the first argument of his callback is null.
                bob.Call(bobLobby, "JoinGame", created.GameId);
                online.RunUntil(() => newPlayers.Count == 1);
                Assert.Equal(1002, newPlayers[0]);
                List<object[]> bobLeft = bob.Call(bobLobby, "LeaveGame", created.GameId);
                online.RunUntil(() => leftPlayers.Count == 1 && bobLeft.Count == 1);
                Assert.Null(bobLeft[0][0]);

                // Bob joins again so the game has the two players its MinPlayers requires.
                // Starting it lists the creator first and removes the game from Bob's lobby list.
                bob.Call(bobLobby, "JoinGame", created.GameId);
                online.RunUntil(() => newPlayers.Count == 2);
                GameDetails started = null;
                lobby.StartGame((error, denied, game) => started = game, created.GameId);
                online.RunUntil(() => started != null && (int)bobLobby.LobbyGames.Count == 0);
                Assert.Equal(new[] { 1001, 1002 }, started.Players.Select(p => p.WWWId));

                bool exited = false;
                lobby.ExitedLobby += () => exited = true;
                var exits = new List<bool>();
                // ExitLobby is called twice: both callbacks report true, ExitedLobby fires, and
                // Bob's lobby shows one player.
                lobby.ExitLobby(exits.Add);
                lobby.ExitLobby(exits.Add);
                online.RunUntil(() => exited && exits.Count == 2 && (int)bobLobby.LobbyPlayers.Count == 1);
                Assert.Equal(new[] { true, true }, exits);
            }
        }

        /// <summary>
        /// Waits for the lobby answer, whatever its value, before creating the game with the given
        /// configuration and password.
        /// </summary>
        private static GameDetails CreateGame(Online online, GameConfiguration configuration, string password = "")
        {
            LobbyWorkflow lobby = online.Core.ScalableServerManager.LobbyWorkflow;
            bool? entered = null;
            lobby.EnterLobby(success => entered = success);
            online.RunUntil(() => entered.HasValue);
            GameDetails created = null;
            lobby.CreateGame((error, game) => created = game, configuration, password);
            online.RunUntil(() => created != null);
            return created;
        }

        [Fact]
        public void JoinAndStartAreDeniedAsTheGameRequires()
        {
            using (var online = new Online())
            {
                Assert.True(online.GoOnline(Online.Alice));
                Peer bob = online.AddPeerInLobby(Online.Bob);
                dynamic bobLobby = bob.Core.ScalableServerManager.LobbyWorkflow;
                // One game has password secret and room for two; the other has room only for its
                // creator.
                GameDetails locked = CreateGame(online, new GameConfiguration { MaxPlayers = 2 }, "secret");
                GameDetails full = CreateGame(online, new GameConfiguration { MaxPlayers = 1 });

                // Bob's three joins fail with PasswordMismatch, GameFull and UnknownGame. The code
                // sits at index 1 of each callback's arguments.
                List<object[]> wrongPassword = bob.Call(bobLobby, "JoinGame", locked.GameId, "guess");
                List<object[]> gameFull = bob.Call(bobLobby, "JoinGame", full.GameId);
                List<object[]> unknown = bob.Call(bobLobby, "JoinGame", 999L);
                online.RunUntil(() => wrongPassword.Count + gameFull.Count + unknown.Count == 3);
                Assert.Equal("PasswordMismatch", wrongPassword[0][1].ToString());
                Assert.Equal("GameFull", gameFull[0][1].ToString());
                Assert.Equal("UnknownGame", unknown[0][1].ToString());

                LobbyWorkflow lobby = online.Core.ScalableServerManager.LobbyWorkflow;
                LobbyStartGameDeniedRequest.Types.StartError? alone = null;
                // Alice starting her game while alone is denied with NotEnoughPlayer. Bob, who did
                // not create the game, gets AccessDenied.
                lobby.StartGame((error, denied, game) => alone = denied, locked.GameId);
                List<object[]> notCreator = bob.Call(bobLobby, "StartGame", locked.GameId);
                online.RunUntil(() => alone.HasValue && notCreator.Count == 1);
                Assert.Equal(LobbyStartGameDeniedRequest.Types.StartError.NotEnoughPlayer, alone);
                Assert.Equal("AccessDenied", notCreator[0][1].ToString());

                ErrorCode? notInLobby = null;
                lobby.ExitLobby();
                online.RunUntil(() => lobby.LobbyState == LobbyState.NotInLobby);
                // Outside the lobby, CreateGame reports WrongState with no engine pumping before
                // the assertion, so this callback runs synchronously.
                lobby.CreateGame((error, game) => notInLobby = error, new GameConfiguration());
                Assert.Equal(ErrorCode.WrongState, notInLobby);
            }
        }

        [Fact]
        public void StartedGamesCanBeObserved()
        {
            using (var online = new Online())
            {
                LobbyWorkflow lobby = online.Core.ScalableServerManager.LobbyWorkflow;
                Assert.True(online.GoOnline(Online.Alice));
                Peer bob = online.AddPeerInLobby(Online.Bob);
                dynamic bobLobby = bob.Core.ScalableServerManager.LobbyWorkflow;
                // The game is created Lurkable, so it can be observed after it starts.
                GameDetails game = CreateGame(online, new GameConfiguration { MaxPlayers = 2, Lurkable = true });
                bob.Call(bobLobby, "JoinGame", game.GameId);
                online.RunUntil(() => lobby.LobbyGames.Any(g => g.Players.Count == 2));

                Peer carol = online.AddPeerInLobby(Online.Carol);
                dynamic carolLobby = carol.Core.ScalableServerManager.LobbyWorkflow;
                // Carol subscribes first, so the game started afterwards appears in her
                // ObservableGames. StartGame also accepts a null callback.
                List<object[]> subscribed = carol.Call(carolLobby, "SubscribeToObservableGames");
                online.RunUntil(() => subscribed.Count == 1);
                Assert.Equal(true, subscribed[0][1]);

                lobby.StartGame(null, game.GameId);
                online.RunUntil(() => (int)carolLobby.ObservableGames.Count == 1);

                // Observing the started game returns Ok with details listing two players. The
                // unknown id 999 returns NoSuchGameError.
                List<object[]> observed = carol.Call(carolLobby, "StartObserveGame", game.GameId);
                List<object[]> noSuchGame = carol.Call(carolLobby, "StartObserveGame", 999L);
                online.RunUntil(() => observed.Count + noSuchGame.Count == 2);
                Assert.Equal("Ok", observed[0][1].ToString());
                Assert.Equal(2, (int)((dynamic)observed[0][2]).Players.Count);
                Assert.Equal("NoSuchGameError", noSuchGame[0][1].ToString());

                // Stopping the observation of a game being observed returns Ok.
                List<object[]> stopped = carol.Call(carolLobby, "StopObserveGame", game.GameId);
                online.RunUntil(() => stopped.Count == 1);
                Assert.Equal("Ok", stopped[0][1].ToString());
            }
        }

        [Fact]
        public void TheLobbyIsEnteredAgainAfterReAuthentication()
        {
            // After the dropped connection leaves the lobby, the workflow re-enters it with no
            // second EnterLobby call: EnteredLobby fires again and Alice is the only player
            // listed.
            using (var online = new Online(reconnectDelay: 0.5f))
            {
                LobbyWorkflow lobby = online.Core.ScalableServerManager.LobbyWorkflow;
                Assert.True(online.GoOnline(Online.Alice));
                int entered = 0;
                lobby.EnteredLobby += () => entered++;
                lobby.EnterLobby();
                online.RunUntil(() => entered == 1);

                online.GameServer.DropConnections();
                online.RunUntil(() => lobby.LobbyState == LobbyState.NotInLobby);
                online.RunUntil(() => entered == 2 && lobby.LobbyPlayers.Count == 1);
                Assert.Equal(1001, lobby.LobbyPlayers[0].WWWId);
            }
        }
    }
}
