/*
 * Tests of invitations and turn-based games between this client, signed in as Alice, and Peer
 * clients the Online fixture adds for other accounts. This client's events are observed through
 * typed delegates. A Peer's workflows are reached through Listen, whose list gains one argument
 * array per named event, and through Call, whose list collects the call's callback arguments.
 * PlayWithBob builds the shared starting point: Alice invites Bob, Bob accepts, and the game is in
 * progress with Alice to play. Every test then pumps the engine with RunUntil until the expected
 * events on both clients have arrived.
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
    /// Invitations and a game played between this client and another player's.
    /// </summary>
    public class GameTests
    {
        /// <summary>
        /// Alice invites Bob, who accepts: the game starts with Alice to play.
        /// </summary>
        internal static long PlayWithBob(Online online, Peer bob, byte[] initialState)
        {
            ScalableServerManager manager = online.Core.ScalableServerManager;
            var answers = new List<bool>();
            // Alice's side records each invitation answer and each action-required game id. One
            // action-required event is what shows that the game has actually started.
            manager.GeneralWorkflow.invitationAnsweredListener += (gameId, invitee, accept) => answers.Add(accept);
            var required = new List<long>();
            manager.GameWorkflow.actionRequiredListener += (gameId, state, players, next, turnIndex, invitedBy, clock, userData, interruption, pause) => required.Add(gameId);
            // Bob's gameCreatedListener is attached before the invitation is sent, so the
            // invitation event cannot be missed.
            List<object[]> invitations = bob.Listen(bob.Core.ScalableServerManager.GameWorkflow, "gameCreatedListener");

            GameDetails game = null;
            // Alice invites user 1002 to a game named friendly with a Timeout of 60, which later
            // shows as Bob's remaining clock. initialState is passed through and may be null.
            manager.GeneralWorkflow.EngageGameWithFriends((error, details) => game = details, new GameConfiguration { Name = "friendly", Timeout = 60 }, new List<int> { 1002 }, null, initialState);
            // Both Alice's callback and Bob's invitation must arrive before Bob answers, because
            // the answer needs game.GameId. The invitation's first argument is the inviter 1001
            // and its second is 1.
            online.RunUntil(() => game != null && invitations.Count == 1);
            Assert.Equal(1001, invitations[0][0]);
            Assert.Equal(1, invitations[0][1]);

            // Bob accepts. A null first callback argument means no error, and Alice sees the
            // acceptance and one action-required event for the game.
            List<object[]> answered = bob.Call(bob.Core.ScalableServerManager.GeneralWorkflow, "AnswerInvitation", game.GameId, true);
            online.RunUntil(() => answered.Count == 1 && answers.Count == 1 && required.Count == 1);
            Assert.True(answers[0]);
            Assert.Null(answered[0][0]);
            return game.GameId;
        }

        [Fact]
        public void AnInvitationAcceptedStartsTheGame()
        {
            using (var online = new Online())
            {
                GeneralWorkflow general = online.Core.ScalableServerManager.GeneralWorkflow;
                Assert.True(online.GoOnline(Online.Alice));
                Peer bob = online.AddPeer(Online.Bob);
                long gameId = PlayWithBob(online, bob, new byte[] { 7 });

                StatusReport report = null;
                // Both queries run together. The game is InProgress with 1001 on turn and 1002
                // not, and it is the only current game.
                general.GetGameInformation((error, status) => report = status, gameId);
                List<StatusReport> reports = null;
                general.GetCurrentGamesInformation((error, list) => reports = list);
                online.RunUntil(() => report != null && reports != null);
                Assert.Equal(GameStatus.InProgress, report.Status);
                Assert.True(report.IsTurnOfPlayer(1001));
                Assert.False(report.IsTurnOfPlayer(1002));
                Assert.Equal(gameId, reports.Single().GameId);

                ErrorCode? unknown = null;
                // An id the server does not know, here 999, yields ErrorCode.UnknownGame instead
                // of a report.
                general.GetGameInformation((error, status) => unknown = error, 999);
                online.RunUntil(() => unknown.HasValue);
                Assert.Equal(ErrorCode.UnknownGame, unknown);
            }
        }

        [Fact]
        public void ADeclinedInvitationAbortsTheGame()
        {
            using (var online = new Online())
            {
                ScalableServerManager manager = online.Core.ScalableServerManager;
                Assert.True(online.GoOnline(Online.Alice));
                Peer bob = online.AddPeer(Online.Bob);
                var aborted = new List<long>();
                manager.GameWorkflow.gameAbortedListener += (gameId, aborting, ranking, karma, data) => aborted.Add(gameId);
                List<object[]> invitations = bob.Listen(bob.Core.ScalableServerManager.GameWorkflow, "gameCreatedListener");

                GameDetails game = null;
                // The invitation uses a default configuration and no further arguments. When Bob
                // declines, Alice receives gameAbortedListener for that game.
                manager.GeneralWorkflow.EngageGameWithFriends((error, details) => game = details, new GameConfiguration(), new List<int> { 1002 });
                online.RunUntil(() => game != null && invitations.Count == 1);
                bob.Call(bob.Core.ScalableServerManager.GeneralWorkflow, "AnswerInvitation", game.GameId, false);
                online.RunUntil(() => aborted.Count == 1);

                // After Alice confirms the abort, the list of current games is empty.
                manager.GameWorkflow.GameAbortedConfirmation(game.GameId, 0);
                List<StatusReport> reports = null;
                manager.GeneralWorkflow.GetCurrentGamesInformation((error, list) => reports = list);
                online.RunUntil(() => reports != null);
                Assert.Empty(reports);
            }
        }

        [Fact]
        public void TurnsAreCommittedByThePlayerOnTurnOnly()
        {
            using (var online = new Online())
            {
                GameWorkflow game = online.Core.ScalableServerManager.GameWorkflow;
                Assert.True(online.GoOnline(Online.Alice));
                Peer bob = online.AddPeer(Online.Bob);
                List<object[]> bobRequired = bob.Listen(bob.Core.ScalableServerManager.GameWorkflow, "actionRequiredListener");
                long gameId = PlayWithBob(online, bob, new byte[] { 1 });

                var results = new List<ErrorCode?>();
                // Alice, on turn, commits state {2, 2} at turnIndex 0 with next list {1}. Her
                // result is null, and Bob's action-required event carries the state at argument 1
                // and the turn index 1 at argument 4.
                game.CommitAction(results.Add, gameId, 0, new byte[] { 2, 2 }, new List<int> { 1 }, turnIndex: 0);
                online.RunUntil(() => results.Count == 1 && bobRequired.Count == 1);
                Assert.Null(results[0]);
                Assert.Equal(new byte[] { 2, 2 }, (byte[])bobRequired[0][1]);
                Assert.Equal(1, bobRequired[0][4]);

                // Alice is no longer on turn, so her commit at turnIndex 1 gets NotYourTurn. Bob's
                // commit, whose final argument is 0, is answered IndexConflict.
                game.CommitAction(results.Add, gameId, 0, new byte[] { 3 }, new List<int> { 0 }, turnIndex: 1);
                List<object[]> stale = bob.Call(bob.Core.ScalableServerManager.GameWorkflow, "CommitAction", gameId, 1, new byte[] { 3 }, new List<int> { 0 }, null, 0);
                online.RunUntil(() => results.Count == 2 && stale.Count == 1);
                Assert.Equal(ErrorCode.NotYourTurn, results[1]);
                Assert.Equal("IndexConflict", stale[0][0].ToString());

                var states = new List<byte[]>();
                game.gameStateUpdatedListener += (id, playerId, turnIndex, state, clock) => states.Add(state);
                // Bob's commit with a final turn argument of 1 and the extra trailing arguments is
                // accepted. Alice's gameStateUpdatedListener then receives the state {4}.
                bob.Call(bob.Core.ScalableServerManager.GameWorkflow, "CommitAction", gameId, 1, new byte[] { 4 }, new List<int> { 0 }, null, 1, false, null, true);
                online.RunUntil(() => states.Count == 1);
                Assert.Equal(new byte[] { 4 }, states[0]);
            }
        }

        [Fact]
        public void PlayersShareDataAndEndTheGame()
        {
            using (var online = new Online())
            {
                ScalableServerManager manager = online.Core.ScalableServerManager;
                GameWorkflow game = manager.GameWorkflow;
                Assert.True(online.GoOnline(Online.Alice));
                Peer bob = online.AddPeer(Online.Bob);
                dynamic bobGame = bob.Core.ScalableServerManager.GameWorkflow;
                List<object[]> bobData = bob.Listen(bobGame, "clientDataListener");
                List<object[]> bobUserData = bob.Listen(bobGame, "gameUserDataUpdatedListener");
                // Passing null as the initial state still starts the game.
                long gameId = PlayWithBob(online, bob, null);

                var results = new List<ErrorCode?>();
                // Data multicast with an empty recipient list still reaches Bob's
                // clientDataListener, and the user-data update reaches his
                // gameUserDataUpdatedListener. Both of Alice's results are null.
                game.MulticastData(results.Add, gameId, new byte[] { 9 }, new List<int>(), false);
                game.UpdateUserData(results.Add, gameId, new byte[] { 5 }, 0, false, true);
                List<StatusReport.Types.PlayerClock> clocks = null;
                game.PlayerClocksStatus((error, list) => clocks = list, gameId);
                online.RunUntil(() => results.Count == 2 && clocks != null && bobData.Count == 1 && bobUserData.Count == 1);
                Assert.Equal(new ErrorCode?[] { null, null }, results);
                Assert.Equal(new byte[] { 9 }, (byte[])bobData[0][1]);
                // The data event holds the bytes at argument 1 and the sender at argument 2, here
                // WWWId 1001.
                Assert.Equal(1001, ((dynamic)bobData[0][2]).WWWId);
                // Player index 0, Alice, who is on turn, has an armed clock. Player index 1 still
                // holds the full Timeout of 60 set in PlayWithBob.
                Assert.True(clocks.Single(c => c.PlayerId == 0).Clock.Armed);
                Assert.Equal(60, clocks.Single(c => c.PlayerId == 1).Clock.Remaining);

                List<PlayerRankingUpdate> ranking = null;
                // Game ranks 1 and 2 yield rating deltas of +1 and -1, in the order the players
                // are listed.
                game.GameOver((error, update, karma) => ranking = update, gameId,
                    new List<FinalScore> { new FinalScore { PlayerId = 0, GameRank = 1 }, new FinalScore { PlayerId = 1, GameRank = 2 } });
                online.RunUntil(() => ranking != null);
                Assert.Equal(new float[] { 1, -1 }, ranking.Select(r => r.Delta));

                // Alice confirms the outcome. A forfeit Bob sends after the game is over leaves
                // the status at Outcome, and only 1001 is recorded as having seen the outcome.
                game.GameOutcomeConfirmation(gameId, 0);
                bob.Call(bobGame, "GameForfeit", gameId);
                StatusReport report = null;
                manager.GeneralWorkflow.GetGameInformation((error, status) => report = status, gameId);
                online.RunUntil(() => report != null);
                Assert.Equal(GameStatus.Outcome, report.Status);
                Assert.True(report.HasPlayerSeenOutcome(1001));
                Assert.False(report.HasPlayerSeenOutcome(1002));
            }
        }

        [Fact]
        public void ForfeitingLeavesTheGameToTheOthers()
        {
            using (var online = new Online())
            {
                GameWorkflow game = online.Core.ScalableServerManager.GameWorkflow;
                Assert.True(online.GoOnline(Online.Alice));
                Peer bob = online.AddPeer(Online.Bob);
                List<object[]> bobForfeited = bob.Listen(bob.Core.ScalableServerManager.GameWorkflow, "gameForfeitedListener");
                long gameId = PlayWithBob(online, bob, null);

                bool? aborted = null;
                // Alice forfeits the two-player game: her callback reports wasAborted true, and
                // Bob's gameForfeitedListener receives player index 0 as argument 1.
                game.GameForfeit((error, wasAborted) => aborted = wasAborted, gameId);
                online.RunUntil(() => aborted.HasValue && bobForfeited.Count == 1);
                Assert.True(aborted);
                Assert.Equal(0, bobForfeited[0][1]);

                ErrorCode? again = null;
                // Forfeiting the same game a second time yields YouForfeited.
                game.GameForfeit((error, wasAborted) => again = error, gameId);
                online.RunUntil(() => again.HasValue);
                Assert.Equal(ErrorCode.YouForfeited, again);
            }
        }

        [Fact]
        public void InGamePresenceFollowsWhoIsInTheGame()
        {
            using (var online = new Online())
            {
                GameWorkflow game = online.Core.ScalableServerManager.GameWorkflow;
                Assert.True(online.GoOnline(Online.Alice));
                Peer bob = online.AddPeer(Online.Bob);
                long gameId = PlayWithBob(online, bob, null);

                // After Alice switches to the game, presence key 1 reads inGame and key 2 becomes
                // present.
                game.SwitchToGame(gameId);
                online.RunUntil(() => game.PlayerInGamePresence(2) == GameWorkflow.Presence.present);
                Assert.Equal(GameWorkflow.Presence.inGame, game.PlayerInGamePresence(1));

                var changes = new List<Dictionary<int, GameWorkflow.Presence>>();
                game.PresenceDidChange += changes.Add;
                // Once Bob's client switches to the game too, key 2 becomes inGame, and
                // PresenceDidChange delivers a dictionary containing key 2.
                bob.Core.ScalableServerManager.GameWorkflow.SwitchToGame(gameId);
                online.RunUntil(() => game.PlayerInGamePresence(2) == GameWorkflow.Presence.inGame);
                Assert.Contains(changes, change => change.ContainsKey(2));

                // LeaveGame resets presence to unknown right away; the assertion runs without
                // pumping the engine.
                game.LeaveGame(gameId);
                Assert.Equal(GameWorkflow.Presence.unknown, game.PlayerInGamePresence(2));
            }
        }
    }
}
