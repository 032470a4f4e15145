/*
 * Wraps the scalable server connection for chat. Init subscribes to its three chat events and
 * Dispose removes them. The two send methods pass their arguments straight to the connection.
 * Relayed and held-back messages both become one ChatEntryRaw through EntryFrom and go out by
 * ChatReceived. A history answer becomes a list of entries sent with its game id by
 * ChatHistoryReceived.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.zenmerix;
using com.zenmerix.async;
using Google.Protobuf.Collections;
using TorsaNix.Network.ScalableServer.Chat;

namespace TorsaNix.Network.ScalableServer
{
    /// <summary>
    /// Chat over the scalable server: sends messages and history requests, and turns what the
    /// server relays (525, or 526 for a message the server held back from the others) and the
    /// history it answers (536) into entries for the chats.
    /// </summary>
    public class ChatWorkflow : IDisposable
    {
        /// <summary>
        /// Null until Init runs, so Dispose, SendMessage or RefreshHistory called before Init
        /// throws NullReferenceException.
        /// </summary>
        private ServerConnection _serverConnection;

        public event Action<ChatEntryRaw> ChatReceived;
        /// <summary>
        /// The history of a game (0 for the lobby): the game's id, then its entries.
        /// </summary>
        public event Action<long, List<ChatEntryRaw>> ChatHistoryReceived;

        /// <summary>
        /// Each call adds the handlers again, so a second Init without Dispose would raise every
        /// entry twice.
        /// </summary>
        public void Init(ScalableServerManager scalableServerManager)
        {
            _serverConnection = scalableServerManager.ServerConnection;
            _serverConnection.ClientChatRequestReceived += ServerConnectionDidReceiveClientChat;
            _serverConnection.ClientChatBlockedRequestReceived += ServerConnectionDidReceiveClientChatBlocked;
            _serverConnection.ClientChatHistoryRequestReceived += ServerConnectionDidReceiveClientChatHistory;
        }

        public void Dispose()
        {
            _serverConnection.ClientChatRequestReceived -= ServerConnectionDidReceiveClientChat;
            _serverConnection.ClientChatBlockedRequestReceived -= ServerConnectionDidReceiveClientChatBlocked;
            _serverConnection.ClientChatHistoryRequestReceived -= ServerConnectionDidReceiveClientChatHistory;
        }

        public void SendMessage(string text, long? gameId, List<int> recipientIds, int code)
        {
            _serverConnection.SendMulticastChatRequest(text, gameId, recipientIds, code);
        }

        public void RefreshHistory(long? gameId)
        {
            _serverConnection.SendGetChatHistoryRequest(gameId);
        }

        private void ServerConnectionDidReceiveClientChat(ClientChatRequest request, long packetId)
        {
            ChatReceived?.Invoke(EntryFrom(request.GameId, request.Sender, request.Text, request.Code, request.RecipientIds));
        }

        private void ServerConnectionDidReceiveClientChatBlocked(ClientChatBlockedRequest request, long packetId)
        {
            // A held-back message becomes the same entry as a relayed one, so ChatReceived
            // subscribers cannot tell the two apart.
            ChatReceived?.Invoke(EntryFrom(request.GameId, request.Sender, request.Text, request.Code, request.RecipientIds));
        }

        private void ServerConnectionDidReceiveClientChatHistory(ClientChatHistoryRequest request, long packetId)
        {
            // History entries take their time from the server's Unix seconds in local time; a
            // timestamp of 60 gives one minute after the epoch. They get no GameId or recipients
            // of their own, so only the event's first argument names the game.
            ChatHistoryReceived?.Invoke(request.GameId, request.Entry.Select(entry => new ChatEntryRaw
            {
                PlayerName = entry.From,
                Text = entry.Text,
                CodeSystem = entry.Code,
                DateTime = DateTimeOffset.FromUnixTimeSeconds(entry.Timestamp).LocalDateTime,
                GlobalPlayerID = entry.PlayerId
            }).ToList());
        }

        private static ChatEntryRaw EntryFrom(long gameId, Player sender, string text, int code, RepeatedField<int> recipientIds)
        {
            // Live entries are stamped with the local time of receipt, not a server time. A null
            // sender gives a null name and id 0, and the recipient ids are copied into a new list.
            return new ChatEntryRaw
            {
                GameId = gameId,
                PlayerName = sender?.Name,
                Text = text,
                CodeSystem = code,
                DateTime = DateTime.Now,
                GlobalPlayerID = sender?.WWWId ?? 0,
                RecipientIds = recipientIds.ToList()
            };
        }
    }
}
