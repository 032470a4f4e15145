using System;

namespace TorsaNix.Foundation
{
    /// <summary>
    /// Starts the community hub once; those who need it wait for communityHubDidStart.
    /// </summary>
    public class CommunityHubLauncher
    {
        public bool IsCommunityHubLaunched { get; private set; }

        public event Action communityHubDidStart;

        public void Launch()
        {
            if (IsCommunityHubLaunched)
            {
                return;
            }

            IsCommunityHubLaunched = true;
            communityHubDidStart?.Invoke();
        }
    }
}
