using System;
using com.zenmerix;
using TMPro;
using TorsaNix.Foundation;
using UnityEngine;

namespace TorsaNix.UserInterface
{
    /// <summary>
    /// A player's row in the player lists: the name, a mark for a buddy or an ignored player, and
    /// an add button when the player can be added to a selection; its buddy and ignore buttons ask
    /// the player lists to change the link with the player.
    /// </summary>
    public class PlayerListModuleCell : TableViewCell, IIgnoredInteraction
    {
        [SerializeField] private TextMeshProUGUI _playerName;
        [SerializeField] private GameObject _buddyMark;
        [SerializeField] private GameObject _ignoredMark;
        [SerializeField] private GameObject _addButton;

        private Player _player;
        private Action<Player> _add;

        /// <summary>
        /// The name laid out in the given width, less the text's margins.
        /// </summary>
        public float ComputePreferredHeight(string playerName, float width)
        {
            return _playerName.GetPreferredValues(playerName, width - _playerName.margin.x - _playerName.margin.z, float.MaxValue).y;
        }

        /// <summary>
        /// A null canBeAdded hides the add button.
        /// </summary>
        public void SetData(Player player, LinkWithPlayer link, Action<Player> canBeAdded)
        {
            _player = player;
            _add = canBeAdded;
            _playerName.text = player.Name;
            _buddyMark.SetActive(link == LinkWithPlayer.Buddy);
            _ignoredMark.SetActive(link == LinkWithPlayer.Ignored);
            _addButton.SetActive(canBeAdded != null);
        }

        /// <summary>
        /// The add button.
        /// </summary>
        public void Add()
        {
            _add?.Invoke(_player);
        }

        /// <summary>
        /// A BuddyButton's add and remove events; the button is told the result.
        /// </summary>
        public void AddBuddy(IBuddyInteraction button)
        {
            CoreApplication.Instance.NotificationCenter.PostNotification(new BuddyLinkModifiedNotification(button, _player, true));
        }

        public void RemoveBuddy(IBuddyInteraction button)
        {
            CoreApplication.Instance.NotificationCenter.PostNotification(new BuddyLinkModifiedNotification(button, _player, false));
        }

        /// <summary>
        /// The ignore button: it ignores the player, or un-ignores one whose ignored mark is shown;
        /// the mark shows the result.
        /// </summary>
        public void Ignore()
        {
            CoreApplication.Instance.NotificationCenter.PostNotification(new IgnoredLinkModifiedNotification(this, _player, !_ignoredMark.activeSelf));
        }

        public void CallBackAddToIgnored(Player player, bool success)
        {
            if (success)
            {
                _ignoredMark.SetActive(true);
            }
        }

        public void CallBackRemoveFromIgnored(Player player, bool success)
        {
            if (success)
            {
                _ignoredMark.SetActive(false);
            }
        }
    }
}
