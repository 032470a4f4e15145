/*
 * Shows one of several configured objects according to a player's presence, tracked by either a
 * global or a local id. A global id registers the player with the server, subscribes to partial
 * presence updates and to the lobby presence manager, and re-sends the registration every five
 * seconds. A local id listens to the game workflow's presence changes for that player. Each init
 * method stops what the previous id started, then starts listening for the new one. OnEnable and
 * OnDisable start and stop listening for whichever id is set.
 */
using System.Collections;
using System.Collections.Generic;
using TorsaNix.Foundation;
using TorsaNix.Network.ScalableServer;
using static TorsaNix.Network.ScalableServer.GameWorkflow;
using com.zenmerix.async;
using UnityEngine;

namespace TorsaNix.UserInterface
{
    public class PresenceUI : MonoBehaviour, IPresenceSubscriber
    {
        /// <summary>
        /// Pairs a presence status with the object shown for it.
        /// </summary>
        [System.Serializable]
        public struct Item
        {
            public PresenceStatus PresenceStatus;
            public GameObject Target;
        }

        [SerializeField] private Item[] _items;

        /// <summary>
        /// The init methods leave at most one of these two ids non-null, and Start and Stop branch
        /// on whichever one is set.
        /// </summary>
        private int? _localId;
        private int? _globalId;
        private Coroutine _retryPresenceCoroutine;

        public void InitWithPlayerGlobalId(int globalId)
        {
            // Without a server manager or lobby presence manager, this returns and the current ids
            // and listening stay as they were.
            if (CoreApplication.Instance.ScalableServerManager == null ||
                CoreApplication.Instance.ScalableServerManager.LobbyPresenceManager == null)
            {
                return;
            }
            // Only one id is set at a time, so Start and Stop pick the matching branch. What the
            // previous id started is stopped first.
            if (enabled)
                StopListeningToPresence();
            _localId = null;
            _globalId = globalId;

            // Does nothing while the component is disabled. OnEnable starts listening for the
            // stored id later.
            StartListeningToPresence();
        }

        public void InitWithPlayerLocalId(int localId)
        {            
            if (CoreApplication.Instance.ScalableServerManager == null ||
                CoreApplication.Instance.ScalableServerManager.LobbyPresenceManager == null)
            {
                return;
            }
            if (enabled)
                StopListeningToPresence();
            // Stored shifted by one, so the game workflow lookup and the dictionary key both use
            // the shifted value. For example, local id 0 is tracked as 1.
            _localId = localId + 1;
            _globalId = null;

            StartListeningToPresence();
        }

        /// <summary>
        /// Before either init method runs, both ids are null and nothing starts.
        /// </summary>
        private void OnEnable()
        {
            StartListeningToPresence();
        }

        private void OnDisable()
        {
            // the presence manager is gone quicker than the OnDisable or OnDestroy of this object, so let's make sure we don't try that
            if (CoreApplication.IsQuitting)
                return;

            StopListeningToPresence();
        }

        private void StartListeningToPresence()
        {
            if (!enabled)
                return;

            if (_globalId != null)
            {
                CoreApplication.Instance.ScalableServerManager.ServerConnection.AsyncBuddyPresencePartialUpdateRequestReceived += onPresenceUpdated;
                CoreApplication.Instance.ScalableServerManager.ServerConnection.SendRegisterPresenceRequest(new List<int> { _globalId.Value });
                CoreApplication.Instance.ScalableServerManager.LobbyPresenceManager.Subscribe(_globalId.Value, this);
                // Shows the lobby manager's current status straight away, without waiting for the
                // first update.
                UpdatePresence(_globalId.Value, CoreApplication.Instance.ScalableServerManager.LobbyPresenceManager.GetPresenceStatus(_globalId.Value));

                // StartCoroutine needs an active GameObject, so the retry loop starts only when
                // the object is active in the hierarchy.
                if (isActiveAndEnabled)
                    _retryPresenceCoroutine = StartCoroutine(retryPresence());
            }
            else if (_localId != null)
            {
                CoreApplication.Instance.ScalableServerManager.GameWorkflow.PresenceDidChange += GameWorkflowOnPresenceDidChange;
                // The current presence is passed through the change handler as a one-entry
                // dictionary, so the first display uses the same mapping as later updates.
                var presence = CoreApplication.Instance.ScalableServerManager.GameWorkflow.PlayerInGamePresence(_localId.Value);
                var presences = new Dictionary<int, Presence>{{_localId.Value, presence}};
                GameWorkflowOnPresenceDidChange(presences);
            }
        }

        private void StopListeningToPresence()
        {
            if (_globalId != null)
            {
                CoreApplication.Instance.ScalableServerManager.ServerConnection.AsyncBuddyPresencePartialUpdateRequestReceived -= onPresenceUpdated;
                CoreApplication.Instance.ScalableServerManager.ServerConnection.SendUnregisterPresenceRequest(new List<int> { _globalId.Value });
                CoreApplication.Instance.ScalableServerManager.LobbyPresenceManager.Unsubscribe(_globalId.Value, this);
                if (_retryPresenceCoroutine != null)
                    StopCoroutine(_retryPresenceCoroutine);
            }
            else if (_localId != null)
            {
                CoreApplication.Instance.ScalableServerManager.GameWorkflow.PresenceDidChange -= GameWorkflowOnPresenceDidChange;
            }
        }

        /// <summary>
        /// The player id is ignored, because this instance subscribes for a single player.
        /// </summary>
        public void UpdatePresence(int playerWWWId, PresenceStatus newStatus)
        {
            UpdateDisplay(newStatus);
        }

        /// <summary>
        /// Only subscribed on the global-id path, so _globalId has a value here. An id listed as
        /// both present and absent shows Present.
        /// </summary>
        private void onPresenceUpdated(AsyncBuddyPresencePartialUpdateRequest request, long id)
        {
            // An update names only the players whose presence it gives: one that does not name
            // this id leaves the display as it is.
            if (request.Present.Contains(_globalId.Value))
                UpdateDisplay(PresenceStatus.Present);
            else if (request.Absent.Contains(_globalId.Value))
                UpdateDisplay(PresenceStatus.Away);
        }

        private void GameWorkflowOnPresenceDidChange(Dictionary<int, Presence> presences)
        {
            foreach (var presence in presences)
            {
                if (presence.Key == _localId.Value)
                {
                    // Server presence is mapped onto display status: present shows Away, inGame
                    // shows Present. Values not listed here leave the display unchanged.
                    switch (presence.Value)
                    {
                        case Presence.unknown:
                            UpdateDisplay(PresenceStatus.Unknown);
                            break;
                        case Presence.absent:
                            UpdateDisplay(PresenceStatus.Absent);
                            break;
                        case Presence.present:
                            UpdateDisplay(PresenceStatus.Away);
                            break;
                        case Presence.inGame:
                            UpdateDisplay(PresenceStatus.Present);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Every target is hidden first, then only the first item with a matching status is shown.
        /// A status with no item leaves all targets hidden.
        /// </summary>
        private void UpdateDisplay(PresenceStatus status)
        {
            foreach (var item in _items)
            {
                if (item.Target != null)
                    item.Target.SetActive(false);
            }

            foreach (var item in _items)
            {
                if (item.PresenceStatus == status)
                {
                    if( item.Target != null )
                        item.Target.SetActive(true);

                    break;
                }
            }
        }

        IEnumerator retryPresence()
        {
            // when a player puts its game in background (Android OS only ? we observe that with Android game, not sure iOS goes through the same U plugin logging/presence ? ), the player is unsubscribed,
            // which means that he won't see our presence retry beacon
            // -> we could fix it in the Polaris server, but I've added hacky retry mechanism here

            while (enabled)
            {
                // The wait comes before each send, so the first repeat goes out five seconds after
                // the initial registration. The loop ends once the component is disabled, and
                // StopListeningToPresence also stops it.
                yield return new WaitForSeconds(5.0f);

                CoreApplication.Instance.ScalableServerManager.ServerConnection.SendRegisterPresenceRequest(new List<int> { _globalId.Value });
            }
        }
    }
}
