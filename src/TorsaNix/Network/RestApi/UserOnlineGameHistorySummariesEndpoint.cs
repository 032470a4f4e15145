/*
 * Builds a GET for online game history summaries of a given user id or of the current user,
 * optionally narrowed to one game and one year, and parses the reply with MiniJSON. Each Init
 * overload sets the base path and then calls InitInternal, which appends the game segment before
 * the year query so the URL stays path first, then query.
 */
using System;
using System.Collections.Generic;
using MiniJSON;

namespace TorsaNix.Network.RestApi
{
	/// <summary>
	/// Get summaries of an online game history of a user
	/// This endpoint give a list of all summaries for all online games
	/// </summary>
	public class UserOnlineGameHistorySummariesEndpoint : Endpoint<ApiOnlineGameHistorySummaries>
	{
		public UserOnlineGameHistorySummariesEndpoint(int userID, string gameID = null, OAuthGate oauthGate = null) : base(false, oauthGate)
		{
			Init(userID, gameID);
		}

		public UserOnlineGameHistorySummariesEndpoint(string gameID = null, OAuthGate oauthGate = null) : base(true, oauthGate)
		{
			Init(gameID);
		}

		public UserOnlineGameHistorySummariesEndpoint(int userID, string gameID = null, int year = -1, OAuthGate oauthGate = null) : base(false, oauthGate)
		{
			Init(userID, gameID, year);
		}

		public UserOnlineGameHistorySummariesEndpoint(string gameID = null, int year = -1, OAuthGate oauthGate = null) : base(true, oauthGate)
		{
			Init(gameID, year);
		}

		void Init(int userID, string gameID = null, int year = -1)
		{
			DebugModuleName += ".User.OnlineGame.HistorySummaries";

			// Zero is accepted; only negative ids throw.
			if (userID < 0)
			{
				throw new ArgumentException("'userID' parameter cannot be inf to 0");
			}

			_URL = string.Format("/main/v1/user/{0}/games/summary", userID);

			InitInternal(gameID, year);
		}

		void Init(string gameID = null, int year = -1)
		{
			DebugModuleName += ".User.GetAllGamesSummary";

			_URL = "/main/v1/user/me/games/summary";

			InitInternal(gameID, year);
		}

		void InitInternal(string gameID, int year)
		{
			if (!string.IsNullOrWhiteSpace(gameID))
			{
				_URL += "/" + gameID;
			}

			// Any negative year, including the default -1, skips both the check and the query,
			// while 0 through 2001 throw; for example 2015 with game id abc gives
			// ".../games/summary/abc?y=2015".
			if (year > -1 && year < 2002)
			{
				throw new ArgumentOutOfRangeException("year", "This endpoint doesn't support year below 2002.\nSee : http://apidoc.example/#api-user-GetAllGamesSummary");
			}

			if(year  > 0)
				_URL += "?y=" + year;

			_HttpMethod = "GET";
		}

		protected override void ProcessResponse(Action<ApiOnlineGameHistorySummaries, WebError> onCompletion)
		{
			// If the top-level JSON is not an object, the as-cast gives null, and that null is
			// what reaches the ApiOnlineGameHistorySummaries constructor.
			var dict = Json.Deserialize(_HTTPResponse.DataAsText) as Dictionary<string, object>;
			var summaries = new ApiOnlineGameHistorySummaries(dict);

			if (onCompletion != null)
			{
				onCompletion(summaries, null);
			}
		}
	}
}
