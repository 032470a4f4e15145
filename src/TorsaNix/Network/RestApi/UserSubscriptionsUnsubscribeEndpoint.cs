/*
 * Unsubscribes the signed-in user by sending an empty subscriptions list through the edit
 * endpoint.
 */
namespace TorsaNix.Network.RestApi
{
	public class UserSubscriptionsUnsubscribeEndpoint : UserSubscriptionsEditSubscriptionsEndpoint
        {
		public UserSubscriptionsUnsubscribeEndpoint(string lang = null, OAuthGate oauthGate = null) : base (new int[0], lang, oauthGate) {
			DebugModuleName += ".User.Subcription.Unsubscription";
		}
	}
}
