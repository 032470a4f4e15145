/*
 * Builds a DELETE request that removes a buddy from the current user, using the same URL shape as
 * the add request and repeating the id as a parameter.
 */
using System.Collections;
using UnityEngine;
using MiniJSON;


namespace TorsaNix.Network.RestApi
{
	public class UserBuddiesRemoveEndpoint : Endpoint
	{
		public UserBuddiesRemoveEndpoint(int buddyId, OAuthGate oauthGate = null) : base(true, oauthGate)
		{
			DebugModuleName += ".User.Buddies.RemoveBuddies";

			_URL = string.Format("/main/v1/user/me/buddies/{0}", buddyId);
			_HttpMethod = "DELETE";
			
			var parameters = new Hashtable();
			parameters.Add("buddyId", buddyId);
			_Parameters = parameters;

		}
	}
}
