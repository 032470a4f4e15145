using System;
using TorsaNix.Foundation;
using UnityEngine;

namespace TorsaNix.UserInterface
{
    /// <summary>
    /// The community hub's look: the prefabs of its contents for each display mode, and their tab
    /// icons. CoreApplication holds it and hands it to the CommunityHubLauncher.
    /// </summary>
    public class CommunityHubSkin : ScriptableObject
    {
        /// <summary>
        /// The art of a tab; a Tab is set up with it.
        /// </summary>
        [Serializable]
        public class TabIcons
        {
        }

        /// <summary>
        /// A prefab for each display mode, in the order of Preferences.DisplayMode, as an asset
        /// holds them; read by display mode.
        /// </summary>
        [Serializable]
        public class DisplayModePrefabs
        {
            public GameObject[] prefabs;

            public GameObject this[Preferences.DisplayMode displayMode] => prefabs[(int)displayMode];
        }

        public DisplayModePrefabs chatContentPrefabs;

        public TabIcons chatContentIcons;
    }
}
