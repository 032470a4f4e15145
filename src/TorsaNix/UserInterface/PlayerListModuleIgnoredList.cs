/*
 * Player list tab that shows the controller's ignored list, passed through the shared name and
 * ownership filters each time UpdatePlayers runs.
 */
using com.zenmerix;
using UnityEngine;
using UnityEngine.UI;
using TorsaNix.Network.RestApi;
using TorsaNix.Network.ScalableServer;
using TorsaNix.Foundation;
using TorsaNix.Utils;
using TMPro;

namespace TorsaNix.UserInterface
{
	public class PlayerListModuleIgnoredList : PlayerListModule
	{
		public static readonly string kModuleName = "IgnoredList";

		public override string ModuleName {
			get {
				return kModuleName;
			}
		}
		
		public override void UpdatePlayers ()
		{
			DidUpdatePlayers (_controller.IgnoredList);
		}
	}
}
