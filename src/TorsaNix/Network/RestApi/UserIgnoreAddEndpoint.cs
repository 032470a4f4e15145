/*
 * Builds a POST request that puts a user id on the current user's ignore list, sending the id in
 * the URL path and as a parameter.
 */
using System.Collections;
using UnityEngine;
using MiniJSON;


namespace TorsaNix.Network.RestApi
{
	public class UserIgnoreAddEndpoint : Endpoint
	{
		public UserIgnoreAddEndpoint(int ignoredId, OAuthGate oauthGate = null) : base(true, oauthGate)
		{
			DebugModuleName += ".User.Ignore.Add";

			_URL = string.Format("/main/v1/user/me/ignore/{0}", ignoredId);
			_HttpMethod = "POST";
			
			var parameters = new Hashtable();
			parameters.Add("ignoredId", ignoredId);
			_Parameters = parameters;

		}
	}
}
