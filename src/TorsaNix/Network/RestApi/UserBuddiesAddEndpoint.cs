/*
 * Builds a POST request that adds a buddy to the current user, carrying the buddy id in the URL
 * path and again as a parameter.
 */
using System.Collections;
using UnityEngine;
using MiniJSON;


namespace TorsaNix.Network.RestApi
{
	public class UserBuddiesAddEndpoint : Endpoint
	{
		public UserBuddiesAddEndpoint(int buddyId, OAuthGate oauthGate = null) : base(true, oauthGate)
		{
			DebugModuleName += ".User.Buddies.Add";

			_URL = string.Format("/main/v1/user/me/buddies/{0}", buddyId);
			_HttpMethod = "POST";
			
			var parameters = new Hashtable();
			parameters.Add("buddyId", buddyId);
			_Parameters = parameters;

		}
	}
}
