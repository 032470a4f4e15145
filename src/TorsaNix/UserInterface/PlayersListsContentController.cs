/*
 * Hosts up to four player-list modules as tabs, keeps the local buddy, ignored and recent-opponent
 * lists, and routes notifications to them. Modules go into fixed slots whose index is also their
 * tab tag; adding or removing one sets a flag, and the next Update rebuilds the tab bar and
 * reselects a module. Selecting a module hides the previous one, resets the search field and
 * filter toggle, and takes the new module's overlay manager. OnEnable subscribes to four
 * notifications and starts three fetches, and each fetch that succeeds replaces its list and asks
 * the selected module to refresh. Buddy and ignore notifications send a server request, report the
 * result to their origin, then fetch the list again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorsaNix.Foundation;
using TorsaNix.Network;
using TorsaNix.Network.RestApi;
using TorsaNix.Network.ScalableServer;
using static TorsaNix.Network.ScalableServer.GameWorkflow;
using static TorsaNix.Network.ScalableServer.GeneralWorkflow;
using TorsaNix.Network.Utils.Communication;
using com.zenmerix;
using com.zenmerix.async;
using com.zenmerix.Util;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace TorsaNix.UserInterface
{
    public class PlayersListsContentController : MonoBehaviour
    {
        [SerializeField] private TabBar _tabBar;
        /// <summary>
        /// Indexed by slot: a module in slot i gets its tab from _tabPrefabs[i], so this array must
        /// be longer than the highest filled slot index.
        /// </summary>
        [SerializeField] private GameObject[] _tabPrefabs;

        // module info labels
        [SerializeField] private TextMeshProUGUI _moduleNameLabel;
        [SerializeField] private TextMeshProUGUI _moduleInfoLabel;

        [Space]
        [SerializeField] private TableView _tableView;

        // activity indicator's visibility depends on the module's call progress
        [SerializeField] private GameObject _activityIndicator;

        [Space]
        [SerializeField] private Toggle _gameOwnershipFilterToggle;
        [SerializeField] private TMP_InputField _inputField;

        /// <summary>
        /// Four slots, filled with nulls in Awake. RemoveModule empties a slot instead of removing
        /// it, so later modules keep their index and tab tag.
        /// </summary>
        private List<PlayerListModule> _modules = new List<PlayerListModule>();
        private PlayerListModule _selectedModule;
        private PlayerOverlayManager _playerOverlayManager;
        /// <summary>
        /// AddModule and RemoveModule only set this, and Update consumes it, so several changes in
        /// one frame cause a single tab rebuild.
        /// </summary>
        private bool _needsToReloadTabs;

        /// <summary>
        /// The fetch callbacks clear and refill these lists in place, so references handed out by
        /// the public properties stay valid and see each refresh.
        /// </summary>
        private readonly List<Player> _buddiesList = new List<Player>();
        private readonly List<Player> _ignoredList = new List<Player>();
        private readonly List<Player> _recentOpponentList = new List<Player>();

        public TableView TableView => _tableView;

        public PlayerListModule SelectedModule
        {
            get => _selectedModule;
            set
            {
                // The previous module and its overlay are hidden before the field is replaced, so
                // only the newly chosen module is ever shown.
                if (_selectedModule != null)
                    _selectedModule.Hide();

                if (_playerOverlayManager != null)
                    _playerOverlayManager.Hide();

                _inputField.text = "";

                HideActivityIndicator();
                _selectedModule = value;

                // A null selection blanks the title and info text but leaves the placeholder,
                // toggle and label colors as they were.
                if (_selectedModule != null)
                {
                    _gameOwnershipFilterToggle.isOn = false;
                    _gameOwnershipFilterToggle.gameObject.SetActive(_selectedModule.UseGameOwnershipField);

                    if (_inputField.placeholder is TMP_Text placeholder)
                    {
                        string text = CoreApplication.Instance.LocalizationManager.GetLocalizedText(_selectedModule.InputFieldPlaceholderLocalziationKey);
                        placeholder.text = text;
                    }

                    var title = CoreApplication.Instance.LocalizationManager.GetLocalizedText(_selectedModule.TitleLocalizationKey);
                    _moduleNameLabel.text = title;
                    _moduleNameLabel.color = _selectedModule.TitleColor;
                    _moduleInfoLabel.color = _selectedModule.TitleColor;

                    // The overlay manager comes from the selected module, so
                    // ShowPlayerNotification uses whichever overlay that module provides, or none.
                    PlayerOverlayManager = _selectedModule.PlayerOverlayManager;
                    _selectedModule.Show();
                }
                else
                    _moduleNameLabel.text = "";

                UpdateModuleInfo();
            }
        }

        private void Awake()
        {
            for (int i = 0; i < 4; ++i)
                _modules.Add(null);
        }

        private void OnEnable()
        {
            // The three lists are fetched again on every enable, not only on the first one.
            _tableView.Init();
            _tabBar.OnTabBarDidSelectItem += _OnTabBarDidSelectItem;

            var notificationCenter = CoreApplication.Instance.NotificationCenter;
            notificationCenter.AddObserver(this, PlayerOverlayShowPlayerNotification.Identifier, ShowPlayerNotification);
            notificationCenter.AddObserver(this, ShowPlayerListModuleNotification.Identifier, ShowModuleNotification);
            notificationCenter.AddObserver(this, BuddyLinkModifiedNotification.Identifier, ChangeBuddyLinkNotification);
            notificationCenter.AddObserver(this, IgnoredLinkModifiedNotification.Identifier, ChangeIgnoredLinkNotification);

            GetBuddiesList();
            GetIgnoredList();
            GetRecentOpponentList();
        }

        private void OnDisable()
        {
            // Modules are disposed but stay in their slots, and the selection and lists are kept
            // across disable.
            foreach (var m in _modules)
                m?.Dispose();
            _tabBar.OnTabBarDidSelectItem -= _OnTabBarDidSelectItem;

            var notificationCenter = CoreApplication.Instance.NotificationCenter;
            notificationCenter.RemoveObserver(this, PlayerOverlayShowPlayerNotification.Identifier);
            notificationCenter.RemoveObserver(this, ShowPlayerListModuleNotification.Identifier);
            notificationCenter.RemoveObserver(this, BuddyLinkModifiedNotification.Identifier);
            notificationCenter.RemoveObserver(this, IgnoredLinkModifiedNotification.Identifier);
        }

        private void Update()
        {
            if (_needsToReloadTabs)
            {
                _needsToReloadTabs = false;
                ReloadTabs();
            }
            // Runs every frame, even when the tabs were not rebuilt.
            _tabBar.UpdateTabs();
        }

        public void UpdateModuleInfo()
        {
            if (_selectedModule != null)
                _moduleInfoLabel.text = _selectedModule.ModuleInfo;
            else
                _moduleInfoLabel.text = "";
        }

        /// <summary>
        /// index must be 0 to 3, or the list indexer throws. A module already in that slot is
        /// replaced without being hidden or disposed here.
        /// </summary>
        public void AddModule(PlayerListModule module, int index)
        {
            // The list is refilled only if it is empty.
            if (_modules.Count == 0)
            {
                for (int i = 0; i < 4; ++i)
                    _modules.Add(null);
            }

            _modules[index] = module;
            _needsToReloadTabs = true;
        }

        /// <summary>
        /// Empties the module's slot, so the other modules keep their slots, tags and tab prefabs.
        /// </summary>
        public void RemoveModule(PlayerListModule module)
        {
            int idx = _modules.IndexOf(module);
            if (idx == -1)
                return;

            _modules[idx] = null;
            _needsToReloadTabs = true;
        }

        public List<Player> BuddiesList => _buddiesList;

        public List<Player> IgnoredList => _ignoredList;

        public List<Player> RecentOpponentList => _recentOpponentList;

        /// <summary>
        /// Returns the module in the lowest slot whose ModuleName equals name, or null if no slot
        /// matches.
        /// </summary>
        public PlayerListModule GetModuleWithName(string name)
        {
            foreach (var m in _modules)
            {
                if (m != null && m.ModuleName == name)
                    return m;
            }

            return null;
        }


        private void ReloadTabs()
        {
            var items = new List<TabBarItem>();

            // The tag given to each tab is the module's slot index, which lets
            // _OnTabBarDidSelectItem and ShowModuleNotification map a tag straight back to
            // _modules.
            Func<GameObject, CommunityHubSkin.TabIcons, int, TabBarItem> tabBarItemFromModule = (prefab, tabIcons, tag) =>
            {
                var tabObject = UnityEngine.Object.Instantiate(prefab);
                var tab = tabObject.GetComponent<Tab>();
                var rectTransform = tabObject.transform as RectTransform;

                tab.Setup(tabIcons, _tabBar.toggleGroup, _tabBar.IsHorizontal);

                return new TabBarItem(tag, tab, rectTransform);
            };

            for (var i = 0; i < _modules.Count; i++)
            {
                var module = _modules[i];
                // Empty slots get no tab, so tags can have gaps. For example, modules in slots 0
                // and 2 produce tabs tagged 0 and 2.
                if (module == null)
                    continue;

                var tabPrefab = _tabPrefabs[i];

                items.Add(tabBarItemFromModule(tabPrefab, module.TabIcons, i));
            }

            _tabBar.TabBarItems = items;
            _tabBar.UpdateTabs();

            // An empty list is only reachable before Awake has filled the slots.
            if (_modules.Count == 0)
                SelectedModule = null;
            else
            {
                // selected module becomes invalid ? let's select the first one
                if( SelectedModule == null || !_modules.Contains( SelectedModule ) )
                {
                    // This also runs when RemoveModule emptied the selected module's slot, because
                    // Contains then fails and slot 0's content is selected.
                    SelectedModule = _modules[0];
                    _tabBar.SelectedItemTag = 0;
                }
                else
                    _tabBar.SelectedItemTag = _modules.IndexOf(SelectedModule);
            }
        }

        private void _OnTabBarDidSelectItem(int tag)
        {
            SelectedModule = _modules[tag];
        }

        /// <summary>
        /// Both handlers ignore their argument and read the current text and toggle state, so
        /// either change re-filters with both values.
        /// </summary>
        public void GameOwnershipToggleDidChange(bool shouldFilterGameOwners)
        {
            UpdateSearchOrFilter();
        }

        public void SearchOrFilterTextDidChange(string searchOrFilterText)
        {
            UpdateSearchOrFilter();
        }

        private void UpdateSearchOrFilter()
        {
            var text = _inputField.text;
            var filterOnGameOwnership = _gameOwnershipFilterToggle.isOn;

            if (SelectedModule != null)
                SelectedModule.SearchOrFilter(text, filterOnGameOwnership);
        }

        /// <summary>
        /// Unknown names are ignored. On a match, the tab bar is moved to the module's slot so the
        /// highlighted tab agrees with the selection.
        /// </summary>
        private void ShowModuleNotification(Notification notif)
        {
            string name = ( (ShowPlayerListModuleNotification)notif ).ModuleName;

             var module = GetModuleWithName( name );
             if( module != null )
             {
                SelectedModule = module;
                _tabBar.SelectedItemTag = _modules.IndexOf( module );
             }
        }

        private void ShowPlayerNotification(Notification notif)
        {
            var player = ( (PlayerOverlayShowPlayerNotification)notif ).Player;

            Action<Player> canBeAdded = null;
            // Reads SelectedModule without a null check, so a module must be selected when this
            // notification arrives.
            var playerListPicker = SelectedModule.PlayerListPicker;
            if( playerListPicker != null )
            {
                if( playerListPicker.CanSelectPlayer( player ) &&
                    !playerListPicker.IsPlayerInSelection( player ) )
                {
                    // An add action is offered only when the module has a picker that accepts this
                    // player and does not already hold it. Otherwise the overlay gets null.
                    canBeAdded = pickedPlayer =>
                    {
                        playerListPicker.AddPlayerToSelection( pickedPlayer );
                    };
                }
            }

            // Without an overlay manager from the selected module, nothing is shown.
            _playerOverlayManager?.Show( player, GetLinkWithPlayer( player ), canBeAdded );
        }

        private void ChangeBuddyLinkNotification(Notification notif)
        {
            var buddyNotif = (BuddyLinkModifiedNotification)notif;

            // The cast relies on this handler being registered only for this notification's
            // identifier.
            if (buddyNotif.Add)
                AddToBuddy(buddyNotif.Player, buddyNotif.Origin);
            else
                RemoveFromBuddy(buddyNotif.Player, buddyNotif.Origin);
        }

        private void ChangeIgnoredLinkNotification(Notification notif)
        {
            var ignoredNotif = (IgnoredLinkModifiedNotification)notif;

            if (ignoredNotif.Add)
                AddToIgnored(ignoredNotif.Player, ignoredNotif.Origin);
            else
                RemoveFromIgnored(ignoredNotif.Player, ignoredNotif.Origin);
        }

        public void ShowActivityIndicator()
        {
            _activityIndicator.SetActive(true);
        }

        public void HideActivityIndicator()
        {
            _activityIndicator.SetActive(false);
        }

        private void GetBuddiesList()
        {
            // On an error the previous list is kept. On success each Buddy is reduced to its
            // player and the whole list is replaced.
            CoreApplication.Instance.ScalableServerManager.GeneralWorkflow.GetBuddyList((ErrorCode? code, List<Buddy> list) =>
            {
                if (code != null)
                    return;

                _buddiesList.Clear();
                _buddiesList.AddRange(list.Select(buddy => buddy.player));

                if (SelectedModule != null)
                    SelectedModule.UpdatePlayers();
            });
        }

        /// <summary>
        /// Checks are made in order: the local player by WWWId, then buddies, then ignored. A
        /// player found in both lists therefore reports Buddy.
        /// </summary>
        public LinkWithPlayer GetLinkWithPlayer(Player player)
        {
            if (player.WWWId == CoreApplication.Instance.ScalableServerManager.AuthenticationWorkflow.AuthenticatedPlayer.WWWId)
                return LinkWithPlayer.NotApplicable;

            if (_buddiesList.ContainsPlayer(player))
                return LinkWithPlayer.Buddy;

            if (_ignoredList.ContainsPlayer(player))
                return LinkWithPlayer.Ignored;

            return LinkWithPlayer.None;
        }

        private void AddToBuddy(Player player, IBuddyInteraction cell)
        {
            // Success is reported to the origin as a null error code. The list is fetched again
            // whatever the result, so it follows the server.
            CoreApplication.Instance.ScalableServerManager.GeneralWorkflow.AddBuddy((ErrorCode? code) =>
            {
                cell.CallBackAddBuddy(player, code == null);
                GetBuddiesList();
            }, player.WWWId);
        }

        private void RemoveFromBuddy(Player player, IBuddyInteraction cell)
        {
            CoreApplication.Instance.ScalableServerManager.GeneralWorkflow.RemoveBuddy((ErrorCode? code) =>
            {
                cell.CallBackRemoveBuddy(player, code == null);
                GetBuddiesList();
            }, player.WWWId);
        }

        private void GetIgnoredList()
        {
            CoreApplication.Instance.ScalableServerManager.GeneralWorkflow.GetIgnoreList((ErrorCode? code, List<Player> list) =>
            {
                if (code != null)
                    return;

                _ignoredList.Clear();
                _ignoredList.AddRange(list);

                if (SelectedModule != null)
                    SelectedModule.UpdatePlayers();
            });
        }

        private void AddToIgnored(Player player, IIgnoredInteraction cell)
        {
            // Same pattern as the buddy calls: report success as a null error code, then fetch the
            // ignored list again.
            CoreApplication.Instance.ScalableServerManager.GeneralWorkflow.AddIgnore((ErrorCode? code) =>
            {
                cell.CallBackAddToIgnored(player, code == null);
                GetIgnoredList();
            }, player.WWWId);
        }

        private void RemoveFromIgnored(Player player, IIgnoredInteraction cell)
        {
            CoreApplication.Instance.ScalableServerManager.GeneralWorkflow.RemoveIgnore((ErrorCode? code) =>
            {
                cell.CallBackRemoveFromIgnored(player, code == null);
                GetIgnoredList();
            }, player.WWWId);
        }

        private void GetRecentOpponentList()
        {
            // The endpoint is built for the configured game type and authorized through the OAuth
            // gate.
            UserOnlineGameGetRecentOpponentsEndpoint recentOpponentEndpoint = new UserOnlineGameGetRecentOpponentsEndpoint(CoreApplication.Instance.NetworkParameters.GameType, CoreApplication.Instance.OAuthGate);
            recentOpponentEndpoint.Execute(RecentOpponentEndpointCompleted);
        }

        /// <summary>
        /// An error leaves the previous list in place. Each record becomes a Player with only its
        /// name and id set.
        /// </summary>
        private void RecentOpponentEndpointCompleted(UserOnlineGameRecentOpponentsData[] datas, WebError error)
        {
            if (error != null)
                return;

            _recentOpponentList.Clear();

            foreach (var d in datas)
            {
                Player playerInfo = new Player() { Name = d.LoginName, WWWId = d.Id };
                _recentOpponentList.Add(playerInfo);
            }

            if (SelectedModule != null)
                SelectedModule.UpdatePlayers();
        }

        public PlayerOverlayManager PlayerOverlayManager
        {
            get => _playerOverlayManager;
            set => _playerOverlayManager = value;
        }
    }
}
