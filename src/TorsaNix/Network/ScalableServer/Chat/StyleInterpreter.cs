/*
 * Picks the cell prefab for each entry by priority: system codes 1 to 255 first, then the local
 * player, then buddies, then anyone else. Codes of 256 or more fall through to the player checks.
 */
using TorsaNix.Network.ScalableServer.Chat;
using UnityEngine;

namespace TorsaNix.Network.ScalableServer.Chat
{
	public class StyleInterpreter : Interpreter
	{
		[SerializeField] private GameObject TableViewCellPrefabRemotePlayer; // not my player
		[SerializeField] private GameObject TableViewCellPrefabBuddy; // a remote player who is a buddy
		[SerializeField] private GameObject TableViewCellPrefabLocalPlayer; // my player
		[SerializeField] private GameObject TableViewCellPrefabSystem;

		public override void Interpret(ChatEntry entry)
		{
			if ((entry.CodeSystem > 0) && (entry.CodeSystem < 256))
			{
				entry.TableViewCellPrefab = TableViewCellPrefabSystem;
			}
			else if (entry.IsFromMe)
			{
				entry.TableViewCellPrefab = TableViewCellPrefabLocalPlayer;
			}
			else if (entry.IsBuddy)
			{
				entry.TableViewCellPrefab = TableViewCellPrefabBuddy;
			}
			else
			{
				entry.TableViewCellPrefab = TableViewCellPrefabRemotePlayer;
			}
		}
	}
}
