/*
 * Builds the GET request for one game type's recent opponents. ProcessResponse parses the response
 * text into UserOnlineGameRecentOpponentsDataJson and maps each opponent, in the response's order,
 * to a UserOnlineGameRecentOpponentsData.
 */
using System;
using System.Linq;
using UnityEngine;

namespace TorsaNix.Network.RestApi
{
	/// <summary>
	/// The players the signed-in user met lately in the given game, latest first.
	/// </summary>
	public class UserOnlineGameGetRecentOpponentsEndpoint : Endpoint<UserOnlineGameRecentOpponentsData[]>
	{
		public UserOnlineGameGetRecentOpponentsEndpoint(string gameType, OAuthGate oauthGate = null) : base(true, oauthGate)
		{
			DebugModuleName += ".User.OnlineGame.GetRecentOpponents";

			// The game type is written into the path as given, so "chess" gives
			// /main/v1/user/me/games/chess/opponents.
			_URL = string.Format("/main/v1/user/me/games/{0}/opponents", gameType);
			_HttpMethod = "GET";
		}

		protected override void ProcessResponse(Action<UserOnlineGameRecentOpponentsData[], WebError> onCompletion)
		{
			var responseJson = JsonUtility.FromJson<UserOnlineGameRecentOpponentsDataJson>(_HTTPResponse.DataAsText);

			// The response is parsed even when no callback is given.
			if (onCompletion != null)
				onCompletion(responseJson.data.opponents.Select(x => new UserOnlineGameRecentOpponentsData(x)).ToArray(), null);
		}
	}
}
