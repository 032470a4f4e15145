using UnityEngine;
using UnityEngine.UI;

namespace TorsaNix.UserInterface
{
    /// <summary>
    /// One tab of a TabBar: a toggle that is on while the tab is selected, set up with its icons,
    /// the bar's toggle group and the bar's direction.
    /// </summary>
    public class Tab : MonoBehaviour
    {
        [SerializeField] private Toggle _toggle;

        public CommunityHubSkin.TabIcons Icons { get; private set; }
        public ToggleGroup ToggleGroup { get; private set; }
        public bool IsHorizontal { get; private set; }

        public bool IsOn
        {
            get => _toggle.isOn;
            set => _toggle.isOn = value;
        }

        public void Setup(CommunityHubSkin.TabIcons icons, ToggleGroup toggleGroup, bool isHorizontal)
        {
            Icons = icons;
            ToggleGroup = toggleGroup;
            IsHorizontal = isHorizontal;
        }
    }
}
