using System;

namespace TorsaNix.UserInterface
{
    /// <summary>
    /// A gate in front of an online feature: MeetRequirements reports, once, through onSuccess
    /// when what the feature needs is there (or has been obtained), and through onFailure if not.
    /// </summary>
    public abstract class RequiredOnlineStatus
    {
        private Action _onSuccess;
        private Action _onFailure;

        public abstract void MeetRequirements(Action onSuccess, Action onFailure);

        protected void SetCallbacks(Action onSuccess, Action onFailure)
        {
            _onSuccess = onSuccess;
            _onFailure = onFailure;
        }

        protected void CallOnSuccess()
        {
            Action onSuccess = _onSuccess;
            SetCallbacks(null, null);
            onSuccess?.Invoke();
        }

        protected void CallOnFailure()
        {
            Action onFailure = _onFailure;
            SetCallbacks(null, null);
            onFailure?.Invoke();
        }
    }
}
