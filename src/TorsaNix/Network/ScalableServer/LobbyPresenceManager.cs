/*
 * Tracks lobby presence for players that local subscribers ask about, and calls those subscribers
 * only when a player's status changes. Subscribe keeps one entry per player id, holding its
 * subscribers and last computed status, and registers first-time ids with GeneralWorkflow, which
 * also hooks the lobby-player and presence-change events that drive UpdatePresence. When a
 * player's last subscriber leaves, the entry goes at once but the id waits in a pending set. A
 * ten-second timer, live between authentication and de-authentication, unregisters pending ids in
 * one batch and unhooks the events once no entry remains.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorsaNix.Foundation;
using com.zenmerix;
using Timer = System.Timers.Timer;

namespace TorsaNix.Network.ScalableServer
{
    public class LobbyPresenceManager : IDisposable
    {
        /// <summary>
        /// Holds one entry per player id that has at least one subscriber; Unsubscribe removes the
        /// entry as soon as its subscriber set becomes empty, and UpdatePresence and
        /// GetPresenceStatus read LastStatus from it.
        /// </summary>
        private readonly Dictionary<int, SubscriptionItem> _playerToSubscriptionItems = new Dictionary<int, SubscriptionItem>();
        private Timer _unsubscribeTimer;
        /// <summary>
        /// Ids whose last subscriber left and that still await UnregisterPresence; a new Subscribe
        /// for the same id takes it out again, and the timer tick or StopUnsubscribeTimer empties
        /// it.
        /// </summary>
        private HashSet<int> _playerWWWIdsToUnregisterAfterDelay = new HashSet<int>();
        /// <summary>
        /// True while LobbyPlayersUpdated and PresenceDidChange are hooked, so each handler is
        /// attached once however many times SubscribePresenceService runs.
        /// </summary>
        private bool _isListeningToWorkflows;
        private ServerConnection _serverConnection;
        private AuthenticationWorkflow _authenticationWorkflow;

        private class SubscriptionItem
        {
            public HashSet<IPresenceSubscriber> Subscribers;
            /// <summary>
            /// Status last pushed to subscribers, or computed when the entry was created;
            /// UpdatePresence compares against it so an unchanged status produces no callback.
            /// </summary>
            public PresenceStatus LastStatus;
        }

        /// <summary>
        /// The manager must already have built its connection and authentication workflow, and
        /// Dispose relies on this call having run, since it unhooks from the stored workflow.
        /// </summary>
        public void Init(ScalableServerManager scalableServerManager)
        {
            _serverConnection = scalableServerManager.ServerConnection;
            _authenticationWorkflow = scalableServerManager.AuthenticationWorkflow;

            _authenticationWorkflow.Authenticated += AuthenticationWorkflowDidAuthenticate;
            _authenticationWorkflow.DeAuthenticated += AuthenticationWorkflowDidDeAuthenticate;
        }

        /// <summary>
        /// Unhooks the two handlers Init added and stops the timer, which also drops any ids still
        /// pending unregistration without sending them.
        /// </summary>
        public void Dispose()
        {
            _authenticationWorkflow.Authenticated -= AuthenticationWorkflowDidAuthenticate;
            _authenticationWorkflow.DeAuthenticated -= AuthenticationWorkflowDidDeAuthenticate;
            StopUnsubscribeTimer();
        }

        #region event callbacks

        private void AuthenticationWorkflowDidAuthenticate()
        {
            // Each authentication starts the flush timer; StartUnsubscribeTimer does nothing when
            // one already exists.
            StartUnsubscribeTimer();
        }

        private void AuthenticationWorkflowDidDeAuthenticate()
        {
            StopUnsubscribeTimer();
        }

        #endregion

        #region Subscription

        /// <summary>
        /// Subscribers are kept in a HashSet, so subscribing the same subscriber twice for one
        /// player keeps a single entry and one Unsubscribe removes it. Registration with
        /// GeneralWorkflow happens only when the id had no entry yet.
        /// </summary>
        public void Subscribe(int playerWWWId, IPresenceSubscriber subscriber)
        {
            if (!_playerToSubscriptionItems.TryGetValue(playerWWWId, out var item))
            {
                item = CreateSubscriptionItem(playerWWWId);
                AddNewPlayerSubscription(playerWWWId);
            }
            item.Subscribers.Add(subscriber);
        }

        /// <summary>
        /// Ids that already have an entry only gain the subscriber, and all new ids go to
        /// GeneralWorkflow in one RegisterPresence call: for ids [3, 7] with 7 already tracked,
        /// only [3] is registered. A repeated id is registered once, and an empty or fully tracked
        /// list still calls RegisterPresence with an empty list.
        /// </summary>
        public void Subscribe(List<int> playerWWWIds, IPresenceSubscriber subscriber)
        {
            var playerWWWIdsToRegister = new List<int>(playerWWWIds.Count);
            foreach (var playerWWWId in playerWWWIds)
            {
                if (!_playerToSubscriptionItems.TryGetValue(playerWWWId, out var item))
                {
                    item = CreateSubscriptionItem(playerWWWId);
                    playerWWWIdsToRegister.Add(playerWWWId);
                }
                item.Subscribers.Add(subscriber);
            }
            AddNewPlayerSubscription(playerWWWIdsToRegister);
        }

        /// <summary>
        /// LastStatus is computed before any subscriber is added, so a later UpdatePresence
        /// notifies only if the status has moved since then; outside the lobby the initial value is
        /// Unknown.
        /// </summary>
        private SubscriptionItem CreateSubscriptionItem(int playerWWWId)
        {
            var newItem = new SubscriptionItem();
            newItem.LastStatus = ComputeCurrentPresenceStatus(playerWWWId);
            newItem.Subscribers = new HashSet<IPresenceSubscriber>();
            _playerToSubscriptionItems[playerWWWId] = newItem;
            return newItem;
        }

        /// <summary>
        /// Does nothing if the player has no entry or this subscriber was not in it. Removing the
        /// last subscriber drops the entry right away, so GetPresenceStatus returns Unknown for it,
        /// while the server-side unregistration waits for the next timer tick.
        /// </summary>
        public void Unsubscribe(int playerWWWId, IPresenceSubscriber subscriber)
        {
            if (_playerToSubscriptionItems.TryGetValue(playerWWWId, out var item) && item.Subscribers.Remove(subscriber))
            {
                if (item.Subscribers.Count == 0)
                {
                    _playerToSubscriptionItems.Remove(playerWWWId);
                    RemoveSubscriptionAfterDelay(playerWWWId);
                }
            }
        }

        /// <summary>
        /// Ids whose subscriber sets become empty are collected and queued together; if none do,
        /// the pending set is left unchanged.
        /// </summary>
        public void Unsubscribe(List<int> playerWWWIds, IPresenceSubscriber subscriber)
        {
            var playersToUnregister = new List<int>(playerWWWIds.Count);
            foreach (var playerWWWId in playerWWWIds)
            {
                if (_playerToSubscriptionItems.TryGetValue(playerWWWId, out var item))
                {
                    if (item.Subscribers.Remove(subscriber))
                    {
                        if (item.Subscribers.Count == 0)
                        {
                            _playerToSubscriptionItems.Remove(playerWWWId);
                            playersToUnregister.Add(playerWWWId);
                        }
                    }
                }
            }
            RemoveSubscriptionAfterDelay(playersToUnregister);
        }

        #endregion

        #region Unsubscribe raw player id

        private void AddNewPlayerSubscription(int playerWWWId)
        {
            var items = new List<int>();
            items.Add(playerWWWId);
            AddNewPlayerSubscription(items);
        }

        private void AddNewPlayerSubscription(List<int> playerWWWIds)
        {
            // Don't register player that will be unregister after delay
            _playerWWWIdsToUnregisterAfterDelay.ExceptWith(playerWWWIds);
            CoreApplication.Instance.ScalableServerManager.GeneralWorkflow.RegisterPresence(playerWWWIds);
            // Hooks the update events on first use; they are unhooked only by a timer tick that
            // finds no entries left.
            SubscribePresenceService();
        }

        private void RemoveSubscriptionAfterDelay(int playerWWWId)
        {
            var items = new List<int>();
            items.Add(playerWWWId);
            RemoveSubscriptionAfterDelay(items);
        }

        private void RemoveSubscriptionAfterDelay(List<int> playerWWWIds)
        {
            // Only records the ids; nothing is sent until the timer handler runs, so an id
            // re-subscribed within that window is never unregistered.
            _playerWWWIdsToUnregisterAfterDelay.UnionWith(playerWWWIds);
        }

        private void StartUnsubscribeTimer()
        {
            if (_unsubscribeTimer == null)
            {
                // 10 * 1000.0f gives an interval of 10000 milliseconds, and System.Timers.Timer
                // repeats by default, so pending ids are flushed every ten seconds rather than
                // once.
                _unsubscribeTimer = new Timer(10 * 1000.0f);
                _unsubscribeTimer.Elapsed += ReceiveUnsubscribeTimerElapsed;
                _unsubscribeTimer.Enabled = true;
            }
        }

        private void StopUnsubscribeTimer()
        {
            // Pending ids are discarded without an UnregisterPresence call; the set is cleared
            // even when no timer exists.
            _playerWWWIdsToUnregisterAfterDelay.Clear();
            if (_unsubscribeTimer != null)
            {
                _unsubscribeTimer.Stop();
                _unsubscribeTimer.Dispose();
                _unsubscribeTimer = null;
            }
        }

        private void ReceiveUnsubscribeTimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // System.Timers.Timer raises Elapsed on a thread-pool thread by default, so the flush
            // is handed to the event manager's queue and the shared collections are read and
            // cleared when that queue runs it.
            CoreApplication.Instance.EventManager.QueueEvent(() =>
            {
                // Runs on every tick, even with an empty pending set. Once no player has a
                // subscriber, it unhooks the update events until the next new subscription hooks
                // them again.
                CoreApplication.Instance.ScalableServerManager.GeneralWorkflow.UnregisterPresence(_playerWWWIdsToUnregisterAfterDelay.ToList());
                _playerWWWIdsToUnregisterAfterDelay.Clear();
                if (_playerToSubscriptionItems.Count == 0)
                {
                    UnsubscribePresenceService();
                }
            });
        }

        #endregion

        #region Presence management

        private void SubscribePresenceService()
        {
            if (!_isListeningToWorkflows)
            {
                _isListeningToWorkflows = true;
                CoreApplication.Instance.ScalableServerManager.LobbyWorkflow.LobbyPlayersUpdated += LobbyPlayersUpdated;
                CoreApplication.Instance.ScalableServerManager.GeneralWorkflow.PresenceDidChange += PresenceDidChange;
            }
        }

        private void UnsubscribePresenceService()
        {
            if (_isListeningToWorkflows)
            {
                _isListeningToWorkflows = false;
                CoreApplication.Instance.ScalableServerManager.LobbyWorkflow.LobbyPlayersUpdated -= LobbyPlayersUpdated;
                CoreApplication.Instance.ScalableServerManager.GeneralWorkflow.PresenceDidChange -= PresenceDidChange;
            }
        }

        private void PresenceDidChange(IDictionary<int, GeneralWorkflow.Presence> updatedPresences)
        {
            // The event payload is ignored; every entry is recomputed from GeneralWorkflow and the
            // current lobby player list.
            UpdatePresence();
        }

        private void LobbyPlayersUpdated(IList<Player> lobbyPlayers)
        {
            UpdatePresence();
        }

        private void UpdatePresence()
        {
            // Outside the lobby no status is recomputed and no subscriber is called, so each
            // LastStatus keeps its previous value.
            if (CoreApplication.Instance.ScalableServerManager.LobbyWorkflow.LobbyState != LobbyState.InLobby)
            {
                return;
            }

            // The lobby id list is built once per update and shared by every entry's computation
            // instead of being rebuilt per player.
            var lobbyPlayerWWWIds = CoreApplication.Instance.ScalableServerManager.LobbyWorkflow.LobbyPlayers.Select(player => player.WWWId).ToList();

            foreach (var playerWWWIdToSubscriptionItem in _playerToSubscriptionItems)
            {
                var playerWWWId = playerWWWIdToSubscriptionItem.Key;
                var subscriptionItem = playerWWWIdToSubscriptionItem.Value;
                var lastStatus = subscriptionItem.LastStatus;
                var computedPresenceStatus = ComputeCurrentPresenceStatus(playerWWWId, lobbyPlayerWWWIds);
                if (lastStatus != computedPresenceStatus)
                {
                    // Assigning LastStatus inside the foreach is allowed because SubscriptionItem
                    // is a class: the object changes, the dictionary does not.
                    subscriptionItem.LastStatus = computedPresenceStatus;

                    foreach (var presenceSubscriber in subscriptionItem.Subscribers)
                    {
                        presenceSubscriber.UpdatePresence(playerWWWId, subscriptionItem.LastStatus);
                    }
                }
            }
        }

        /// <summary>
        /// Absent maps to Absent whatever the lobby holds, present maps to InMultiplayer when the
        /// id is among the lobby players and Online otherwise, and any other value maps to Unknown;
        /// a present player 42 with lobby ids [5, 42] yields InMultiplayer. When the caller passes
        /// the list, the lobby-state check is left to that caller.
        /// </summary>
        private PresenceStatus ComputeCurrentPresenceStatus(int playerWWWId, List<int> lobbyPlayerWWWIds = null)
        {
            // Retrieve lobbyPlayerWWWIds from lobbyWorkflow if needed
            if (lobbyPlayerWWWIds == null)
            {
                if (CoreApplication.Instance.ScalableServerManager.LobbyWorkflow.LobbyState != LobbyState.InLobby)
                {
                    return PresenceStatus.Unknown;
                }
                lobbyPlayerWWWIds = CoreApplication.Instance.ScalableServerManager.LobbyWorkflow.LobbyPlayers.Select(player => player.WWWId).ToList();
            }

            switch (CoreApplication.Instance.ScalableServerManager.GeneralWorkflow.PlayerPresence(playerWWWId))
            {
                case GeneralWorkflow.Presence.absent:
                    return PresenceStatus.Absent;
                case GeneralWorkflow.Presence.present:
                    return lobbyPlayerWWWIds.Contains(playerWWWId) ? PresenceStatus.InMultiplayer : PresenceStatus.Online;
                default:
                    return PresenceStatus.Unknown;
            }
        }

        #endregion

        #region Status

        public PresenceStatus GetPresenceStatus(int playerWWWId)
        {
            // Returns the cached LastStatus without recomputing; players with no entry, including
            // those just fully unsubscribed, read as Unknown.
            return _playerToSubscriptionItems.TryGetValue(playerWWWId, out var item) ? item.LastStatus : PresenceStatus.Unknown;
        }

        #endregion
    }
}
