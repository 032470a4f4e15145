/*
 * Builds a PUT request that sends the given IDs as the subscriptions parameter for the signed-in
 * user, with an optional language path segment.
 */
using System;
using System.Collections;

namespace TorsaNix.Network.RestApi {
	public class UserSubscriptionsEditSubscriptionsEndpoint : Endpoint {
		public UserSubscriptionsEditSubscriptionsEndpoint (int[] subscriptionID, string lang = null, OAuthGate oauthGate = null) : base(true, oauthGate) {
			DebugModuleName += ".User.Subscription.EditSubscription";

			// Only null is rejected. An empty array is allowed, and it is what the unsubscribe
			// subclass sends.
			if (subscriptionID == null)
				throw new ArgumentException("'subscriptionID' argument cannot be null");

			this._URL = _endpoint + (string.IsNullOrWhiteSpace(lang) ? "" : "/" + lang);

			_Parameters = new Hashtable {
			{ "subscriptions", subscriptionID }
			};

			_HttpMethod = "PUT";
		}

		static readonly string _endpoint = "/main/v1/user/me/subscriptions";
	}
}
