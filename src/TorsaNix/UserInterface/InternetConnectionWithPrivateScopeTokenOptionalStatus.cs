/*
 * Requires network reachability and a private access token, requesting one only when none is held
 * yet. Being offline fails synchronously, and an existing token succeeds synchronously. Only the
 * token request reports later, through its callback.
 */
namespace TorsaNix.UserInterface
{
    using TorsaNix.Foundation;
    using TorsaNix.Network;
    using System;

    public class InternetConnectionWithPrivateScopeTokenOptionalStatus : RequiredOnlineStatus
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

            // Passing true is the only difference from the required variant. A null OAuthError
            // means success, and anything else fails.
            oAuthGate.GetPrivateAccessToken(true, (OAuthError error) =>
            {
                if (error == null)              CallOnSuccess();
                else                            CallOnFailure();
            });
        }
    }
}
