/*
 * Player list tab for the players in the current lobby. It reads the lobby workflow's list on
 * demand and, while shown, also re-filters whenever the workflow reports a new list.
 */
using System.Collections.Generic;
using com.zenmerix;
using UnityEngine;
using UnityEngine.UI;
using TorsaNix.Foundation;
using TorsaNix.Utils;
using TorsaNix.Network.ScalableServer;
using TMPro;

namespace TorsaNix.UserInterface
{
	public class PlayerListModuleLobbyPlayerList : PlayerListModule
	{
		public static readonly string kModuleName = "PlayerList";

		public override string ModuleName {
			get {
				return kModuleName;
			}
		}
		
		public override void Show ()
		{
			base.Show ();
			// Subscribed after base.Show has set the data source and loaded the first list.
			CoreApplication.Instance.ScalableServerManager.LobbyWorkflow.LobbyPlayersUpdated += LobbyWorkflow_LobbyPlayersUpdated;
		}
		
		/// <summary>
		/// The lobby event is removed before base.Hide, and not at all during quit, as in the base
		/// class.
		/// </summary>
		public override void Hide ()
		{
			if (CoreApplication.IsQuitting)
			{
				return;
			}
			
			CoreApplication.Instance.ScalableServerManager.LobbyWorkflow.LobbyPlayersUpdated -= LobbyWorkflow_LobbyPlayersUpdated;
			base.Hide ();
		}
		
		void LobbyWorkflow_LobbyPlayersUpdated (IList<com.zenmerix.Player> players)
		{
			DidUpdatePlayers (players);
		}
		
		public override void UpdatePlayers ()
		{
			IList<com.zenmerix.Player> players = CoreApplication.Instance.ScalableServerManager.LobbyWorkflow.LobbyPlayers;
			DidUpdatePlayers (players);
		}
	}
}
