/*
 * Places no online requirement: it stores the callbacks and reports success at once.
 */
namespace TorsaNix.UserInterface
{
    using System;

    public class NoOnlineConnectionStatus : RequiredOnlineStatus
    {
        public override void MeetRequirements(Action onSuccess, Action onFailure)
        {
            SetCallbacks(onSuccess, onFailure);

            CallOnSuccess();
        }
    }
}
