using System;
using System.Collections.Generic;
using System.Linq;
using TorsaNix.Network;
using TorsaNix.Network.RestApi;
using TorsaNix.Network.RestApi.User.OnlineGame;
using TorsaNix.Stubs.Servers;
using Xunit;

namespace TorsaNix.Tests
{
    /// <summary>
    /// The web API's endpoints, executed against the web API stand-in with the tokens of the
    /// application's OAuthGate.
    /// </summary>
    public class RestApiTests
    {
        private static (T, WebError) Get<T>(Online online, Endpoint<T> endpoint)
        {
            T result = default;
            WebError error = null;
            bool done = false;
            endpoint.Execute((T r, WebError e) => { result = r; error = e; done = true; });
            online.RunUntil(() => done);
            return (result, error);
        }

        private static T Read<T>(Online online, Endpoint<T> endpoint)
        {
            (T result, WebError error) = Get(online, endpoint);
            Assert.Null(error);
            return result;
        }

        private static WebError Send(Online online, Endpoint endpoint)
        {
            WebError error = null;
            bool done = false;
            endpoint.Execute(e => { error = e; done = true; });
            online.RunUntil(() => done);
            return error;
        }

        private static Online SignedIn(UserAccount user)
        {
            var online = new Online();
            online.SignInAs(user.Login, user.Password);
            return online;
        }

        [Fact]
        public void CatalogueGivesFiltersAvatarsGamesAndTheShowcaseLastChange()
        {
            using (var online = new Online())
            {
                OAuthGate gate = online.Core.OAuthGate;
                WebApiStandIn api = online.WebApi;
                api.AvatarFilters["fr"] = new Dictionary<string, string> { ["animals"] = "Animaux", ["space"] = "Espace" };
                api.Avatars.Add(new WebApiStandIn.Avatar { Id = "cat", Url = "/avatars/cat.png", Filters = new[] { "animals" } });
                api.Avatars.Add(new WebApiStandIn.Avatar { Id = "rocket", Url = "/avatars/rocket.png", Filters = new[] { "space" } });
                api.Games.Add(new WebApiStandIn.Product { Id = "board", Name = "Board", Status = "published" });
                api.Games.Add(new WebApiStandIn.Product { Id = "chess", Name = "Chess", Status = "soon" });
                api.ShowcaseLastChange = new DateTime(2024, 5, 6, 7, 8, 9);

                Assert.Equal("Espace", Read(online, new GameAvatarGetFiltersListEndpoint("fr", gate)).Filters["space"]);
                Assert.Equal(new[] { "cat", "rocket" }, Read(online, new GameAvatarGetListEndpoint(null, gate)).Data.avatars.Select(a => a.id));
                Assert.Equal("rocket", Assert.Single(Read(online, new GameAvatarGetListEndpoint("space", gate)).Data.avatars).id);
                GameGameGetListData.Game chess = Read(online, new GameGameGetListEndpoint(gate)).Games[1];
                Assert.Equal(("chess", "Chess", ProductStatus.soon), (chess.ID, chess.Name, chess.Status));
                DateTime lastChange = Read(online, new ShowcaseShowcaseGetLastChangeEndpoint(gate)).LastChange;
                Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9, DateTimeKind.Utc), lastChange);
                Assert.Equal(DateTimeKind.Utc, lastChange.Kind);
            }
        }

        [Fact]
        public void SearchFindsLoginsAndLoginStartsPageByPage()
        {
            using (var online = new Online())
            {
                OAuthGate gate = online.Core.OAuthGate;
                PaginatedResult<UserSearchResult> page = Read(online, new SearchByLoginEndpoint(new[] { "alice", "carol" }, Extras.None, -1, 1, gate));
                Assert.Equal(2, page.Total);
                Assert.Equal("alice", Assert.Single(page.Elements).LoginName);
                Assert.Null(page.Prev);
                Assert.NotNull(page.Next);

                page = Read(online, new SearchByLoginEndpoint(new[] { "alice", "carol" }, Extras.None, 1, 1, gate));
                UserSearchResult carol = Assert.Single(page.Elements);
                Assert.Equal((1003, "carol"), (carol.UserId, carol.LoginName));
                Assert.Null(page.Next);

                Assert.Equal(new[] { "carol" }, Read(online, new UserSearchByLoginNameEndpoint("CA", Extras.None, -1, -1, gate)).Elements.Select(x => x.LoginName));
            }
        }

        [Fact]
        public void BuddiesAndIgnoresAreAddedAndRemoved()
        {
            using (Online online = SignedIn(Online.Alice))
            {
                OAuthGate gate = online.Core.OAuthGate;
                Assert.Null(Send(online, new UserBuddiesAddEndpoint(Online.Bob.UserId, gate)));
                Assert.Null(Send(online, new UserBuddiesAddEndpoint(Online.Carol.UserId, gate)));
                Assert.Null(Send(online, new UserBuddiesRemoveEndpoint(Online.Carol.UserId, gate)));
                ApiUser buddy = Assert.Single(Read(online, new UserBuddiesGetCollectionEndpoint(gate)).Data.buddies);
                Assert.Equal((1002, "bob"), (buddy.id, buddy.login_name));

                Assert.Null(Send(online, new UserIgnoreAddEndpoint(Online.Carol.UserId, gate)));
                Assert.Equal(new[] { 1003 }, online.WebApi.AccountOf(Online.Alice.UserId).Ignored);
                Assert.Null(Send(online, new UserIgnoreRemoveEndpoint(Online.Carol.UserId, gate)));
                Assert.Empty(online.WebApi.AccountOf(Online.Alice.UserId).Ignored);
            }
        }

        [Fact]
        public void AccountTakesEmailNewsletterFeaturesAndSubscriptions()
        {
            using (Online online = SignedIn(Online.Alice))
            {
                OAuthGate gate = online.Core.OAuthGate;
                WebApiStandIn.Account account = online.WebApi.AccountOf(Online.Alice.UserId);
                Assert.Null(Send(online, new UserEmailNewsletterUpdateEmailEndpoint("alice@example.com", gate)));
                Assert.Null(Send(online, new UserEmailNewsletterUpdateSubscriptionEndpoint(true, gate)));
                Assert.Equal(("alice@example.com", true), (account.Email, account.Newsletter));
                Assert.Null(Send(online, new UserEmailNewsletterUpdateEndpoint("alice@example.org", false, gate)));
                Assert.Equal(("alice@example.org", false), (account.Email, account.Newsletter));

                Assert.IsType<ApiResponseError>(Send(online, new UserOnlineFeatureGiveEndpoint("quest", "not-a-real-receipt", gate)));
                Assert.Equal("invalid_receipt", Assert.IsType<ApiResponseError>(Send(online, new UserOnlineFeatureGiveEndpoint("quest", gate))).error);
                Assert.Empty(account.Features);
                online.WebApi.MarkReceiptPaid("receipt-1");
                Assert.Null(Send(online, new UserOnlineFeatureGiveEndpoint("quest", "receipt-1", gate)));
                UserSearchResult alice = Assert.Single(Read(online, new SearchByLoginEndpoint("alice", Extras.Features, -1, -1, gate)).Elements);
                Assert.Equal(new[] { "quest" }, alice.Features);

                online.WebApi.Subscriptions[1] = "News";
                online.WebApi.Subscriptions[2] = "Events";
                Assert.Null(Send(online, new UserSubscriptionsEditSubscriptionsEndpoint(new[] { 2 }, "fr", gate)));
                Assert.Equal(new[] { (1, false), (2, true) }, Read(online, new UserSubscriptionsGetListEndpoint("fr", gate)).Data.subscriptions.Select(s => (s.id, s.subscribed)));
                Assert.Null(Send(online, new UserSubscriptionsUnsubscribeEndpoint(null, gate)));
                Assert.DoesNotContain(Read(online, new UserSubscriptionsGetListEndpoint(null, gate)).Data.subscriptions, s => s.subscribed);
            }
        }

        [Fact]
        public void HistoryGivesArchivesSummariesAndRecentOpponents()
        {
            using (Online online = SignedIn(Online.Alice))
            {
                OAuthGate gate = online.Core.OAuthGate;
                online.WebApi.PlayedGames.AddRange(new[]
                {
                    Played(1, "board", new DateTime(2019, 3, 1), "ended", (1001, 10), (1002, 7)),
                    Played(2, "board", new DateTime(2020, 6, 1), "ended", (1001, 3), (1003, 9)),
                    Played(3, "board", new DateTime(2020, 7, 1), "disconnected", (1001, 0), (1002, 5)),
                    Played(4, "chess", new DateTime(2020, 1, 1), "ended", (1001, 1), (1003, 2)),
                    Played(5, "board", new DateTime(2021, 1, 1), "ended", (1002, 1), (1003, 2)),
                });

                PaginatedResult<UserOnlineGameGameData> page = Read(online, new UserOnlineGameGetUserGameArchivesEndpoint(1001, "board", GameStatus.ended | GameStatus.disconnected, 2020, true, -1, 1, gate));
                Assert.Equal(2, page.Total);
                UserOnlineGameGameData game = Assert.Single(page.Elements);
                Assert.Equal((2, 3), (game.table_id, game.score));
                Assert.Equal(new[] { "fast", "ranked" }, game.options);
                Assert.Equal((1003, "carol", 9), (game.other_player[0].id, game.other_player[0].login_name, game.other_player[0].score));
                Assert.Null(page.Prev);
                Assert.EndsWith("offset=1&limit=1", page.Next);
                page = Read(online, new UserOnlineGameGetUserGameArchivesEndpoint(1001, "board", GameStatus.ended | GameStatus.disconnected, 2020, true, 1, 1, gate));
                Assert.Equal(3, Assert.Single(page.Elements).table_id);
                Assert.Equal(new[] { 3, 2, 4, 1 }, Read(online, new UserOnlineGameGetUserGameArchivesEndpoint(null, GameStatus.none, -1, false, -1, -1, gate)).Elements.Select(g => g.table_id));

                ApiOnlineGameHistorySummaries summaries = Read(online, new UserOnlineGameHistorySummariesEndpoint(1001, null, -1, gate));
                Assert.Equal(new[] { "board", "chess" }, summaries.Summaries.Select(g => g.ID));
                ApiOnlineGameHistorySummaries.Game.SummaryGameData board2020 = summaries.Summaries[0].SummaryPerYear[2020];
                Assert.Equal((2, 1), (board2020.Count, board2020.CountFinished));
                ApiOnlineGameHistorySummaries mine = Read(online, new UserOnlineGameHistorySummariesEndpoint("board", 2020, gate));
                Assert.Equal(2020, Assert.Single(Assert.Single(mine.Summaries).SummaryPerYear).Key);

                Assert.Equal(new[] { "bob", "carol" }, Read(online, new UserOnlineGameGetRecentOpponentsEndpoint("board", gate)).Select(o => o.LoginName));
            }
        }

        internal static WebApiStandIn.PlayedGame Played(int table, string game, DateTime date, string status, params (int, int)[] scores)
        {
            return new WebApiStandIn.PlayedGame { TableId = table, Game = game, Date = date, Status = status, Options = new[] { "fast", "ranked" }, Scores = scores.ToDictionary(s => s.Item1, s => s.Item2) };
        }

        [Fact]
        public void ErrorsArriveAsApiErrorsOrWithoutARequest()
        {
            using (var online = new Online())
            {
                OAuthGate gate = online.Core.OAuthGate;
                WebError noUser = Send(online, new UserBuddiesGetCollectionEndpoint(gate));
                Assert.IsNotType<ApiResponseError>(noUser);
                Assert.Equal("no_sign_in", noUser.error);

                online.SignInAs(Online.Alice.Login, Online.Alice.Password);
                var conflict = Assert.IsType<ApiResponseError>(Send(online, new UserEmailNewsletterUpdateEmailEndpoint(Online.Bob.Email, gate)));
                Assert.Equal(ApiErrorCodes.API_ERR_EMAIL_CONFLICT, conflict.error_code);
                Assert.Null(online.WebApi.AccountOf(Online.Alice.UserId).Email);
            }
        }

        private class ArchivesUrl : UserOnlineGameGetUserGameArchivesEndpoint
        {
            public ArchivesUrl(int userID, string gameID, GameStatus status, int year, bool ASCOrder, int offset, int limit)
                : base(userID, gameID, status, year, ASCOrder, offset, limit)
            {
            }

            public ArchivesUrl(string gameID, GameStatus status, int year, bool ASCOrder, int offset, int limit)
                : base(gameID, status, year, ASCOrder, offset, limit)
            {
            }

            public string URL => _URL;
        }

        [Fact]
        public void ArchivesUrlJoinsGameAndQueryInItsOrderAndRefusesBadIdsAndYears()
        {
            Assert.Equal("/main/v1/user/7/games/g1?status=disconnected,ended&y=2010&o=1&offset=20&limit=5",
                new ArchivesUrl(7, "g1", GameStatus.ended | GameStatus.disconnected, 2010, true, 20, 5).URL);
            Assert.Equal("/main/v1/user/0/games?o=0", new ArchivesUrl(0, " ", GameStatus.none, -1, false, 0, -1).URL);
            Assert.Equal("/main/v1/user/me/games?y=2002&o=0&limit=3", new ArchivesUrl(null, GameStatus.none, 2002, false, -1, 3).URL);
            Assert.Throws<ArgumentException>(() => new ArchivesUrl(-1, null, GameStatus.none, -1, true, -1, -1));
            Assert.Throws<ArgumentOutOfRangeException>(() => new ArchivesUrl(null, GameStatus.none, 2001, true, -1, -1));
        }

        [Fact]
        public void SearchRefusesEmptyShortAndBadLogins()
        {
            Assert.Throws<ArgumentException>(() => new SearchByLoginEndpoint(new string[0], Extras.None));
            Assert.Throws<ArgumentException>(() => new SearchByLoginEndpoint(new[] { "alice", null }, Extras.None));
            Assert.Throws<ArgumentException>(() => new SearchByLoginEndpoint(new[] { "alice", "bob" }, Extras.None));
            Assert.Throws<ArgumentException>(() => new SearchByLoginEndpoint(new[] { "alice", "car,ol" }, Extras.None));
            Assert.Throws<ArgumentException>(() => new SearchByLoginEndpoint("", Extras.None));
            Assert.Throws<ArgumentException>(() => new SearchByLoginEndpoint("a.lice", Extras.None));
            Assert.Throws<ArgumentException>(() => new UserSearchByLoginNameEndpoint("a", Extras.None));
            Assert.Throws<ArgumentException>(() => new UserSearchByLoginNameEndpoint("al%", Extras.None));
            Assert.Throws<ArgumentException>(() => new UserSearchByLoginNameEndpoint(null, Extras.None));
        }

        private static ApiOnlineGameHistorySummaries Summaries(string json)
        {
            return new ApiOnlineGameHistorySummaries((Dictionary<string, object>)MiniJSON.Json.Deserialize("{\"data\":{\"summaries\":" + json + "}}"));
        }

        private static string Year(string game, int year, int count, int finished)
        {
            return $"\"{year}\":{{\"game\":\"{game}\",\"variant\":\"\",\"year\":{year},\"count\":{count},\"count_finished\":{finished}}}";
        }

        [Fact]
        public void SummariesParseAndAreEqualWhateverTheOrder()
        {
            string board = "\"board\":{" + Year("board", 2019, 3, 2) + "," + Year("board", 2020, 1, 1) + "}";
            string chess = "\"chess\":{" + Year("chess", 2020, 4, 0) + "}";
            ApiOnlineGameHistorySummaries summaries = Summaries("{" + board + "," + chess + "}");
            ApiOnlineGameHistorySummaries.Game.SummaryGameData board2019 = summaries.Summaries[0].SummaryPerYear[2019];
            Assert.Equal(("board", 2019, 3, 2), (board2019.Game, board2019.Year, board2019.Count, board2019.CountFinished));

            ApiOnlineGameHistorySummaries reordered = Summaries("{" + chess + ",\"board\":{" + Year("board", 2020, 1, 1) + "," + Year("board", 2019, 3, 2) + "}}");
            Assert.Equal(summaries, reordered);
            Assert.Equal(summaries.GetHashCode(), reordered.GetHashCode());
            Assert.True(summaries.Contains(reordered.Summaries[1]));

            Assert.NotEqual(summaries, Summaries("{" + board + "}"));
            Assert.NotEqual(summaries, Summaries("{" + board + ",\"chess\":{" + Year("chess", 2020, 4, 1) + "}}"));
            Assert.NotEqual(Summaries("{" + board + "}"), summaries);
        }
    }
}
