/*
 * xUnit tests that run an Online session in which Alice goes online and other players join as
 * peers, and that check the social features of the general and lobby workflows. Each test builds
 * its Online in a using block and queues requests whose callbacks fill local variables or lists.
 * Because those results arrive through callbacks, each test calls RunUntil with a condition before
 * it asserts. The tests cover, in turn, buddy and ignore results, presence as a peer enters and
 * leaves the lobby and disconnects, and the server statistics as a second player joins.
 */
using System.Collections.Generic;
using System.Linq;
using com.zenmerix.async;
using TorsaNix.Network.ScalableServer;
using Xunit;

namespace TorsaNix.Tests
{
    /// <summary>
    /// Buddies, ignores, presence and server statistics over the scalable server, with other
    /// players' clients.
    /// </summary>
    public class SocialTests
    {
        /// <summary>
        /// Records each status it is given, in order, and ignores the player id, so a test can wait
        /// for a status or check the latest one.
        /// </summary>
        private class Subscriber : IPresenceSubscriber
        {
            public readonly List<PresenceStatus> Updates = new List<PresenceStatus>();

            public void UpdatePresence(int playerWWWId, PresenceStatus newStatus)
            {
                Updates.Add(newStatus);
            }
        }

        [Fact]
        public void BuddiesAndIgnoresAreKeptAndRefusedAsTheServerSays()
        {
            using (var online = new Online())
            {
                GeneralWorkflow general = online.Core.ScalableServerManager.GeneralWorkflow;
                Assert.True(online.GoOnline(Online.Alice));
                online.AddPeer(Online.Bob);
                var results = new List<ErrorCode?>();

                // Three requests are queued before anything runs, and each callback appends its
                // error code to results: the first add of 1002 succeeds with null, the repeat
                // gives BadRequest, and 4242 gives UnknownPlayer.
                general.AddBuddy(results.Add, 1002);
                general.AddBuddy(results.Add, 1002);
                general.AddBuddy(results.Add, 4242);
                List<GeneralWorkflow.Buddy> buddies = null;
                general.GetBuddyList((error, list) => buddies = list);
                // The assertion below expects all three add results to have arrived by the time
                // the buddy list has.
                online.RunUntil(() => buddies != null);
                Assert.Equal(new ErrorCode?[] { null, ErrorCode.BadRequest, ErrorCode.UnknownPlayer }, results);
                Assert.Equal("bob", buddies.Single().player.Name);
                Assert.True(buddies.Single().present);

                // results keeps growing, so the next check repeats the first three codes and then
                // expects the first remove to succeed, the second remove of the same player to
                // give BadRequest and the ignore to succeed.
                general.RemoveBuddy(results.Add, 1002);
                general.RemoveBuddy(results.Add, 1002);
                general.AddIgnore(results.Add, 1002);
                List<com.zenmerix.Player> ignored = null;
                general.GetIgnoreList((error, list) => ignored = list);
                online.RunUntil(() => ignored != null);
                Assert.Equal(new ErrorCode?[] { null, ErrorCode.BadRequest, ErrorCode.UnknownPlayer, null, ErrorCode.BadRequest, null }, results);
                Assert.Equal(1002, ignored.Single().WWWId);

                general.RemoveIgnore(results.Add, 1002);
                buddies = null;
                // Bob was removed as a buddy above, so once the ignore is lifted the list must be
                // empty.
                general.GetBuddyList((error, list) => buddies = list);
                online.RunUntil(() => buddies != null);
                // The last result is from RemoveIgnore.
                Assert.Null(results.Last());
                Assert.Empty(buddies);
            }
        }

        [Fact]
        public void PresenceFollowsTheOtherPlayers()
        {
            using (var online = new Online())
            {
                ScalableServerManager manager = online.Core.ScalableServerManager;
                Assert.True(online.GoOnline(Online.Alice));
                Peer bob = online.AddPeer(Online.Bob);
                var changes = new List<IDictionary<int, GeneralWorkflow.Presence>>();
                manager.GeneralWorkflow.PresenceDidChange += changes.Add;

                // Only 1002 has a connected peer, so 1003 is expected to stay absent.
                manager.GeneralWorkflow.RegisterPresence(new List<int> { 1002, 1003 });
                online.RunUntil(() => manager.GeneralWorkflow.PlayerPresence(1002) == GeneralWorkflow.Presence.present);
                Assert.Equal(GeneralWorkflow.Presence.absent, manager.GeneralWorkflow.PlayerPresence(1003));

                manager.LobbyWorkflow.EnterLobby();
                online.RunUntil(() => manager.LobbyWorkflow.LobbyState == LobbyState.InLobby);
                var subscriber = new Subscriber();
                manager.LobbyPresenceManager.Subscribe(1002, subscriber);
                // Bob is connected but not yet in the lobby, so his status starts as Online.
                Assert.Equal(PresenceStatus.Online, manager.LobbyPresenceManager.GetPresenceStatus(1002));
                // Bob's own client enters the lobby, and the subscriber should then see
                // InMultiplayer.
                bob.Call(bob.Core.ScalableServerManager.LobbyWorkflow, "EnterLobby");
                online.RunUntil(() => subscriber.Updates.Contains(PresenceStatus.InMultiplayer));
                Assert.Equal(PresenceStatus.InMultiplayer, manager.LobbyPresenceManager.GetPresenceStatus(1002));

                // Changes still reach the subscriber after the manager's 10 s ticks.
                online.RunFor(20);
                bob.Call(bob.Core.ScalableServerManager.LobbyWorkflow, "ExitLobby");
                online.RunUntil(() => subscriber.Updates.Last() == PresenceStatus.Online);
                // After Bob disconnects, the subscriber should see Absent and the general workflow
                // should raise an absent change for 1002.
                bob.Core.ScalableServerManager.ServerConnection.Disconnect(false);
                online.RunUntil(() => subscriber.Updates.Last() == PresenceStatus.Absent);
                Assert.Contains(changes, change => change.TryGetValue(1002, out var presence) && presence == GeneralWorkflow.Presence.absent);

                // Once the player is unsubscribed and unregistered, both lookups fall back to
                // their unknown values.
                manager.LobbyPresenceManager.Unsubscribe(1002, subscriber);
                Assert.Equal(PresenceStatus.Unknown, manager.LobbyPresenceManager.GetPresenceStatus(1002));
                manager.GeneralWorkflow.UnregisterPresence(new List<int> { 1002 });
                Assert.Equal(GeneralWorkflow.Presence.unknown, manager.GeneralWorkflow.PlayerPresence(1002));
            }
        }

        [Fact]
        public void ServerStatisticsCountTheLobbyAndTheConnections()
        {
            using (var online = new Online())
            {
                GeneralWorkflow general = online.Core.ScalableServerManager.GeneralWorkflow;
                Assert.True(online.GoOnline(Online.Alice));
                var changes = new List<GeneralWorkflow.ServerStatistics?>();
                general.ServerStatisticsDidChange += changes.Add;

                general.AskServerStatistics(true);
                // With only Alice connected and nobody in the lobby, the first statistics should
                // count one connection and zero players.
                online.RunUntil(() => changes.Count == 1);
                Assert.Equal(1, general.LatestServerStatistics.Value.connectedPlayers);
                Assert.Equal(0, general.LatestServerStatistics.Value.players);

                online.AddPeerInLobby(Online.Bob);
                // This wait needs LatestServerStatistics to update again after the first answer,
                // now counting Bob in the lobby and as a second connection.
                online.RunUntil(() => general.LatestServerStatistics.Value.players == 1);
                Assert.Equal(2, general.LatestServerStatistics.Value.connectedPlayers);
            }
        }
    }
}
