/*
 * Static helpers for the scalable-server protocol: pulling the typed request out of an incoming
 * message by its request number, decoding deflate-compressed protobuf payloads, reading a
 * four-byte size prefix and giving a Unix timestamp in seconds. The extension methods answer
 * questions about lobby players and game status reports. Most report checks first turn a player's
 * WWW id into the report's local player id through PlayerLocalId, then test that id against the
 * forfeit, timeout, left or outcome-not-seen lists or compare it with the turn fields.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Collections.Generic;

using TorsaNix.Foundation;
using TorsaNix.Utils;
using com.zenmerix;
using com.zenmerix.@async;
using Google.Protobuf;

namespace TorsaNix.Network.ScalableServer
{
    public static class ScalableServerHelper
    {
        private const string _kModuleName = "ScalableServerHelper";
        
        /// <summary>
        /// Each request number maps to the name of a property on the message class;
        /// GetRequestByMessage reads that property by reflection, so a name must match a property
        /// exactly or the lookup fails and yields null.
        /// </summary>
        private static readonly Dictionary<int, string> RequestMapByTag = new Dictionary<int, string>
        {
            { 400, "AsyncAuthRequest" },
            { 401, "AsyncDisconnectRequest" },
            { 404, "GameCreatedRequest" },

            { 405, "EngageGameWithFriendsRequest" },
            { 406, "AsyncConnectedRequest" },
            { 407, "AsyncConnectionErrorRequest" },
            { 408, "AskServerStatisticsRequest" },
            { 409, "ServerStatisticsRequest" },

            { 412, "AsyncUnlinkDeviceRequest" },
            { 413, "AsyncDeviceUnlinkedRequest" },

            { 500, "ActionRequiredRequest" },
            { 501, "CommitActionRequest" },
            { 502, "MulticastDataRequest" },
            { 503, "ClientDataRequest" },
            { 504, "PlayerTimeoutRequest" },
            { 505, "ErrorRequest" },
            { 506, "PlayerPresenceUpdateRequest" },
            { 507, "GameOverRequest" },
            { 508, "GameOutcomeRequest" },
            
            { 511, "WhatsNewPussycatRequest" },
            { 512, "GameStatusReportRequest" },
            { 513, "GameForfeitRequest" },
            { 514, "GameForfeitedRequest" },
            
            { 515, "AsyncBuddyListRequest" },
            { 516, "AsyncBuddyListContentRequest" },
            { 517, "AsyncBuddyPresencePartialUpdateRequest" },
            { 518, "AsyncBuddyManagementRequest" },
            { 519, "AsyncBuddyAddedRequest" },
            { 520, "AsyncBuddyRemovedRequest" },
            
            { 522, "GameOutcomeConfirmationRequest" },
            { 523, "ActionCommitedRequest" },
            
            { 524, "MulticastChatRequest" },
            { 525, "ClientChatRequest" },
        	{ 526, "ClientChatBlockedRequest" },         
                                    
            { 527, "RegisterPresenceRequest" },   
            { 528, "UnregisterPresenceRequest" }, 
            
            { 530, "GameAbortedRequest" },
            { 531, "GameAbortedConfirmationRequest" },
            { 532, "SubscribePresenceRequest" },
            { 533, "UnsubscribePresenceRequest" },
            { 534, "SwitchedToGameRequest" },
            
            { 535, "GetChatHistoryRequest" },
            { 536, "ClientChatHistoryRequest" },
        	{ 537, "PlayerReplacedRequest" },   
            { 538, "LeaveSyncGameRequest" },
            { 539, "ResumeSyncGameRequest" },
        	{ 540, "AnswerInvitationRequest" },
        	{ 541, "InvitationAnsweredRequest" },
            
            { 546, "GetClocksRequest" },
            { 547, "ClocksStatusRequest" },
            
            { 560, "AsyncIgnoreListRequest" },
            { 561, "AsyncIgnoreListContentRequest" },
            { 562, "AsyncIgnoreManagementRequest" },
            { 563, "AsyncIgnoreAddedRequest" },
            { 564, "AsyncIgnoreRemovedRequest" },

            { 565, "UserUpdateDataRequiredRequest" },
            { 566, "UpdateUserDataRequest" },
            { 567, "UserDataUpdatedRequest" },

            { 568, "GameStateUpdatedRequest" },
            { 569, "GameUserDataUpdatedRequest" },

            { 600, "EnterLobbyRequest" },
            { 601, "LobbyEnteredRequest" },
            { 602, "ExitLobbyRequest" },
            { 603, "LobbyExitedRequest" },
            { 604, "LobbyPlayerListRequest" },
            { 605, "AskPlayerInfoRequest" },
            { 606, "LobbyPlayerInfoRequest" },
            { 607, "LobbyCreateGameRequest" },
            { 608, "LobbyGameCreatedRequest" },
            { 609, "LobbyGameListRequest" },
            { 610, "LobbyJoinGameRequest" },
            { 611, "LobbyNewPlayerRequest" },
            { 612, "LobbyJoinDeniedRequest" },
            { 613, "LobbyLeaveGameRequest" },
            { 614, "LobbyPlayerLeftGameRequest" },
            { 615, "LobbyStartGameRequest" },
            { 616, "LobbyStartGameDeniedRequest" },
            
            { 620, "SubscribeToObservableGameListRequest" },
            { 621, "SubscribedToObservableGameListRequest" },
            { 622, "ObservableGameListRequest" },
        	{ 650, "StartObserveGameRequest" },
        	{ 651, "StopObserveGameRequest" },
        	{ 652, "GameObservedRequest" },
            
            { 777, "PingRequest" },
        };

        /// <summary>
        /// Returns null for a request number missing from the map. For a mapped number, GetProperty
        /// returns null when no property has that name, so the following GetValue call throws; the
        /// exception is caught and logged and null is returned. A property value that is not an
        /// IMessage also gives null through the as cast.
        /// </summary>
        public static IMessage GetRequestByMessage(com.zenmerix.mm.Message message)
        {
            int tag = message.RequestNumber;
            if (RequestMapByTag.ContainsKey(tag))
            {
                string name = RequestMapByTag[tag];
                Type type = message.GetType();

                try
                {
                    return type.GetProperty(name).GetValue(message, null) as IMessage;
                }
                catch (Exception err)
                {
                    GalterixLogger.Error(_kModuleName, name + " not found");
                    GalterixLogger.LogException(err, "AsyncMessageHelper");
                }
            }
            return null;
        }
        
        #region Read data from binary

        /// <summary>
        /// Any exception during decompression or parsing is logged and swallowed, and the result is
        /// then default(T), which is null for message classes, so callers must check for null.
        /// </summary>
        public static T GetObjectFromDeflateData<T>(byte[] data)
            where T : IMessage<T>, new()
        {
            T result = default(T);
            using (MemoryStream stream = new MemoryStream(data))
            {
                // DeflateStream reads only raw deflate data, so the two bytes skipped here must be
                // a prefix ahead of it; a buffer shorter than two bytes just leaves the stream at
                // its end.
                stream.ReadByte();
                stream.ReadByte();

                try
                {
                    using (DeflateStream deflateStream = new DeflateStream(stream, CompressionMode.Decompress))
                    {
                        result = new MessageParser<T>(() => new T()).ParseFrom(deflateStream);
                    }
                }
                catch (Exception e)
                {
                    GalterixLogger.Error(_kModuleName, () => e.ToString());
                }
            }
            return result;
        }

        #endregion

        /// <summary>
        /// Whole seconds elapsed since the Unix epoch; the cast truncates the fractional part, so
        /// 12.9 seconds reads as 12.
        /// </summary>
        public static long Timestamp
        {
            get { return (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0)).TotalSeconds; }
        }

        /// <summary>
        /// Reads the first four bytes as a big-endian length: bytes 0x00 0x00 0x01 0x2C give 256 +
        /// 44 = 300. Fewer than four bytes or a size of zero both return null, and bytes past the
        /// fourth are ignored.
        /// </summary>
        public static int? ReadPayloadSize(byte[] data)
        {
            if (data.Length < 4)
                return null;
            
            int size = data[0] << 24;
            size += data[1] << 16;
            size += data[2] << 8;
            size += data[3];

            if (size == 0)
                return null;
            return size;
        }

        #region extension methods

        #region Lobby Player Extensions

        /// <summary>
        /// Matches on WWWId rather than reference, so a different Player object with the same id
        /// counts as found; returns the index of the first match or -1.
        /// </summary>
        public static int IndexOfPlayer(this IList<Player> list, Player target)
        {
            for (var i = 0; i < list.Count; i++)
            {
                if (list[i].WWWId == target.WWWId)
                {
                    return i;
                }
            }

            return -1;
        }

        public static bool ContainsPlayer(this IList<Player> list, Player target)
        {
            return list.IndexOfPlayer(target) != -1;
        }

        /// <summary>
        /// Checks the player against the webcard of the running application, read from
        /// CoreApplication on every call.
        /// </summary>
        public static bool OwnThisGame(this Player player)
        {
            var webCard = CoreApplication.Instance.ApplicationBaseOnlineFeature.webcard;
            return player.OwnWebcard(webCard);
        }

        /// <summary>
        /// True when any right's name equals webcard under ordinal string comparison; a player
        /// whose Rights object is null owns nothing.
        /// </summary>
        public static bool OwnWebcard(this Player player, string webcard)
        {
            if (player.Rights == null)
            {
                return false;
            }

            foreach (var right in player.Rights.Rights)
            {
                if (right.Name == webcard)
                {
                    return true;
                }
            }

            return false;
        }

        #endregion

        #region Status Report Extension

        /// <summary>
        /// A player who forfeited or timed out can never resume. Otherwise games in progress, not
        /// started, in the first user-data round or simultaneous can be resumed, and a game at its
        /// outcome only until this player has seen it; every other status returns false.
        /// </summary>
        public static bool CanBeResumed(this StatusReport statusReport, int wwwId)
        {
            if (statusReport.HasPlayerForfeited(wwwId) || statusReport.HasPlayerTimedOut(wwwId))
            {
                return false;
            }

            switch (statusReport.Status)
            {
                case GameStatus.InProgress:
                case GameStatus.NotStarted:
                case GameStatus.FirstUserDataRound:
                case GameStatus.Simultaneous:
                    return true;
                case GameStatus.Outcome:
                    return !statusReport.HasPlayerSeenOutcome(wwwId);
                default:
                    return false;
            }
        }

        /// <summary>
        /// Same rules as CanBeResumed, except that a game waiting on an invitation also counts as
        /// valid.
        /// </summary>
        public static bool IsStillValid(this StatusReport statusReport, int wwwId)
        {
            if (statusReport.HasPlayerForfeited(wwwId) || statusReport.HasPlayerTimedOut(wwwId))
            {
                return false;
            }

            switch (statusReport.Status)
            {
                case GameStatus.InProgress:
                case GameStatus.NotStarted:
                case GameStatus.WaitingInvitation:
                case GameStatus.FirstUserDataRound:
                case GameStatus.Simultaneous:
                    return true;
                case GameStatus.Outcome:
                    return !statusReport.HasPlayerSeenOutcome(wwwId);
                default:
                    return false;
            }
        }

        /// <summary>
        /// Narrower than CanBeResumed: only InProgress, FirstUserDataRound and Simultaneous games
        /// can be forfeited, so a game not yet started or already at its outcome cannot.
        /// </summary>
        public static bool IsForfeitable(this StatusReport statusReport, int wwwId)
        {
            if (statusReport.HasPlayerForfeited(wwwId) || statusReport.HasPlayerTimedOut(wwwId))
            {
                return false;
            }
            switch (statusReport.Status)
            {
                case GameStatus.InProgress:
                case GameStatus.FirstUserDataRound:
                case GameStatus.Simultaneous:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// True when the player's local id appears in any of the forfeit, timeout or left lists. A
        /// WWW id absent from the report gives local id -1, so the result then depends only on
        /// whether -1 appears in those lists.
        /// </summary>
        public static bool IsPlayerHotSwappedByBot(this StatusReport statusReport, int wwwId)
        {
            int playerLocalId = statusReport.PlayerLocalId(wwwId);
            if (statusReport.Forfeiters.Contains(playerLocalId))
            {
                return true;
            }
			else if (statusReport.TimedOutPlayers.Contains(playerLocalId))
			{
				return true;
			}
			else if (statusReport.LeftPlayers.Contains(playerLocalId))
			{
				return true;
			}
            return false;
        }

        /// <summary>
        /// Linear search over the report's players; -1 means the WWW id is not in the report, and
        /// callers either test for it with &gt;= 0 or pass it straight to list lookups.
        /// </summary>
        public static int PlayerLocalId(this StatusReport statusReport, int wwwId)
        {
            foreach (var player in statusReport.Players)
            {
                if (player.WWWId == wwwId)
                {
                    return player.Id;
                }
            }
            return -1;
        }

        /// <summary>
        /// In InProgress games the turn belongs to the player whose local id equals TurnId. In the
        /// first user-data round and simultaneous play a player is due whenever their UserData slot
        /// is missing or null: with two UserData entries, local id 3 is due because 3 &gt;= 2, and
        /// that index check runs first so the list is never read out of range. Unknown players and
        /// other statuses give false.
        /// </summary>
        public static bool IsTurnOfPlayer(this StatusReport statusReport, int wwwId)
        {
            var playerLocalId = statusReport.PlayerLocalId(wwwId);
            if (playerLocalId >= 0)
            {
                switch (statusReport.Status)
                {
                    case GameStatus.InProgress:
                        return playerLocalId == statusReport.TurnId;
                    case GameStatus.FirstUserDataRound:
                    case GameStatus.Simultaneous:
                        return playerLocalId >= statusReport.UserData.Count || statusReport.UserData[playerLocalId] == null;
                }
            }
            return false;
        }

        /// <summary>
        /// Same rules as IsTurnOfPlayer, but InProgress games compare against ActivePlayer instead
        /// of TurnId.
        /// </summary>
        public static bool IsPlayerActive(this StatusReport statusReport, int wwwId)
        {
            var playerLocalId = statusReport.PlayerLocalId(wwwId);
            if (playerLocalId >= 0)
            {
                switch (statusReport.Status)
                {
                    case GameStatus.InProgress:
                        return playerLocalId == statusReport.ActivePlayer;
                    case GameStatus.FirstUserDataRound:
                    case GameStatus.Simultaneous:
                        return playerLocalId >= statusReport.UserData.Count || statusReport.UserData[playerLocalId] == null;
                }
            }
            return false;
        }

        public static bool HasPlayerForfeited(this StatusReport statusReport, int wwwId)
        {
            var playerLocalId = statusReport.PlayerLocalId(wwwId);
            return statusReport.Forfeiters.Contains(playerLocalId);
        }

        public static bool HasPlayerTimedOut(this StatusReport statusReport, int wwwId)
        {
            var playerLocalId = statusReport.PlayerLocalId(wwwId);
            return statusReport.TimedOutPlayers.Contains(playerLocalId);
        }

        /// <summary>
        /// Seen means the local id is absent from OutcomeNotSeen, so a WWW id missing from the
        /// report reads as seen unless -1 is listed.
        /// </summary>
        public static bool HasPlayerSeenOutcome(this StatusReport statusReport, int wwwId)
        {
            var playerLocalId = statusReport.PlayerLocalId(wwwId);
            return !statusReport.OutcomeNotSeen.Contains(playerLocalId);
        }

        #endregion

        #endregion

    }
}
