/*
 * Shows one of three panels (chat, COPPA notice, connecting) for a chat session and feeds the
 * chat's entries to a TableView as its data source. Init wires the input field, the notification
 * observers and the authentication and lobby events, and each of those events then reruns
 * UpdateDisplayedContent. Assigning Chat moves notification observers and interpreter
 * registrations from the old chat to the new one, then requests its history. Typed text, smiley
 * messages and premade codes all end in the chat's SendMessage, while history and entry
 * notifications reload the table and scroll it. OnDestroy undoes the Init wiring and clears Chat.
 */
using System;
using System.Collections.Generic;
using TorsaNix.Foundation;
using TorsaNix.Network.ScalableServer;
using TorsaNix.Network.ScalableServer.Chat;
using TorsaNix.Utils;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace TorsaNix.UserInterface
{
    public class ChatContentController : MonoBehaviour, ITableViewDataSource
    {
        /// <summary>
        /// The three panels this controller can show; a null DisplayedContent shows none of them.
        /// </summary>
        private enum ContentType
        {
            Chat,
            COPPA,
            Connecting
        }

        [SerializeField] private TableView _tableView;
        [SerializeField] private TMP_InputField _inputField;

        [Space]
        [SerializeField] private GameObject _chatContent;
        [SerializeField] private GameObject _coppaContent;
        [SerializeField] private GameObject _notConnectedContent;

        [Space]
        [SerializeField] private List<Interpreter> _interpreters;

        private ContentType? _displayedContent;
        /// <summary>
        /// Setting this activates the panel matching the value and deactivates the other two; null
        /// deactivates all three, and an unassigned panel is skipped.
        /// </summary>
        private ContentType? DisplayedContent
        {
            get => _displayedContent;
            set
            {
                _displayedContent = value;

                bool showChatContent = _displayedContent.HasValue && _displayedContent.Value == ContentType.Chat;
                bool showCoppaContent = _displayedContent.HasValue && _displayedContent.Value == ContentType.COPPA;
                bool showNotConnectedContent = _displayedContent.HasValue && _displayedContent.Value == ContentType.Connecting;

                if (_chatContent != null)
                {
                    _chatContent.SetActive(showChatContent);
                }

                if (_coppaContent != null)
                {
                    _coppaContent.SetActive(showCoppaContent);
                }

                if (_notConnectedContent != null)
                {
                    _notConnectedContent.SetActive(showNotConnectedContent);
                }
            }
        }
        
        private Chat _chat;
        /// <summary>
        /// The chat observers are removed before anything else, so reassigning, even the same chat,
        /// starts from no chat subscriptions.
        /// </summary>
        public Chat Chat
        {
            get => _chat;
            set
            {
                var nCenter = CoreApplication.Instance.NotificationCenter;
                nCenter.RemoveObserver(this, ChatHistoryReceivedNotification.Identifier);
                nCenter.RemoveObserver(this, ChatEntryReceivedNotification.Identifier);

                // Interpreters are unregistered from the old chat while the field still refers to
                // it.
                if (_chat != null)
                {
                    foreach (var interpreter in _interpreters)
                    {
                        _chat.UnregisterReceptionInterpreter(interpreter);
                        _chat.UnregisterSendingInterpreter(interpreter);
                        _chat.UnregisterTypingInterpreter(interpreter);
                    }
                }

                _chat = value;

                if (_chat != null)
                {
                    // The new chat is cleared and, if this component is active, the table is
                    // reloaded before history is requested.
                    _chat.Clear();

                    if (isActiveAndEnabled)
                    {
                        _tableView.ReloadData();
                    }

                    nCenter.AddObserver(this, ChatHistoryReceivedNotification.Identifier, ChatHistoryReceived, _chat);
                    nCenter.AddObserver(this, ChatEntryReceivedNotification.Identifier, ChatEntryReceived, _chat);

                    foreach (var interpreter in _interpreters)
                    {
                        _chat.RegisterReceptionInterpreter(interpreter);
                        _chat.RegisterSendingInterpreter(interpreter);
                        _chat.RegisterTypingInterpreter(interpreter);
                    }

                    // History is requested only after the observers and interpreters are in place
                    // for this chat.
                    _chat.RefreshHistory();
                }

                // Runs for null too, so removing the chat switches to the connecting panel unless
                // the COPPA notice is showing.
                UpdateDisplayedContent();
            }
        }
        
        /// <summary>
        /// Zero when no chat is set, so the table shows no cells.
        /// </summary>
        private int ChatEntriesCount => _chat?.EntriesCount ?? 0;

        /// <summary>
        /// For a user under COPPA only the notice is shown, and the method returns before the
        /// table, input field, notifications and server events are wired. Otherwise all panels are
        /// hidden until UpdateDisplayedContent picks one at the end.
        /// </summary>
        public void Init(bool userUnderCOPPA)
        {
            if (userUnderCOPPA)
            {
                DisplayedContent = ContentType.COPPA;
                return;
            }

            DisplayedContent = null;
            
            _tableView.DataSource = this;

            _inputField.onValueChanged.AddListener(OnInputFieldValueChanged);
            _inputField.ModifyBehaviour();

            var nCenter = CoreApplication.Instance.NotificationCenter;
            nCenter.AddObserver(this, NewMessageForChatControllerNotification.Identifier, MessageNotification);
            nCenter.AddObserver(this, NewPremadeSentenceForChatControllerNotification.Identifier, PremadeMessageNotification);

            var scalableServerManager = CoreApplication.Instance.ScalableServerManager;
            var authenticationWorkflow = scalableServerManager.AuthenticationWorkflow;
            // Every login, logout, lobby entry and lobby exit re-evaluates which panel to show.
            authenticationWorkflow.Authenticated += UpdateDisplayedContent;
            authenticationWorkflow.DeAuthenticated += UpdateDisplayedContent;
            var lobbyWorkflow = scalableServerManager.LobbyWorkflow;
            lobbyWorkflow.EnteredLobby += UpdateDisplayedContent;
            lobbyWorkflow.ExitedLobby += UpdateDisplayedContent;

            UpdateDisplayedContent();
        }

        private void OnDestroy()
        {
            // While the application is quitting, nothing is unsubscribed from CoreApplication.
            if (CoreApplication.IsQuitting)
            {
                return;
            }

            var nCenter = CoreApplication.Instance.NotificationCenter;
            nCenter.RemoveObserver(this, NewMessageForChatControllerNotification.Identifier);
            nCenter.RemoveObserver(this, NewPremadeSentenceForChatControllerNotification.Identifier);

            var scalableServerManager = CoreApplication.Instance.ScalableServerManager;
            var authenticationWorkflow = scalableServerManager.AuthenticationWorkflow;
            authenticationWorkflow.Authenticated -= UpdateDisplayedContent;
            authenticationWorkflow.DeAuthenticated -= UpdateDisplayedContent;
            var lobbyWorkflow = scalableServerManager.LobbyWorkflow;
            lobbyWorkflow.EnteredLobby -= UpdateDisplayedContent;
            lobbyWorkflow.ExitedLobby -= UpdateDisplayedContent;

            // Goes through the Chat setter, which drops the chat observers and interpreter
            // registrations.
            Chat = null;
        }

        /// <summary>
        /// Connecting unless a chat is set and the user is authenticated. A chat with a GameId
        /// shows regardless of lobby state; without one, the user must be in the lobby. The COPPA
        /// notice that Init showed stays.
        /// </summary>
        private void UpdateDisplayedContent()
        {
            if (DisplayedContent == ContentType.COPPA)
            {
                return;
            }

            var scalableServerManager = CoreApplication.Instance.ScalableServerManager;

            if (_chat == null ||
                scalableServerManager.AuthenticationWorkflow.AuthenticationState != AuthenticationState.Authenticated)
            {
                DisplayedContent = ContentType.Connecting;
            }
            else if (_chat.GameId.HasValue)
            {
                DisplayedContent = ContentType.Chat;
            }
            else if (scalableServerManager.LobbyWorkflow.LobbyState == LobbyState.InLobby)
            {
                DisplayedContent = ContentType.Chat;
            }
            else
            {
                DisplayedContent = ContentType.Connecting;
            }
        }

        private void SendMessage(string message, int broadCastCode = 0)
        {
            _chat.SendMessage(message, broadCastCode);
        }

        /// <summary>
        /// Sends a premade sentence by its code: the text is "CodeSystem " plus the code, so 12
        /// gives "CodeSystem 12", with broadcast code 0 and the code passed as the third argument.
        /// </summary>
        private void SendMessage(int code)
        {
            _chat.SendMessage("CodeSystem " + code, 0, code);
        }

        /// <summary>
        /// Sends the field's current text through the same path as ending the edit.
        /// </summary>
        public void OnSendMessageButtonClicked()
        {
            var message = _inputField.text;
            OnInputFieldEndEdit(message);
        }

        /// <summary>
        /// Blank or whitespace-only text is ignored; otherwise the field is emptied before sending
        /// and reselected so the user can keep typing.
        /// </summary>
        public void OnInputFieldEndEdit(string message)
        {
            if (string.IsNullOrWhiteSpace(message))
            {
                return;
            }
            _inputField.text = string.Empty;
            SendMessage(message);
            _inputField.Select();
        }

        /// <summary>
        /// Set just before this controller writes interpreted text into the field, so the
        /// value-changed event raised by that write is skipped instead of interpreting the text
        /// again.
        /// </summary>
        private bool _lockInputFieldInterpretation;

        /// <summary>
        /// Runs the chat's interpreters over each edit and replaces the field text only when they
        /// changed it.
        /// </summary>
        public void OnInputFieldValueChanged(string message)
        {
            if (_lockInputFieldInterpretation)
            {
                _lockInputFieldInterpretation = false;
                return;
            }

            var initialMessageLength = message.Length;
            var messageInterpreted = _chat.InterpretMessage(message);
            if (string.Equals(messageInterpreted, message))
            {
                return;
            }
            _lockInputFieldInterpretation = true;
            _inputField.text = messageInterpreted;
            // Shifts the caret by the change in length; for example, if 10 characters become 7,
            // stringPosition moves back by 3.
            _inputField.stringPosition += messageInterpreted.Length - initialMessageLength;
        }
        
        /// <summary>
        /// Sends a message posted by another component, such as ChatSmileyButton, with its
        /// broadcast code, then returns focus to the input field.
        /// </summary>
        private void MessageNotification(Notification notification)
        {
            var message = notification as NewMessageForChatControllerNotification;
            SendMessage(message.Message, message.BroadCastCode);
            _inputField.Select();
        }
        
        /// <summary>
        /// Sends the sentence's code through SendMessage(int) and refocuses the input field.
        /// </summary>
        private void PremadeMessageNotification(Notification notification)
        {
            var message = notification as NewPremadeSentenceForChatControllerNotification;
            SendMessage(message.Code);
            _inputField.Select();
        }

        /// <summary>
        /// Reloads all rows and scrolls so the last entry sits at the bottom; with no entries there
        /// is no last index to focus. Nothing happens while this component is inactive.
        /// </summary>
        private void ChatHistoryReceived(Notification notification)
        {
            if (!isActiveAndEnabled)
            {
                return;
            }

            _tableView.ReloadData();

            if (ChatEntriesCount > 0)
            {
                _tableView.FocusOnCellAtIndex(ChatEntriesCount - 1, TableView.CellAnchor.Bottom);
            }
        }

        private void ChatEntryReceived(Notification notification)
        {
            if (!isActiveAndEnabled)
            {
                return;
            }

            // The entry's index and visibility are read before ReloadData, so they reflect the
            // layout the user was looking at.
            var chatEntry = (notification as ChatEntryReceivedNotification).Entry;
            var index = _chat.Entries.IndexOf(chatEntry);
            var entryWasVisible = _tableView.IsCellVisibleAtIndex(index);

            _tableView.ReloadData();

            // The view scrolls to the new entry only if its index was visible before the reload,
            // so a user reading older history is not moved.
            if (entryWasVisible)
            {
                _tableView.FocusOnCellAtIndex(index, TableView.CellAnchor.Bottom);
            }
        }

        #region ITableViewDataSource

        public int GetNumberOfCellsInTableView(TableView tableView)
        {
            return ChatEntriesCount;
        }

        /// <summary>
        /// Height is measured on the entry's prefab, not an instance, from the interpreted text and
        /// the table's content width.
        /// </summary>
        public float GetHeightForCellIndexInTableView(TableView tableView, int index)
        {
            var entry = _chat.EntryAtIndex(index);
            return entry.TableViewCellPrefab.GetComponent<IChatMessage>().ComputePreferredHeight(entry.TextInterpreted, tableView.ContentWidth);
        }

        /// <summary>
        /// A cell is reused through the prefab's reuse identifier when the table has one, and
        /// otherwise the prefab is instantiated; either way it is filled with the entry's
        /// interpreted text, date and player name.
        /// </summary>
        public TableViewCell GetCellForIndexInTableView(TableView tableView, int index)
        {
            var entry = _chat.EntryAtIndex(index);
            var prefabCell = entry.TableViewCellPrefab.GetComponent<TableViewCell>();

            var chatMessage = tableView.GetReusableCell(prefabCell.ReuseIdentifier) as IChatMessage;
            if (chatMessage == null)
            {
                var instance = Instantiate(entry.TableViewCellPrefab);
                chatMessage = instance.GetComponent<IChatMessage>();
            }
            chatMessage.SetText(entry.TextInterpreted, entry.DateTimeInterpreted, entry.PlayerNameInterpreted);
            return chatMessage as TableViewCell;
        }

        #endregion
    }
}
