/*
 * Builds a GET URL that lists a user's game archives, for a numeric user ID or for the signed-in
 * user through the me path, and turns the JSON reply into a page of game data. Each public
 * constructor calls one of the two Init overloads, which set the base path. Both overloads then
 * call InitInternal to append an optional game ID and the query string. The constructors that take
 * fewer arguments fix status to none, year to -1 and ascending order. ProcessResponse maps the
 * parsed reply into a PaginatedResult with its navigation links.
 */
using System;
using System.Linq;
using TorsaNix.Network.RestApi.User.OnlineGame;
using UnityEngine;

namespace TorsaNix.Network.RestApi
{
	public class UserOnlineGameGetUserGameArchivesEndpoint : EndpointWithPaginatedResponse<UserOnlineGameGameData>
    {
        public UserOnlineGameGetUserGameArchivesEndpoint(int userID, string gameID = null, int offset = -1, int limit = -1, OAuthGate oauthGate = null) : base(false, oauthGate)
        {
            Init(userID, gameID, GameStatus.none, -1, true, offset, limit);
        }

        public UserOnlineGameGetUserGameArchivesEndpoint(string gameID = null, int offset = -1, int limit = -1, OAuthGate oauthGate = null) : base(true, oauthGate)
        {
            Init(gameID, GameStatus.none, -1, true, offset, limit);
        }

        public UserOnlineGameGetUserGameArchivesEndpoint(int userID, string gameID = null, GameStatus status = GameStatus.none, int year = -1, bool ASCOrder = true, int offset = -1, int limit = -1, OAuthGate oauthGate = null) : base(false, oauthGate)
        {
            Init(userID, gameID, status, year, ASCOrder, offset, limit);
        }

        public UserOnlineGameGetUserGameArchivesEndpoint(string gameID = null, GameStatus status = GameStatus.none, int year = -1, bool ASCOrder = true, int offset = -1, int limit = -1, OAuthGate oauthGate = null) : base(true, oauthGate)
        {
            Init(gameID, status, year, ASCOrder, offset, limit);
        }

        void Init(int userID, string gameID = null, GameStatus status = GameStatus.none, int year = -1, bool ASCOrder = true, int offset = -1, int limit = -1)
        {
            DebugModuleName += ".User.OnlineGame.GetUserGameArchives";

            // A user ID of zero is accepted, and only negative IDs are rejected.
            if (userID < 0)
                throw new ArgumentException("'userID' parameter cannot be inf to 0");

            _URL = string.Format("/main/v1/user/{0}/games", userID);

            InitInternal(gameID, status, year, ASCOrder, offset, limit);
        }


        void Init(string gameID = null, GameStatus status = GameStatus.none, int year = -1, bool ASCOrder = true, int offset = -1, int limit = -1)
        {
            DebugModuleName += ".User.OnlineGame.GetUserGameArchives";

            _URL = "/main/v1/user/me/games";

            InitInternal(gameID, status, year, ASCOrder, offset, limit);
        }

        private void InitInternal(string gameID, GameStatus status, int year, bool ASCOrder, int offset, int limit)
        {
            // Tracks whether a query parameter has already been written, so the next one is joined
            // with & rather than ?.
            bool canAddStartingDelimiter = false;

            if (!string.IsNullOrWhiteSpace(gameID))
            {
                // The game ID is appended as it is given, as an extra path segment.
                _URL = _URL + "/" + gameID;
            }

            // Each set flag adds its name and a comma, and the last character is then removed, so
            // disconnected|ended yields ?status=disconnected,ended.
            if (status > GameStatus.none)
            {
                string statusUrl = "?status=";

                if (status.HasFlag(GameStatus.disconnected))
                    statusUrl += "disconnected,";

                if (status.HasFlag(GameStatus.ended))
                    statusUrl += "ended,";

                if (status.HasFlag(GameStatus.proposed))
                    statusUrl += "proposed,";

                if (status.HasFlag(GameStatus.reserved))
                    statusUrl += "reserved,";

                if (status.HasFlag(GameStatus.scheduled))
                    statusUrl += "scheduled,";

                statusUrl = statusUrl.Remove(statusUrl.Length - 1, 1);

                _URL += statusUrl;
                canAddStartingDelimiter = true;
            }

            // Years from 2002 upward are sent. A year of -1 or lower means no filter, and 0
            // through 2001 throw.
            if (year > 2001)
            {
                _URL += (canAddStartingDelimiter ? "&" : "?") + "y=" + year;
                canAddStartingDelimiter = true;
            }
            else if (year > -1)
                throw new System.ArgumentOutOfRangeException("year", "This endpoint doesn't support year below 2002.\nSee : http://apidoc.example/#api-user-GetAllGamesSummary");


            // The order flag is always written, so the offset and limit that follow are always
            // joined with &.
            _URL += (canAddStartingDelimiter ? "&" : "?") + "o=" + (ASCOrder ? "1" : "0");
            canAddStartingDelimiter = true;

            // An offset or limit of zero or below is left out. For example user 42, game abc,
            // status ended, year 2015, ascending order and offset 20 give
            // /main/v1/user/42/games/abc?status=ended&y=2015&o=1&offset=20.
            if (offset > 0)
            {
                _URL += (canAddStartingDelimiter ? "&" : "?") + "offset=" + offset;
                canAddStartingDelimiter = true;
            }

            if (limit > 0)
            {
                _URL += (canAddStartingDelimiter ? "&" : "?") + "limit=" + limit;
            }

            _HttpMethod = "GET";
        }

        protected override void ProcessResponse(Action<PaginatedResult<UserOnlineGameGameData>, WebError> onCompletion)
        {
            // The reply is read through UserOnlineGameRecentGamesDataJson, each game is wrapped in
            // UserOnlineGameGameData and each link passes through _LinkSetter. The error passed to
            // the callback here is always null.
            var responseJson = JsonUtility.FromJson<UserOnlineGameRecentGamesDataJson>(_HTTPResponse.DataAsText);

            var result = new PaginatedResult<UserOnlineGameGameData>(responseJson.data.total,
                        responseJson.data.games.Select(x => new UserOnlineGameGameData(x)).ToArray(),
                        _LinkSetter(responseJson.data._links.next),
                        _LinkSetter(responseJson.data._links.prev),
                        _LinkSetter(responseJson.data._links.first),
                        _LinkSetter(responseJson.data._links.last));

            if (onCompletion != null)
                onCompletion(result, null);
        }
    }
}
