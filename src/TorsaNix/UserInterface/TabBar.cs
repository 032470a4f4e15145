using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace TorsaNix.UserInterface
{
    /// <summary>
    /// A row (or column) of tabs, one of them selected. A tab the user turns on becomes the
    /// selection and OnTabBarDidSelectItem reports its tag; setting SelectedItemTag does not.
    /// </summary>
    public class TabBar : MonoBehaviour
    {
        public ToggleGroup toggleGroup;

        [SerializeField] private bool _isHorizontal;

        private List<TabBarItem> _tabBarItems = new List<TabBarItem>();
        private int _selectedItemTag = -1;

        public event Action<int> OnTabBarDidSelectItem;

        public bool IsHorizontal => _isHorizontal;

        /// <summary>
        /// The tabs of the previous items are destroyed; the new ones are put in the bar.
        /// </summary>
        public List<TabBarItem> TabBarItems
        {
            get => _tabBarItems;
            set
            {
                foreach (TabBarItem item in _tabBarItems)
                {
                    Destroy(item.tab.gameObject);
                }
                _tabBarItems = value;
                foreach (TabBarItem item in _tabBarItems)
                {
                    item.transform.parent = transform;
                }
            }
        }

        public int SelectedItemTag
        {
            get => _selectedItemTag;
            set
            {
                _selectedItemTag = value;
                foreach (TabBarItem item in _tabBarItems)
                {
                    item.tab.IsOn = item.tag == value;
                }
            }
        }

        /// <summary>
        /// Takes a tab turned on since the last call as the selection; the other tabs are turned
        /// off, and the selected one stays on.
        /// </summary>
        public void UpdateTabs()
        {
            foreach (TabBarItem item in _tabBarItems)
            {
                if (item.tab.IsOn && item.tag != _selectedItemTag)
                {
                    SelectedItemTag = item.tag;
                    OnTabBarDidSelectItem?.Invoke(item.tag);
                    return;
                }
            }
            SelectedItemTag = _selectedItemTag;
        }
    }
}
