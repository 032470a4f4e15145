using System;
using System.Collections.Generic;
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

        public Dictionary<Preferences.DisplayMode, GameObject> chatContentPrefabs = new Dictionary<Preferences.DisplayMode, GameObject>();

        public TabIcons chatContentIcons;
    }
}
