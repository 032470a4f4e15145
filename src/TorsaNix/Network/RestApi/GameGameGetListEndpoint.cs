/*
 * Fetches the game list with a parameterless GET and wraps the MiniJSON-decoded reply in
 * GameGameGetListData, reporting success through the callback with a null error.
 */
using System;
using System.Collections.Generic;
using MiniJSON;

namespace TorsaNix.Network.RestApi {
	public class GameGameGetListEndpoint : Endpoint<GameGameGetListData>
	{
		public GameGameGetListEndpoint (OAuthGate oauthGate = null) : base (false, oauthGate)
		{			
			DebugModuleName += ".Game.Game.GetGameList";

			_URL = _endpoint;
			_HttpMethod = "GET";
		}
		
		protected override void ProcessResponse (Action<GameGameGetListData, WebError> onCompletion)
		{
			// Through the as cast, a reply that is not a JSON object reaches the constructor as
			// null.
			GameGameGetListData result = new GameGameGetListData (Json.Deserialize (_HTTPResponse.DataAsText) as Dictionary<string, object>);
			
			if (onCompletion != null)
				onCompletion (result, null);
		}
		
		static private readonly string _endpoint	= "/main/v1/games";
	}
}
