/*
 * Requires network reachability and a public access token. Being offline fails at once, and a held
 * public token succeeds at once. Otherwise one is requested and the result is reported
 * asynchronously.
 */
namespace TorsaNix.UserInterface
{
    using TorsaNix.Foundation;
    using TorsaNix.Network;
    using System;

    public class InternetConnectionWithPublicScopeTokenStatus : RequiredOnlineStatus
    {
        public override void MeetRequirements(Action onSuccess, Action onFailure)
        {
            SetCallbacks(onSuccess, onFailure);

            OAuthGate oAuthGate = CoreApplication.Instance.OAuthGate;

            // Abort if we are not connected to Internet
            if (!CoreApplication.Instance.CommunityHub.IsNetworkReachable)
            {
                CallOnFailure();
                return;
            }

            // Already has a access token
            if (oAuthGate.HasPublicToken)
            {
                CallOnSuccess();
                return;
            }

            // Unlike the private variants, this request takes no flag. A null error is the only
            // success case.
            oAuthGate.GetPublicAccessToken((OAuthError error) =>
            {
                if (error == null)                  CallOnSuccess();
                else                                CallOnFailure();
            });
        }
    }
}
