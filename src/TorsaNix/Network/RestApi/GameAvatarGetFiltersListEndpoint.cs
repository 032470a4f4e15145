/*
 * Builds a GET request for the avatar filter list in one language, then turns the JSON reply into
 * GameAvatarGetFiltersListData and hands it to the callback with a null error.
 */
using System;
using System.Collections.Generic;
using MiniJSON;

namespace TorsaNix.Network.RestApi {
	public class GameAvatarGetFiltersListEndpoint : Endpoint<GameAvatarGetFiltersListData>
	{
		public GameAvatarGetFiltersListEndpoint (string lang, OAuthGate oauthGate = null) : base (false, oauthGate)
		{
			// Null, empty or whitespace-only lang values are rejected when the endpoint is
			// constructed.
			if (string.IsNullOrWhiteSpace (lang)) {
				throw new ArgumentNullException ("lang");
			}
			
			DebugModuleName += ".Game.Avatar.GetFiltersList";
			
			// The language is appended after the trailing slash, so "en" gives
			// "/main/v1/avatar/filters/en".
			_URL = _endpoint + lang;
			_HttpMethod = "GET";
		}
		
		protected override void ProcessResponse (Action<GameAvatarGetFiltersListData, WebError> onCompletion)
		{
			GameAvatarGetFiltersListData result = new GameAvatarGetFiltersListData (Json.Deserialize (_HTTPResponse.DataAsText) as Dictionary<string, object>);
			
			if (onCompletion != null)
				onCompletion (result, null);
		}
		
		static private readonly string _endpoint	= "/main/v1/avatar/filters/";
	}
}
