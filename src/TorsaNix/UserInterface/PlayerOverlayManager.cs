using System;
using com.zenmerix;
using UnityEngine;

namespace TorsaNix.UserInterface
{
    /// <summary>
    /// The overlay that shows one player over the player lists, as a player cell does.
    /// </summary>
    public class PlayerOverlayManager : MonoBehaviour
    {
        [SerializeField] private PlayerListModuleCell _playerCard;

        public void Show(Player player, LinkWithPlayer link, Action<Player> canBeAdded)
        {
            _playerCard.SetData(player, link, canBeAdded);
            gameObject.SetActive(true);
        }

        public void Hide()
        {
            gameObject.SetActive(false);
        }
    }
}
