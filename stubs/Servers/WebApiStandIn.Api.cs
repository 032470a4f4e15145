// Stand-in for the game's web API: its endpoints, answered from what its caller gives (catalogue, played games) and what clients send.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

namespace TorsaNix.Stubs.Servers
{
    public partial class WebApiStandIn
    {
        /// <summary>
        /// What a user changes through the API: kept per user id.
        /// </summary>
        public class Account
        {
            public string Email;
            public bool Newsletter;
            public readonly List<int> Buddies = new List<int>();
            public readonly List<int> Ignored = new List<int>();
            public readonly List<string> Features = new List<string>();
            public readonly List<int> Subscriptions = new List<int>();
        }

        public class Avatar
        {
            public string Id;
            public string Url;
            public string[] Filters;
        }

        public class Product
        {
            public string Id;
            public string Name;
            public string Status;
        }

        /// <summary>
        /// A game played on the server: its players' scores by user id; Status as the API names
        /// it (ended, disconnected, ...).
        /// </summary>
        public class PlayedGame
        {
            public int TableId;
            public string Game;
            public string Variant;
            public DateTime Date;
            public string[] Options;
            public string Status;
            public Dictionary<int, int> Scores;
        }

        // The caller's input.
        /// <summary>Language to avatar filter to its name.</summary>
        public readonly Dictionary<string, Dictionary<string, string>> AvatarFilters = new Dictionary<string, Dictionary<string, string>>();
        public readonly List<Avatar> Avatars = new List<Avatar>();
        public readonly List<Product> Games = new List<Product>();
        public DateTime ShowcaseLastChange;
        /// <summary>Subscription id to its name.</summary>
        public readonly Dictionary<int, string> Subscriptions = new Dictionary<int, string>();
        public readonly List<PlayedGame> PlayedGames = new List<PlayedGame>();

        private const int _kDefaultLimit = 20;
        private readonly Dictionary<int, Account> _accounts = new Dictionary<int, Account>();
        private readonly HashSet<string> _paidReceipts = new HashSet<string>();

        /// <summary>
        /// Takes a purchase receipt as paid. None is at start: only a test's own call adds one.
        /// </summary>
        public void MarkReceiptPaid(string receipt)
        {
            lock (_paidReceipts) _paidReceipts.Add(receipt);
        }

        public Account AccountOf(int userId)
        {
            lock (_accounts)
            {
                if (!_accounts.TryGetValue(userId, out Account account))
                {
                    _accounts[userId] = account = new Account { Email = _users.FirstOrDefault(u => u.UserId == userId)?.Email };
                }
                return account;
            }
        }

        private (int, JsonObject)? Api(string method, string path, NameValueCollection query, JsonObject body, UserAccount user)
        {
            Match m;
            if (method == "GET" && (m = Regex.Match(path, "^/main/v1/avatar/filters/([^/]+)$")).Success)
            {
                return AvatarFilters.TryGetValue(m.Groups[1].Value, out var filters)
                    ? Data(new JsonObject { ["filters"] = new JsonObject(filters.Select(f => KeyValuePair.Create(f.Key, (JsonNode)f.Value))) })
                    : Error(404, "not_found", "No filters in this language");
            }
            if (method == "GET" && (m = Regex.Match(path, "^/main/v1/avatars(?:/([^/]*))?$")).Success)
            {
                string filter = m.Groups[1].Success ? m.Groups[1].Value : null;
                return Data(new JsonObject { ["avatars"] = Array(Avatars.Where(a => filter == null || a.Filters.Contains(filter)),
                    a => new JsonObject { ["id"] = a.Id, ["url"] = a.Url, ["filters"] = Array(a.Filters, f => JsonValue.Create(f)) }) });
            }
            if (method == "GET" && path == "/main/v1/games")
            {
                return Data(new JsonObject { ["games"] = Array(Games, g => new JsonObject { ["id"] = g.Id, ["name"] = g.Name, ["status"] = g.Status }) });
            }
            if (method == "GET" && path == "/main/v1/showcase/lastchange")
            {
                return Data(new JsonObject { ["lastchange"] = new DateTimeOffset(ShowcaseLastChange, TimeSpan.Zero).ToUnixTimeSeconds() });
            }
            if (method == "GET" && path == "/main/v1/users")
            {
                return SearchUsers(query);
            }
            if ((m = Regex.Match(path, "^/main/v1/user/(me|\\d+)/games(?:/([^/]+))?(?:/([^/]+))?$")).Success)
            {
                if (m.Groups[1].Value == "me" && user == null)
                {
                    return Error(403, "insufficient_scope", "A user token is required");
                }
                int userId = m.Groups[1].Value == "me" ? user.UserId : int.Parse(m.Groups[1].Value);
                return method != "GET" ? null
                    : m.Groups[2].Value == "summary" ? Summaries(userId, m.Groups[3].Success ? m.Groups[3].Value : null, query)
                    : m.Groups[3].Value == "opponents" ? Opponents(userId, m.Groups[2].Value)
                    : !m.Groups[3].Success ? Archives(userId, m.Groups[2].Success ? m.Groups[2].Value : null, path, query)
                    : null;
            }
            if (!path.StartsWith("/main/v1/user/me/") && !path.StartsWith("/main/v2/user/me/"))
            {
                return null;
            }
            if (user == null)
            {
                return Error(403, "insufficient_scope", "A user token is required");
            }
            return Me(method, path, body, user, AccountOf(user.UserId));
        }

        /// <summary>
        /// The signed-in user's own settings, lists and features.
        /// </summary>
        private (int, JsonObject)? Me(string method, string path, JsonObject body, UserAccount user, Account account)
        {
            Match m;
            if (method == "GET" && path == "/main/v1/user/me/buddies/collection")
            {
                return Data(new JsonObject { ["buddies"] = Array(account.Buddies, id => UserJson(_users.First(u => u.UserId == id), false)) });
            }
            if ((m = Regex.Match(path, "^/main/v1/user/me/(buddies|ignore)/(\\d+)$")).Success && (method == "POST" || method == "DELETE"))
            {
                int otherId = int.Parse(m.Groups[2].Value);
                List<int> list = m.Groups[1].Value == "buddies" ? account.Buddies : account.Ignored;
                if (_users.All(u => u.UserId != otherId) || otherId == user.UserId)
                {
                    return Error(404, "not_found", "No such user");
                }
                list.Remove(otherId);
                if (method == "POST")
                {
                    list.Add(otherId);
                }
                return Data(new JsonObject());
            }
            if (method == "PUT" && path == "/main/v1/user/me/email")
            {
                string email = (string)body["email"];
                if (email != null && _users.Any(u => u.UserId != user.UserId && AccountOf(u.UserId).Email == email))
                {
                    return Error(409, "conflict", "This email is already used", "API011");
                }
                account.Email = email ?? account.Email;
                account.Newsletter = body["newsletter"] != null ? (bool)body["newsletter"] : account.Newsletter;
                return Data(new JsonObject { ["email"] = account.Email, ["newsletter"] = account.Newsletter });
            }
            if (method == "POST" && path == "/main/v2/user/me/features")
            {
                string tag = (string)body["tag"];
                lock (_paidReceipts)
                {
                    if (!_paidReceipts.Contains((string)body["receipt"]))
                    {
                        return Error(402, "invalid_receipt", "The receipt is not a paid purchase");
                    }
                }
                if (!account.Features.Contains(tag))
                {
                    account.Features.Add(tag);
                }
                return Data(new JsonObject { ["features"] = Array(account.Features, f => JsonValue.Create(f)) });
            }
            if (Regex.IsMatch(path, "^/main/v1/user/me/subscriptions(/[^/]+)?$"))
            {
                if (method == "PUT")
                {
                    int[] ids = body["subscriptions"].AsArray().Select(x => (int)x).ToArray();
                    if (ids.Any(id => !Subscriptions.ContainsKey(id)))
                    {
                        return Error(400, "invalid_request", "No such subscription");
                    }
                    account.Subscriptions.Clear();
                    account.Subscriptions.AddRange(ids);
                }
                return Data(new JsonObject { ["subscriptions"] = Array(Subscriptions,
                    s => new JsonObject { ["id"] = s.Key, ["name"] = s.Value, ["subscribed"] = account.Subscriptions.Contains(s.Key) }) });
            }
            return null;
        }

        /// <summary>
        /// login= is a comma-separated list of logins, or one login start ending with %.
        /// </summary>
        private (int, JsonObject) SearchUsers(NameValueCollection query)
        {
            string login = query["login"] ?? "";
            string[] logins = login.Split(',');
            bool features = (query["extras"] ?? "").Split(',').Contains("features");
            List<UserAccount> found = _users.Where(u => login.EndsWith("%") ? u.Login.StartsWith(login.TrimEnd('%'), StringComparison.OrdinalIgnoreCase)
                : logins.Contains(u.Login, StringComparer.OrdinalIgnoreCase)).ToList();
            return Page("/main/v1/users", query, "users", found, u => UserJson(u, features));
        }

        /// <summary>
        /// The user's games (the game's own when given), filtered by status and year, by date
        /// (o=1 oldest first, else latest first).
        /// </summary>
        private (int, JsonObject) Archives(int userId, string game, string path, NameValueCollection query)
        {
            string[] statuses = query["status"]?.Split(',');
            int? year = query["y"] != null ? int.Parse(query["y"]) : null;
            IEnumerable<PlayedGame> games = GamesOf(userId, game).Where(g => (statuses == null || statuses.Contains(g.Status)) && (year == null || g.Date.Year == year));
            games = query["o"] == "1" ? games.OrderBy(g => g.Date) : games.OrderByDescending(g => g.Date);
            return Page(path, query, "games", games.ToList(), g => new JsonObject
            {
                ["table_id"] = g.TableId,
                ["date"] = g.Date.ToString("yyyy-MM-dd HH:mm:ss"),
                ["game"] = g.Game,
                ["options"] = string.Join(",", g.Options ?? new string[0]),
                ["score"] = g.Scores[userId],
                ["other_player"] = Array(g.Scores.Where(s => s.Key != userId),
                    s => new JsonObject { ["id"] = s.Key, ["login_name"] = _users.First(u => u.UserId == s.Key).Login, ["score"] = s.Value }),
            });
        }

        /// <summary>
        /// Per game and year: how many games the user played, and finished (ended).
        /// </summary>
        private (int, JsonObject) Summaries(int userId, string game, NameValueCollection query)
        {
            int? year = query["y"] != null ? int.Parse(query["y"]) : null;
            var summaries = new JsonObject();
            foreach (var perGame in GamesOf(userId, game).Where(g => year == null || g.Date.Year == year).GroupBy(g => g.Game))
            {
                summaries[perGame.Key] = new JsonObject(perGame.GroupBy(g => g.Date.Year).Select(perYear => KeyValuePair.Create(perYear.Key.ToString(), (JsonNode)new JsonObject
                {
                    ["game"] = perGame.Key,
                    ["variant"] = string.Join(",", perYear.Select(g => g.Variant).Where(v => v != null).Distinct()),
                    ["year"] = perYear.Key,
                    ["count"] = perYear.Count(),
                    ["count_finished"] = perYear.Count(g => g.Status == "ended"),
                })));
            }
            return Data(new JsonObject { ["summaries"] = summaries });
        }

        /// <summary>
        /// The other players of the user's games of this game, latest game first.
        /// </summary>
        private (int, JsonObject) Opponents(int userId, string game)
        {
            IEnumerable<int> opponents = GamesOf(userId, game).OrderByDescending(g => g.Date).SelectMany(g => g.Scores.Keys).Where(id => id != userId).Distinct();
            return Data(new JsonObject { ["opponents"] = Array(opponents, id => UserJson(_users.First(u => u.UserId == id), false)) });
        }

        private IEnumerable<PlayedGame> GamesOf(int userId, string game)
        {
            return PlayedGames.Where(g => g.Scores.ContainsKey(userId) && (game == null || g.Game == game));
        }

        private JsonObject UserJson(UserAccount user, bool features)
        {
            var json = new JsonObject { ["id"] = user.UserId, ["login_name"] = user.Login };
            if (features)
            {
                json["features"] = Array(AccountOf(user.UserId).Features, f => JsonValue.Create(f));
            }
            return json;
        }

        /// <summary>
        /// One page (offset, limit) of the items with the total and the paths of the other pages.
        /// </summary>
        private static (int, JsonObject) Page<T>(string path, NameValueCollection query, string name, List<T> items, Func<T, JsonNode> toJson)
        {
            int offset = query["offset"] != null ? int.Parse(query["offset"]) : 0;
            int limit = query["limit"] != null ? int.Parse(query["limit"]) : _kDefaultLimit;
            int lastOffset = items.Count == 0 ? 0 : (items.Count - 1) / limit * limit;
            string other = string.Concat(query.AllKeys.Where(k => k != "offset" && k != "limit").Select(k => k + "=" + Uri.EscapeDataString(query[k]) + "&"));
            Func<int, string> link = at => $"{path}?{other}offset={at}&limit={limit}";
            return Data(new JsonObject
            {
                ["total"] = items.Count,
                ["_links"] = new JsonObject
                {
                    ["next"] = offset + limit < items.Count ? link(offset + limit) : null,
                    ["prev"] = offset > 0 ? link(Math.Max(0, offset - limit)) : null,
                    ["first"] = link(0),
                    ["last"] = link(lastOffset),
                },
                [name] = Array(items.Skip(offset).Take(limit), toJson),
            });
        }

        private static JsonArray Array<T>(IEnumerable<T> items, Func<T, JsonNode> toJson)
        {
            return new JsonArray(items.Select(toJson).ToArray());
        }
    }
}
