using TorsaNix.Foundation;
using UnityEngine;

namespace TorsaNix.UserInterface
{
    /// <summary>
    /// One content of the community hub (the chat, ...): the hub loads its screen for the display
    /// mode (under _root) and disposes of it, and shows it in the layout and with the tab icons
    /// the content gives.
    /// </summary>
    public abstract class CommunityHubContent : MonoBehaviour
    {
        public enum Layout
        {
            Tab
        }

        protected GameObject _root;

        public abstract Layout DisplayedLayout { get; }

        public CommunityHubSkin.TabIcons TabIcons { get; protected set; }

        public abstract void LoadDisplayedContent(Preferences.DisplayMode displayMode);

        public abstract void DisposeDisplayedContent();
    }
}
