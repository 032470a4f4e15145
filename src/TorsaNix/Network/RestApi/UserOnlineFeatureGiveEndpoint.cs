/*
 * Builds a POST that grants a feature, identified by a tag, to the current user with an optional
 * receipt; both constructors funnel into one setup method.
 */
using System;
using System.Collections;
using UnityEngine;
using MiniJSON;


namespace TorsaNix.Network.RestApi
{
	/// <summary>
	/// Gives the feature to the user
	/// </summary>
	public class UserOnlineFeatureGiveEndpoint : Endpoint
	{
		public UserOnlineFeatureGiveEndpoint(string tag, OAuthGate oauthGate = null) : base(true, oauthGate)
		{
			Initialize(tag, null);
		}

		public UserOnlineFeatureGiveEndpoint(string tag, string receipt, OAuthGate oauthGate = null) : base(true, oauthGate)
		{
			Initialize(tag, receipt);
		}

		void Initialize(string tag, string receipt)
		{
			DebugModuleName += ".User.OnlineFeatures.GiveFeature";

			// A null, empty or whitespace tag throws before the URL or parameters are set.
			if (string.IsNullOrWhiteSpace(tag))
			{
				throw new ArgumentException("'tag' parameters can not be empty");
			}

			_URL = "/main/v2/user/me/features";

			_Parameters = new Hashtable();
			_Parameters.Add("tag", tag);

			// A blank receipt is treated like no receipt, and the key is omitted.
			if (!string.IsNullOrWhiteSpace(receipt))
			{
				_Parameters.Add("receipt", receipt);
			}

			_HttpMethod = "POST";
		}
	}
}
