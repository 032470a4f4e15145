/*
 * Base for one tab of a player list hosted by a PlayersListsContentController on the same object.
 * When enabled, the module registers with that controller. Show makes it the table's data source
 * and listens for cell selection. Each subclass's UpdatePlayers passes a raw list to
 * DidUpdatePlayers, which filters it and reloads the table. Selecting a cell posts a notification
 * to show that player's overlay, and an assigned picker re-runs UpdatePlayers whenever its
 * selection changes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TorsaNix.Network.ScalableServer;
using TorsaNix.Foundation;
using TorsaNix.Utils;
using TMPro;

namespace TorsaNix.UserInterface
{
	public abstract class PlayerListModule : MonoBehaviour, IDisposable, ITableViewDataSource
	{
		protected const string _kModuleName = "PlayerListModule";
		
		[SerializeField]
		private int _tabIndex;
		
		[SerializeField]
		private CommunityHubSkin.TabIcons _tabIcons;
		
		[SerializeField]
		private string _titleLocalizationKey;

		[SerializeField]
		private Color _titleColor;

		[SerializeField, Space(30)]
		protected GameObject _cellPrefab;
		
		[SerializeField]
		protected PlayerOverlayManager _playerOverlayManager;

		[SerializeField,Space(30)]
		private bool _useGameOwnershipFilter;
		
		[SerializeField]
		private string _inputFieldPlaceholderLocalziationKey;
		
		public abstract string ModuleName {
			get;
		}
		
		public bool UseGameOwnershipField {
			get {
				return _useGameOwnershipFilter;
			}
		}
		
		public string InputFieldPlaceholderLocalziationKey {			
			get {
				return _inputFieldPlaceholderLocalziationKey;
			}
		}
		
		public CommunityHubSkin.TabIcons TabIcons {
			get {
				return _tabIcons;
			}
		}
		
		public string TitleLocalizationKey {
			get {
				return _titleLocalizationKey;
			}
		}

		public Color TitleColor {
			get {
				return _titleColor;
			}
		}
		
		public virtual string ModuleInfo { 
			get {
				return "";
			} 
		}

		public PlayerOverlayManager PlayerOverlayManager {
			get {
				return _playerOverlayManager;
			}
		}
		
		/// <summary>
		/// Last unfiltered list passed to DidUpdatePlayers, held as a copy.
		/// </summary>
		protected List<com.zenmerix.Player> _rawPlayers = new List<com.zenmerix.Player>();
		/// <summary>
		/// What the table shows; table cell indexes are indexes into this list.
		/// </summary>
		protected List<com.zenmerix.Player> _filteredPlayers = new List<com.zenmerix.Player>();

		protected string _searchOrFilterText;
		protected bool _shouldFilterGameOwners;

		protected bool _isShown;
		protected PlayersListsContentController _controller;
		
		private IPlayerListPicker _playerListPicker;
		public IPlayerListPicker PlayerListPicker {
			get {
				return _playerListPicker;
			}
			
			// Unsubscribes the old picker before subscribing the new one, so only the current
			// picker triggers UpdatePlayers; assigning null detaches the module.
			set {
				if (_playerListPicker != null)
				{
					_playerListPicker.SelectedPlayersUpdated -= UpdatePlayers;
				}
				
				_playerListPicker = value;
				
				if (_playerListPicker != null)
				{
					_playerListPicker.SelectedPlayersUpdated += UpdatePlayers;
				}
			}
		}

		public abstract void UpdatePlayers ();

		/// <summary>
		/// Stores the criteria and re-runs UpdatePlayers, which ends in DidUpdatePlayers applying
		/// them.
		/// </summary>
		public virtual void SearchOrFilter(string searchOrFilterText, bool shouldFilterGameOwners)
		{
			_searchOrFilterText = searchOrFilterText;
			_shouldFilterGameOwners = shouldFilterGameOwners;
			UpdatePlayers();
		}
		
		private void OnEnable ()
		{
			// Show, Hide and the table callbacks all go through _controller and depend on this
			// lookup; without a controller the module is not registered.
			_controller = this.GetComponent<PlayersListsContentController> ();
			if (_controller == null) {
				GalterixLogger.Warning (_kModuleName, () => GetType () + " module did not found PlayersListsContentController");
				return;
			}
			_controller.AddModule (this, _tabIndex);
			
		}
	
		private void OnDisable ()
		{
			// Skips cleanup while the application quits.
			if (CoreApplication.IsQuitting)
			{
				return;
			}
			Hide ();
			if (_controller != null) {
				_controller.RemoveModule (this);
			}
		}

		public void Dispose()
		{
			if (_isShown)
			{
				Hide();
			}
		}
		
		public virtual void Show ()
		{
			// The flag keeps repeated Show calls from adding OnCellSelected more than once.
			if (_isShown) {
				return;
			}
			_isShown = true;
			_controller.TableView.DataSource = this;
			_controller.TableView.OnCellSelected += OnCellSelected;
			UpdatePlayers ();
		}
		
		public virtual void Hide ()
		{
			// Only removes the selection handler and clears the flag; the table's DataSource is
			// left pointing at this module.
			if (CoreApplication.IsQuitting || !_isShown) {
				return;
			}
			
			_controller.TableView.OnCellSelected -= OnCellSelected;
			_isShown = false;
		}
		
		public int GetNumberOfCellsInTableView (TableView tableView)
		{
			return _filteredPlayers.Count;
		}
		
		public float GetHeightForCellIndexInTableView (TableView tableView, int index)
		{
			com.zenmerix.Player player = _filteredPlayers [index];
			// Height is measured on the prefab's component, without making a cell, from the player
			// name and the table's content width.
			return _cellPrefab.GetComponent<PlayerListModuleCell> ().ComputePreferredHeight (player.Name, tableView.ContentWidth);
		}
		
		public TableViewCell GetCellForIndexInTableView (TableView tableView, int index)
		{
			string identifier = _cellPrefab.GetComponent<TableViewCell> ().ReuseIdentifier;
			// Reuses a pooled cell with the prefab's identifier; a new one is cloned and activated
			// only when none is free.
			PlayerListModuleCell cell = tableView.GetReusableCell (identifier) as PlayerListModuleCell;
			
			if (cell == null) {
				cell = GameObject.Instantiate (_cellPrefab).GetComponent<PlayerListModuleCell> ();
				cell.gameObject.SetActive (true);
			}
			
			cell.SetData (_filteredPlayers [index], _controller.GetLinkWithPlayer (_filteredPlayers [index]), null);
			
			return cell;
		}
		
		private void OnCellSelected (int index)
		{			
			com.zenmerix.Player player = _filteredPlayers [index];
			
			CoreApplication.Instance.NotificationCenter.PostNotification(new PlayerOverlayShowPlayerNotification(player));
		}
		
		/// <summary>
		/// Keeps a player only if the filter text is empty or occurs in the name, ignoring case,
		/// and, when owner filtering is on, only if the player owns this game. For example, the
		/// text "ann" keeps "Joanna" and drops "Bob".
		/// </summary>
		protected void DidUpdatePlayers (IList<com.zenmerix.Player> rawPlayers)
		{
			_rawPlayers.Clear();
			_rawPlayers.AddRange(rawPlayers);
			
			_filteredPlayers.Clear();
			foreach (com.zenmerix.Player player in rawPlayers)
			{
				if (!string.IsNullOrEmpty(_searchOrFilterText))
				{
					if (player.Name.IndexOf(_searchOrFilterText, StringComparison.OrdinalIgnoreCase) < 0)
					{
						continue;
					}
				}
				
				if (_shouldFilterGameOwners && !ScalableServerHelper.OwnThisGame(player))
				{
					continue;
				}
				
				_filteredPlayers.Add(player);
			}
			
			_controller.TableView.ReloadData ();
		}
	}
}
