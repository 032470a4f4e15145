/*
 * Contracts for selecting players from a list, and for one's relation to another player.
 */
using UnityEngine;

namespace TorsaNix.UserInterface
{
    public interface IPlayerListPicker
    {
        bool CanSelectPlayer(com.zenmerix.Player player);
        void AddPlayerToSelection(com.zenmerix.Player player);
        void RemovePlayerFromSelection(com.zenmerix.Player player);
        void RemoveAllPlayersFromSelection();
        bool IsPlayerInSelection(com.zenmerix.Player player);
        void HighlightPlayerInSelection(com.zenmerix.Player player);

        /// <summary>
        /// A settable action, so listeners are attached by assignment.
        /// </summary>
        System.Action SelectedPlayersUpdated { get; set; }
    }

    public enum LinkWithPlayer
    {
        /// <summary>
        /// NotApplicable is the zero default and is kept separate from None.
        /// </summary>
        NotApplicable,
        None,
        Buddy,
        Ignored
    }
}
