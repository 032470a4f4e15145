/*
 * Player list tab that searches users by login name through a web endpoint. Each SearchOrFilter
 * call first re-filters the current results locally. For text of at least the endpoint's minimal
 * length, it then waits until typing has paused before querying. The response replaces the stored
 * results and goes through the shared filters.
 */
using System;
using System.Collections.Generic;
using com.zenmerix;
using UnityEngine;
using UnityEngine.UI;
using TorsaNix.Network;
using TorsaNix.Network.RestApi;
using TorsaNix.Network.ScalableServer;
using System.Linq;
using TorsaNix.Foundation;
using TorsaNix.Utils;

namespace TorsaNix.UserInterface
{
	public class PlayerListModuleSearchList : PlayerListModule
	{
		
		private const float _kTimeBeforeSearch = 0.3f;
		public static readonly string kModuleName = "Search";
		
		private Coroutine _coroutineRefresh;
		private float _coroutineTimeStart;
		
		public override string ModuleName {
			get {
				return kModuleName;
			}
		}
		
		public override string ModuleInfo {
			get {
				return "Nordadex.net";
			}
		}

		public override void SearchOrFilter (string searchOrFilterText, bool shouldFilterGameOwners)
		{
			base.SearchOrFilter (searchOrFilterText, shouldFilterGameOwners);
			
			if (_searchOrFilterText.Length < UserSearchByLoginNameEndpoint.kLoginMinimalLength) 
			{
				// A pending wait would query with the short text.
				if (_coroutineRefresh != null)
				{
					StopCoroutine (_coroutineRefresh);
					_coroutineRefresh = null;
				}
				return;
			}

			if (_coroutineRefresh == null)
			{
				_coroutineRefresh = StartCoroutine (WaitForRefresh());
			}

			// Every qualifying call moves the start time, so the query runs 0.3 s after the last
			// keystroke: calls at 1.0 s and 1.2 s give one search at about 1.5 s.
			_coroutineTimeStart = Time.timeSinceLevelLoad;
		}

		private System.Collections.IEnumerator WaitForRefresh ()
		{
			_coroutineTimeStart = Time.timeSinceLevelLoad;
			while (Time.timeSinceLevelLoad - _coroutineTimeStart < _kTimeBeforeSearch) {
				yield return null;
			}
			
			// Cleared before searching so that the next qualifying call starts a new wait.
			_coroutineRefresh = null;
			SearchPlayer ();
		}

		List<com.zenmerix.Player> _playerListFromRESTAPI = new List<com.zenmerix.Player>();
		Dictionary<com.zenmerix.Player, bool> _playerToOwner = new Dictionary<com.zenmerix.Player, bool>();

		private void SearchPlayer()
		{
			_playerToOwner.Clear();
			_playerListFromRESTAPI.Clear();

			// Uses the text as it stands when the wait ends.
			var api = new UserSearchByLoginNameEndpoint(_searchOrFilterText, Extras.None, -1, -1, CoreApplication.Instance.OAuthGate);
			api.Execute(this.EndPointResultProcess);
            // The indicator is hidden in EndPointResultProcess on both the error path and the
            // result path.
            _controller.ShowActivityIndicator();
        }

		private void EndPointResultProcess(PaginatedResult<UserSearchResult> result, WebError webError)
		{
			if (webError != null)
			{
				GalterixLogger.Error(_kModuleName, () => "Endpoint error " + webError.error);
                _controller.HideActivityIndicator();
                return;
			}

			if (result != null)
			{
				// Each response replaces the results, so those of an earlier query are not kept.
				_playerToOwner.Clear();
				_playerListFromRESTAPI.Clear();
				var elements = result.Elements;
				foreach (var element in elements)
				{
					var player = new com.zenmerix.Player
					{
						Name = element.LoginName,
						WWWId = element.UserId
					};

					_playerListFromRESTAPI.Add(player);
					
					// A player counts as an owner when its feature list contains the application's
					// online feature tag; a null list means not an owner.
					bool owner = element.Features != null && element.Features.Contains(CoreApplication.Instance.ApplicationBaseOnlineFeature.tag);
					_playerToOwner.Add(player, owner);
				}
			}
			
			// Also runs when result is null, which passes the lists cleared in SearchPlayer, so
			// the table comes out empty.
			UpdatePlayers ();
            _controller.HideActivityIndicator();
        }

		public override void UpdatePlayers ()
		{
			DidUpdatePlayers (_playerListFromRESTAPI);
		}
	}
}
