// Stand-in for the game's scalable server: the lobby, games, buddies, ignores, presence,
// statistics and chat that it keeps in memory, computed from what the clients send.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using com.zenmerix;
using com.zenmerix.async;
using com.zenmerix.mm;
using Google.Protobuf;

namespace TorsaNix.Stubs.Servers
{
    public partial class GameServerStandIn
    {
        private class Game
        {
            public GameDetails Details;
            public string Password;
            public int CreatorId;
            public GameStatus Status = GameStatus.NotStarted;
            public int TurnIndex;
            public ByteString State = ByteString.Empty;
            public readonly List<int> NextPlayerIds = new List<int>();
            public readonly List<int> Forfeiters = new List<int>();
            public readonly List<int> OutcomeNotSeen = new List<int>();
            public InvitationDetails Invitation;
            public DateTimeOffset TurnStartedAt = DateTimeOffset.UtcNow;
            public readonly DateTimeOffset CreatedAt = DateTimeOffset.UtcNow;
        }

        private readonly Dictionary<long, Game> _games = new Dictionary<long, Game>();
        private readonly Dictionary<int, Player> _knownPlayers = new Dictionary<int, Player>();
        private readonly Dictionary<int, List<int>> _buddies = new Dictionary<int, List<int>>();
        private readonly Dictionary<int, List<int>> _ignores = new Dictionary<int, List<int>>();
        private readonly Dictionary<long, List<ChatHistoryEntry>> _chatHistory = new Dictionary<long, List<ChatHistoryEntry>>();
        private long _gameCount;
        private ServerStatisticsRequest _lastStatistics;

        private Player KnownPlayer(UserAccount user)
        {
            if (!_knownPlayers.TryGetValue(user.UserId, out Player player))
            {
                _knownPlayers[user.UserId] = player = new Player { Name = user.Login, WWWId = user.UserId };
            }
            return player;
        }

        private static Message Request(int number, IMessage request)
        {
            var message = new Message { RequestNumber = number };
            Message.Descriptor.FindFieldByNumber(number).Accessor.SetValue(message, request);
            return message;
        }

        private static void Error(Client client, long id, ErrorCode code, long gameId = 0)
        {
            client.Send(id, Request(505, new ErrorRequest { Code = code, GameId = gameId, Msg = code.ToString() }));
        }

        private IEnumerable<Client> Authenticated => _clients.Where(c => c.Player != null);
        private IEnumerable<Client> Lobby => Authenticated.Where(c => c.InLobby);
        private IEnumerable<Client> ClientsOf(int wwwId) => Authenticated.Where(c => c.Player.WWWId == wwwId);
        private IEnumerable<Client> ClientsOf(Game game) => Authenticated.Where(c => game.Details.Players.Any(p => p.WWWId == c.Player.WWWId));

        private static void SendAll(IEnumerable<Client> clients, Message message, Client except = null)
        {
            foreach (Client client in clients.ToList())
            {
                if (client != except)
                {
                    client.Send(0, message);
                }
            }
        }

        private static List<int> ListOf(Dictionary<int, List<int>> lists, int wwwId)
        {
            if (!lists.TryGetValue(wwwId, out List<int> list))
            {
                lists[wwwId] = list = new List<int>();
            }
            return list;
        }

        private static ByteString Zlib(IMessage list)
        {
            var bytes = new MemoryStream();
            using (var zlib = new ZLibStream(bytes, CompressionLevel.Optimal, true))
            {
                list.WriteTo(zlib);
            }
            return ByteString.CopyFrom(bytes.ToArray());
        }

        private IEnumerable<Game> LobbyGames => _games.Values.Where(g => g.Status == GameStatus.NotStarted && g.Invitation == null);

        private void SendLobbyPlayers()
        {
            var list = new LobbyPlayerListRequest.Types.PlayerList();
            list.Players.AddRange(Lobby.Select(c => new SmallPlayer { WWWId = c.Player.WWWId, Name = c.Player.Name, Karma = c.Player.Karma,
                RankScore = c.Player.RankScore, Rank = c.Player.Rank, NbGames = c.Player.NbGames, Language = c.Player.Language }));
            SendAll(Lobby, Request(604, new LobbyPlayerListRequest { PlayerList = Zlib(list) }));
        }

        private void SendLobbyGames(IEnumerable<Client> clients)
        {
            var list = new GameList();
            list.Games.AddRange(LobbyGames.Select(g => g.Details));
            SendAll(clients, Request(609, new LobbyGameListRequest { GameList = Zlib(list) }));
        }

        private void SendObservableGames()
        {
            var list = new GameList();
            list.Games.AddRange(_games.Values.Where(g => g.Status == GameStatus.InProgress && g.Details.Configuration.Lurkable).Select(g => g.Details));
            SendAll(Authenticated.Where(c => c.ObservableGamesSubscribed), Request(622, new ObservableGameListRequest { GameList = Zlib(list) }));
        }

        private ServerStatisticsRequest Statistics() => new ServerStatisticsRequest
        {
            HostedGames = _games.Values.Count(g => g.Status != GameStatus.Over && g.Status != GameStatus.Aborted),
            Players = Lobby.Count(),
            ConnectedPlayers = Authenticated.Count()
        };

        private void SendStatisticsIfChanged()
        {
            ServerStatisticsRequest statistics = Statistics();
            if (!statistics.Equals(_lastStatistics))
            {
                _lastStatistics = statistics;
                SendAll(Authenticated.Where(c => c.StatisticsSubscribed), Request(409, statistics));
            }
        }

        /// <summary>
        /// Tells who watches the presence of this player whether they are connected.
        /// </summary>
        private void PresenceChanged(int wwwId)
        {
            var update = new AsyncBuddyPresencePartialUpdateRequest();
            (ClientsOf(wwwId).Any() ? update.Present : update.Absent).Add(wwwId);
            SendAll(Authenticated.Where(c => c.PresenceSubscribed && c.PresenceRegistered.Contains(wwwId)), Request(517, update));
        }

        private void SendGamePresence(long gameId)
        {
            if (!_games.TryGetValue(gameId, out Game game))
            {
                return;
            }
            // Players go by their place in the game counted from 1, as PresenceUI looks them up.
            var update = new PlayerPresenceUpdateRequest { GameId = gameId };
            foreach (Player player in game.Details.Players)
            {
                List<Client> clients = ClientsOf(player.WWWId).ToList();
                (clients.Any(c => c.SwitchedGameId == gameId) ? update.InGame : clients.Any() ? update.Present : update.Absent).Add(player.Id + 1);
            }
            SendAll(Authenticated.Where(c => c.SwitchedGameId == gameId), Request(506, update));
        }

        /// <summary>
        /// Ends a client's session: it leaves the lobby and its game, and is no longer present.
        /// </summary>
        private void Left(Client client)
        {
            Player player = client.Player;
            if (player == null)
            {
                return;
            }
            client.Player = null;
            client.User = null;
            if (client.InLobby)
            {
                client.InLobby = false;
                SendLobbyPlayers();
            }
            long switchedGameId = client.SwitchedGameId;
            client.SwitchedGameId = 0;
            PresenceChanged(player.WWWId);
            SendGamePresence(switchedGameId);
            SendStatisticsIfChanged();
        }

        private StatusReport Report(Game game)
        {
            var report = new StatusReport
            {
                GameId = game.Details.GameId,
                Status = game.Status,
                Data = game.State,
                TurnIndex = game.TurnIndex,
                TurnId = game.NextPlayerIds.FirstOrDefault(),
                ActivePlayer = game.NextPlayerIds.FirstOrDefault(),
                Configuration = game.Details.Configuration,
                Invitation = game.Invitation,
                GameCreatedAt = game.CreatedAt.ToUnixTimeSeconds()
            };
            report.Players.AddRange(game.Details.Players);
            report.NextPlayerIds.AddRange(game.NextPlayerIds);
            report.Forfeiters.AddRange(game.Forfeiters);
            report.OutcomeNotSeen.AddRange(game.OutcomeNotSeen);
            report.UserData.AddRange(game.Details.UserData);
            return report;
        }

        private Game NewGame(Client creator, GameConfiguration configuration, ByteString userData, ByteString initialState)
        {
            var game = new Game
            {
                Details = new GameDetails { GameId = ++_gameCount, Configuration = configuration ?? new GameConfiguration() },
                CreatorId = creator.Player.WWWId,
                State = initialState
            };
            _games[game.Details.GameId] = game;
            AddPlayer(game, creator.Player, userData);
            return game;
        }

        private static void AddPlayer(Game game, Player player, ByteString userData)
        {
            Player inGame = player.Clone();
            inGame.Id = game.Details.Players.Count;
            game.Details.Players.Add(inGame);
            if (!userData.IsEmpty)
            {
                game.Details.UserData.Add(new PlayerPregameData { PlayerId = inGame.Id, Data = userData });
            }
        }

        private static Player InGame(Game game, Client client) => game.Details.Players.FirstOrDefault(p => p.WWWId == client.Player.WWWId);

        /// <summary>
        /// Starts the game: every player hears of it, and the first one is asked to play.
        /// </summary>
        private void Start(Game game, Client starter, long id)
        {
            game.Status = GameStatus.InProgress;
            game.TurnStartedAt = DateTimeOffset.UtcNow;
            int first = Math.Min(game.Details.Configuration.FirstPlayer, game.Details.Players.Count - 1);
            game.NextPlayerIds.Add(first);
            foreach (Client client in ClientsOf(game).ToList())
            {
                client.Send(client == starter ? id : 0, Request(404, new GameCreatedRequest { Details = game.Details, LocalPlayerId = InGame(game, client).Id, InvitedBy = game.Invitation?.InvitedBy ?? 0 }));
            }
            RequireAction(game);
            SendLobbyGames(Lobby);
            SendObservableGames();
        }

        private void RequireAction(Game game)
        {
            foreach (int localId in game.NextPlayerIds)
            {
                var request = new ActionRequiredRequest { GameId = game.Details.GameId, State = game.State, TurnIndex = game.TurnIndex, InvitedBy = game.Invitation?.InvitedBy ?? 0, PlayerClock = Clock(game, localId) };
                request.Players.AddRange(game.Details.Players);
                request.NextPlayerIds.AddRange(game.NextPlayerIds);
                request.UserData.AddRange(game.Details.UserData);
                SendAll(ClientsOf(game.Details.Players[localId].WWWId), Request(500, request));
            }
        }

        private static GameClock Clock(Game game, int localId)
        {
            long duration = game.Details.Configuration.Timeout;
            bool armed = game.Status == GameStatus.InProgress && game.NextPlayerIds.Contains(localId);
            long elapsed = armed ? (long)(DateTimeOffset.UtcNow - game.TurnStartedAt).TotalSeconds : 0;
            return new GameClock { StartedAt = game.TurnStartedAt.ToUnixTimeSeconds(), Duration = duration, Remaining = Math.Max(0, duration - elapsed), Armed = armed, Timestamp = DateTimeOffset.UtcNow.ToUnixTimeSeconds() };
        }

        /// <summary>
        /// Finds the game a request is about and the requesting player's place in it, or answers
        /// with the error.
        /// </summary>
        private bool Find(Client client, long id, long gameId, out Game game, out Player player)
        {
            player = null;
            if (!_games.TryGetValue(gameId, out game))
            {
                Error(client, id, ErrorCode.UnknownGame, gameId);
                return false;
            }
            player = InGame(game, client);
            if (player == null)
            {
                Error(client, id, ErrorCode.UnknownPlayer, gameId);
                return false;
            }
            return true;
        }

        private void HandleAuthenticated(Client client, long id, Message message)
        {
            int me = client.Player.WWWId;
            Game game;
            Player player;
            switch (message.RequestNumber)
            {
                case 600:
                    if (client.InLobby)
                    {
                        Error(client, id, ErrorCode.PlayerAlreadyInLobby);
                        return;
                    }
                    client.InLobby = true;
                    client.Send(id, Request(601, new LobbyEnteredRequest()));
                    SendLobbyPlayers();
                    SendLobbyGames(new[] { client });
                    return;
                case 602:
                    if (!client.InLobby)
                    {
                        Error(client, id, ErrorCode.PlayerNotInLobby);
                        return;
                    }
                    client.InLobby = false;
                    client.Send(id, Request(603, new LobbyExitedRequest()));
                    SendLobbyPlayers();
                    return;
                case 605:
                    if (!_knownPlayers.TryGetValue(message.AskPlayerInfoRequest.PlayerId, out Player asked))
                    {
                        Error(client, id, ErrorCode.UnknownPlayer);
                        return;
                    }
                    client.Send(id, Request(606, new LobbyPlayerInfoRequest { Player = asked }));
                    return;
                case 607:
                    if (!client.InLobby)
                    {
                        Error(client, id, ErrorCode.PlayerNotInLobby);
                        return;
                    }
                    LobbyCreateGameRequest create = message.LobbyCreateGameRequest;
                    game = NewGame(client, create.Configuration, create.UserData, create.InitialState);
                    game.Password = create.Password;
                    client.Send(id, Request(608, new LobbyGameCreatedRequest { Game = game.Details }));
                    SendLobbyGames(Lobby);
                    return;
                case 610:
                    LobbyJoinGameRequest join = message.LobbyJoinGameRequest;
                    LobbyJoinDeniedRequest.Types.JoinError? denied =
                        !_games.TryGetValue(join.GameId, out game) || game.Status != GameStatus.NotStarted || game.Invitation != null ? LobbyJoinDeniedRequest.Types.JoinError.UnknownGame
                        : InGame(game, client) != null ? LobbyJoinDeniedRequest.Types.JoinError.PlayerDuplicate
                        : game.Password != join.Password ? LobbyJoinDeniedRequest.Types.JoinError.PasswordMismatch
                        : game.Details.Configuration.MaxPlayers > 0 && game.Details.Players.Count >= game.Details.Configuration.MaxPlayers ? LobbyJoinDeniedRequest.Types.JoinError.GameFull
                        : ListOf(_ignores, game.CreatorId).Contains(me) ? LobbyJoinDeniedRequest.Types.JoinError.Ignored
                        : (LobbyJoinDeniedRequest.Types.JoinError?)null;
                    if (denied != null)
                    {
                        client.Send(id, Request(612, new LobbyJoinDeniedRequest { GameId = join.GameId, Cause = denied.Value }));
                        return;
                    }
                    AddPlayer(game, client.Player, join.UserData);
                    var newPlayer = new LobbyNewPlayerRequest { Game = game.Details, JoiningPlayer = me };
                    client.Send(id, Request(611, newPlayer));
                    SendAll(ClientsOf(game), Request(611, newPlayer), client);
                    SendLobbyGames(Lobby);
                    return;
                case 613:
                    if (!Find(client, id, message.LobbyLeaveGameRequest.GameId, out game, out player))
                    {
                        return;
                    }
                    game.Details.Players.Remove(player);
                    for (int i = 0; i < game.Details.Players.Count; i++)
                    {
                        game.Details.Players[i].Id = i;
                    }
                    var left = new LobbyPlayerLeftGameRequest { Game = game.Details, LeavingPlayer = player };
                    client.Send(id, Request(614, left));
                    SendAll(ClientsOf(game), Request(614, left));
                    if (game.Details.Players.Count == 0)
                    {
                        _games.Remove(game.Details.GameId);
                    }
                    SendLobbyGames(Lobby);
                    return;
                case 615:
                    LobbyStartGameRequest start = message.LobbyStartGameRequest;
                    LobbyStartGameDeniedRequest.Types.StartError? refused =
                        !_games.TryGetValue(start.GameId, out game) || game.Status != GameStatus.NotStarted ? LobbyStartGameDeniedRequest.Types.StartError.UnknownGame
                        : game.CreatorId != me ? LobbyStartGameDeniedRequest.Types.StartError.AccessDenied
                        : game.Details.Players.Count < Math.Max(2, game.Details.Configuration.MinPlayers) && !start.FillWithRobots ? LobbyStartGameDeniedRequest.Types.StartError.NotEnoughPlayer
                        : (LobbyStartGameDeniedRequest.Types.StartError?)null;
                    if (refused != null)
                    {
                        client.Send(id, Request(616, new LobbyStartGameDeniedRequest { GameId = start.GameId, Cause = refused.Value }));
                        return;
                    }
                    Start(game, client, id);
                    return;
                case 620:
                    client.ObservableGamesSubscribed = message.SubscribeToObservableGameListRequest.Subscribe;
                    client.Send(id, Request(621, new SubscribedToObservableGameListRequest { Subscribed = client.ObservableGamesSubscribed }));
                    if (client.ObservableGamesSubscribed)
                    {
                        SendObservableGames();
                    }
                    return;
                case 650:
                case 651:
                    long observedId = message.RequestNumber == 650 ? message.StartObserveGameRequest.GameId : message.StopObserveGameRequest.GameId;
                    var observed = new GameObservedRequest { GameId = observedId, Status = GameObservedRequest.Types.Status.Ok };
                    if (!_games.TryGetValue(observedId, out game))
                    {
                        observed.Status = GameObservedRequest.Types.Status.NoSuchGameError;
                    }
                    else if (message.RequestNumber == 650)
                    {
                        observed.Status = game.Status == GameStatus.NotStarted ? GameObservedRequest.Types.Status.GameNotStarted
                            : game.Status != GameStatus.InProgress ? GameObservedRequest.Types.Status.GameOver
                            : !game.Details.Configuration.Lurkable ? GameObservedRequest.Types.Status.ForbiddenError
                            : GameObservedRequest.Types.Status.Ok;
                        if (observed.Status == GameObservedRequest.Types.Status.Ok)
                        {
                            observed.GameStatus = Report(game);
                        }
                    }
                    client.Send(id, Request(652, observed));
                    return;
                case 515:
                    var buddies = new AsyncBuddyList();
                    foreach (int buddyId in ListOf(_buddies, me))
                    {
                        buddies.Player.Add(_knownPlayers[buddyId]);
                        buddies.Buddy.Add(new AsyncBuddy { PlayerId = buddyId });
                        if (ClientsOf(buddyId).Any())
                        {
                            buddies.Present.Add(buddyId);
                        }
                    }
                    client.Send(id, Request(516, new AsyncBuddyListContentRequest { Buddies = buddies }));
                    return;
                case 518:
                case 562:
                    bool isBuddy = message.RequestNumber == 518;
                    bool add = isBuddy ? message.AsyncBuddyManagementRequest.Operation == AsyncBuddyManagementRequest.Types.Operation.Add
                        : message.AsyncIgnoreManagementRequest.Operation == AsyncIgnoreManagementRequest.Types.Operation.Add;
                    int otherId = isBuddy ? message.AsyncBuddyManagementRequest.Buddy.PlayerId : message.AsyncIgnoreManagementRequest.Ignore.PlayerId;
                    List<int> list = ListOf(isBuddy ? _buddies : _ignores, me);
                    if (!_knownPlayers.TryGetValue(otherId, out Player other) || otherId == me || add == list.Contains(otherId))
                    {
                        Error(client, id, other == null ? ErrorCode.UnknownPlayer : ErrorCode.BadRequest);
                        return;
                    }
                    if (add)
                    {
                        list.Add(otherId);
                        client.Send(id, isBuddy ? Request(519, new AsyncBuddyAddedRequest { AddedBuddy = other }) : Request(563, new AsyncIgnoreAddedRequest { AddedIgnore = other }));
                    }
                    else
                    {
                        list.Remove(otherId);
                        client.Send(id, isBuddy ? Request(520, new AsyncBuddyRemovedRequest { RemovedBuddy = new AsyncBuddy { PlayerId = otherId } })
                            : Request(564, new AsyncIgnoreRemovedRequest { RemovedIgnore = new AsyncIgnore { PlayerId = otherId } }));
                    }
                    return;
                case 560:
                    var ignores = new AsyncIgnoreList();
                    foreach (int ignoredId in ListOf(_ignores, me))
                    {
                        ignores.Player.Add(_knownPlayers[ignoredId]);
                        ignores.Ignore.Add(new AsyncIgnore { PlayerId = ignoredId });
                    }
                    client.Send(id, Request(561, new AsyncIgnoreListContentRequest { Ignores = ignores }));
                    return;
                case 532:
                case 533:
                    client.PresenceSubscribed = message.RequestNumber == 532;
                    if (client.PresenceSubscribed)
                    {
                        SendPresence(client, client.PresenceRegistered);
                    }
                    return;
                case 527:
                    client.PresenceRegistered.UnionWith(message.RegisterPresenceRequest.PlayerIds);
                    if (client.PresenceSubscribed)
                    {
                        SendPresence(client, message.RegisterPresenceRequest.PlayerIds);
                    }
                    return;
                case 528:
                    client.PresenceRegistered.ExceptWith(message.UnregisterPresenceRequest.PlayerIds);
                    return;
                case 534:
                    long previous = client.SwitchedGameId;
                    client.SwitchedGameId = message.SwitchedToGameRequest.GameId;
                    SendGamePresence(previous);
                    SendGamePresence(client.SwitchedGameId);
                    return;
                case 408:
                    client.StatisticsSubscribed = message.AskServerStatisticsRequest.Subscribe;
                    client.Send(id, Request(409, Statistics()));
                    return;
                case 405:
                    EngageGameWithFriendsRequest engage = message.EngageGameWithFriendsRequest;
                    if (engage.Friends.Count == 0 || engage.Friends.Any(f => !_knownPlayers.ContainsKey(f)))
                    {
                        Error(client, id, ErrorCode.UnknownPlayer);
                        return;
                    }
                    game = NewGame(client, engage.Configuration, engage.UserData, engage.InitialState);
                    game.Status = GameStatus.WaitingInvitation;
                    game.Invitation = new InvitationDetails { InvitedBy = me };
                    foreach (int friend in engage.Friends)
                    {
                        AddPlayer(game, _knownPlayers[friend], ByteString.Empty);
                    }
                    foreach (Client invited in ClientsOf(game).ToList())
                    {
                        invited.Send(invited == client ? id : 0, Request(404, new GameCreatedRequest { Details = game.Details, LocalPlayerId = InGame(game, invited).Id, InvitedBy = me }));
                    }
                    return;
                case 540:
                    AnswerInvitationRequest answer = message.AnswerInvitationRequest;
                    if (!Find(client, id, answer.GameId, out game, out player))
                    {
                        return;
                    }
                    if (game.Status != GameStatus.WaitingInvitation || game.Invitation.InvitedBy == me)
                    {
                        Error(client, id, ErrorCode.NotYourInvitation, answer.GameId);
                        return;
                    }
                    game.Invitation.Confirmation.Add(new InvitationDetails.Types.Confirmation { PlayerId = player.Id, Accepted = answer.Accept });
                    var answered = new InvitationAnsweredRequest { GameId = answer.GameId, Accept = answer.Accept, Invitee = player };
                    client.Send(id, Request(541, answered));
                    SendAll(ClientsOf(game), Request(541, answered), client);
                    if (!answer.Accept)
                    {
                        game.Status = GameStatus.Aborted;
                        var aborted = new GameAbortedRequest { GameId = answer.GameId };
                        aborted.AbortingPlayerIds.Add(player.Id);
                        SendAll(ClientsOf(game), Request(530, aborted), client);
                    }
                    else if (game.Invitation.Confirmation.Count(c => c.Accepted) == game.Details.Players.Count - 1)
                    {
                        Start(game, null, 0);
                    }
                    return;
                case 511:
                    WhatsNewPussycatRequest whatsNew = message.WhatsNewPussycatRequest;
                    var reports = new GameStatusReportRequest();
                    if (whatsNew.GameId != 0)
                    {
                        if (!Find(client, id, whatsNew.GameId, out game, out player))
                        {
                            return;
                        }
                        reports.Reports.Add(Report(game));
                    }
                    else
                    {
                        reports.Reports.AddRange(_games.Values.Where(g => InGame(g, client) != null).Select(Report));
                    }
                    client.Send(id, Request(512, reports));
                    return;
            }
            HandleInGame(client, id, message);
        }

        private void HandleInGame(Client client, long id, Message message)
        {
            Game game;
            Player player;
            switch (message.RequestNumber)
            {
                case 501:
                    CommitActionRequest commit = message.CommitActionRequest;
                    if (!Find(client, id, commit.GameId, out game, out player))
                    {
                        return;
                    }
                    ErrorCode? refusal = game.Status != GameStatus.InProgress ? ErrorCode.WrongState
                        : game.Forfeiters.Contains(player.Id) ? ErrorCode.YouForfeited
                        : !game.NextPlayerIds.Contains(player.Id) ? ErrorCode.NotYourTurn
                        : commit.TurnIndex != game.TurnIndex ? ErrorCode.IndexConflict
                        : (ErrorCode?)null;
                    if (refusal != null)
                    {
                        client.Send(id, Request(505, new ErrorRequest { Code = refusal.Value, GameId = commit.GameId, TurnIndex = game.TurnIndex, PlayerId = player.Id, Msg = refusal.ToString() }));
                        return;
                    }
                    game.State = commit.NextState;
                    game.NextPlayerIds.Clear();
                    game.NextPlayerIds.AddRange(commit.NextPlayerIds);
                    game.TurnStartedAt = DateTimeOffset.UtcNow;
                    var updated = new GameStateUpdatedRequest { GameId = commit.GameId, PlayerId = player.Id, TurnIndex = game.TurnIndex, State = commit.NextState };
                    game.TurnIndex++;
                    if (commit.Broadcast)
                    {
                        client.Send(id, Request(568, updated));
                        SendAll(ClientsOf(game), Request(568, updated), client);
                    }
                    else
                    {
                        client.Send(id, Request(523, new ActionCommitedRequest { GameId = commit.GameId, TurnIndex = game.TurnIndex, PauseTime = commit.PauseTime }));
                    }
                    RequireAction(game);
                    return;
                case 566:
                    UpdateUserDataRequest update = message.UpdateUserDataRequest;
                    if (!Find(client, id, update.GameId, out game, out player))
                    {
                        return;
                    }
                    PlayerPregameData previousData = game.Details.UserData.FirstOrDefault(d => d.PlayerId == player.Id);
                    if (previousData != null)
                    {
                        game.Details.UserData.Remove(previousData);
                    }
                    game.Details.UserData.Add(new PlayerPregameData { PlayerId = player.Id, Data = update.UserData });
                    if (update.Broadcast)
                    {
                        var gameUserData = new GameUserDataUpdatedRequest { GameId = update.GameId, PlayerId = player.Id, TurnIndex = game.TurnIndex };
                        gameUserData.UserData.AddRange(game.Details.UserData);
                        client.Send(id, Request(569, gameUserData));
                        SendAll(ClientsOf(game), Request(569, gameUserData), client);
                    }
                    else
                    {
                        client.Send(id, Request(567, new UserDataUpdatedRequest { GameId = update.GameId, PlayerId = player.Id, UserData = update.UserData }));
                    }
                    return;
                case 502:
                    MulticastDataRequest multicast = message.MulticastDataRequest;
                    if (!Find(client, id, multicast.GameId, out game, out player))
                    {
                        return;
                    }
                    var data = new ClientDataRequest { GameId = multicast.GameId, Data = multicast.Data, Sender = player, PresentPlayersOnly = multicast.PresentPlayersOnly };
                    client.Send(id, Request(503, data));
                    SendAll(ClientsOf(game).Where(c => multicast.RecipientIds.Count == 0 || multicast.RecipientIds.Contains(InGame(game, c).Id))
                        .Where(c => !multicast.PresentPlayersOnly || c.SwitchedGameId == game.Details.GameId), Request(503, data), client);
                    return;
                case 513:
                    if (!Find(client, id, message.GameForfeitRequest.GameId, out game, out player))
                    {
                        return;
                    }
                    if (game.Status != GameStatus.InProgress || game.Forfeiters.Contains(player.Id))
                    {
                        Error(client, id, game.Forfeiters.Contains(player.Id) ? ErrorCode.YouForfeited : ErrorCode.WrongState, game.Details.GameId);
                        return;
                    }
                    game.Forfeiters.Add(player.Id);
                    bool abort = game.Details.Players.Count - game.Forfeiters.Count < 2;
                    if (abort)
                    {
                        game.Status = GameStatus.Aborted;
                    }
                    var forfeited = new GameForfeitedRequest { GameId = game.Details.GameId, PlayerId = player.Id, Aborted = abort };
                    client.Send(id, Request(514, forfeited));
                    SendAll(ClientsOf(game), Request(514, forfeited), client);
                    return;
                case 507:
                    GameOverRequest over = message.GameOverRequest;
                    if (!Find(client, id, over.GameId, out game, out player))
                    {
                        return;
                    }
                    if (game.Status != GameStatus.InProgress)
                    {
                        Error(client, id, ErrorCode.WrongState, over.GameId);
                        return;
                    }
                    game.Status = GameStatus.Outcome;
                    game.NextPlayerIds.Clear();
                    var outcome = new GameOutcomeRequest { GameId = over.GameId, Data = over.Data };
                    outcome.AchievementsAwarded.AddRange(over.AchievementsAwarded);
                    foreach (FinalScore score in over.FinalScores)
                    {
                        Player scored = game.Details.Players[score.PlayerId];
                        Player known = _knownPlayers[scored.WWWId];
                        int delta = game.Details.Players.Count - 2 * score.GameRank + 1;
                        outcome.RankingUpdate.Add(new PlayerRankingUpdate { PlayerId = score.PlayerId, Delta = delta, OldRankScore = known.RankScore, NewRankScore = known.RankScore + delta, OldNbGames = known.NbGames, NewNbGames = known.NbGames + 1 });
                        outcome.KarmaUpdate.Add(new KarmaUpdate { PlayerId = score.PlayerId, OldKarma = known.Karma, NewKarma = known.Karma + 1 });
                        known.RankScore += delta;
                        known.NbGames++;
                        known.Karma++;
                        game.OutcomeNotSeen.Add(score.PlayerId);
                    }
                    client.Send(id, Request(508, outcome));
                    SendAll(ClientsOf(game), Request(508, outcome), client);
                    return;
                case 522:
                    if (Find(client, id, message.GameOutcomeConfirmationRequest.GameId, out game, out player))
                    {
                        game.OutcomeNotSeen.Remove(player.Id);
                        if (game.Status == GameStatus.Outcome && game.OutcomeNotSeen.Count == 0)
                        {
                            game.Status = GameStatus.Over;
                        }
                    }
                    return;
                case 531:
                    if (Find(client, id, message.GameAbortedConfirmationRequest.GameId, out game, out player) && game.Status == GameStatus.Aborted)
                    {
                        game.Details.Players.Remove(player);
                        if (game.Details.Players.Count == 0)
                        {
                            _games.Remove(game.Details.GameId);
                        }
                    }
                    return;
                case 546:
                    if (Find(client, id, message.GetClocksRequest.GameId, out game, out player))
                    {
                        var clocks = new ClocksStatusRequest { GameId = game.Details.GameId };
                        clocks.Clock.AddRange(game.Details.Players.Select(p => new StatusReport.Types.PlayerClock { PlayerId = p.Id, Clock = Clock(game, p.Id) }));
                        client.Send(id, Request(547, clocks));
                    }
                    return;
                case 524:
                    Chat(client, message.MulticastChatRequest);
                    return;
                case 535:
                    long chatGameId = message.GetChatHistoryRequest.GameId;
                    var history = new ClientChatHistoryRequest { GameId = chatGameId };
                    history.Entry.AddRange(_chatHistory.GetValueOrDefault(chatGameId) ?? new List<ChatHistoryEntry>());
                    client.Send(id, Request(536, history));
                    return;
            }
        }

        private void SendPresence(Client client, IEnumerable<int> wwwIds)
        {
            var update = new AsyncBuddyPresencePartialUpdateRequest();
            foreach (int wwwId in wwwIds)
            {
                (ClientsOf(wwwId).Any() ? update.Present : update.Absent).Add(wwwId);
            }
            client.Send(0, Request(517, update));
        }

        /// <summary>
        /// Relays a chat message to its recipients (the given player ids, else the players of the
        /// game, else of the lobby), the sender included. A recipient who ignores the sender does
        /// not get it, and the sender then gets it back as held back (526).
        /// </summary>
        private void Chat(Client sender, MulticastChatRequest request)
        {
            int me = sender.Player.WWWId;
            List<Client> recipients = (request.RecipientIds.Count > 0 ? Authenticated.Where(c => request.RecipientIds.Contains(c.Player.WWWId))
                : request.GameId != 0 ? (_games.TryGetValue(request.GameId, out Game game) ? ClientsOf(game) : Enumerable.Empty<Client>())
                : Lobby).Where(c => c != sender).ToList();
            List<Client> blocking = recipients.Where(c => ListOf(_ignores, c.Player.WWWId).Contains(me)).ToList();

            var chat = new ClientChatRequest { GameId = request.GameId, Text = request.Text, Sender = sender.Player, Code = request.Code };
            chat.RecipientIds.AddRange(request.RecipientIds);
            SendAll(recipients.Except(blocking), Request(525, chat));
            if (blocking.Count == 0)
            {
                sender.Send(0, Request(525, chat));
            }
            else
            {
                var blocked = new ClientChatBlockedRequest { GameId = request.GameId, Text = request.Text, Sender = sender.Player, Code = request.Code, Blocked = true };
                blocked.RecipientIds.AddRange(request.RecipientIds);
                sender.Send(0, Request(526, blocked));
            }

            if (request.RecipientIds.Count == 0)
            {
                if (!_chatHistory.TryGetValue(request.GameId, out List<ChatHistoryEntry> history))
                {
                    _chatHistory[request.GameId] = history = new List<ChatHistoryEntry>();
                }
                history.Add(new ChatHistoryEntry { From = sender.Player.Name, Text = request.Text, PlayerId = me, Code = request.Code, Timestamp = DateTimeOffset.UtcNow.ToUnixTimeSeconds() });
            }
        }
    }
}
