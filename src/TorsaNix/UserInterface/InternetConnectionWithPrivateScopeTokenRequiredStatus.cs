/*
 * Requires network reachability and a private access token, and fails synchronously when offline.
 * A held token succeeds synchronously. Otherwise a token is requested and the result comes through
 * its callback.
 */
namespace TorsaNix.UserInterface
{
    using TorsaNix.Foundation;
    using TorsaNix.Network;
    using System;

    public class InternetConnectionWithPrivateScopeTokenRequiredStatus : RequiredOnlineStatus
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

            // Already has a private access token
            if (oAuthGate.HasPrivateToken)
            {
                CallOnSuccess();
                return;
            }

            // Same flow as the optional status except for this false argument. Any non-null
            // OAuthError counts as failure.
            oAuthGate.GetPrivateAccessToken(false, (OAuthError error) =>
            {
                if (error == null)              CallOnSuccess();
                else                            CallOnFailure();
            });
        }
    }
}
