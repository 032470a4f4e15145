using System;
using System.Collections.Generic;
using System.Linq;
using com.zenmerix.@async;
using TorsaNix.Utils;





namespace TorsaNix.Network.ScalableServer
{
    /// <summary>
    /// Social and game-session requests for a signed-in player. Every public request first checks
    /// that the player is authenticated; when the check fails, the completion gets
    /// ErrorCode.WrongState and nothing is sent.
    /// </summary>
    public class GeneralWorkflow : IDisposable
    {
        const string _kModuleName = "GeneralWorkflow";

        ServerConnection _serverConnection;
        AuthenticationWorkflow _authenticationWorkflow;

        /// <summary>
        /// Must run before any other member is used, since every request reads _serverConnection
        /// and _authenticationWorkflow. Push handlers are attached only on authentication and
        /// detached on de-authentication, so presence, statistics and invitation pushes are handled
        /// only while signed in.
        /// </summary>
        public void Init(ScalableServerManager scalableServerManager)
        {
            _serverConnection = scalableServerManager.ServerConnection;

            _authenticationWorkflow = scalableServerManager.AuthenticationWorkflow;
            _authenticationWorkflow.Authenticated += AuthenticationWorkflowDidAuthenticate;
            _authenticationWorkflow.DeAuthenticated += AuthenticationWorkflowDidDeAuthenticate;
        }


        /// <summary>
        /// Detaches the authentication events, and the server push handlers attached in
        /// AuthenticationWorkflowDidAuthenticate.
        /// </summary>
        public void Dispose()
        {
            _authenticationWorkflow.Authenticated -= AuthenticationWorkflowDidAuthenticate;
            _authenticationWorkflow.DeAuthenticated -= AuthenticationWorkflowDidDeAuthenticate;
            AuthenticationWorkflowDidDeAuthenticate();
        }


        /// <summary>
        /// Received when a buddy change their presence
        /// </summary>
        /// <param name="asyncBuddyPresencePartialUpdateRequest"></param>
        void ServerConnectionDidReceiveAsyncBuddyPresencePartialUpdateRequest(AsyncBuddyPresencePartialUpdateRequest asyncBuddyPresencePartialUpdateRequest, long packetId)
        {
            // Both lists are copied before the dictionary is updated.
            var presents = asyncBuddyPresencePartialUpdateRequest.Present.ToList();
            var absents = asyncBuddyPresencePartialUpdateRequest.Absent.ToList();
            
            Dictionary<int, Presence> updatedPresences = new Dictionary<int, Presence> ();
            
            // An id that is not yet in _presences is added here, even if it was never passed to
            // RegisterPresence.
            foreach (var i in presents)
            {
                _presences[i] = Presence.present;
                updatedPresences[i] = Presence.present;
            }
            
            // Absents are applied after presents, so an id listed in both ends up absent.
            foreach (var i in absents)
            {
                _presences[i] = Presence.absent;
                updatedPresences[i] = Presence.absent;
            }

            // Listeners receive only the ids named in this update, not the whole table.
            CallPresenceDidChange(updatedPresences);
        }


        /// <summary>
        /// Every server statistics push replaces LatestServerStatistics, and the setter raises
        /// ServerStatisticsDidChange.
        /// </summary>
        void ServerConnectionDidReceiveServerStatisticsRequest(ServerStatisticsRequest serverStatisticsRequest, long packetId)
        {
            LatestServerStatistics = new GeneralWorkflow.ServerStatistics {
                hostedGames = serverStatisticsRequest.HostedGames,
                players = serverStatisticsRequest.Players,
                connectedPlayers = serverStatisticsRequest.ConnectedPlayers
            };
        }


        /// <summary>
        /// Raised for every invitation answer pushed while authenticated. This includes replies to
        /// this client's own AnswerInvitation, which arrive on the same event.
        /// </summary>
        void ServerConnectionDidReceiveInvitationAnsweredRequest(InvitationAnsweredRequest invitationAnsweredRequest, long packetId)
        {
            invitationAnsweredListener?.Invoke(invitationAnsweredRequest.GameId, invitationAnsweredRequest.Invitee, invitationAnsweredRequest.Accept);
        }


        void AuthenticationWorkflowDidAuthenticate()
        {
            _serverConnection.AsyncBuddyPresencePartialUpdateRequestReceived += ServerConnectionDidReceiveAsyncBuddyPresencePartialUpdateRequest;
            _serverConnection.ServerStatisticsRequestReceived += ServerConnectionDidReceiveServerStatisticsRequest;
            _serverConnection.InvitationAnsweredRequestReceived += ServerConnectionDidReceiveInvitationAnsweredRequest;
        }


        void AuthenticationWorkflowDidDeAuthenticate()
        {
            _serverConnection.AsyncBuddyPresencePartialUpdateRequestReceived -= ServerConnectionDidReceiveAsyncBuddyPresencePartialUpdateRequest;
            _serverConnection.ServerStatisticsRequestReceived -= ServerConnectionDidReceiveServerStatisticsRequest;
            _serverConnection.InvitationAnsweredRequestReceived -= ServerConnectionDidReceiveInvitationAnsweredRequest;
            // The subscription ends with the connection.
            _subscribedToPresenceService = false;
        }


        #region Buddies management

        /// <summary>
        /// One entry of the buddy list. playerActivity keeps its default when the server sends no
        /// activity for the player.
        /// </summary>
        public struct Buddy
        {
            public com.zenmerix.Player player;
            public com.zenmerix.PlayerActivity playerActivity;
            public bool present;
        }


        /// <summary>
        /// The GetBuddyList API command sends a request to retrieve the list of buddies of the current player.
        /// The request must be authenticated.
        /// </summary>
        /// <param name="completion">
        /// The completion callback parameter of the API should be a node with a single "buddyList" parameter.
        /// The value of “buddyList” is a node that is a collection of nodes, one per buddy, containing the
        /// following parameters:
        /// - id: the buddy unique id.
        /// - partner: the partner that owns the account of the buddy.
        /// - name: the buddy name.
        /// - webCardTextCode: the buddy web card custom field (e.g "topMessage" or "customMessageField3" for Nordadex Games).
        /// - webCardIllustrationCode: the buddy web card illustration code to call PlayerWebCardIllustrationCode
        ///   request with. This is typically used for custom web card illustration.
        /// - webCardIconCode: the buddy web card illustration code to call PlayerWebCardIcon
        ///   helper with (in `WebCardHelper`.cs). This is typically used for predefined web cards.
        /// - awardTitleCode: the code of the title earned by the buddy.
        /// - awardIllustrationCode: the award illustration of the award the buddy is displaying as web card icon.
        /// - awardDate: the date at which the award was granted.
        /// - awardName: the name of the award.
        /// - awardSuitableFor: the game name that can display the award.
        /// - activity: a cryptic code identifying what the buddy is currently doing - use PresentToBeConfigured if you want to display a custom message.
        /// - parameter: a parameter of the activity (typically game name).
        /// The user with whom you establish a buddy relation will receive a BuddyAdded request.
        /// The users you are buddies with and the buddies in your buddy list will always receive your updated presence
        /// through a AsyncBuddyPresencePartialUpdate request of your state update through an UpdatePlayerPresenceService
        /// or SubscribePresenceService request.
        /// </param>
        /// <param name="webCardFilter">The filter for web card customContentKey</param>
        public void GetBuddyList(Action<ErrorCode?, List<Buddy>> completion, List<string> webCardFilter = null)
        {
            // Every request below follows the same pattern. Two one-shot handlers are attached,
            // the reply handler and the shared error handler. Each handler ignores packets whose
            // id differs from the id returned by the send. Whichever handler matches first
            // detaches both, so the completion runs once.
            if (!GalterixTester.Test(_authenticationWorkflow.AuthenticationState == AuthenticationState.Authenticated, GalterixLogger.Severity.Error, _kModuleName, "Trying to GetBuddyList without being authenticated", 1)) {
                completion?.Invoke(ErrorCode.WrongState, null);
                return;
            }

            // Stays -1 until the send returns an id. Any reply checked before then is compared
            // against -1.
            long sentPacketId = -1L;

            Action<AsyncBuddyListContentRequest, long> asyncBuddyListContentRequestReceived = null;
            Action<ErrorRequest, long> errorRequestReceived = null;


            asyncBuddyListContentRequestReceived = (AsyncBuddyListContentRequest asyncBuddyListContentRequest, long receivedPacketId) =>
            {
                // These events are shared by every pending request, so replies to other requests
                // must be skipped without detaching.
                if (sentPacketId != receivedPacketId)
                {
                    return;
                }

                // Both handlers are detached here. Otherwise a later error with the same id could
                // call the completion a second time.
                _serverConnection.AsyncBuddyListContentRequestReceived -= asyncBuddyListContentRequestReceived;
                _serverConnection.ErrorRequestReceived -= errorRequestReceived;

                List<Buddy> buddies = new List<Buddy>(asyncBuddyListContentRequest.Buddies.Player.Count);
                foreach (var player in asyncBuddyListContentRequest.Buddies.Player)
                {
                    Buddy buddy = new Buddy();
                    buddy.player = player;

                    // Activity is matched by PlayerId against WWWId. If several entries match, the
                    // last one wins.
                    foreach (var asyncBuddy in asyncBuddyListContentRequest.Buddies.Buddy)
                    {
                        if (asyncBuddy.PlayerId == player.WWWId)
                        {
                            buddy.playerActivity = asyncBuddy.Activity;
                        }
                    }
                    // A player is present only when its WWWId appears in the Present list of this
                    // reply. The _presences table is not consulted or updated here.
                    buddy.present = asyncBuddyListContentRequest.Buddies.Present.Contains(player.WWWId);

                    buddies.Add(buddy);
                }

                completion?.Invoke(null, buddies);
            };


            // Errors arrive on a single shared event, so the packet id is the only thing tying an
            // error to this request.
            errorRequestReceived = (ErrorRequest errorRequest, long receivedPacketId) =>
            {
                // Received an error
                if (sentPacketId != receivedPacketId)
                {
                    return;
                }

                _serverConnection.AsyncBuddyListContentRequestReceived -= asyncBuddyListContentRequestReceived;
                _serverConnection.ErrorRequestReceived -= errorRequestReceived;

                ErrorCode code = errorRequest.Code;
                completion?.Invoke(code, null);
            };


            // Handlers are attached before the send, so a reply processed after the send returns
            // cannot be missed.
            _serverConnection.AsyncBuddyListContentRequestReceived += asyncBuddyListContentRequestReceived;
            _serverConnection.ErrorRequestReceived += errorRequestReceived;

            sentPacketId = _serverConnection.SendAsyncBuddyListRequest(webCardFilter);
        }


        /// <summary>
        /// The AddBuddy request sends a request to add a given player as a buddy to the current player. The
        /// current player is buddy with any player who is added. A player will always be a buddy with the users
        /// and the buddies in its buddy list.
        ///
        /// The AddBuddy request must be authenticated. The player that should be added as a buddy is identified using
        /// the playerId. The user with whom you establish a buddy relation will receive a BuddyAdded request.
        /// </summary>
        /// <param name="completion">
        /// Its parameter is a node that contains a single “addedBuddy” child for the information of the added buddy.
        /// It will contains the following parameters:
        /// - id: the buddy unique id.
        /// - partner: the partner that owns the account of the added buddy.
        /// - name: the added buddy name.
        /// - webCardTextCode: the added buddy web card custom field (e.g "topMessage" or "customMessageField3" for Nordadex Games).
        /// - webCardIllustrationCode: the added buddy web card illustration code to call PlayerWebCardIllustrationCode
        ///   request with. This is typically used for custom web card illustration.
        /// - webCardIconCode: the added buddy web card illustration code to call PlayerWebCardIcon
        ///   helper with (in `WebCardHelper`.cs). This is typically used for predefined web cards.
        /// - awardTitleCode: the code of the title earned by the added buddy.
        /// - awardIllustrationCode: the award illustration of the award the added buddy is displaying as web card icon.
        /// - awardDate: the date at which the award was granted.
        /// - awardName: the name of the award.
        /// - awardSuitableFor: the game name that can display the award.
        /// - activity: a cryptic code identifying what the added buddy is currently doing - use PresentToBeConfigured if you want to display a custom message.
        /// - parameter: a parameter of the activity (typically game name).
        /// </param>
        /// <param name="playerId">The id of the player to add</param>
        public void AddBuddy(Action<ErrorCode?> completion, int playerId)
        {
            if (!GalterixTester.Test(_authenticationWorkflow.AuthenticationState == AuthenticationState.Authenticated, GalterixLogger.Severity.Error, _kModuleName, "Trying to AddBuddy without being authenticated", 2)) {
                completion?.Invoke(ErrorCode.WrongState);
                return;
            }

            long sentPacketId = -1L;

            Action<AsyncBuddyAddedRequest, long> asyncBuddyAddedRequestReceived = null;
            Action<ErrorRequest, long> errorRequestReceived = null;


            asyncBuddyAddedRequestReceived = (AsyncBuddyAddedRequest asyncBuddyAddedRequest, long receivedPacketId) =>
            {
                if (sentPacketId != receivedPacketId)
                {
                    return;
                }

                _serverConnection.AsyncBuddyAddedRequestReceived -= asyncBuddyAddedRequestReceived;
                _serverConnection.ErrorRequestReceived -= errorRequestReceived;

                com.zenmerix.Player addedBuddy = asyncBuddyAddedRequest.AddedBuddy;
                // A mismatch is only logged. The completion still reports success.
                GalterixTester.Test(addedBuddy.WWWId == playerId, GalterixLogger.Severity.Error, _kModuleName, () => $"Added buddy {addedBuddy.Id} mismatch with request {playerId}", 3);

                completion?.Invoke(null);
            };


            errorRequestReceived = (ErrorRequest errorRequest, long receivedPacketId) =>
            {
                // Received an error
                if (sentPacketId != receivedPacketId)
                {
                    return;
                }

                _serverConnection.AsyncBuddyAddedRequestReceived -= asyncBuddyAddedRequestReceived;
                _serverConnection.ErrorRequestReceived -= errorRequestReceived;

                ErrorCode code = errorRequest.Code;
                completion?.Invoke(code);
            };


            _serverConnection.AsyncBuddyAddedRequestReceived += asyncBuddyAddedRequestReceived;
            _serverConnection.ErrorRequestReceived += errorRequestReceived;

            AsyncBuddy buddy = new AsyncBuddy();
            buddy.PlayerId = playerId;
            sentPacketId = _serverConnection.SendAsyncBuddyManagementRequest(AsyncBuddyManagementRequest.Types.Operation.Add, buddy);
        }
       

        /// <summary>
        /// The RemoveBuddy request sends a request to remove a given player as a buddy to the current player.
        ///
        /// The RemoveBuddy request must be authenticated. The player that should be removed as a buddy is identified using
        /// the playerId.
        /// The users with whom you were buddies with and the buddies that were in your buddy list will not receive your 
        /// updated presence through a AsyncBuddyPresencePartialUpdate request of your state update through an 
        /// UpdatePlayerPresenceService or SubscribePresenceService request.
        /// </summary>
        /// <param name="completion">The empty completion handler</param>
        /// <param name="playerId">The id of the player to remove</param>
        public void RemoveBuddy(Action<ErrorCode?> completion, int playerId)
        {
            if (!GalterixTester.Test(_authenticationWorkflow.AuthenticationState == AuthenticationState.Authenticated, GalterixLogger.Severity.Error, _kModuleName, "Trying to RemoveBuddy without being authenticated", 4)) {
                completion?.Invoke(ErrorCode.WrongState);
                return;
            }

            long sentPacketId = -1L;

            Action<AsyncBuddyRemovedRequest, long> asyncBuddyRemovedRequestReceived = null;
            Action<ErrorRequest, long> errorRequestReceived = null;


            asyncBuddyRemovedRequestReceived = (AsyncBuddyRemovedRequest asyncBuddyRemovedRequest, long receivedPacketId) =>
            {
                if (sentPacketId != receivedPacketId)
                {
                    return;
                }

                _serverConnection.AsyncBuddyRemovedRequestReceived -= asyncBuddyRemovedRequestReceived;
                _serverConnection.ErrorRequestReceived -= errorRequestReceived;

                AsyncBuddy removedBuddy = asyncBuddyRemovedRequest.RemovedBuddy;
                // A mismatch is only logged. The completion still reports success.
                GalterixTester.Test(removedBuddy.PlayerId == playerId, GalterixLogger.Severity.Error, _kModuleName, () => $"Removed buddy {removedBuddy.PlayerId} mismatch with request {playerId}", 5);

                completion?.Invoke(null);
            };


            errorRequestReceived = (ErrorRequest errorRequest, long receivedPacketId) =>
            {
                // Received an error
                if (sentPacketId != receivedPacketId)
                {
                    return;
                }

                _serverConnection.AsyncBuddyRemovedRequestReceived -= asyncBuddyRemovedRequestReceived;
                _serverConnection.ErrorRequestReceived -= errorRequestReceived;

                ErrorCode code = errorRequest.Code;
                completion?.Invoke(code);
            };


            _serverConnection.AsyncBuddyRemovedRequestReceived += asyncBuddyRemovedRequestReceived;
            _serverConnection.ErrorRequestReceived += errorRequestReceived;

            AsyncBuddy buddy = new AsyncBuddy { PlayerId = playerId };
            sentPacketId = _serverConnection.SendAsyncBuddyManagementRequest(AsyncBuddyManagementRequest.Types.Operation.Remove, buddy);
        }

        #endregion


        #region Ignores management


        /// <summary>
        /// The GetIgnoreList API command sends a request to retrieve the list of ignores of the current player.
        /// The request must be authenticated.
        /// The player who issues the GetIgnoreList request doesn't receive any notification.
        /// </summary>
        /// <param name="completion">
        /// The completion callback parameter of the API should be a node with a single "ignoreList" parameter.
        /// The value of “ignoreList” is a node that is a collection of nodes, one per ignored players, containing the
        /// following parameters:
        /// - id: the player unique id.
        /// - partner: the partner that owns the account of the ignore.
        /// - name: the player name.
        /// - webCardCode: the player web card custom field (e.g "topMessage" or "customMessageField3" for Nordadex Games).
        /// - webCardIllustrationCode: the player web card illustration code to call PlayerWebCardIllustrationCode
        ///   request with. This is typically used for custom web card illustration.
        /// - webCardIconCode: the player web card illustration code to call PlayerWebCardIcon
        ///   helper with (in `WebCardHelper`.cs). This is typically used for predefined web cards.
        /// - awardTitleCode: the code of the title earned by the player.
        /// - awardIllustrationCode: the award illustration of the award the player is displaying as web card icon.
        /// - awardDate: the date at which the award was granted.
        /// - awardName: the name of the award.
        /// - awardSuitableFor: the game name that can display the award.
        /// </param>
        /// <param name="webCardFilter"></param>
        /// The web card filter: only player with web cards matching the filter will be answered. This filter accepts
        /// several different filter types:
        /// * Match exactly the web card content. For instant the top message “foo bar” will matches only if the web card is
        /// exactly “foo bar”. A filter with a single element “*” will accepts everything. Furthermore, if you use
        /// HideWebCard , then the web card is considered as being empty, so to accepts it with this filter, you need
        /// to use the “Empty” filter instead.
        /// * Match exactly one of the strings in the list. For instant if your filter contains “foo” and “bar”, then it
        /// will match both web card “foo” and web card “bar”
        /// * Match a prefix in the list suffixed by the content “*”. For instant if your filter contains “foo*” then it
        /// will match web card “foo” and web card “foobar” , but not the web card “bar”.
        /// * The filter does not allow searching with spaces. So if for instance you wants to search a player with the a
        /// web card starting with “foo” you have to search “foo*”. Searching “foo *” will simply not match.
        /// * The filter does not allow to match a prefix having “*” character inside. Any additional “*” characters inside a prefix will simply be ignored. So if you put “foo*bar” in the filter, it will just be equivalent to “foo”
        /// </param>
        public void GetIgnoreList(Action<ErrorCode?, List<com.zenmerix.Player>> completion, List<string> webCardFilter = null)
        {
            if (!GalterixTester.Test(_authenticationWorkflow.AuthenticationState == AuthenticationState.Authenticated, GalterixLogger.Severity.Error, _kModuleName, "Trying to GetIgnoreList without being authenticated", 6)) {
                completion?.Invoke(ErrorCode.WrongState, null);
                return;
            }

            long sentPacketId = -1L;

            Action<AsyncIgnoreListContentRequest, long> asyncIgnoreListContentRequestReceived = null;
            Action<ErrorRequest, long> errorRequestReceived = null;


            asyncIgnoreListContentRequestReceived = (AsyncIgnoreListContentRequest asyncIgnoreListContentRequest, long receivedPacketId) =>
            {
                // Received an answer to our request
                if (sentPacketId != receivedPacketId)
                {
                    return;
                }

                _serverConnection.AsyncIgnoreListContentRequestReceived -= asyncIgnoreListContentRequestReceived;
                _serverConnection.ErrorRequestReceived -= errorRequestReceived;

                // The ignored players are copied into a new list for the caller.
                List<com.zenmerix.Player> players = asyncIgnoreListContentRequest.Ignores.Player.ToList();
                completion?.Invoke(null, players);
            };


            errorRequestReceived = (ErrorRequest errorRequest, long receivedPacketId) =>
            {
                // Received an error
                if (sentPacketId != receivedPacketId)
                {
                    return;
                }

                _serverConnection.AsyncIgnoreListContentRequestReceived -= asyncIgnoreListContentRequestReceived;
                _serverConnection.ErrorRequestReceived -= errorRequestReceived;

                ErrorCode code = errorRequest.Code;
                completion?.Invoke(code, null);
            };


            _serverConnection.AsyncIgnoreListContentRequestReceived += asyncIgnoreListContentRequestReceived;
            _serverConnection.ErrorRequestReceived += errorRequestReceived;

            sentPacketId = _serverConnection.SendAsyncIgnoreListRequest();
        }


        /// <summary>
        /// The AddIgnore request sends a request to add a given player as an ignore to the current player.
        ///
        /// The AddIgnore request must be authenticated. The player that should be added as an ignore is identified using
        /// the playerId.
        /// The user that is ignored will receive a IgnoreAdded request.
        /// The player who issues the AddIgnore request doesn't receive anything.
        /// </summary>
        /// <param name="completion">
        /// </param>
        /// Its parameter is a node that contains a single “addedIgnore” child for the information of the added ignore.
        /// It will contains the following parameters:
        /// - id: the ignored player unique id.
        /// - partner: the partner that owns the account of the ignored player account.
        /// - name: the ignored player name.
        /// - webCardTextCode: the ignored player web card custom field (e.g "topMessage" or "customMessageField3" for Nordadex Games).
        /// - webCardIllustrationCode: the ignored player web card illustration code to call PlayerWebCardIllustrationCode
        ///   request with. This is typically used for custom web card illustration.
        /// - webCardIconCode: the ignored player web card illustration code to call PlayerWebCardIcon
        ///   helper with (in `WebCardHelper`.cs). This is typically used for predefined web cards.
        /// - awardTitleCode: the code of the title earned by the ignored player.
        /// - awardIllustrationCode: the award illustration of the award the player is displaying as web card icon.
        /// - awardDate: the date at which the award was granted.
        /// - awardName: the name of the award.
        /// - awardSuitableFor: the game name that can display the award.
        /// <param name="playerId">The id of the player to add</param>
        public void AddIgnore(Action<ErrorCode?> completion, int playerId)
        {
            if (!GalterixTester.Test(_authenticationWorkflow.AuthenticationState == AuthenticationState.Authenticated, GalterixLogger.Severity.Error, _kModuleName, "Trying to AddIgnore without being authenticated", 7)) {
                completion?.Invoke(ErrorCode.WrongState);
                return;
            }

            long sentPacketId = -1L;

            Action<AsyncIgnoreAddedRequest, long> asyncIgnoreAddedRequestReceived = null;
            Action<ErrorRequest, long> errorRequestReceived = null;


            asyncIgnoreAddedRequestReceived = (AsyncIgnoreAddedRequest asyncIgnoreAddedRequest, long receivedPacketId) =>
            {
                // Received an answer to our request
                if (sentPacketId != receivedPacketId)
                {
                    return;
                }

                _serverConnection.AsyncIgnoreAddedRequestReceived -= asyncIgnoreAddedRequestReceived;
                _serverConnection.ErrorRequestReceived -= errorRequestReceived;

                com.zenmerix.Player addedIgnore = asyncIgnoreAddedRequest.AddedIgnore;
                // A mismatch is only logged. The completion still reports success.
                GalterixTester.Test(addedIgnore.WWWId == playerId, GalterixLogger.Severity.Error, _kModuleName, () => $"Added ignore {addedIgnore.Id} mismatch with request {playerId}", 8);

                completion?.Invoke(null);
            };


            errorRequestReceived = (ErrorRequest errorRequest, long receivedPacketId) =>
            {
                // Received an error
                if (sentPacketId != receivedPacketId)
                {
                    return;
                }

                _serverConnection.AsyncIgnoreAddedRequestReceived -= asyncIgnoreAddedRequestReceived;
                _serverConnection.ErrorRequestReceived -= errorRequestReceived;

                ErrorCode code = errorRequest.Code;
                completion?.Invoke(code);
            };


            _serverConnection.AsyncIgnoreAddedRequestReceived += asyncIgnoreAddedRequestReceived;
            _serverConnection.ErrorRequestReceived += errorRequestReceived;

            AsyncIgnore ignore = new AsyncIgnore();
            ignore.PlayerId = playerId;
            sentPacketId = _serverConnection.SendAsyncIgnoreManagementRequest(AsyncIgnoreManagementRequest.Types.Operation.Add, ignore);
        }
       

        /// <summary>
        /// The RemoveIgnore request sends a request to remove a given player as an ignore to the current player.
        ///
        /// The RemoveIgnore request must be authenticated. The player that should be removed as an ignore is identified using
        /// the playerId.
        /// The user that is removed as an ignore will receive a IgnoreRemoved request.
        /// The player who issues the RemoveIgnore request doesn't receive anything.
        /// </summary>
        /// <param name="completion">The empty completion block</param>
        /// <param name="playerId">The id of the player to remove</param>
        public void RemoveIgnore(Action<ErrorCode?> completion, int playerId)
        {
            if (!GalterixTester.Test(_authenticationWorkflow.AuthenticationState == AuthenticationState.Authenticated, GalterixLogger.Severity.Error, _kModuleName, "Trying to RemoveIgnore without being authenticated", 9)) {
                completion?.Invoke(ErrorCode.WrongState);
                return;
            }

            long sentPacketId = -1L;

            Action<AsyncIgnoreRemovedRequest, long> asyncIgnoreRemovedRequestReceived = null;
            Action<ErrorRequest, long> errorRequestReceived = null;


            asyncIgnoreRemovedRequestReceived = (AsyncIgnoreRemovedRequest asyncIgnoreRemovedRequest, long receivedPacketId) =>
            {
                if (sentPacketId != receivedPacketId)
                {
                    return;
                }

                _serverConnection.AsyncIgnoreRemovedRequestReceived -= asyncIgnoreRemovedRequestReceived;
                _serverConnection.ErrorRequestReceived -= errorRequestReceived;

                AsyncIgnore removedIgnore = asyncIgnoreRemovedRequest.RemovedIgnore;
                // A mismatch is only logged. The completion still reports success.
                GalterixTester.Test(removedIgnore.PlayerId == playerId, GalterixLogger.Severity.Error, _kModuleName, () => $"Removed ignore {removedIgnore.PlayerId} mismatch with request {playerId}", 10);

                completion?.Invoke(null);
            };


            errorRequestReceived = (ErrorRequest errorRequest, long receivedPacketId) =>
            {
                // Received an error
                if (sentPacketId != receivedPacketId)
                {
                    return;
                }

                _serverConnection.AsyncIgnoreRemovedRequestReceived -= asyncIgnoreRemovedRequestReceived;
                _serverConnection.ErrorRequestReceived -= errorRequestReceived;

                ErrorCode code = errorRequest.Code;
                completion?.Invoke(code);
            };


            _serverConnection.AsyncIgnoreRemovedRequestReceived += asyncIgnoreRemovedRequestReceived;
            _serverConnection.ErrorRequestReceived += errorRequestReceived;

            AsyncIgnore ignore = new AsyncIgnore { PlayerId = playerId };
            sentPacketId = _serverConnection.SendAsyncIgnoreManagementRequest(AsyncIgnoreManagementRequest.Types.Operation.Remove, ignore);
        }

        #endregion


        #region What's new

        /// <summary>
        /// The GetGameInformation request allows to retrieve the latest status about a game maintained by the Scalable
        /// Server. The request must be authenticated. Typically, you would use this if you have cached a game state
        /// because you limited your polling (through FetchAsyncGameEventsRequest ) of the game when you do not
        /// have anything to send and need to update the game state. The request can be done at basically any time.
        /// </summary>
        /// <param name="completion"></param>
        /// <param name="gameId">
        /// The game ID parameter is the id of the game your wish to know new information about
        /// </param>
        /// <param name="summaryDataOnly">
        /// The summary data only parameter (optional) allows to retrieve only summary information about the games.
        /// This can be useful if the client only wants to know whether there are new stuff within a game, but does not
        /// wish to retrieve the full description which includes characters and tokens positions
        /// </param>
        public void GetGameInformation(Action<ErrorCode?, StatusReport> completion, long gameId, bool summaryDataOnly = false)
        {
            if (!GalterixTester.Test(_authenticationWorkflow.AuthenticationState == AuthenticationState.Authenticated, GalterixLogger.Severity.Error, _kModuleName, "Trying to GetCurrentGamesInformation without being authenticated", 11)) {
                completion?.Invoke(ErrorCode.WrongState, null);
                return;
            }

            long sentPacketId = -1L;

            Action<GameStatusReportRequest, long> gameStatusReportRequestReceived = null;
            Action<ErrorRequest, long> errorRequestReceived = null;

            gameStatusReportRequestReceived = (GameStatusReportRequest gameStatusReportRequest, long receivedPacketId) =>
            {
                if (sentPacketId != receivedPacketId)
                {
                    return;
                }

                _serverConnection.GameStatusReportRequestReceived -= gameStatusReportRequestReceived;
                _serverConnection.ErrorRequestReceived -= errorRequestReceived;

                // Exactly one report is expected, and it must be for the requested gameId. Zero
                // reports, several reports or a different game all yield WrongState with a null
                // report.
                var statusReport = gameStatusReportRequest.Reports.ToList();
                if (GalterixTester.Test(statusReport.Count == 1 && statusReport[0].GameId == gameId, GalterixLogger.Severity.Error, _kModuleName, () => $"Game information mismatch with request \"{gameId}\")", 12)) {
                    completion?.Invoke(null, statusReport[0]);
                }
                else {
                    completion?.Invoke(ErrorCode.WrongState, null);
                }
            };


            errorRequestReceived = (ErrorRequest errorRequest, long receivedPacketId) =>
            {
                if (sentPacketId != receivedPacketId)
                {
                    return;
                }

                _serverConnection.GameStatusReportRequestReceived -= gameStatusReportRequestReceived;
                _serverConnection.ErrorRequestReceived -= errorRequestReceived;

                ErrorCode code = errorRequest.Code;
                completion?.Invoke(code, null);
            };


            _serverConnection.GameStatusReportRequestReceived += gameStatusReportRequestReceived;
            _serverConnection.ErrorRequestReceived += errorRequestReceived;
            // Passing the gameId restricts the reply to that game.
            sentPacketId = _serverConnection.SendWhatsNewPussycatRequest(gameId, summaryDataOnly);
        }


        /// <summary>
        /// The GetCurrentGamesInformation request allows to retrieve the latest status of all games the current player
        /// is in. The request must be authenticated. Typically, you would use this request when coming back with new
        /// information after a game has ended in a different process, for example if you played on your mobile device
        /// and would like to bring back the result of the game on your Web Account. Alternatively, since the
        /// GetCurrentGamesInformation generally has more information available, you may also use this to
        /// bootstrap the game state (otherwise it is available in FetchAsyncGameEventsResponse)
        /// </summary>
        /// <param name="completion"></param>
        /// <param name="summaryDataOnly">
        /// The summary data only parameter (optional) allows to retrieve only summary information about the games.
        /// This can be useful if the client only wants to know whether there are new stuff within a game, but does not
        /// wish to retrieve the full description which includes characters and tokens positions
        /// </param>
        public void GetCurrentGamesInformation(Action<ErrorCode?, List<StatusReport>> completion, bool summaryDataOnly = false)
        {
            if (!GalterixTester.Test(_authenticationWorkflow.AuthenticationState == AuthenticationState.Authenticated, GalterixLogger.Severity.Error, _kModuleName, "Trying to GetCurrentGamesInformation without being authenticated", 13)) {
                completion?.Invoke(ErrorCode.WrongState, null);
                return;
            }

            long sentPacketId = -1L;

            Action<GameStatusReportRequest, long> gameStatusReportRequestReceived = null;
            Action<ErrorRequest, long> errorRequestReceived = null;

            gameStatusReportRequestReceived = (GameStatusReportRequest gameStatusReportRequest, long receivedPacketId) =>
            {
                if (sentPacketId != receivedPacketId)
                {
                    return;
                }

                _serverConnection.GameStatusReportRequestReceived -= gameStatusReportRequestReceived;
                _serverConnection.ErrorRequestReceived -= errorRequestReceived;

                // The list may be empty when the player is in no game. It is passed through
                // unchecked.
                var statusReport = gameStatusReportRequest.Reports.ToList();
                completion?.Invoke(null, statusReport);
            };


            errorRequestReceived = (ErrorRequest errorRequest, long receivedPacketId) =>
            {
                // Received an error
                if (sentPacketId != receivedPacketId)
                {
                    return;
                }

                _serverConnection.GameStatusReportRequestReceived -= gameStatusReportRequestReceived;
                _serverConnection.ErrorRequestReceived -= errorRequestReceived;

                ErrorCode code = errorRequest.Code;
                completion?.Invoke(code, null);
            };


            _serverConnection.GameStatusReportRequestReceived += gameStatusReportRequestReceived;
            _serverConnection.ErrorRequestReceived += errorRequestReceived;
            // A null gameId asks for reports on all games of the current player.
            sentPacketId = _serverConnection.SendWhatsNewPussycatRequest(null, summaryDataOnly);
        }
        #endregion


        #region Server Statistics

        /// <summary>
        /// Snapshot of one server statistics push.
        /// </summary>
        public struct ServerStatistics {
            public int hostedGames;
            public int players;
            public int connectedPlayers;
        }


        /// <summary>
        /// Null until the first statistics push is received.
        /// </summary>
        ServerStatistics? _latestServerStatistics = null;
        public ServerStatistics? LatestServerStatistics {
            get { return _latestServerStatistics; }
            // Raises the event on every assignment, even when the value has not changed.
            set { 
                _latestServerStatistics = value;
                ServerStatisticsDidChange?.Invoke(_latestServerStatistics);
            }
        }


        /// <summary>
        /// Receives null only if LatestServerStatistics is set to null.
        /// </summary>
        public event Action<ServerStatistics?> ServerStatisticsDidChange;


        /// <summary>
        /// The AskServerStatistics request allows to retrieve the Scalable Server Statistics whenever the Scalable Server
        /// makes an update or if Subscribe is set to true.
        /// </summary>
        /// <param name="subscribe">The subscribe flag to receive Scalable Server Statistics update</param>
        public void AskServerStatistics(bool subscribe)
        {
            if (!GalterixTester.Test(_authenticationWorkflow.AuthenticationState == AuthenticationState.Authenticated, GalterixLogger.Severity.Error, _kModuleName, "Trying to AskServerStatistics without being authenticated", 14)) {
                return;
            }

            _serverConnection.SendAskServerStatisticsRequest(subscribe);
        }


        #endregion

        #region Player presence

        /// <summary>
        /// unknown is the state for registered players with no news yet, and the answer for ids
        /// that are not tracked.
        /// </summary>
        public enum Presence { unknown, absent, present };


        public event Action<IDictionary<int, Presence>> PresenceDidChange;


        /// <summary>
        /// Set by SubscribePresenceService and cleared by UnsubscribePresenceService. The server is
        /// not asked to confirm either change.
        /// </summary>
        bool _subscribedToPresenceService = false;
        public bool SubscribedToPresenceService {
            get { return _subscribedToPresenceService; }
        }


        /// <summary>
        /// Holds the players whose presence is tracked: ids added by RegisterPresence and ids named
        /// in presence pushes.
        /// </summary>
        Dictionary<int, Presence> _presences = new Dictionary<int, Presence> ();


        /// <summary>
        /// The PlayerPresence API provides the presence of a player (online / offline). The request must be
        /// issued by an authenticated user.
        /// Note that presence is only available for the players who have been registered through RegisterPresence
        /// service, and only if SubscribePresenceService has been called prior to RegisterPresence
        /// </summary>
        /// <param name="playerId">Player ID to register presence for</param>
        public Presence PlayerPresence(int playerId)
        {
            // Returns unknown, after logging a warning, when not subscribed. Also returns unknown
            // for ids that are not tracked, even when subscribed.
            if (GalterixTester.Test(_subscribedToPresenceService, GalterixLogger.Severity.Warning, _kModuleName, "Presence is available after having called SubscribePresenceService", 15)) {
                if (_presences.ContainsKey(playerId)) {
                    return _presences[playerId];
                }
            }
            return Presence.unknown;
        }



        /// <summary>
        /// The RegisterPresence API registers players to be monitored for their presence change. The request must be issued by an authenticated user.
        ///The event for presence change will only happen if the user is actively subscribed to the presence service (SubscribePresenceService API). <c>player_ids</c>>
        /// registers players
        ///</summary>
        /// <param name="playerIds">List of player ids to register presence for</param>
        public void RegisterPresence(List<int> playerIds)
        {
            // Only ids that are not already tracked are sent. A duplicate within playerIds is
            // skipped once its first occurrence has been added. New ids start as unknown until a
            // push arrives.
            if (GalterixTester.Test(_authenticationWorkflow.AuthenticationState == AuthenticationState.Authenticated, GalterixLogger.Severity.Error, _kModuleName, "Trying to RegisterPresence without being authenticated", 16)) {
                var toBeRegistered = new List<int>();
                foreach (var id in playerIds) {
                    if (!_presences.ContainsKey(id)) {
                        toBeRegistered.Add(id);
                        _presences.Add(id, Presence.unknown);
                    }
                }

                // No request is sent when every id is already tracked or the list is empty.
                if (toBeRegistered.Count > 0)
                {
                    _serverConnection.SendRegisterPresenceRequest(toBeRegistered);
                }
            }
        }


        /// <summary>
        /// The UnregisterPresence API unregisters players from monitoring their presence.
        /// The request must be issued by an authenticated user. <c>PlayerIds</c>> unregisters players that were previously registered
        /// </summary>
        /// <param name="playerIds"></param>
        public void UnregisterPresence(List<int> playerIds)
        {
            // Only tracked ids are sent. Their local entries are dropped immediately, without
            // waiting for the server.
            if (GalterixTester.Test(_authenticationWorkflow.AuthenticationState == AuthenticationState.Authenticated, GalterixLogger.Severity.Error, _kModuleName, "Trying to UnregisterPresence without being authenticated", 17))
            {
                var toBeUnregistered = new List<int>();
                foreach (var id in playerIds)
                {
                    if (_presences.ContainsKey(id)) {
                        toBeUnregistered.Add(id);
                        _presences.Remove(id);
                    }
                }

                if (toBeUnregistered.Count > 0)
                {
                    _serverConnection.SendUnregisterPresenceRequest(toBeUnregistered);
                }
            }
        }


        /// <summary>
        /// The SubscribePresenceService API subscribes to the presence service for the current user.
        /// It will enable the users registered through RegisterPresence service to update their presence whenever it changes,
        /// so long as the client does not send UnsubscribePresenceService request or the connection do not get dropped.
        /// The request must be issued by an authenticated user.
        /// </summary>
        public void SubscribePresenceService()
        {
            // A second subscribe is only warned about. It still sends the request and resets the
            // presences.
            if (GalterixTester.Test(_authenticationWorkflow.AuthenticationState == AuthenticationState.Authenticated, GalterixLogger.Severity.Error, _kModuleName, "Trying to SubscribePresenceService without being authenticated", 18)) {
                GalterixTester.Test(!_subscribedToPresenceService, GalterixLogger.Severity.Warning, _kModuleName, "Trying to SubscribePresenceService twice", 19);
                
                _serverConnection.SendSubscribePresenceServiceRequest();
                // The flag is set right after the send, not on a server reply.
                _subscribedToPresenceService = true;

                // Any state known before subscribing is discarded. Every tracked player becomes
                // unknown and listeners are told, so fresh pushes rebuild the table.
                if (_presences.Count > 0)
                {
                    foreach (var key in _presences.Keys.ToArray()) {
                        _presences[key] = Presence.unknown;
                    }
                    CallPresenceDidChange(_presences);
                }
            }
        }


        /// <summary>
        /// The UnsubscribePresenceService API unsubscribes to the presence service for the current user.
        /// It disables the updates of the user's presence whenever it changes, and disables the events for the users
        /// registered via RegisterPresence
        /// The request must be issued by an authenticated user.
        /// </summary>
        public void UnsubscribePresenceService()
        {
            if (GalterixTester.Test(_authenticationWorkflow.AuthenticationState == AuthenticationState.Authenticated, GalterixLogger.Severity.Error, _kModuleName, "Trying to UnsubscribePresenceService without being authenticated", 20)) {
                GalterixTester.Test(_subscribedToPresenceService, GalterixLogger.Severity.Warning, _kModuleName, "Trying to UnsubscribePresenceService without being subscribed", 21);

                // Presences are reset before the flag is cleared, so listeners are told that every
                // tracked player is unknown.
                _serverConnection.SendUnsubscribePresenceServiceRequest();
                ResetPresence();
                _subscribedToPresenceService = false;
            }
        }


        /// <summary>
        /// Keeps every tracked id and sets its state to unknown. Listeners are notified with the
        /// full table, but only if something is tracked.
        /// </summary>
        void ResetPresence()
        {
            if (_presences.Count > 0) 
            {
                // The keys are copied with ToArray because assigning through the indexer while
                // enumerating Keys would invalidate the enumerator.
                foreach (var key in _presences.Keys.ToArray()) {
                    _presences[key] = Presence.unknown;
                }
                CallPresenceDidChange(_presences);
            } 
        }


        void CallPresenceDidChange(IDictionary<int, Presence> updatedPresences)
        {
            // The log text is built only when Info or more detailed logging is enabled, because it
            // walks the whole table.
            if (GalterixLogger.LogLevel >= GalterixLogger.Severity.Info)
            {
                string presenceText = "";
                // Lists every tracked player and marks the ones included in this update.
                foreach (var key in _presences.Keys.ToArray ()) {
                    presenceText += string.Format ("\n{0} -> {1}", key, _presences [key]);
                    if (updatedPresences.ContainsKey (key)) {
                        presenceText += " (updated)";
                    }
                }
                GalterixLogger.Debug (_kModuleName, "PresenceDidChange " + presenceText);
            }

            PresenceDidChange?.Invoke (updatedPresences);
        }

        #endregion

        #region Game invitation

        /// <summary>
        /// Raised for any invitation answer received while authenticated. accept tells whether the
        /// invitee joined.
        /// </summary>
        public delegate void InvitationAnsweredListener(long gameId, com.zenmerix.Player invitee, bool accept);
        public event InvitationAnsweredListener invitationAnsweredListener;


        /// <summary>
        /// The EngageGameWithFriends request allows a player to stages games with friends. Invitations will be periodically retried and inviter can be removed
        /// from the list of invitees by typing CancelInvitation command while the game is still open
        /// </summary>
        /// <param name="completion">
        /// </param>
        /// <param name="friends">
        /// A list of bedies’ playe ids that current player issues matching request to. 
        /// </param>
        /// <param name="gameConfiguration">
        /// The game configuration contains all the information needed by GameEngine instances
        /// to setup the specific game implementation (typically implemented via a Plug-In). The
        /// packet is opaque (cannot be read) by the other Asynchronous Play Server components.
        /// </param>
        /// <param name="userData">
        /// The user data (optional) is an optional parameter that allows the client to store
        /// some “meta information” about a specific game. For instance a turn-based card game
        /// may use this to store the deck list or information about the opponent. The user
        /// data packet is returned within each game information request that allows client to
        /// recreate game environment from the meta data when loading a game. The packet
        /// is opaque (cannot be read) by the other Asynchronous Play Server components.         
        /// </param>
        /// <param name="initialState">
        /// The initial state parameter (optional) allows to setup an arbitrary initial state of
        /// the game. It is called initial state for clarification as the initial state is not
        /// meant to change, the game updates should be maintained by
        /// FetchAsyncGameEventsRequest/FetchAsyncGameEventsResponse packets. The
        /// packet is opaque (cannot be read) by the other Asynchronous Play Server
        /// components.
        /// </param>
        /// <param name="initialStateSummary">
        /// Provides the initial summary state for a game. Only used if the initial data parameter is set.
        /// Because the summary part of the game is only used by the Scalable Server, the
        /// Scalable Server is expected to be able to deserialize this packet otherwise the
        /// request will fail. This obviously has to be compatible with the initial state specified
        /// when one is specified. The serialization API utilized is the C# serialization.
        /// Initial State Summary needs to inherit from IGameSummaryInformation and
        /// GameSummary.
        /// </param>
        public void EngageGameWithFriends(Action<ErrorCode?, GameDetails> completion, GameConfiguration gameConfiguration, List<int> friends, byte[] userData = null, byte[] initialState = null, byte[] initialStateSummary = null)
        {
            // On success, the completion gets the details of the created game. Answers from the
            // invited friends come later through invitationAnsweredListener.
            if (GalterixTester.Test(_authenticationWorkflow.AuthenticationState == AuthenticationState.Authenticated, GalterixLogger.Severity.Error, _kModuleName, "Trying to EngageGameWithFriends without being authenticated", 22)) {
                long sentPacketId = -1L;

                Action<GameCreatedRequest, long> gameCreatedRequestReceived = null;
                Action<ErrorRequest, long> errorRequestReceived = null;

                gameCreatedRequestReceived = (GameCreatedRequest gameCreatedRequest, long receivedPacketId) =>
                {
                    if (sentPacketId != receivedPacketId) {
                        return;
                    }

                    _serverConnection.GameCreatedRequestReceived -= gameCreatedRequestReceived;
                    _serverConnection.ErrorRequestReceived -= errorRequestReceived;

                    completion?.Invoke(null, gameCreatedRequest.Details);
                };


                errorRequestReceived = (ErrorRequest errorRequest, long receivedPacketId) =>
                {
                    if (sentPacketId != receivedPacketId) {
                        return;
                    }

                    _serverConnection.GameCreatedRequestReceived -= gameCreatedRequestReceived;
                    _serverConnection.ErrorRequestReceived -= errorRequestReceived;

                    ErrorCode code = errorRequest.Code;
                    completion?.Invoke(code, null);
                };


                _serverConnection.GameCreatedRequestReceived += gameCreatedRequestReceived;
                _serverConnection.ErrorRequestReceived += errorRequestReceived;
                // The optional byte arrays are passed through unchanged and may be null.
                sentPacketId = _serverConnection.SendEngageGameWithFriendsRequest(gameConfiguration, friends, userData, initialState, initialStateSummary);
            }
            else {
                // Unlike the earlier requests, the authentication check here wraps the whole body.
                // The failure path still reports WrongState.
                completion?.Invoke(ErrorCode.WrongState, null);
            }
        }



        /// <summary>
        /// The AnswerInvitation request allows to answer to an invitation made through CreateGameWithFriends/EngageGameWithFriends
        /// request
        /// This function answers an invitation.
        /// 1. If accepted, an Event Game is created once all the invited players have accepted.
        /// 2. If denied, the invitation is automatically canceled (game reaches Cancel state).
        /// InvitationAnswered Scalable Server packet is sent to the game creator.
        /// The creator invitation retry is cancelled. A player cannot answer multiple time to the same invitation. A player cannot answer if he didn’t got the invitation.
        /// </summary>
        /// <param name="completion"></param>
        /// <param name="gameId">
        /// The game ID parameter is a game unique identification number. This identification
        ///number is assigned when the game is created.
        /// </param>
        /// <param name="accept">
        /// The accept parameter specifies whether the player accepts or decline the invitation
        /// </param>
        /// <param name="userData">
        /// The user data (optional) is an optional parameter that allows the client to store
        /// some “meta information” about a specific game. For instance a turn-based card game
        /// may use this to store the deck list or information about the opponent. The user
        /// data packet is returned within each game information request that allows client to
        /// recreate game environment from the meta data when loading a game. The packet
        /// is opaque (cannot be read) by the other Asynchronous Play Server components.  
        ///</param>
        public void AnswerInvitation(Action<ErrorCode?> completion, long gameId, bool accept, byte[] userData = null)
        {
            if (GalterixTester.Test(_authenticationWorkflow.AuthenticationState == AuthenticationState.Authenticated, GalterixLogger.Severity.Error, _kModuleName, "Trying to EngageGameWithFriends without being authenticated", 23)) {
                long sentPacketId = -1L;

                Action<InvitationAnsweredRequest, long> invitationAnsweredRequestReceived = null;
                Action<ErrorRequest, long> errorRequestReceived = null;

                // While authenticated, the handler at the top of the class is attached to this
                // same event, so a matching reply can also raise invitationAnsweredListener.
                invitationAnsweredRequestReceived = (InvitationAnsweredRequest invitationAnsweredRequest, long receivedPacketId) =>
                {
                    if (sentPacketId != receivedPacketId)
                    {
                        return;
                    }

                    _serverConnection.InvitationAnsweredRequestReceived -= invitationAnsweredRequestReceived;
                    _serverConnection.ErrorRequestReceived -= errorRequestReceived;

                    // Both checks only log on mismatch. The completion still reports success.
                    GalterixTester.Test(invitationAnsweredRequest.GameId == gameId, GalterixLogger.Severity.Error, _kModuleName, () => $"Answered invitation game {invitationAnsweredRequest.GameId} mismatch with requested game {gameId})", 24);
                    GalterixTester.Test(invitationAnsweredRequest.Accept == accept, GalterixLogger.Severity.Error, _kModuleName, () => $"Answered invitation \"{invitationAnsweredRequest.Accept}\" mismatch with request \"{gameId}\")", 25);

                    completion?.Invoke(null);
                };


                errorRequestReceived = (ErrorRequest errorRequest, long receivedPacketId) =>
                {
                    if (sentPacketId != receivedPacketId)
                    {
                        return;
                    }

                    _serverConnection.InvitationAnsweredRequestReceived -= invitationAnsweredRequestReceived;
                    _serverConnection.ErrorRequestReceived -= errorRequestReceived;

                    ErrorCode code = errorRequest.Code;
                    completion?.Invoke(code);
                };


                _serverConnection.InvitationAnsweredRequestReceived += invitationAnsweredRequestReceived;
                _serverConnection.ErrorRequestReceived += errorRequestReceived;
                // userData may be null and is passed through unchanged.
                sentPacketId = _serverConnection.SendAnswerInvitationRequest(gameId, accept, userData);
            }
            else {
                completion?.Invoke(ErrorCode.WrongState);
            }
        }

        #endregion
    }
}
