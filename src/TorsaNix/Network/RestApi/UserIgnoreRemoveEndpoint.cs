/*
 * Builds a DELETE that removes a user id from the current user's ignore list, mirroring the add
 * request's URL and repeating the id as a parameter.
 */
using System.Collections;
using UnityEngine;
using MiniJSON;


namespace TorsaNix.Network.RestApi
{
	public class UserIgnoreRemoveEndpoint : Endpoint
	{
		public UserIgnoreRemoveEndpoint(int ignoredId, OAuthGate oauthGate = null) : base(true, oauthGate)
		{
			DebugModuleName += ".User.Ignore.Remove";

			_URL = string.Format("/main/v1/user/me/ignore/{0}", ignoredId);
			_HttpMethod = "DELETE";
			
			var parameters = new Hashtable();
			parameters.Add("ignoredId", ignoredId);
			_Parameters = parameters;

		}
	}
}
