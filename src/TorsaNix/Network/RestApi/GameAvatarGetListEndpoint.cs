/*
 * Requests the avatar list, optionally narrowed by a filter path segment, and parses the reply
 * with Unity's JsonUtility into a typed object before wrapping it in GameAvatarGetListData.
 */
using System;
using UnityEngine;

namespace TorsaNix.Network.RestApi {
	public class GameAvatarGetListEndpoint : Endpoint<GameAvatarGetListData>
	{
		public GameAvatarGetListEndpoint (string filter = null, OAuthGate oauthGate = null) : base (false, oauthGate)
		{
			DebugModuleName += ".Game.Avatar.GetList";

			// The filter "x" gives "/main/v1/avatars/x", while an empty string leaves a trailing
			// slash.
			_URL = filter == null ? _endpoint : _endpoint + "/" + filter;
			_HttpMethod = "GET";
		}

		protected override void ProcessResponse (Action<GameAvatarGetListData, WebError> onCompletion)
		{
			GameAvatarGetListData result = new GameAvatarGetListData (JsonUtility.FromJson<GameAvatarGetListDataJson> (_HTTPResponse.DataAsText));

			if (onCompletion != null)
				onCompletion (result, null);
		}

		static private readonly string _endpoint	= "/main/v1/avatars";
	}
}
