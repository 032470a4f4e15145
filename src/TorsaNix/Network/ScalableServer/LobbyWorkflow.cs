/*
 * Tracks whether the signed-in client is in the server lobby and runs lobby actions over a
 * ServerConnection, matching each reply to its request by packet id. EnterLobby and ExitLobby move
 * LobbyState into a pending state, queue their completions and send a request. The server's
 * entered, exited or matching error messages then set the final state, whose setter empties the
 * cached player, game, joined-id and observable-game lists, drains the queued completions and then
 * raises EnteredLobby or ExitedLobby. Per-call operations such as CreateGame, JoinGame or
 * StartObserveGame subscribe short-lived handlers that unsubscribe themselves on the first reply
 * or error carrying their packet id. Sign-out from AuthenticationWorkflow forces NotInLobby, and a
 * later sign-in can re-enter the lobby automatically.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using com.zenmerix;
using com.zenmerix.async;
using TorsaNix.Foundation;
using TorsaNix.Network.RestApi;
using TorsaNix.Utils;

namespace TorsaNix.Network.ScalableServer
{
	/// <summary>
	/// The constructor subscribes to ServerConnection and AuthenticationWorkflow, so an instance
	/// must be disposed to detach those handlers. Every state-dependent getter returns null outside
	/// InLobby.
	/// </summary>
	public class LobbyWorkflow : IDisposable
	{
		/// <summary>
		/// Module tag passed to every log and test call made by this class.
		/// </summary>
		private const string _kModuleName = "LobbyWorkflow";

		private ServerConnection _serverConnection;
		private AuthenticationWorkflow _authenticationWorkflow;

		/// <summary>
		/// Backing field written only by the private setter below, so every transition goes through
		/// the reset, completion and event logic.
		/// </summary>
		private LobbyState _lobbyState;
		public LobbyState LobbyState
		{
			get { return _lobbyState; }
			private set
			{
				// Assigning the current state again is a no-op: no list reset, no completions, no
				// events. For example, a PlayerAlreadyInLobby error that arrives while already
				// InLobby changes nothing.
				if (value == _lobbyState) {
					return;
				}
                
				// Every real transition replaces the four caches with empty lists through their
				// setters. LobbyPlayersUpdated, LobbyGamesUpdated, LobbyJoinedGameIdsUpdated and
				// the observable-games event therefore each fire with an empty list, and they fire
				// while _lobbyState still holds the previous value.
				LobbyPlayers = new List<Player>();
				LobbyGames = new List<GameDetails>();
				LobbyJoinedGameIds = new List<long>();
				ObservableGames = new List<GameDetails>();
                
				// The state is stored only after the reset, so getters called from inside those
				// update handlers still check against the old state.
				_lobbyState = value;
                
				GalterixLogger.Info(_kModuleName, string.Format("LobbyState: {0}", _lobbyState));
                
				// Copying EnteredLobby or ExitedLobby into this local takes a snapshot of the
				// delegate. Subscribers added inside a completion callback below are not invoked
				// for this transition.
				Action userLobbyCompletion = null;
                
				// Only InLobby and NotInLobby settle waiting callers. EnteringLobby and
				// ExitingLobby fall through with no completions and no event, only the list reset.
				if (value == LobbyState.InLobby) {
					userLobbyCompletion = EnteredLobby;

					// We release benefit of doubt here, this is a bit like RTM
					CallExitLobbyCompletion(false);
					// Exit completions are drained with false first, then enter completions with
					// true. For example, two EnterLobby calls made while EnteringLobby both
					// receive true, in the order they were queued, and only after that does
					// EnteredLobby fire.
					CallEnterLobbyCompletion(true);
				} else if (value == LobbyState.NotInLobby) {
					userLobbyCompletion = ExitedLobby;

					// We release ExitLobby the benefit of doubt here, this is a bit like RTM
					CallEnterLobbyCompletion(false);
					// Mirror of the InLobby case: pending enter callers learn their entry failed
					// and pending exit callers succeed. This also runs on sign-out, where
					// AuthenticationWorkflowDidDeAuthenticate forces NotInLobby without any server
					// message.
					CallExitLobbyCompletion(true);
				}
				// The event is raised last, after every queued completion has run.
				if (userLobbyCompletion != null) {
					userLobbyCompletion();
				}
			}
		}
		
		/// <summary>
		/// Read only by AuthenticationWorkflowDidAuthenticate. When false, a client that lost
		/// authentication while in or entering the lobby stays out after signing in again.
		/// </summary>
		public bool AutomaticallyEnterLobbyAgainAfterReAuthentication{ get; set; } = true;
		
		/// <summary>
		/// FIFO of callers waiting for lobby entry. EnterLobby fills it, CallEnterLobbyCompletion
		/// drains it, and ExitLobby may discard it. Only non-null callbacks are enqueued, so the
		/// drain loop can invoke them without a null check.
		/// </summary>
		private ConcurrentQueue<Action<bool>> _enterLobbyCompletionHandlers = new ConcurrentQueue<Action<bool>>();
		/// <summary>
		/// FIFO of callers waiting for lobby exit, filled by ExitLobby, drained by
		/// CallExitLobbyCompletion and discarded by EnterLobby.
		/// </summary>
		private ConcurrentQueue<Action<bool>> _exitLobbyCompletionHandlers = new ConcurrentQueue<Action<bool>>();

		public event Action EnteredLobby;
		public event Action ExitedLobby;
		
		/// <summary>
		/// Both dependencies are used directly, with no null check. Handlers registered here stay
		/// attached until Dispose.
		/// </summary>
		public LobbyWorkflow(ServerConnection serverConnection, AuthenticationWorkflow authenticationWorkflow)
		{
			_serverConnection = serverConnection;
			_authenticationWorkflow = authenticationWorkflow;

			_serverConnection.LobbyEnteredRequestReceived	+= ServerConnectionDidReceiveLobbyEnteredRequest;
			_serverConnection.LobbyExitedRequestReceived	+= ServerConnectionDidReceiveLobbyExitedRequest;
			// This handler sees every server error without packet-id filtering and only reacts to
			// the two lobby membership codes. The per-request handlers added by the other methods
			// receive the same errors and filter them by packet id.
			_serverConnection.ErrorRequestReceived			+= ServerConnectionDidReceiveErrorRequest;

			_serverConnection.LobbyPlayerListRequestReceived		+= ServerConnectionDidReceiveLobbyPlayerListRequest;
			_serverConnection.LobbyGameListRequestReceived			+= ServerConnectionDidReceiveLobbyGameListRequest;
			_serverConnection.ObservableGameListRequestReceived		+= ServerConnectionDidReceiveObservableGameListRequest;
			_serverConnection.LobbyNewPlayerRequestReceived			+= ServerConnectionDidReceiveLobbyNewPlayerRequest;
			_serverConnection.LobbyPlayerLeftGameRequestReceived	+= ServerConnectionDidReceiveLobbyPlayerLeftGameRequest;
			
			// Authentication changes drive the lobby state: sign-out forces NotInLobby, and
			// sign-in may re-enter.
			_authenticationWorkflow.Authenticated					+= AuthenticationWorkflowDidAuthenticate;
			_authenticationWorkflow.DeAuthenticated					+= AuthenticationWorkflowDidDeAuthenticate;
		}

		/// <summary>
		/// Detaches exactly the handlers added in the constructor. Per-call handlers added by the
		/// request methods are not touched here; each removes itself when its own reply or error
		/// arrives.
		/// </summary>
		public void Dispose()
		{
			_serverConnection.LobbyEnteredRequestReceived	-= ServerConnectionDidReceiveLobbyEnteredRequest;
			_serverConnection.LobbyExitedRequestReceived	-= ServerConnectionDidReceiveLobbyExitedRequest;
			_serverConnection.ErrorRequestReceived			-= ServerConnectionDidReceiveErrorRequest;
			
			_serverConnection.LobbyPlayerListRequestReceived		-= ServerConnectionDidReceiveLobbyPlayerListRequest;
			_serverConnection.LobbyGameListRequestReceived			-= ServerConnectionDidReceiveLobbyGameListRequest;
			_serverConnection.ObservableGameListRequestReceived		-= ServerConnectionDidReceiveObservableGameListRequest;
			_serverConnection.LobbyNewPlayerRequestReceived			-= ServerConnectionDidReceiveLobbyNewPlayerRequest;
			_serverConnection.LobbyPlayerLeftGameRequestReceived	-= ServerConnectionDidReceiveLobbyPlayerLeftGameRequest;
			
			_authenticationWorkflow.Authenticated					-= AuthenticationWorkflowDidAuthenticate;
			_authenticationWorkflow.DeAuthenticated					-= AuthenticationWorkflowDidDeAuthenticate;
		}

		/// <summary>
		/// LobbyState
		/// </summary>
		public void EnterLobby(Action<bool> completion = null, bool forceSendingRequest = false)
		{
			// When the client is not authenticated, the call is rejected before any state change:
			// completion gets false synchronously and nothing is sent, whatever
			// forceSendingRequest says.
			if (!GalterixTester.Test(_authenticationWorkflow.AuthenticationState == AuthenticationState.Authenticated, GalterixLogger.Severity.Error, _kModuleName, "Trying to enter the Lobby without being authenticated")) {
				if (completion != null) {
					completion(false);
				}
				return;
			}
            
            // Only warning here, because behaviour is undefined (wasInLobby = true, wasInLobby = false, etc...)
			if (!GalterixTester.Test(LobbyState != LobbyState.ExitingLobby, GalterixLogger.Severity.Warning, _kModuleName, "Trying to enter the Lobby while previous exit is still processing") && !forceSendingRequest) {
				if (completion != null) {
					completion(false);
				}
				return;
			}

            // A new entry supersedes a pending exit. The queued exit callbacks are dropped without
            // being called, so those callers never receive a result.
            if (!GalterixTester.Test(_exitLobbyCompletionHandlers.Count == 0, GalterixLogger.Severity.Warning, _kModuleName, "Previous Exit Lobby completion will be discarted")) {
                // Dequeue all
                Action<bool> exitCompletion;
                while (_exitLobbyCompletionHandlers.TryDequeue(out exitCompletion)) {}
            }
            
            // Only NotInLobby, or a forced call, sends a request. For example, a forced call while
            // InLobby moves the state to EnteringLobby, which empties the caches through the
            // setter before the server answers.
            if (LobbyState == LobbyState.NotInLobby || forceSendingRequest) {
                if (completion != null) {
					_enterLobbyCompletionHandlers.Enqueue(completion);
				}
				// The completion is queued before the state switch, and the state is set before
				// sending. A reply handled during or right after the send then finds
				// EnteringLobby, and the InLobby transition delivers true to this callback.
				LobbyState = LobbyState.EnteringLobby;
				_serverConnection.SendEnterLobbyRequest();
			} else if (LobbyState == LobbyState.EnteringLobby) {
				GalterixLogger.Debug(_kModuleName, "Already entering the Lobby");
                if (completion != null) {
					_enterLobbyCompletionHandlers.Enqueue(completion);
				}
			} else if (LobbyState == LobbyState.InLobby) {
				GalterixLogger.Debug(_kModuleName, "Already in the Lobby");
				if (completion != null) {
					completion(true);
				}
			} else {
				GalterixTester.ReportError(_kModuleName, "Unhandled state while entering lobby");
			}
		}
		/// <summary>
		/// Mirror of EnterLobby with the two pending states and queues swapped. It needs
		/// authentication, refuses while an entry is pending unless forced, drops pending enter
		/// completions, and sends only from InLobby or when forced.
		/// </summary>
		public void ExitLobby(Action<bool> completion = null, bool forceSendingRequest = false)
		{
			if (!GalterixTester.Test(_authenticationWorkflow.AuthenticationState == AuthenticationState.Authenticated, GalterixLogger.Severity.Error, _kModuleName, "Trying to exit the Lobby without being authenticated")) {
				if (completion != null) {
					completion(false);
				}
				return;
			}
            
			// Only warning here, because behaviour is undefined (wasInLobby = true, wasInLobby = false, etc...)
			if (!GalterixTester.Test(LobbyState != LobbyState.EnteringLobby, GalterixLogger.Severity.Warning, _kModuleName, "Trying to exit the Lobby while previous entering is still processing") && !forceSendingRequest) {
				if (completion != null) {
					completion(false);
				}
				return;
			}

            // Enter completions are only queued while EnteringLobby, which the guard above rejects
            // unless forced. In practice this drop applies to forced calls, and the dropped
            // callbacks are never called.
            if (!GalterixTester.Test(_enterLobbyCompletionHandlers.Count == 0, GalterixLogger.Severity.Warning, _kModuleName, "Previous Enter Lobby completion will be discarted")) {
                // Dequeue all
                Action<bool> enterCompletion;
                while (_enterLobbyCompletionHandlers.TryDequeue(out enterCompletion)) {}
            }
            
			// Switching to ExitingLobby empties the caches at once, so LobbyPlayers and the other
			// lobby getters return null from here on, before the server confirms.
			if (LobbyState == LobbyState.InLobby || forceSendingRequest) {
                if (completion != null) {
					_exitLobbyCompletionHandlers.Enqueue(completion);
				}
				LobbyState = LobbyState.ExitingLobby;
				_serverConnection.SendExitLobbyRequest();
			} else if (LobbyState == LobbyState.ExitingLobby) {
				GalterixLogger.Debug(_kModuleName, "Already exiting the Lobby");
                if (completion != null) {
					_exitLobbyCompletionHandlers.Enqueue(completion);
				}
			} else if (LobbyState == LobbyState.NotInLobby) {
				GalterixLogger.Debug(_kModuleName, "Already not in the Lobby");
				if (completion != null) {
					completion(true);
				}
			} else {
				GalterixTester.ReportError(_kModuleName, "Unhandled state while entering lobby");
			}
		}

		/// <summary>
		/// LobbyPlayers / LobbyPlayersUpdated
		/// </summary>
		public event Action<IList<Player>> LobbyPlayersUpdated;
		/// <summary>
		/// Replaced wholesale by each server player list and reset to empty on every lobby state
		/// change. Nothing here edits it in place.
		/// </summary>
		private IList<Player> _lobbyPlayers = new List<Player>();
		public IList<Player> LobbyPlayers
		{
			get
			{
				// Outside InLobby, including EnteringLobby and ExitingLobby, the getter returns
				// null instead of the cache, so callers must handle null.
				if(!GalterixTester.Test(LobbyState == LobbyState.InLobby, GalterixLogger.Severity.Error, _kModuleName, () => string.Format("LobbyPlayers are only available in the Lobby (LobbyState={0})", LobbyState))) {
					return null;
				}
				return _lobbyPlayers;
			}
			private set
			{
				// Every assignment raises LobbyPlayersUpdated with the new list, including the
				// empty list from a state change.
				_lobbyPlayers = value;
				if (LobbyPlayersUpdated != null) {
					LobbyPlayersUpdated(_lobbyPlayers);
				}
			}
		}
	    /// <summary>
	    /// One-shot query: it subscribes a reply handler and an error handler, sends the request,
	    /// and reports through completion once one of them sees the returned packet id.
	    /// </summary>
	    public void GetPlayerInformation(Action<ErrorCode?, Player> completion, int playerId)
	    {
	        if(!GalterixTester.Test(LobbyState == LobbyState.InLobby, GalterixLogger.Severity.Error, _kModuleName, () => string.Format("Trying to GetPlayerInformation without being in the Lobby (LobbyState={0})", LobbyState))) {
	            if (completion != null) {
	                completion(ErrorCode.WrongState, null);
	            }
	            return;
	        }
	        
	        // Holds -1 until the send returns the real id. The lambdas capture this variable
	        // itself, not its current value, so they compare against the id assigned at the end of
	        // the method.
	        long sentPacketId = -1L;
	        
	        // Declared null first so each lambda can refer to both delegates and unsubscribe both,
	        // whichever answer arrives first.
	        Action<LobbyPlayerInfoRequest, long> lobbyPlayerInfoRequestReceived = null;
	        Action<ErrorRequest, long> errorRequestReceived = null;
	        
	        lobbyPlayerInfoRequestReceived = (lobbyPlayerInfoRequest, receivedPacketId) =>
	                                         {
	                                             // Every LobbyPlayerInfoRequest from the connection
	                                             // reaches this handler. Replies to other requests,
	                                             // including other concurrent GetPlayerInformation
	                                             // calls, are ignored by id.
	                                             if (sentPacketId != receivedPacketId) {
	                                                 return;
	                                             }
                    
	                                             // Both handlers are removed on the first match, so
	                                             // completion runs at most once and the closures
	                                             // don't stay attached to the connection.
	                                             _serverConnection.LobbyPlayerInfoRequestReceived -= lobbyPlayerInfoRequestReceived;
	                                             _serverConnection.ErrorRequestReceived -= errorRequestReceived;
                    
	                                             Player player = lobbyPlayerInfoRequest.Player;
                    
	                                             // A mismatching WWWId is only logged through the
	                                             // test; the player is still passed to completion.
	                                             GalterixTester.Test(player.WWWId == playerId, GalterixLogger.Severity.Error, _kModuleName, () => string.Format("Player information {0} mismatch with request {1}", player.WWWId, playerId));
                    
	                                             if (completion != null) {
	                                                 completion(default(ErrorCode?), player);
	                                             }
	                                         };
	        
	        errorRequestReceived = (errorRequest, receivedPacketId) =>
	                               {
	                                   if (sentPacketId != receivedPacketId) {
	                                       return;
	                                   }
                    
	                                   _serverConnection.LobbyPlayerInfoRequestReceived -= lobbyPlayerInfoRequestReceived;
	                                   _serverConnection.ErrorRequestReceived -= errorRequestReceived;
                    
	                                   // Failure path: completion gets the server's error code and
	                                   // a null player.
	                                   ErrorCode errorCode = errorRequest.Code;
                    
	                                   if (completion != null) {
	                                       completion(errorCode, null);
	                                   }
	                               };
            
	        // The handlers are subscribed before sending, so a reply cannot arrive without a
	        // listener.
	        _serverConnection.LobbyPlayerInfoRequestReceived += lobbyPlayerInfoRequestReceived;
	        _serverConnection.ErrorRequestReceived += errorRequestReceived;
            
	        // The id is assigned only after subscribing; until this line both handlers hold -1.
	        sentPacketId = _serverConnection.SendAskPlayerInfoRequest(playerId);
	    }
		
		/// <summary>
		/// LobbyGames / LobbyJoinedGameIds / NewPlayer / PlayerLeftGame / LobbyGamesUpdated / LobbyJoinedGameIdsUpdated
		/// </summary>
		public event Action<IList<GameDetails>> LobbyGamesUpdated;
		public event Action<IList<long>> LobbyJoinedGameIdsUpdated;
		public event Action<GameDetails, int> NewPlayer;
		public event Action<GameDetails, Player> PlayerLeftGame;
		
		/// <summary>
		/// Cache of games listed in the lobby. Each game list message replaces it, and every state
		/// change empties it.
		/// </summary>
		private IList<GameDetails> _lobbyGames = new List<GameDetails>();
		public IList<GameDetails> LobbyGames
		{
			get
			{
				// Same rule as LobbyPlayers: the getter returns null outside InLobby.
				if(!GalterixTester.Test(LobbyState == LobbyState.InLobby, GalterixLogger.Severity.Error, _kModuleName, () => string.Format("LobbyGames are only available in the Lobby (LobbyState={0})", LobbyState))) {
					return null;
				}
				return _lobbyGames;
			}
			private set
			{
				_lobbyGames = value;
				if (LobbyGamesUpdated != null) {
					LobbyGamesUpdated(_lobbyGames);
				}
			}
		}
		
		/// <summary>
		/// Ids of games this client created or joined. CreateGame and JoinGame add to this list
		/// directly, and LeaveGame and StartGame remove from it. Those edits don't raise
		/// LobbyJoinedGameIdsUpdated; only an assignment through the setter does.
		/// </summary>
		private List<long> _lobbyJoinedGameIds = new List<long>();
		public IList<long> LobbyJoinedGameIds
		{
			get
			{
				if(!GalterixTester.Test(LobbyState == LobbyState.InLobby, GalterixLogger.Severity.Error, _kModuleName, () => string.Format("LobbyJoinedGames are only available in the Lobby (LobbyState={0})", LobbyState))) {
					return null;
				}
				// The getter hands out the live list, so callers see later additions and removals.
				return _lobbyJoinedGameIds;
			}
			private set
			{
				// The setter copies its argument with ToList, and the event receives a read-only
				// wrapper around that copy.
				_lobbyJoinedGameIds = value.ToList();
				if (LobbyJoinedGameIdsUpdated != null) {
					LobbyJoinedGameIdsUpdated(_lobbyJoinedGameIds.AsReadOnly());
				}
			}
		}

		/// <summary>
		/// Creates a game from the lobby and forwards password and the optional byte arrays as
		/// given. On success the new game's id is appended to the joined ids, and the server's
		/// GameDetails go to completion.
		/// </summary>
		public void CreateGame(Action<ErrorCode?, GameDetails> completion,
	                           GameConfiguration gameConfiguration, string password = "", byte[] userData = null, byte[] initialState = null, byte[] initialStateSummary = null)
		{
			if(!GalterixTester.Test(LobbyState == LobbyState.InLobby, GalterixLogger.Severity.Error, _kModuleName, () => string.Format("Trying to CreateGame without being in the Lobby (LobbyState={0})", LobbyState))) {
				if (completion != null) {
					completion(ErrorCode.WrongState, null);
				}
				return;
			}
			
			long sentPacketId = -1L;
            
			Action<LobbyGameCreatedRequest, long> lobbyGameCreatedRequestReceived = null;
			Action<ErrorRequest, long> errorRequestReceived = null;
			
			lobbyGameCreatedRequestReceived = (lobbyGameCreatedRequest, receivedPacketId) =>
			                                  {
			                                      if (sentPacketId != receivedPacketId) {
			                                          return;
			                                      }
                        
			                                      _serverConnection.LobbyGameCreatedRequestReceived -= lobbyGameCreatedRequestReceived;
			                                      _serverConnection.ErrorRequestReceived -= errorRequestReceived;
                        
			                                      GameDetails gameDetails = lobbyGameCreatedRequest.Game;
			                                      // List.Add does not check whether the id is already
			                                      // present.
			                                      _lobbyJoinedGameIds.Add(gameDetails.GameId);
                        
			                                      if (completion != null) {
			                                          completion(default(ErrorCode?), gameDetails);
			                                      }
			                                  };
			
			errorRequestReceived = (errorRequest, receivedPacketId) =>
			                       {
			                           if (sentPacketId != receivedPacketId) {
			                               return;
			                           }
                        
			                           _serverConnection.LobbyGameCreatedRequestReceived -= lobbyGameCreatedRequestReceived;
			                           _serverConnection.ErrorRequestReceived -= errorRequestReceived;
                        
			                           ErrorCode errorCode = errorRequest.Code;
                        
			                           if (completion != null) {
			                               completion(errorCode, null);
			                           }
			                       };
            
			_serverConnection.LobbyGameCreatedRequestReceived += lobbyGameCreatedRequestReceived;
			_serverConnection.ErrorRequestReceived += errorRequestReceived;
            
			sentPacketId = _serverConnection.SendLobbyCreateGameRequest(gameConfiguration, password, userData, initialState, initialStateSummary);
		}
		/// <summary>
		/// Three outcomes, each reported once. A matching LobbyNewPlayerRequest means the join
		/// succeeded, a LobbyJoinDeniedRequest carries the refusal cause, and an ErrorRequest
		/// carries an error code. GameDetails is passed only on success.
		/// </summary>
		public void JoinGame(Action<ErrorCode?, LobbyJoinDeniedRequest.Types.JoinError?, GameDetails> completion, long gameId, string password = "", byte[] userData = null)
		{
			if(!GalterixTester.Test(LobbyState == LobbyState.InLobby, GalterixLogger.Severity.Error, _kModuleName, () => string.Format("Trying to JoinGame without being in the Lobby (LobbyState={0})", LobbyState))) {
				if (completion != null) {
					completion(ErrorCode.WrongState, null, null);
				}
				return;
			}
			
			long sentPacketId = -1L;
			
			Action<LobbyNewPlayerRequest, long> lobbyNewPlayerRequestReceived = null;
			Action<LobbyJoinDeniedRequest, long> lobbyJoinDeniedRequestReceived = null;
			Action<ErrorRequest, long> errorRequestReceived = null;
			
			// The same matching LobbyNewPlayerRequest also reaches
			// ServerConnectionDidReceiveLobbyNewPlayerRequest, which raises NewPlayer separately
			// from this handler.
			lobbyNewPlayerRequestReceived = (lobbyNewPlayerRequest, receivedPacketId) =>
			                                {
			                                    if (sentPacketId != receivedPacketId) {
			                                        return;
			                                    }
                        
			                                    _serverConnection.LobbyNewPlayerRequestReceived -= lobbyNewPlayerRequestReceived;
			                                    _serverConnection.LobbyJoinDeniedRequestReceived -= lobbyJoinDeniedRequestReceived;
			                                    _serverConnection.ErrorRequestReceived -= errorRequestReceived;
                        
			                                    GameDetails gameDetails = lobbyNewPlayerRequest.Game;
                        
			                                    // A mismatching game id is only logged; the id of
			                                    // the returned game, not the requested one, is
			                                    // recorded below.
			                                    GalterixTester.Test(gameDetails.GameId == gameId, GalterixLogger.Severity.Error, _kModuleName, () => string.Format("Joined game {0} mismatch with requested game {1})", gameDetails.GameId, gameId));
                        
			                                    _lobbyJoinedGameIds.Add(gameDetails.GameId);
                        
			                                    if (completion != null) {
			                                        completion(default(ErrorCode?), default(LobbyJoinDeniedRequest.Types.JoinError?), gameDetails);
			                                    }
			                                };
			
			
			lobbyJoinDeniedRequestReceived = (lobbyJoinDeniedRequest, receivedPacketId) =>
			                                 {
			                                     if (sentPacketId != receivedPacketId) {
			                                         return;
			                                     }
                        
			                                     _serverConnection.LobbyNewPlayerRequestReceived -= lobbyNewPlayerRequestReceived;
			                                     _serverConnection.LobbyJoinDeniedRequestReceived -= lobbyJoinDeniedRequestReceived;
			                                     _serverConnection.ErrorRequestReceived -= errorRequestReceived;
                        
			                                     if (completion != null) {
			                                         // A denial is not an error: the error code stays
			                                         // null and the cause describes the refusal.
			                                         completion(default(ErrorCode?), lobbyJoinDeniedRequest.Cause, null);
			                                     }
			                                 };
			
			errorRequestReceived = (errorRequest, receivedPacketId) =>
			                       {
			                           if (sentPacketId != receivedPacketId) {
			                               return;
			                           }
                        
			                           _serverConnection.LobbyNewPlayerRequestReceived -= lobbyNewPlayerRequestReceived;
			                           _serverConnection.LobbyJoinDeniedRequestReceived -= lobbyJoinDeniedRequestReceived;
			                           _serverConnection.ErrorRequestReceived -= errorRequestReceived;
                        
			                           ErrorCode errorCode = errorRequest.Code;
                        
			                           if (completion != null) {
			                               completion(errorCode, default(LobbyJoinDeniedRequest.Types.JoinError?), null);
			                           }
			                       };
            
			_serverConnection.LobbyNewPlayerRequestReceived += lobbyNewPlayerRequestReceived;
			_serverConnection.LobbyJoinDeniedRequestReceived += lobbyJoinDeniedRequestReceived;
			_serverConnection.ErrorRequestReceived += errorRequestReceived;
            
			sentPacketId = _serverConnection.SendLobbyJoinGameRequest(gameId, password, userData);
		}
		/// <summary>
		/// Leaves a joined game. On success the server's GameDetails go to completion and the id is
		/// removed from the joined list. The same message also raises PlayerLeftGame through the
		/// constructor's handler.
		/// </summary>
		public void LeaveGame(Action<ErrorCode?, GameDetails> completion, long gameId)
		{
			if(!GalterixTester.Test(LobbyState == LobbyState.InLobby, GalterixLogger.Severity.Error, _kModuleName, () => string.Format("Trying to LeaveGame without being in the Lobby (LobbyState={0})", LobbyState))) {
				if (completion != null) {
					completion(ErrorCode.WrongState, null);
				}
				return;
			}
			
			long sentPacketId = -1L;
            
			Action<LobbyPlayerLeftGameRequest, long> lobbyPlayerLeftGameRequestReceived = null;
			Action<ErrorRequest, long> errorRequestReceived = null;
			
			lobbyPlayerLeftGameRequestReceived = (lobbyPlayerLeftGameRequest, receivedPacketId) =>
			                                     {
			                                         if (sentPacketId != receivedPacketId) {
			                                             return;
			                                         }
                        
			                                         _serverConnection.LobbyPlayerLeftGameRequestReceived -= lobbyPlayerLeftGameRequestReceived;
			                                         _serverConnection.ErrorRequestReceived -= errorRequestReceived;

			                                         // The leaving player is compared with the signed-in
			                                         // user from CoreApplication's OAuthGate; a mismatch
			                                         // is only logged.
			                                         User currentUserDetails = CoreApplication.Instance.OAuthGate.UserDetails;
                        
			                                         GalterixTester.Test(lobbyPlayerLeftGameRequest.LeavingPlayer.WWWId == currentUserDetails.UserId, GalterixLogger.Severity.Error, _kModuleName, () => string.Format("Current player {0} ({1}) mismatch with left player {2} ({3})", currentUserDetails.LoginName, currentUserDetails.UserId, lobbyPlayerLeftGameRequest.LeavingPlayer.Name, lobbyPlayerLeftGameRequest.LeavingPlayer.WWWId));
                        
			                                         GameDetails gameDetails = lobbyPlayerLeftGameRequest.Game;
                        
			                                         // Remove deletes the first occurrence and does
			                                         // nothing if the id is absent.
			                                         _lobbyJoinedGameIds.Remove(gameDetails.GameId);
                        
			                                         if (completion != null) {
			                                             completion(default(ErrorCode?), gameDetails);
			                                         }
			                                     };
			
			errorRequestReceived = (errorRequest, receivedPacketId) =>
			                       {
			                           if (sentPacketId != receivedPacketId) {
			                               return;
			                           }
                        
			                           _serverConnection.LobbyPlayerLeftGameRequestReceived -= lobbyPlayerLeftGameRequestReceived;
			                           _serverConnection.ErrorRequestReceived -= errorRequestReceived;
                        
			                           ErrorCode errorCode = errorRequest.Code;
                        
			                           if (completion != null) {
			                               completion(errorCode, null);
			                           }
			                       };
            
			_serverConnection.LobbyPlayerLeftGameRequestReceived += lobbyPlayerLeftGameRequestReceived;
			_serverConnection.ErrorRequestReceived += errorRequestReceived;
            
			sentPacketId = _serverConnection.SendLobbyLeaveGameRequest(gameId);
		}
		/// <summary>
		/// Asks the server to start a lobby game, forwarding fillWithRobots and data as given.
		/// Success arrives as a GameCreatedRequest whose Details go to completion; a
		/// LobbyStartGameDeniedRequest gives the refusal cause, and an ErrorRequest gives an error
		/// code.
		/// </summary>
		public void StartGame(Action<ErrorCode?, LobbyStartGameDeniedRequest.Types.StartError?, GameDetails> completion, long gameId, bool fillWithRobots = false, byte[] data = null)
		{
			if(!GalterixTester.Test(LobbyState == LobbyState.InLobby, GalterixLogger.Severity.Error, _kModuleName, () => string.Format("Trying to StartGame without being in the Lobby (LobbyState={0})", LobbyState))) {
				if (completion != null) {
					completion(ErrorCode.WrongState, null, null);
				}
				return;
			}
			
			long sentPacketId = -1L;
            
			Action<GameCreatedRequest, long> gameCreatedRequestReceived = null;
			Action<LobbyStartGameDeniedRequest, long> lobbyStartGameDeniedRequestReceived = null;
			Action<ErrorRequest, long> errorRequestReceived = null;
			
			gameCreatedRequestReceived = (gameCreatedRequest, receivedPacketId) =>
			                             {
			                                 if (sentPacketId != receivedPacketId) {
			                                     return;
			                                 }
                        
			                                 _serverConnection.GameCreatedRequestReceived -= gameCreatedRequestReceived;
			                                 _serverConnection.LobbyStartGameDeniedRequestReceived -= lobbyStartGameDeniedRequestReceived;
			                                 _serverConnection.ErrorRequestReceived -= errorRequestReceived;
                        
			                                 // A mismatching game id is only logged; the created
			                                 // game's details are still used.
			                                 GalterixTester.Test(gameCreatedRequest.Details.GameId == gameId, GalterixLogger.Severity.Error, _kModuleName, () => string.Format("Created game {0} mismatch with start game request {1}", gameCreatedRequest.Details.GameId, gameId));
                        
			                                 GameDetails gameDetails = gameCreatedRequest.Details;
                        
			                                 // Once the game has started, its id is no longer kept
			                                 // among the joined lobby games.
			                                 _lobbyJoinedGameIds.Remove(gameDetails.GameId);
                        
			                                 if (completion != null) {
			                                     completion(default(ErrorCode?), default(LobbyStartGameDeniedRequest.Types.StartError?), gameDetails);
			                                 }
			                             };
			
			lobbyStartGameDeniedRequestReceived = (lobbyStartGameDeniedRequest, receivedPacketId) =>
			                                      {
			                                          if (sentPacketId != receivedPacketId) {
			                                              return;
			                                          }
                        
			                                          _serverConnection.GameCreatedRequestReceived -= gameCreatedRequestReceived;
			                                          _serverConnection.LobbyStartGameDeniedRequestReceived -= lobbyStartGameDeniedRequestReceived;
			                                          _serverConnection.ErrorRequestReceived -= errorRequestReceived;
                        
			                                          if (completion != null) {
			                                              completion(default(ErrorCode?), lobbyStartGameDeniedRequest.Cause, null);
			                                          }
			                                      };
			
			errorRequestReceived = (errorRequest, receivedPacketId) =>
			                       {
			                           if (sentPacketId != receivedPacketId) {
			                               return;
			                           }
                        
			                           _serverConnection.GameCreatedRequestReceived -= gameCreatedRequestReceived;
			                           _serverConnection.LobbyStartGameDeniedRequestReceived -= lobbyStartGameDeniedRequestReceived;
			                           _serverConnection.ErrorRequestReceived -= errorRequestReceived;
                        
			                           ErrorCode errorCode = errorRequest.Code;
                        
			                           if (completion != null) {
			                               completion(errorCode, default(LobbyStartGameDeniedRequest.Types.StartError?), null);
			                           }
			                       };
            
			_serverConnection.GameCreatedRequestReceived += gameCreatedRequestReceived;
			_serverConnection.LobbyStartGameDeniedRequestReceived += lobbyStartGameDeniedRequestReceived;
			_serverConnection.ErrorRequestReceived += errorRequestReceived;
            
			sentPacketId = _serverConnection.SendLobbyStartGameRequest(gameId, fillWithRobots, data);
		}

		/// <summary>
		/// ObservableGames / ObservableGamesUpdated
		/// </summary>
		private event Action<IList<GameDetails>> _observableGamesUpdated;
		public event Action<IList<GameDetails>> ObservableGamesUpdated
		{
			add
			{
				// Adding a listener before SubscribeToObservableGames only logs a warning; the
				// handler is still added and also fires on each state-change reset.
				GalterixTester.Test(_subscribedToObservableGames == true, GalterixLogger.Severity.Warning, _kModuleName, "You should SubscribeToObservableGames");
				_observableGamesUpdated += value;
			}
			remove
			{
				_observableGamesUpdated -= value;
				// Warns when the last listener is removed while the subscription flag is still
				// set.
				GalterixTester.Test(!(_observableGamesUpdated == null && _subscribedToObservableGames == true), GalterixLogger.Severity.Warning, _kModuleName, "Don't forget to UnSubscribeToObservableGames");
			}
		}

		/// <summary>
		/// Starts null, unlike the other caches. Any state change replaces it with an empty list,
		/// so it is non-null once InLobby is reached.
		/// </summary>
		private IList<GameDetails> _observableGames;
		public IList<GameDetails> ObservableGames
		{
			get
			{
				if(!GalterixTester.Test(LobbyState == LobbyState.InLobby, GalterixLogger.Severity.Error, _kModuleName, () => string.Format("ObservableGames are only available in the Lobby (LobbyState={0})", LobbyState))) {
					return null;
				}
				// Reading without a subscription only warns; the list is still returned, and it is
				// empty unless the server has sent one.
				GalterixTester.Test(_subscribedToObservableGames == true, GalterixLogger.Severity.Warning, _kModuleName, "You should SubscribeToObservableGames");
				return _observableGames;
			}
			private set
			{
				_observableGames = value;
				if (_observableGamesUpdated != null) {
					_observableGamesUpdated(_observableGames);
				}
			}
		}

		/// <summary>
		/// Set when the request is sent and cleared on error, without waiting for the server's
		/// confirmation. A mismatching confirmation leaves it at the requested value.
		/// </summary>
		private bool _subscribedToObservableGames = false;
		/// <summary>
		/// Sends a subscribe or unsubscribe request for the observable game list. Completion gets
		/// true when the server's Subscribed flag equals the requested value.
		/// </summary>
		public void SubscribeToObservableGames(Action<ErrorCode?, bool> completion, bool subscribe = true)
		{
			if(!GalterixTester.Test(LobbyState == LobbyState.InLobby, GalterixLogger.Severity.Error, _kModuleName, () => string.Format("Trying to SubscribeToObservableGames without being in the Lobby (LobbyState={0})", LobbyState))) {
				if (completion != null) {
					completion(ErrorCode.WrongState, false);
				}
				return;
			}
			
			long sentPacketId = -1L;
			// The flag changes before the request goes out, so the warnings in the accessors above
			// follow the request immediately.
			_subscribedToObservableGames = subscribe;
            
			Action<SubscribedToObservableGameListRequest, long> subscribedToObservableGameListRequestReceived = null;
			Action<ErrorRequest, long> errorRequestReceived = null;
			
			subscribedToObservableGameListRequestReceived = (subscribedToObservableGameListRequest, receivedPacketId) =>
			                                                {
			                                                    if (sentPacketId != receivedPacketId) {
			                                                        return;
			                                                    }
                        
			                                                    _serverConnection.SubscribedToObservableGameListRequestReceived -= subscribedToObservableGameListRequestReceived;
			                                                    _serverConnection.ErrorRequestReceived -= errorRequestReceived;
                        
			                                                    bool subscribed = subscribedToObservableGameListRequest.Subscribed;
                        
			                                                    GalterixTester.Test(subscribed == subscribe, GalterixLogger.Severity.Error, _kModuleName, () => string.Format("SubscribeToObservableGames {0} mismatch with request {1}", subscribed, subscribe));
                        
			                                                    if (completion != null) {
			                                                        // For example, with subscribe true and a server
			                                                        // answer of Subscribed false, the test logs an error
			                                                        // and completion gets (null, false), while
			                                                        // _subscribedToObservableGames stays true.
			                                                        completion(default(ErrorCode?), subscribed == subscribe);
			                                                    }
			                                                };
			
			errorRequestReceived = (errorRequest, receivedPacketId) =>
			                       {
			                           if (sentPacketId != receivedPacketId) {
			                               return;
			                           }
                        
			                           _serverConnection.SubscribedToObservableGameListRequestReceived -= subscribedToObservableGameListRequestReceived;
			                           _serverConnection.ErrorRequestReceived -= errorRequestReceived;
                        
			                           // Any matching error clears the flag, even when the call
			                           // was an unsubscribe.
			                           _subscribedToObservableGames = false;
                        
			                           ErrorCode errorCode = errorRequest.Code;
			                           if (completion != null) {
			                               completion(errorCode, false);
			                           }
			                       };
            
			_serverConnection.SubscribedToObservableGameListRequestReceived += subscribedToObservableGameListRequestReceived;
			_serverConnection.ErrorRequestReceived += errorRequestReceived;
            
			sentPacketId = _serverConnection.SendSubscribeToObservableGameListRequest(subscribe);
		}
		/// <summary>
		/// Sends the same request with subscribe false; true in completion means the server
		/// confirmed the unsubscription.
		/// </summary>
		public void UnSubscribeToObservableGames(Action<ErrorCode?, bool> completion)
		{
			SubscribeToObservableGames(completion, false);
		}

		/// <summary>
		/// Starts observing a game or, with observe false, stops. Both requests are answered by a
		/// GameObservedRequest, so one pair of handlers serves both directions.
		/// </summary>
		public void StartObserveGame(Action<ErrorCode?, GameObservedRequest.Types.Status?, StatusReport> completion, long gameId, bool observe = true)
		{
			if(!GalterixTester.Test(LobbyState == LobbyState.InLobby, GalterixLogger.Severity.Error, _kModuleName, () => string.Format("Trying to StartObserveGame without being in the Lobby (LobbyState={0})", LobbyState))) {
				if (completion != null) {
					completion(ErrorCode.WrongState, null, null);
				}
				return;
			}
			
			long sentPacketId = -1L;
            
			Action<GameObservedRequest, long> gameObservedRequestReceived = null;
			Action<ErrorRequest, long> errorRequestReceived = null;
			
			gameObservedRequestReceived = (gameObservedRequest, receivedPacketId) =>
			                              {
			                                  if (sentPacketId != receivedPacketId) {
			                                      return;
			                                  }
                        
			                                  _serverConnection.GameObservedRequestReceived -= gameObservedRequestReceived;
			                                  _serverConnection.ErrorRequestReceived -= errorRequestReceived;
                        
			                                  // Only an Ok status triggers the game id check. Any
			                                  // status is passed to completion together with the
			                                  // GameStatus report.
			                                  if (gameObservedRequest.Status == GameObservedRequest.Types.Status.Ok) {
			                                      GalterixTester.Test(gameObservedRequest.GameId == gameId, GalterixLogger.Severity.Error, _kModuleName, () => string.Format("Observed game {0} mismatch with request {1}", gameObservedRequest.GameId, gameId));
			                                  }
                        
			                                  if (completion != null) {
			                                      completion(default(ErrorCode?), gameObservedRequest.Status, gameObservedRequest.GameStatus);
			                                  }
			                              };
			
			errorRequestReceived = (errorRequest, receivedPacketId) =>
			                       {
			                           if (sentPacketId != receivedPacketId) {
			                               return;
			                           }
                        
			                           _serverConnection.GameObservedRequestReceived -= gameObservedRequestReceived;
			                           _serverConnection.ErrorRequestReceived -= errorRequestReceived;
                        
			                           ErrorCode errorCode = errorRequest.Code;
                        
			                           if (completion != null) {
			                               completion(errorCode, default(GameObservedRequest.Types.Status?), null);
			                           }
			                       };
            
			_serverConnection.GameObservedRequestReceived += gameObservedRequestReceived;
			_serverConnection.ErrorRequestReceived += errorRequestReceived;
            
			// The ternary picks which request to send; the id it returns is the one both handlers
			// match against.
			sentPacketId = (observe) ? _serverConnection.SendStartObserveGameRequest(gameId) : _serverConnection.SendStopObserveGameRequest(gameId);
		}
		/// <summary>
		/// Reuses StartObserveGame with observe false and drops the StatusReport argument before
		/// calling completion.
		/// </summary>
		public void StopObserveGame(Action<ErrorCode?, GameObservedRequest.Types.Status?> completion, long gameId)
		{
			StartObserveGame((errorCode, status, statusReport) =>
			                 {
			                     if (completion != null) {
			                         completion(errorCode, status);
			                     }
			                 }, gameId, false);
		}
		
		/// <summary>
		/// ServerConnectionWorkflow handlers
		/// </summary>
		void ServerConnectionDidReceiveLobbyEnteredRequest(LobbyEnteredRequest lobbyEnteredRequest, long packetId)
		{
			// A server confirmation of entry sets InLobby, which resets the caches, calls the
			// queued completions and raises EnteredLobby. This happens whether or not an
			// EnterLobby call was pending.
			LobbyState = LobbyState.InLobby;
		}
		void ServerConnectionDidReceiveLobbyExitedRequest(LobbyExitedRequest lobbyExitedRequest, long packetId)
		{
			// A server confirmation of exit sets NotInLobby, with the matching completions and
			// ExitedLobby.
			LobbyState = LobbyState.NotInLobby;
		}
		/// <summary>
		/// PlayerAlreadyInLobby and PlayerNotInLobby are taken as proof of the current membership.
		/// Every other code is left to the per-request handlers.
		/// </summary>
		void ServerConnectionDidReceiveErrorRequest(ErrorRequest lobbyErrorRequest, long packetId)
		{
			switch (lobbyErrorRequest.Code) {
				case ErrorCode.PlayerAlreadyInLobby: // Asked to enter lobby but actually already entered
					GalterixLogger.Warning(_kModuleName, "Player was already in the lobby");
					// For example, during EnteringLobby this settles the queued enter completions
					// with true, just as a normal entry would.
					LobbyState = LobbyState.InLobby;
					break;
				case ErrorCode.PlayerNotInLobby: // Asked to exit lobby but actually already exited
					GalterixLogger.Warning(_kModuleName, "Player was not already in the lobby");
					// During ExitingLobby this settles the queued exit completions with true.
					LobbyState = LobbyState.NotInLobby;
					break;
			}
		}

		void ServerConnectionDidReceiveLobbyPlayerListRequest(LobbyPlayerListRequest lobbyPlayerListRequest, long packetId)
		{
			// The player list arrives as a byte field. It is turned into a byte array and passed
			// to ScalableServerHelper.GetObjectFromDeflateData to obtain the typed PlayerList.
			var datas = lobbyPlayerListRequest.PlayerList.ToByteArray();
			var playerList = ScalableServerHelper.GetObjectFromDeflateData<LobbyPlayerListRequest.Types.PlayerList>(datas);
			var players = playerList.Players;

			List<Player> lobbyPlayers = new List<Player>();
			// Each SmallPlayer is copied field by field into a new Player; any Player field not
			// set here keeps its default.
			foreach (SmallPlayer player in players)
			{
				Player p = new Player();
				p.WWWId = player.WWWId;
				p.Name = player.Name;
				p.Karma = player.Karma;
				p.RankScore = player.RankScore;
				p.Rank = player.Rank;
				p.NbGames = player.NbGames;	
				p.Language = player.Language;

				lobbyPlayers.Add(p);
			}
			// One assignment replaces the whole cache and raises LobbyPlayersUpdated once per
			// message.
			LobbyPlayers = lobbyPlayers;
		}
		void ServerConnectionDidReceiveLobbyGameListRequest(LobbyGameListRequest lobbyGameListRequest, long packetId)
		{
			var datas = lobbyGameListRequest.GameList.ToByteArray();
			// Decoded the same way as the player list, into a GameList.
			var gameList = ScalableServerHelper.GetObjectFromDeflateData<GameList>(datas);
            var games = gameList.Games;

            // ToList copies the games into a new list before it replaces the cache.
            LobbyGames = games.ToList();
		}
		void ServerConnectionDidReceiveObservableGameListRequest(ObservableGameListRequest observableGameListRequest, long packetId)
		{
			var datas = observableGameListRequest.GameList.ToByteArray();
			var gameList = ScalableServerHelper.GetObjectFromDeflateData<GameList>(datas);
			var games = gameList.Games;
			
			// Replaces the observable cache and raises its event, whether or not the subscription
			// flag is set.
			ObservableGames = games.ToList();
		}
		void ServerConnectionDidReceiveLobbyNewPlayerRequest(LobbyNewPlayerRequest lobbyNewPlayerRequest, long packetId)
		{
			// Raised for every LobbyNewPlayerRequest, including the reply to this client's own
			// JoinGame.
			if (NewPlayer != null) {
				NewPlayer(lobbyNewPlayerRequest.Game, lobbyNewPlayerRequest.JoiningPlayer);
			}
		}
		void ServerConnectionDidReceiveLobbyPlayerLeftGameRequest(LobbyPlayerLeftGameRequest lobbyPlayerLeftGameRequest, long packetId)
		{
			if (PlayerLeftGame != null) {
				// Raised for every LobbyPlayerLeftGameRequest, including the reply to this
				// client's own LeaveGame.
				PlayerLeftGame(lobbyPlayerLeftGameRequest.Game, lobbyPlayerLeftGameRequest.LeavingPlayer);
			}
		}
		
		/// <summary>
		/// AuthenticationWorkflow handlers
		/// </summary>
		void AuthenticationWorkflowDidAuthenticate()
		{
			// Re-enters only if the last sign-out happened while entering or in the lobby and
			// automatic re-entry is enabled. The forced call skips the state guards, though the
			// state is already NotInLobby after the sign-out.
			if (_deAuthenticatedWhileInLobby && AutomaticallyEnterLobbyAgainAfterReAuthentication) {
				EnterLobby(null, true);
			}
		}
		void AuthenticationWorkflowDidDeAuthenticate()
		{
			// Evaluated before the assignment below, because that assignment changes LobbyState to
			// NotInLobby and would otherwise make this always false.
			_deAuthenticatedWhileInLobby = LobbyState == LobbyState.EnteringLobby || LobbyState == LobbyState.InLobby;
			// The forced NotInLobby fails the pending enter completions and succeeds the pending
			// exit completions without any server message.
			LobbyState = LobbyState.NotInLobby;
		}
		/// <summary>
		/// Written only on sign-out and not cleared on sign-in, so it keeps its value until the
		/// next sign-out recomputes it.
		/// </summary>
		bool _deAuthenticatedWhileInLobby;
        
		void CallEnterLobbyCompletion(bool success)
		{
			// An empty queue returns at once, without logging.
			if (_enterLobbyCompletionHandlers.Count == 0) {
				return;
			}
			// The count is captured only for the "n / count" debug message.
			int count = _enterLobbyCompletionHandlers.Count;
			int current = 0;
			Action<bool> completion;
			// TryDequeue removes each callback before it is invoked, so each runs once, in FIFO
			// order.
			while (_enterLobbyCompletionHandlers.TryDequeue(out completion))
			{
				GalterixLogger.Debug(_kModuleName, string.Format("Calling Enter Lobby Completion {0} / {1}", ++current, count));
				completion(success);
			}
		}
		void CallExitLobbyCompletion(bool success)
		{
			// Mirror of CallEnterLobbyCompletion for the exit queue; an empty queue returns
			// without logging.
			if (_exitLobbyCompletionHandlers.Count == 0) {
				return;
			}
			int count = _exitLobbyCompletionHandlers.Count;
			int current = 0;
			Action<bool> completion;
			// Each exit callback is dequeued before it is called with the same success value as
			// the others.
			while (_exitLobbyCompletionHandlers.TryDequeue(out completion))
			{
				GalterixLogger.Debug(_kModuleName, string.Format("Calling Exit Lobby Completion {0} / {1}", ++current, count));
				completion(success);
			}
		}
	}
}
