/*
 * Builds a GET request for the signed-in user's subscriptions, optionally under a language path
 * segment. It wraps the parsed JSON reply in UserSubscriptionGetSubscriptionData and passes that
 * to the callback with a null error.
 */
using System;
using UnityEngine;

namespace TorsaNix.Network.RestApi {
	public class UserSubscriptionsGetListEndpoint : Endpoint<UserSubscriptionGetSubscriptionData> {
		public UserSubscriptionsGetListEndpoint (string lang = null, OAuthGate oauthGate = null) : base(true, oauthGate)
		{
			DebugModuleName += ".User.Subscription.GetSubscription";

			// A null or whitespace lang leaves the base path unchanged.
			this._URL = _endpoint + (string.IsNullOrWhiteSpace(lang) ? "" : "/" + lang);

			_HttpMethod = "GET";
		}

		protected override void ProcessResponse (Action<UserSubscriptionGetSubscriptionData, WebError> onCompletion)
		{
			var Response = new UserSubscriptionGetSubscriptionData(JsonUtility.FromJson<UserSubscriptionGetSubscriptionJson> (_HTTPResponse.DataAsText));

			if (onCompletion != null)
				onCompletion (Response, null);
		}

		static readonly string _endpoint = "/main/v1/user/me/subscriptions";
	}
}
