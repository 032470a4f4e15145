using System;
using TorsaNix.UserInterface;

namespace TorsaNix.Foundation
{
    /// <summary>
    /// Starts the community hub once; those who need it wait for communityHubDidStart.
    /// </summary>
    public class CommunityHubLauncher
    {
        public CommunityHubLauncher(CommunityHubSkin skin)
        {
            communityHubSkin = skin;
        }

        /// <summary>
        /// The look of the hub's contents, from the scene's CoreApplication.
        /// </summary>
        public CommunityHubSkin communityHubSkin { get; }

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
