using System;
using System.Net.NetworkInformation;

namespace TorsaNix.Foundation
{
    /// <summary>
    /// Tells whether the device has a network, and when that changes (on the main thread).
    /// </summary>
    public class CommunityHub
    {
        public bool IsNetworkReachable { get; private set; } = NetworkInterface.GetIsNetworkAvailable();

        public event Action<bool> networkReachabilityDidChange;

        public CommunityHub()
        {
            NetworkChange.NetworkAvailabilityChanged += (sender, args) => EventManager.Instance.QueueEvent(SetNetworkReachable, args.IsAvailable);
        }

        private void SetNetworkReachable(bool isNetworkReachable)
        {
            if (isNetworkReachable != IsNetworkReachable)
            {
                IsNetworkReachable = isNetworkReachable;
                networkReachabilityDidChange?.Invoke(isNetworkReachable);
            }
        }
    }
}
