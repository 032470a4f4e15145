/*
 * Requests the current user's buddy collection and turns the response text into a
 * UserBuddiesGetCollectionData, read through Unity's JsonUtility into an intermediate JSON type.
 */
using System;
using UnityEngine;
using MiniJSON;

namespace TorsaNix.Network.RestApi
{
	public class UserBuddiesGetCollectionEndpoint : Endpoint<UserBuddiesGetCollectionData>
	{
		public UserBuddiesGetCollectionEndpoint(OAuthGate oauthGate = null) : base(true, oauthGate)
		{
			DebugModuleName += ".User.Buddies.Collection";

			_URL = "/main/v1/user/me/buddies/collection";
		}

		protected override void ProcessResponse(Action<UserBuddiesGetCollectionData, WebError> onCompletion)
		{
			var userBuddiesCollection = new UserBuddiesGetCollectionData(JsonUtility.FromJson<UserBuddiesGetCollectionDataJson>(_HTTPResponse.DataAsText));

			// With a null callback the response is still parsed, but the result is discarded.
			if (onCompletion != null)
			{
				onCompletion(userBuddiesCollection, null);
			}
		}
	}
}
