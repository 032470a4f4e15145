/*
 * Wraps a ServerConnection for in-game traffic. It turns server game notifications into typed C#
 * events, and it runs request/reply calls for moves, user data, multicast data, forfeits, game
 * outcomes and clocks. It also tracks player presence for one current game. Init must run first:
 * it takes the connection and the authentication workflow from the manager and ties notification
 * forwarding to Authenticated and DeAuthenticated. Each request method checks the authentication
 * state, attaches one-shot reply handlers that match replies by the packet id returned from the
 * send, and reports through its completion either null on success or the server's ErrorCode.
 * Presence is handled apart from this: SwitchToGame and LeaveGame attach and detach the presence
 * handler, and that handler fills a per-player dictionary that PlayerInGamePresence reads and
 * PresenceDidChange reports.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using com.zenmerix;

using com.zenmerix.async;

using TorsaNix.Utils;

namespace TorsaNix.Network.ScalableServer
{
    public class GameWorkflow : IDisposable
    {
        #region internal
        /// <summary>
        /// Tag passed as the module argument to each GalterixTester.Test call in this class, so its
        /// log entries carry one common label.
        /// </summary>
        const string _kModuleName = "GameWorkflow";
        /// <summary>
        /// Set by Init and used for each send and each subscription here, so any method other than
        /// Init dereferences null if called before Init.
        /// </summary>
        ServerConnection _serverConnection;
        /// <summary>
        /// Supplies the AuthenticationState checked by the request methods, and raises the
        /// Authenticated and DeAuthenticated events that switch notification forwarding on and off.
        /// </summary>
        AuthenticationWorkflow _authenticationWorkflow;
        /// <summary>
        /// Id of the game whose presence is tracked; null means no SwitchToGame is in effect.
        /// HasValue also tells SwitchToGame whether the presence handler is already attached, so it
        /// is not attached twice.
        /// </summary>
        long? _currentGameId;
        #endregion

        #region public properties
        /// <summary>
        /// Set only when an ActionRequiredRequest arrives while no actionRequiredListener is
        /// attached, so a listener that subscribes later can still read it. Nothing in this class
        /// clears it. Requests that arrive while a listener exists leave it unchanged, and a later
        /// unheard request replaces it.
        /// </summary>
        public ActionRequiredRequest CachedRequest { get; set; }
        #endregion
        #region public initializers
        /// <summary>
        /// Forwarding handlers are attached only when Authenticated is raised after these
        /// subscriptions. If the workflow is already authenticated when Init runs, no game
        /// notification is forwarded until Authenticated fires again.
        /// </summary>
        public void Init(ScalableServerManager scalableServerManager)
        {
            _serverConnection = scalableServerManager.ServerConnection;
            _authenticationWorkflow = scalableServerManager.AuthenticationWorkflow;

            _authenticationWorkflow.Authenticated += AuthenticationWorkflowDidAuthenticate;
            _authenticationWorkflow.DeAuthenticated += AuthenticationWorkflowDidDeAuthenticate;
        }
        /// <summary>
        /// The authentication subscriptions are removed, and so are the server notification and
        /// presence handlers still attached to the connection.
        /// </summary>
        public void Dispose()
        {
            _authenticationWorkflow.Authenticated -= AuthenticationWorkflowDidAuthenticate;
            _authenticationWorkflow.DeAuthenticated -= AuthenticationWorkflowDidDeAuthenticate;
            // Called directly so that the thirteen forwarding handlers are detached whatever the
            // current authentication state. The auth subscriptions above go first, so a later
            // Authenticated cannot reattach them.
            AuthenticationWorkflowDidDeAuthenticate();
            // Only the handler is removed here. _currentGameId and _presences keep their values,
            // and no switched-to-game message is sent.
            _serverConnection.PlayerPresenceUpdateRequestReceived -= ServerConnectionDidReceivePlayerPresenceUpdateRequest;
        }
        #endregion

        #region network listeners
        /// <summary>
        /// Each delegate mirrors the arguments that one ServerConnectionDid… handler unpacks from a
        /// server request. Repeated fields arrive as new lists made with ToList, and byte fields
        /// arrive as arrays made with ToByteArray, so subscribers can keep or change them without
        /// touching the request.
        /// </summary>
        public delegate void ActionRequiredListener(
            long gameId,
            byte[] state,
            List<Player> players,
            List<int> nextPlayerIds,
            int turnIndex,
            int invitedBy,
            GameClock playerClock,
            List<PlayerPregameData> userData,
            List<PlayerPregameData>  interruptionData,
            int pauseTime);
        public delegate void ClientDataListener(
            long gameId,
            byte[] data,
            Player sender);
        /// <summary>
        /// The ErrorCode is the request's Error field passed through unchanged, both here and in
        /// ClockResumedListener.
        /// </summary>
        public delegate void ClockPausedListener(long gameId, List<StatusReport.Types.PlayerClock> clock, ErrorCode error);
        public delegate void ClockResumedListener(long gameId, List<StatusReport.Types.PlayerClock> clock, ErrorCode error);
        public delegate void GameAbortedListener(
            long gameId,
            List<int> abortingPlayerIds,
            List<PlayerRankingUpdate> rankingUpdate,
            List<KarmaUpdate> karmaUpdate,
            byte[] data);
        /// <summary>
        /// This delegate has no gameId parameter; the game is described only by the GameDetails
        /// object passed through from the request.
        /// </summary>
        public delegate void GameCreatedListener(
            int invitedBy,
            int localPlayerId,
            GameDetails gameDetails);
        public delegate void GameForfeitedListener(long gameId, int playerId, bool aborted);
        public delegate void GameStateUpdatedListener(
            long gameId,
            int playerId,
            int turnIndex,
            byte[] state,
            List<StatusReport.Types.PlayerClock> clock);
        public delegate void GameUserDataUpdatedListener(
            long gameId,
            int playerId,
            int turnIndex,
            List<PlayerPregameData> userData);
        public delegate void PlayerIdleProgressListener(
            long gameId,
            List<int> playerIds,
            int progress);
        public delegate void PlayerReplacedListener(
            long gameId,
            int playerId,
            bool becomeRobot,
            PlayerTimeoutRequest.Types.PlayerStatus status);
        public delegate void PlayerTimeoutListener(
            long gameId,
            byte[] state,
            int offenderId,
            List<Player> players,
            List<int> nextPlayerIds,
            PlayerTimeoutRequest.Types.PlayerStatus status,
            int turnIndex,
            GameStatus gameStatus,
            List<PlayerPregameData> userData);
        public delegate void UserDataUpdateRequiredListener(
            long gameId,
            int turnIndex,
            List<int> participant,
            byte[] state);

        /// <summary>
        /// These events are raised only while the forwarding handlers are attached, that is, after
        /// Authenticated and before DeAuthenticated. With no subscriber a notification is dropped,
        /// except ActionRequired, which is kept in CachedRequest.
        /// </summary>
        public event GameCreatedListener gameCreatedListener;
        public event ActionRequiredListener actionRequiredListener;
        public event GameStateUpdatedListener gameStateUpdatedListener;
        public event PlayerTimeoutListener playerTimeoutListener;
        public event PlayerReplacedListener playerReplacedListener;
        public event UserDataUpdateRequiredListener userDataUpdateRequiredListener;
        public event GameUserDataUpdatedListener gameUserDataUpdatedListener;
        public event ClientDataListener clientDataListener;
        public event GameAbortedListener gameAbortedListener;
        public event GameForfeitedListener gameForfeitedListener;
        public event PlayerIdleProgressListener playerIdleProgressListener;
        public event ClockPausedListener clockPausedListener;
        public event ClockResumedListener clockResumedListener;
        #endregion

        #region network responses
        /// <summary>
        /// Sends one move and waits for the first of three replies that carries the same packet id.
        /// ActionCommited or GameStateUpdated means success and gives completion(null);
        /// ErrorRequest gives completion(code). The checks inside the handlers only log, so a reply
        /// with mismatched ids or lengths still counts as success. turnIndex is optional: when it
        /// is null the turn checks are skipped and 0 is sent.
        /// </summary>
        public void CommitAction(
            Action<ErrorCode?> completion,
            long gameId,
            int localPlayerId,
            byte[] nextState,
            List<int> nextPlayerIds,
            byte[] nextSummaryData = null,
            int? turnIndex=null,
            bool nextSimultaneous = false,
            List<int> simultaneousPlayers = null,
            bool broadcast = false, int interruptionWindowDuration = 0,
            List<int> interruptionPlayer = null, int pauseTime = 0, int idleTime = 0)
        {
            // GalterixTester.Test logs at the given severity and returns the condition, so when
            // not authenticated completion gets WrongState right away and nothing is sent.
            if (!GalterixTester.Test(_authenticationWorkflow.AuthenticationState == AuthenticationState.Authenticated,
                                 GalterixLogger.Severity.Error,
                                 _kModuleName,
                                 "Trying to CommitAction without being authenticated"))
            {
                completion?.Invoke(ErrorCode.WrongState);
                return;
            }

            // Holds -1 until the send below returns the real id. The lambdas capture this variable
            // rather than its current value, so when a reply arrives they compare against the id
            // assigned by the send.
            long sentPacketId = -1L;

            // Declared as null first so that each lambda can name all three handlers, itself
            // included, when it unsubscribes.
            Action<ActionCommitedRequest, long> actionCommitedRequestReceived = null;
            Action<GameStateUpdatedRequest, long> gameStateUpdatedRequestReceived = null;
            Action<ErrorRequest, long> errorRequestReceived = null;

            actionCommitedRequestReceived = (ActionCommitedRequest actionCommitedRequest, long receivedPacketId) => {
                // Replies for other packets, such as replies to other calls in progress that share
                // these connection events, are ignored, and this handler stays attached for the
                // next reply.
                if (sentPacketId != receivedPacketId)
                {
                    return;
                }

                // All three handlers detach on the first matching reply. This keeps the completion
                // to at most one call, and later replies with the same id reach no handler from
                // this call.
                _serverConnection.ActionCommitedRequestReceived -= actionCommitedRequestReceived;
                _serverConnection.GameStateUpdatedRequestReceived -= gameStateUpdatedRequestReceived;
                _serverConnection.ErrorRequestReceived -= errorRequestReceived;

                // A failed check is only logged; it does not change the outcome, and completion
                // still receives null below.
                GalterixTester.Test(actionCommitedRequest.GameId == gameId,
                                GalterixLogger.Severity.Error,
                                _kModuleName,
                                () => string.Format("GameId {0} mismatch with request {1}", actionCommitedRequest.GameId, gameId));
                
                if (turnIndex != null)
                {
                    // The server's turn index is expected to be one past the committed turn. For
                    // example, committing with turnIndex 4 expects TurnIndex 5.
                    GalterixTester.Test(actionCommitedRequest.TurnIndex == turnIndex + 1,
                                    GalterixLogger.Severity.Error,
                                    _kModuleName,
                                    () => String.Format("turnIndex {0} mismatch with request {1}", actionCommitedRequest.TurnIndex, turnIndex));
                }
                
                completion?.Invoke(null);
            };

            // Second success path. ServerConnectionDidReceiveGameStateUpdatedRequest is also
            // attached to this event while authenticated, so the same reply can also reach
            // gameStateUpdatedListener.
            gameStateUpdatedRequestReceived = (GameStateUpdatedRequest gameStateUpdatedRequest, long receivedPacketId) => {
                if (sentPacketId != receivedPacketId)
                {
                    return;
                }

                _serverConnection.ActionCommitedRequestReceived -= actionCommitedRequestReceived;
                _serverConnection.GameStateUpdatedRequestReceived -= gameStateUpdatedRequestReceived;
                _serverConnection.ErrorRequestReceived -= errorRequestReceived;

                GalterixTester.Test(gameStateUpdatedRequest.GameId == gameId,
                                GalterixLogger.Severity.Error,
                                _kModuleName,
                                () => string.Format("GameId {0} mismatch with request {1}", gameStateUpdatedRequest.GameId, gameId));

                GalterixTester.Test(gameStateUpdatedRequest.PlayerId == localPlayerId,
                                GalterixLogger.Severity.Error,
                                _kModuleName,
                                () => string.Format("PlayerId {0} mismatch with request {1}", gameStateUpdatedRequest.PlayerId, localPlayerId));

                if (turnIndex != null)
                {
                    // Unlike the ActionCommited path, this reply is expected to carry the same
                    // turn index that was sent: 4 stays 4.
                    GalterixTester.Test(gameStateUpdatedRequest.TurnIndex == turnIndex,
                                    GalterixLogger.Severity.Error,
                                    _kModuleName,
                                    () => String.Format("TurnIndex {0} mismatch with request {1}", gameStateUpdatedRequest.TurnIndex, turnIndex));
                }

                // Only the lengths are compared, not the bytes. nextState must not be null, or
                // this line throws when the reply arrives.
                GalterixTester.Test(gameStateUpdatedRequest.State.Length == nextState.Length,
                                GalterixLogger.Severity.Error,
                                _kModuleName,
                                () => string.Format("State data length {0} mismatch with request {1}", gameStateUpdatedRequest.State.Length, nextState.Length));

                completion?.Invoke(null);
            };

            // A server error tied to this packet ends the call, and the completion gets the
            // server's code as a non-null ErrorCode.
            errorRequestReceived = (ErrorRequest errorRequest, long receivedPacketId) => {
                if (sentPacketId != receivedPacketId)
                {
                    return;
                }

                _serverConnection.ActionCommitedRequestReceived -= actionCommitedRequestReceived;
                _serverConnection.GameStateUpdatedRequestReceived -= gameStateUpdatedRequestReceived;
                _serverConnection.ErrorRequestReceived -= errorRequestReceived;

                ErrorCode code = errorRequest.Code;
                completion?.Invoke(code);

            };

            // The handlers are attached before the send, so the reply events are already being
            // watched when the request goes out. The packet id filter keeps them from reacting to
            // other traffic.
            _serverConnection.ActionCommitedRequestReceived += actionCommitedRequestReceived;
            _serverConnection.GameStateUpdatedRequestReceived += gameStateUpdatedRequestReceived;
            _serverConnection.ErrorRequestReceived += errorRequestReceived;

            // A null turnIndex is sent as 0. The returned id is what the three handlers match
            // replies against.
            sentPacketId = _serverConnection.SendCommitActionRequest(
                gameId,
                localPlayerId,
                nextState,
                nextPlayerIds,
                nextSummaryData,
                turnIndex ?? 0,
                nextSimultaneous,
                simultaneousPlayers,
                broadcast,
                interruptionWindowDuration,
                interruptionPlayer,
                pauseTime,
                idleTime);
        }

        /// <summary>
        /// Same request/reply pattern as CommitAction. Success comes from either UserDataUpdated or
        /// GameUserDataUpdated with the sent packet id, and ErrorRequest carries a failure code.
        /// GameUserDataUpdated is also forwarded to gameUserDataUpdatedListener by the handler
        /// attached on authentication.
        /// </summary>
        public void UpdateUserData(
            Action<ErrorCode?> completion,
            long gameId,
            byte[] userData,
            int localPlayerId,
            bool expectMoreData,
            bool broadcast)
        {
            if (!GalterixTester.Test(_authenticationWorkflow.AuthenticationState == AuthenticationState.Authenticated,
                                 GalterixLogger.Severity.Error,
                                 _kModuleName,
                                 "Trying to UpdateUserData without being authenticated"))
            {
                completion?.Invoke(ErrorCode.WrongState);
                return;
            }

            long sentPacketId = -1L;

            // Declared as null first so each lambda can detach all three, itself included.
            Action<UserDataUpdatedRequest, long> userDataUpdatedRequestReceived = null;
            Action<GameUserDataUpdatedRequest, long> gameUserDataUpdatedRequestReceived = null;
            Action<ErrorRequest, long> errorRequestReceived = null;

            userDataUpdatedRequestReceived = (UserDataUpdatedRequest userDataUpdatedRequest, long receivedPacketId) =>
            {
                // Replies to other packets leave these handlers in place and are ignored.
                if (sentPacketId != receivedPacketId)
                {
                    return;
                }

                // Detaching all three on the first matching reply makes this completion run once.
                _serverConnection.UserDataUpdatedRequestReceived -= userDataUpdatedRequestReceived;
                _serverConnection.GameUserDataUpdatedRequestReceived -= gameUserDataUpdatedRequestReceived;
                _serverConnection.ErrorRequestReceived -= errorRequestReceived;

                GalterixTester.Test(userDataUpdatedRequest.GameId == gameId,
                                GalterixLogger.Severity.Error,
                                _kModuleName,
                                () => string.Format("GameId {0} mismatch with request {1}", userDataUpdatedRequest.GameId, gameId));

                // Compares lengths only; userData must not be null, or this throws when the reply
                // arrives.
                GalterixTester.Test(userDataUpdatedRequest.UserData.Length == userData.Length,
                                GalterixLogger.Severity.Error,
                                _kModuleName,
                                () => string.Format("UserData length {0} mismatch with request {1}", userDataUpdatedRequest.UserData.Length, userData.Length));

                GalterixTester.Test(userDataUpdatedRequest.PlayerId == localPlayerId,
                                GalterixLogger.Severity.Error,
                                _kModuleName,
                                () => string.Format("PlayerId {0} mismatch with request {1}", userDataUpdatedRequest.PlayerId, localPlayerId));

                completion?.Invoke(null);
            };
            // This success path checks game and player ids but not the data length.
            gameUserDataUpdatedRequestReceived = (GameUserDataUpdatedRequest gameUserDataUpdatedRequest, long receivedPacketId) => {
                if (sentPacketId != receivedPacketId)
                {
                    return;
                }

                _serverConnection.UserDataUpdatedRequestReceived -= userDataUpdatedRequestReceived;
                _serverConnection.GameUserDataUpdatedRequestReceived -= gameUserDataUpdatedRequestReceived;
                _serverConnection.ErrorRequestReceived -= errorRequestReceived;

                GalterixTester.Test(gameUserDataUpdatedRequest.GameId == gameId,
                                GalterixLogger.Severity.Error,
                                _kModuleName,
                                () => string.Format("GameId {0} mismatch with request {1}", gameUserDataUpdatedRequest.GameId, gameId));

                GalterixTester.Test(gameUserDataUpdatedRequest.PlayerId == localPlayerId,
                                GalterixLogger.Severity.Error,
                                _kModuleName,
                                () => string.Format("PlayerId {0} mismatch with request {1}", gameUserDataUpdatedRequest.PlayerId, localPlayerId));

                completion?.Invoke(null);
            };
            // A server error for this packet is passed to the completion as its code.
            errorRequestReceived = (ErrorRequest errorRequest, long receivedPacketId) => {
                if (sentPacketId != receivedPacketId)
                {
                    return;
                }

                _serverConnection.UserDataUpdatedRequestReceived -= userDataUpdatedRequestReceived;
                _serverConnection.GameUserDataUpdatedRequestReceived -= gameUserDataUpdatedRequestReceived;
                _serverConnection.ErrorRequestReceived -= errorRequestReceived;

                ErrorCode code = errorRequest.Code;
                completion?.Invoke(code);
            };

            // Attached before the send so that the reply events are watched before the request
            // leaves.
            _serverConnection.UserDataUpdatedRequestReceived += userDataUpdatedRequestReceived;
            _serverConnection.GameUserDataUpdatedRequestReceived += gameUserDataUpdatedRequestReceived;
            _serverConnection.ErrorRequestReceived += errorRequestReceived;

            // expectMoreData and broadcast are passed through to the server unchanged; this class
            // reads neither.
            sentPacketId = _serverConnection.SendUpdateUserDataRequest(
                gameId,
                userData,
                localPlayerId,
                expectMoreData,
                broadcast);
        }
        
        /// <summary>
        /// Sends data to the listed recipients and treats a ClientDataRequest with the same packet
        /// id as confirmation. The same event also feeds clientDataListener through the handler
        /// attached on authentication, so that listener can see the echo too.
        /// </summary>
        public void MulticastData(
            Action<ErrorCode?> completion,
            long gameId,
            byte[] data,
            List<int> recipientIds,
            bool presentPlayersOnly)
        {
            if (!GalterixTester.Test(_authenticationWorkflow.AuthenticationState == AuthenticationState.Authenticated,
                                 GalterixLogger.Severity.Error,
                                 _kModuleName,
                                 "Trying to MulticastData without being authenticated"))
            {
                completion?.Invoke(ErrorCode.WrongState);
                return;
            }

            long sentPacketId = -1L;

            Action<ClientDataRequest, long> clientDataRequestReceived = null;
            Action<ErrorRequest, long> errorRequestReceived = null;

            // Success path: the game id and data length are checked and logged only, then
            // completion(null).
            clientDataRequestReceived = (ClientDataRequest  clientDataRequest, long receivedPacketId) => {
                if (sentPacketId != receivedPacketId)
                {
                    return;
                }

                _serverConnection.ClientDataRequestReceived -= clientDataRequestReceived;
                _serverConnection.ErrorRequestReceived -= errorRequestReceived;

                GalterixTester.Test(clientDataRequest.GameId == gameId,
                                GalterixLogger.Severity.Error,
                                _kModuleName,
                                () => string.Format("GameId {0} mismatch with request {1}", clientDataRequest.GameId, gameId));

                // data must not be null; only the lengths are compared.
                GalterixTester.Test(clientDataRequest.Data.Length == data.Length,
                                GalterixLogger.Severity.Error,
                                _kModuleName,
                                () => string.Format("UserData length {0} mismatch with request {1}", clientDataRequest.Data.Length, data.Length));

                completion?.Invoke(null);
            };
            // A server error for this packet detaches both handlers and reports the code.
            errorRequestReceived = (ErrorRequest errorRequest, long receivedPacketId) => {
                if (sentPacketId != receivedPacketId)
                {
                    return;
                }

                _serverConnection.ClientDataRequestReceived -= clientDataRequestReceived;
                _serverConnection.ErrorRequestReceived -= errorRequestReceived;

                ErrorCode code = errorRequest.Code;
                completion?.Invoke(code);
            };

            // Both handlers are attached before the send, for the same reason as in CommitAction.
            _serverConnection.ClientDataRequestReceived += clientDataRequestReceived;
            _serverConnection.ErrorRequestReceived += errorRequestReceived;

            sentPacketId = _serverConnection.SendMulticastDataRequest(
                gameId,
                data,
                recipientIds,
                presentPlayersOnly);
        }
        /// <summary>
        /// The bool? in the completion is non-null only on success, where it is the server's
        /// Aborted flag. On a server error the completion gets (code, null), and when not
        /// authenticated it gets (WrongState, null).
        /// </summary>
        public void GameForfeit(Action<ErrorCode?, bool?> completion, long gameId)
        {
            if (!GalterixTester.Test(_authenticationWorkflow.AuthenticationState == AuthenticationState.Authenticated,
                                 GalterixLogger.Severity.Error,
                                 _kModuleName,
                                 "Trying to GameForfeit without being authenticated"))
            {
                completion?.Invoke(ErrorCode.WrongState, null);
                return;
            }

            long sentPacketId = -1L;

            Action<GameForfeitedRequest, long> gameForfeitedRequestReceived = null;
            Action<ErrorRequest, long> errorRequestReceived = null;

            // Matched by packet id like the other requests. The GameForfeited event also drives
            // gameForfeitedListener while authenticated.
            gameForfeitedRequestReceived = (GameForfeitedRequest  gameForfeitedRequest, long receivedPacketId) => {
                if (sentPacketId != receivedPacketId)
                {
                    return;
                }

                _serverConnection.GameForfeitedRequestReceived -= gameForfeitedRequestReceived;
                _serverConnection.ErrorRequestReceived -= errorRequestReceived;

                GalterixTester.Test(gameForfeitedRequest.GameId == gameId,
                                GalterixLogger.Severity.Error,
                                _kModuleName,
                                () => string.Format("GameId {0} mismatch with request {1}", gameForfeitedRequest.GameId, gameId));

                // Aborted comes from the server reply unchanged.
                completion?.Invoke(null, gameForfeitedRequest.Aborted);
            };
            // A server error for this packet gives (code, null).
            errorRequestReceived = (ErrorRequest errorRequest, long receivedPacketId) => {
                if (sentPacketId != receivedPacketId)
                {
                    return;
                }

                _serverConnection.GameForfeitedRequestReceived -= gameForfeitedRequestReceived;
                _serverConnection.ErrorRequestReceived -= errorRequestReceived;

                ErrorCode code = errorRequest.Code;
                completion?.Invoke(code, null);
            };

            // Attached before the send so the reply events are already watched.
            _serverConnection.GameForfeitedRequestReceived += gameForfeitedRequestReceived;
            _serverConnection.ErrorRequestReceived += errorRequestReceived;

            sentPacketId = _serverConnection.SendGameForfeitRequest(
                gameId);
        }
        /// <summary>
        /// Reports the final result of a game. On success the completion gets the server's ranking
        /// and karma updates; on error or when not authenticated it gets a code and two nulls. The
        /// optional achievements and data are passed to the send unchanged.
        /// </summary>
        public void GameOver(
            Action<ErrorCode?, List<PlayerRankingUpdate>, List<KarmaUpdate>> completion,
            long gameId,
            List<FinalScore> finalScore,
            List<PlayerAchievementUpdate> achievementsAwarded = null,
            byte[] data = null)
        {
            if (!GalterixTester.Test(_authenticationWorkflow.AuthenticationState == AuthenticationState.Authenticated,
                                 GalterixLogger.Severity.Error,
                                 _kModuleName,
                                 "Trying to GameOver without being authenticated"))
            {
                completion?.Invoke(ErrorCode.WrongState, null, null);
                return;
            }

            long sentPacketId = -1L;

            Action<GameOutcomeRequest, long> gameOutcomeRequestReceived = null;
            Action<ErrorRequest, long> errorRequestReceived = null;

            // Success path: the game id is checked and only logged, then the reply's lists are
            // handed over.
            gameOutcomeRequestReceived = (GameOutcomeRequest gameOutcomeRequest, long receivedPacketId) => {
                if (sentPacketId != receivedPacketId)
                {
                    return;
                }

                _serverConnection.GameOutcomeRequestReceived -= gameOutcomeRequestReceived;
                _serverConnection.ErrorRequestReceived -= errorRequestReceived;

                GalterixTester.Test(gameOutcomeRequest.GameId == gameId,
                                GalterixLogger.Severity.Error,
                                _kModuleName,
                                () => string.Format("GameId {0} mismatch with request {1}", gameOutcomeRequest.GameId, gameId));

                // ToList makes new lists, so the caller owns what it receives.
                completion?.Invoke(null, gameOutcomeRequest.RankingUpdate.ToList(), gameOutcomeRequest.KarmaUpdate.ToList());
            };
            // A server error for this packet gives (code, null, null).
            errorRequestReceived = (ErrorRequest errorRequest, long receivedPacketId) => {
                if (sentPacketId != receivedPacketId)
                {
                    return;
                }

                _serverConnection.GameOutcomeRequestReceived -= gameOutcomeRequestReceived;
                _serverConnection.ErrorRequestReceived -= errorRequestReceived;

                ErrorCode code = errorRequest.Code;
                completion?.Invoke(code, null, null);
            };

            // Attached before the send so the reply events are watched when the request goes out.
            _serverConnection.GameOutcomeRequestReceived += gameOutcomeRequestReceived;
            _serverConnection.ErrorRequestReceived += errorRequestReceived;

            sentPacketId = _serverConnection.SendGameOverRequest(
                gameId,
                finalScore,
                achievementsAwarded,
                data);
        }
        /// <summary>
        /// Fire-and-forget: no authentication check, no reply handler and no completion. Whatever
        /// the send returns is not used.
        /// </summary>
        public void GameOutcomeConfirmation(long gameId, int localPlayerId)
        {
            _serverConnection.SendGameOutcomeConfirmationRequest(gameId, localPlayerId);
        }
        /// <summary>
        /// Same fire-and-forget shape as GameOutcomeConfirmation: no guard, no reply handling.
        /// </summary>
        public void GameAbortedConfirmation(long gameId, int localPlayerId)
        {
            _serverConnection.SendGameAbortedConfirmationRequest(gameId, localPlayerId);
        }
        /// <summary>
        /// Asks the server for the clocks of one game. Success gives (null, clocks) from a
        /// ClocksStatusRequest with the sent packet id. A server error gives (code, null), and an
        /// unauthenticated call gives (WrongState, null).
        /// </summary>
        public void PlayerClocksStatus(Action<ErrorCode?, List<StatusReport.Types.PlayerClock>> completion, long gameId)
        {
            if (!GalterixTester.Test(_authenticationWorkflow.AuthenticationState == AuthenticationState.Authenticated,
                                 GalterixLogger.Severity.Error,
                                 _kModuleName,
                                 "Trying to GameOver without being authenticated"))
            {
                completion?.Invoke(ErrorCode.WrongState, null);
                return;
            }

            long sentPacketId = -1L;

            Action<ClocksStatusRequest, long> clocksStatusRequestReceived = null;
            Action<ErrorRequest, long> errorRequestReceived = null;

            // The game id check only logs; the clock list is passed on as a new list.
            clocksStatusRequestReceived = (ClocksStatusRequest clocksStatusRequest, long receivedPacketId) => {
                if (sentPacketId != receivedPacketId)
                {
                    return;
                }

                _serverConnection.ClocksStatusRequestReceived -= clocksStatusRequestReceived;
                _serverConnection.ErrorRequestReceived -= errorRequestReceived;

                GalterixTester.Test(clocksStatusRequest.GameId == gameId,
                                GalterixLogger.Severity.Error,
                                _kModuleName,
                                () => string.Format("GameId {0} mismatch with request {1}", clocksStatusRequest.GameId, gameId));

                completion?.Invoke(null, clocksStatusRequest.Clock.ToList());
            };
            // A server error for this packet detaches both handlers and reports the code.
            errorRequestReceived = (ErrorRequest errorRequest, long receivedPacketId) => {
                if (sentPacketId != receivedPacketId)
                {
                    return;
                }

                _serverConnection.ClocksStatusRequestReceived -= clocksStatusRequestReceived;
                _serverConnection.ErrorRequestReceived -= errorRequestReceived;

                ErrorCode code = errorRequest.Code;
                completion?.Invoke(code, null);
            };

            // Attached before the send so the reply events are watched when the request goes out.
            _serverConnection.ClocksStatusRequestReceived += clocksStatusRequestReceived;
            _serverConnection.ErrorRequestReceived += errorRequestReceived;

            sentPacketId = _serverConnection.SendGetClocksRequest(
                gameId);
        }
        #endregion

        #region presences
        /// <summary>
        /// unknown is only a return value of PlayerInGamePresence, given when no game is active or
        /// the player has no entry. The update handler stores only absent, present or inGame.
        /// </summary>
        public enum Presence { unknown, absent, present, inGame }

        /// <summary>
        /// Gets only the players whose entry already existed when their value was set during an
        /// update. A player seen for the first time is stored silently and left out of this
        /// dictionary.
        /// </summary>
        public event Action<Dictionary<int, Presence>> PresenceDidChange;
        /// <summary>
        /// Needs an active SwitchToGame, or it logs an error and returns unknown. A player with no
        /// entry yet gives a warning and unknown. That happens right after SwitchToGame, because it
        /// empties _presences.
        /// </summary>
        public Presence PlayerInGamePresence(int playerId)
        {
            if (!GalterixTester.Test(_currentGameId != null,
                                 GalterixLogger.Severity.Error,
                                 _kModuleName,
                                 "Presence is available after having called SwitchToGame"))
            {
                return Presence.unknown;
            }

            if (!GalterixTester.Test(_presences.ContainsKey(playerId),
                                 GalterixLogger.Severity.Warning,
                                 _kModuleName,
                                 () => string.Format("Presence for {0} is not registered", playerId)))
            {
                return Presence.unknown;
            }

            return _presences[playerId];
        }
        /// <summary>
        /// The presence handler is attached only on the first switch. Switching from one game to
        /// another keeps that single subscription, drops the previous game's presences and reports
        /// the new id. The gameId itself is not validated.
        /// </summary>
        public void SwitchToGame(long gameId)
        {
            if (!_currentGameId.HasValue)
            {
                _serverConnection.PlayerPresenceUpdateRequestReceived += ServerConnectionDidReceivePlayerPresenceUpdateRequest;
            }

            _currentGameId = gameId;
            _presences.Clear();

            _serverConnection.SendSwitchedToGameRequest(_currentGameId);
        }
        /// <summary>
        /// Needs an active game whose id equals gameId. Either failed check logs a warning and
        /// returns, leaving the subscription, _currentGameId and _presences as they were.
        /// </summary>
        public void LeaveGame(long gameId)
        {
            if (!GalterixTester.Test(_currentGameId.HasValue,
                                GalterixLogger.Severity.Warning,
                                _kModuleName,
                                "LeaveGame can be called after SwitchToGame"))
            {
                return;
            }

            if (!GalterixTester.Test(_currentGameId == gameId,
                                 GalterixLogger.Severity.Warning,
                                 _kModuleName,
                                 () => string.Format("Try to LeaveGame #{0:X}, but _currentGameId is #{1:X}", gameId, _currentGameId)))
            {
                return;
            }

            // Undoes SwitchToGame: the handler is detached, no game is current, presences are
            // emptied, and null is sent in place of a game id.
            _serverConnection.PlayerPresenceUpdateRequestReceived -= ServerConnectionDidReceivePlayerPresenceUpdateRequest;
            _currentGameId = null;
            _presences.Clear();

            _serverConnection.SendSwitchedToGameRequest(null);
        }
        /// <summary>
        /// Per-player presence for the current game. Only the presence update handler writes
        /// entries; SwitchToGame and LeaveGame empty it.
        /// </summary>
        Dictionary<int, Presence> _presences = new Dictionary<int, Presence>();
        #endregion

        #region ServerConnection listeners triggers
        /// <summary>
        /// The notification handlers below ignore packetId, since these requests are not replies to
        /// a call made here. Each one unpacks its request into listener arguments.
        /// </summary>
        void ServerConnectionDidReceiveGameCreatedRequest(GameCreatedRequest gameCreatedRequest, long packetId)
        {
            gameCreatedListener?.Invoke(
                gameCreatedRequest.InvitedBy,
                gameCreatedRequest.LocalPlayerId,
                gameCreatedRequest.Details);
        }
        /// <summary>
        /// Caching happens only when nobody is listening. When a listener is attached, the request
        /// goes to it and CachedRequest keeps its old value.
        /// </summary>
        void ServerConnectionDidReceiveActionRequiredRequest(ActionRequiredRequest actionRequiredRequest, long packetId)
        {
            if (actionRequiredListener == null) {
                CachedRequest = actionRequiredRequest;
            }
            actionRequiredListener?.Invoke(
                actionRequiredRequest.GameId,
                actionRequiredRequest.State.ToByteArray(),
                actionRequiredRequest.Players.ToList(),
                actionRequiredRequest.NextPlayerIds.ToList(),
                actionRequiredRequest.TurnIndex,
                actionRequiredRequest.InvitedBy,
                actionRequiredRequest.PlayerClock,
                actionRequiredRequest.UserData.ToList(),
                actionRequiredRequest.InterruptionData.ToList(),
                actionRequiredRequest.PauseTime);
        }
        /// <summary>
        /// State is turned into a byte array and Participant into a new list before the listener is
        /// called.
        /// </summary>
        void ServerConnectionDidReceiveUserDataUpdateRequiredRequest(UserDataUpdateRequiredRequest userDataUpdateRequiredRequest, long packetId)
        {
            userDataUpdateRequiredListener?.Invoke(
                userDataUpdateRequiredRequest.GameId,
                userDataUpdateRequiredRequest.TurnIndex,
                userDataUpdateRequiredRequest.Participant.ToList(),
                userDataUpdateRequiredRequest.State.ToByteArray());
        }
        /// <summary>
        /// The listener gets the offending player's id, the new player list and next players, along
        /// with state, status, turn, game status and user data, all taken from the request.
        /// </summary>
        void ServerConnectionDidReceivePlayerTimeoutRequest(PlayerTimeoutRequest playerTimeoutRequest, long packetId)
        {
            playerTimeoutListener?.Invoke(
                playerTimeoutRequest.GameId,
                playerTimeoutRequest.State.ToByteArray(),
                playerTimeoutRequest.OffenderId,
                playerTimeoutRequest.Players.ToList(),
                playerTimeoutRequest.NextPlayerIds.ToList(),
                playerTimeoutRequest.Status,
                playerTimeoutRequest.TurnIndex,
                playerTimeoutRequest.GameStatus,
                playerTimeoutRequest.UserData.ToList());
        }
        void ServerConnectionDidReceivePlayerReplacedRequest(PlayerReplacedRequest playerReplacedRequest, long packetId)
        {
            playerReplacedListener?.Invoke(
                playerReplacedRequest.GameId,
                playerReplacedRequest.PlayerId,
                playerReplacedRequest.BecomeRobot,
                playerReplacedRequest.Status);
        }
        /// <summary>
        /// The lists and data are copied out of the request, so subscribers get their own
        /// instances.
        /// </summary>
        void ServerConnectionDidReceiveGameAbortedRequest(GameAbortedRequest gameAbortedRequest, long packetId)
        {
            gameAbortedListener?.Invoke(
                gameAbortedRequest.GameId,
                gameAbortedRequest.AbortingPlayerIds.ToList(),
                gameAbortedRequest.RankingUpdate.ToList(),
                gameAbortedRequest.KarmaUpdate.ToList(),
                gameAbortedRequest.Data.ToByteArray());
        }
        /// <summary>
        /// This notification also serves as a reply path for CommitAction, so a committed move can
        /// surface here as well as in its completion.
        /// </summary>
        void ServerConnectionDidReceiveGameStateUpdatedRequest(GameStateUpdatedRequest gameStateUpdatedRequest, long packetId)
        {
            gameStateUpdatedListener?.Invoke(
                gameStateUpdatedRequest.GameId,
                gameStateUpdatedRequest.PlayerId,
                gameStateUpdatedRequest.TurnIndex,
                gameStateUpdatedRequest.State.ToByteArray(),
                gameStateUpdatedRequest.Clock.ToList());
        }
        /// <summary>
        /// This notification also serves as a reply path for UpdateUserData.
        /// </summary>
        void ServerConnectionDidReceiveGameUserDataUpdatedRequest(GameUserDataUpdatedRequest gameUserDataUpdatedRequest, long packetId)
        {
            gameUserDataUpdatedListener?.Invoke(
                gameUserDataUpdatedRequest.GameId,
                gameUserDataUpdatedRequest.PlayerId,
                gameUserDataUpdatedRequest.TurnIndex,
                gameUserDataUpdatedRequest.UserData.ToList());
        }
        /// <summary>
        /// This notification also serves as a reply path for MulticastData; Sender is passed
        /// through without copying.
        /// </summary>
        void ServerConnectionDidReceiveClientDataRequest(ClientDataRequest clientDataRequest, long packetId)
        {
            clientDataListener?.Invoke(
                clientDataRequest.GameId,
                clientDataRequest.Data.ToByteArray(),
                clientDataRequest.Sender);
        }
        void ServerConnectionDidReceiveGameForfeitedRequest(GameForfeitedRequest gameForfeitedRequest, long packetId)
        {
            gameForfeitedListener?.Invoke(
                gameForfeitedRequest.GameId,
                gameForfeitedRequest.PlayerId,
                gameForfeitedRequest.Aborted);
        }

        /// <summary>
        /// Progress is passed through as the int the server sent; this class does not interpret it.
        /// </summary>
        void ServerConnectionDidReceivePlayerIdleProgressRequest(PlayerIdleProgressRequest playerIdleProgressRequest, long packetId)
        {
            playerIdleProgressListener?.Invoke(
                playerIdleProgressRequest.GameId,
                playerIdleProgressRequest.PlayerIds.ToList(),
                playerIdleProgressRequest.Progress);
        }

        /// <summary>
        /// The clock list is copied, and Error becomes the listener's ErrorCode argument.
        /// </summary>
        void ServerConnectionDidReceiveClockPausedRequest(ClockPausedRequest clockPausedRequest, long packetId)
        {
            clockPausedListener?.Invoke(
                clockPausedRequest.GameId,
                clockPausedRequest.Clock.ToList(),
                clockPausedRequest.Error);
        }
        void ServerConnectionDidReceiveClockResumedRequest(ClockResumedRequest clockResumedRequest, long packetId)
        {
            clockResumedListener?.Invoke(
                clockResumedRequest.GameId,
                clockResumedRequest.Clock.ToList(),
                clockResumedRequest.Error);
        }
        /// <summary>
        /// Attached through SwitchToGame rather than on authentication, so it runs for as long as a
        /// game is switched to, whatever the authentication state.
        /// </summary>
        void ServerConnectionDidReceivePlayerPresenceUpdateRequest(PlayerPresenceUpdateRequest playerPresenceUpdateRequest, long packetId)
        {
            List<int> presentPlayerIds = playerPresenceUpdateRequest.Present.ToList();
            List<int> absentPlayerIds = playerPresenceUpdateRequest.Absent.ToList();
            List<int> inGamePlayerIds = playerPresenceUpdateRequest.InGame.ToList();

            Dictionary<int, Presence> modifiedPresences = new Dictionary<int, Presence>();
            // Entries are set in order: Present, then Absent, then InGame, so an id in more than
            // one list ends with the later value. Example: _presences {3: absent}, Present [3, 5],
            // InGame [5]. Id 3 becomes present and is reported. Id 5 is first added silently as
            // present, then InGame finds it and reports inGame. The result is modified {3:
            // present, 5: inGame}.
            Action<List<int>, Presence> updatePresences =
                (List<int> playerIds, Presence presence)
                => {
                    foreach (int playerId in playerIds)
                    {
                        if (_presences.ContainsKey(playerId))
                        {
                            _presences[playerId] = presence;
                            modifiedPresences[playerId] = presence;
                        }
                        else
                        {
                            _presences[playerId] = presence;
                        }
                    }
                };

            updatePresences(presentPlayerIds, Presence.present);
            updatePresences(absentPlayerIds, Presence.absent);
            updatePresences(inGamePlayerIds, Presence.inGame);

            // Raised even when no existing entry changed, in which case the dictionary is empty.
            PresenceDidChange?.Invoke(modifiedPresences);
        }
        #endregion

        #region Authentication Workflow
        /// <summary>
        /// Attaches the thirteen forwarding handlers. The presence handler is not among them;
        /// SwitchToGame manages it.
        /// </summary>
        void AuthenticationWorkflowDidAuthenticate()
        {
            _serverConnection.GameCreatedRequestReceived += ServerConnectionDidReceiveGameCreatedRequest;
            _serverConnection.ActionRequiredRequestReceived += ServerConnectionDidReceiveActionRequiredRequest;
            _serverConnection.UserDataUpdateRequiredRequestReceived += ServerConnectionDidReceiveUserDataUpdateRequiredRequest;
            _serverConnection.PlayerTimeoutRequestReceived += ServerConnectionDidReceivePlayerTimeoutRequest;
            _serverConnection.PlayerReplacedRequestReceived += ServerConnectionDidReceivePlayerReplacedRequest;
            _serverConnection.GameAbortedRequestReceived += ServerConnectionDidReceiveGameAbortedRequest;
            _serverConnection.GameStateUpdatedRequestReceived += ServerConnectionDidReceiveGameStateUpdatedRequest;
            _serverConnection.GameUserDataUpdatedRequestReceived += ServerConnectionDidReceiveGameUserDataUpdatedRequest;
            _serverConnection.ClientDataRequestReceived += ServerConnectionDidReceiveClientDataRequest;
            _serverConnection.GameForfeitedRequestReceived += ServerConnectionDidReceiveGameForfeitedRequest;
            _serverConnection.PlayerIdleProgressRequestReceived += ServerConnectionDidReceivePlayerIdleProgressRequest;
            _serverConnection.ClockPausedRequestReceived += ServerConnectionDidReceiveClockPausedRequest;
            _serverConnection.ClockResumedRequestReceived += ServerConnectionDidReceiveClockResumedRequest;
        }
        /// <summary>
        /// Detaches the same thirteen handlers that AuthenticationWorkflowDidAuthenticate attaches.
        /// Dispose also calls it directly.
        /// </summary>
        void AuthenticationWorkflowDidDeAuthenticate()
        {
            _serverConnection.GameCreatedRequestReceived -= ServerConnectionDidReceiveGameCreatedRequest;
            _serverConnection.ActionRequiredRequestReceived -= ServerConnectionDidReceiveActionRequiredRequest;
            _serverConnection.UserDataUpdateRequiredRequestReceived -= ServerConnectionDidReceiveUserDataUpdateRequiredRequest;
            _serverConnection.PlayerTimeoutRequestReceived -= ServerConnectionDidReceivePlayerTimeoutRequest;
            _serverConnection.PlayerReplacedRequestReceived -= ServerConnectionDidReceivePlayerReplacedRequest;
            _serverConnection.GameAbortedRequestReceived -= ServerConnectionDidReceiveGameAbortedRequest;
            _serverConnection.GameStateUpdatedRequestReceived -= ServerConnectionDidReceiveGameStateUpdatedRequest;
            _serverConnection.GameUserDataUpdatedRequestReceived -= ServerConnectionDidReceiveGameUserDataUpdatedRequest;
            _serverConnection.ClientDataRequestReceived -= ServerConnectionDidReceiveClientDataRequest;
            _serverConnection.GameForfeitedRequestReceived -= ServerConnectionDidReceiveGameForfeitedRequest;
            _serverConnection.PlayerIdleProgressRequestReceived -= ServerConnectionDidReceivePlayerIdleProgressRequest;
            _serverConnection.ClockPausedRequestReceived -= ServerConnectionDidReceiveClockPausedRequest;
            _serverConnection.ClockResumedRequestReceived -= ServerConnectionDidReceiveClockResumedRequest;
        }
        #endregion
    }
}
