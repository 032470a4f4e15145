/*
 * Message pairs a request number with at most one request payload chosen from a long list of
 * message types, keeping that payload in a single object slot tagged by a case value. Each payload
 * property reads through the tag, returning the stored object only when the tag names that member.
 * Each setter writes both the object and the tag, so setting one payload replaces whichever one
 * was set before. The copy constructor, and Clone built on it, copy the number, clone the active
 * payload through its own Clone, and clone the retained unknown fields. The static Parser and
 * Descriptor expose the Google.Protobuf parsing and reflection hooks, with the descriptor looked
 * up in RequestReflection.
 */
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace com.zenmerix.mm
{
    public sealed partial class Message : pb::IMessage<Message>
    {
        /// <summary>
        /// Holds fields that were present in parsed input but whose numbers this message's
        /// descriptor does not define. The copy constructor clones this set, so such fields survive
        /// a copy.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;

        /// <summary>
        /// DebuggerNonUserCode marks the member as non-user code, so a debugger with Just My Code
        /// enabled steps over it. The property hands out the stored _parser instance, a
        /// MessageParser that callers use to build Message objects from bytes or streams.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static global::Google.Protobuf.MessageParser<Message> Parser { get { return _parser; } }

        /// <summary>
        /// Static reflection entry point. It resolves the descriptor on every read by indexing into
        /// the message types of the file descriptor held by RequestReflection.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
            // The lookup is positional. Message must stay the first message declared in that
            // schema file, because declaring another message ahead of it would make index 0 return
            // that other type's descriptor.
            get { return global::com.zenmerix.mm.RequestReflection.Descriptor.MessageTypes[0]; }
        }

        /// <summary>
        /// Explicit implementation of IMessage.Descriptor, so code that holds this object only as
        /// an IMessage reaches the same descriptor. It keeps no state of its own.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            // Forwarding to the static property keeps the index-0 lookup in one place, so instance
            // and static access can never disagree.
            get { return Descriptor; }
        }

        /// <summary>
        /// The parameterless constructor assigns nothing. requestNumber_ starts at 0, request_ at
        /// null, requestCase_ at its enum default and _unknownFields at null. Because request_ is
        /// null, every payload getter on a fresh Message returns null whatever the tag's default
        /// value is.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Message() {
        }

        /// <summary>
        /// Copy constructor behind Clone. It runs the parameterless constructor first, then copies
        /// the number, the one active payload and the unknown fields from other. Passing null for
        /// other throws a NullReferenceException at the first member access.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Message(Message other) : this() {
            // The request number is a plain int, so copying the value is enough. Later changes to
            // either message's number do not affect the other.
            requestNumber_ = other.requestNumber_;
            // The switch dispatches on other's case tag instead of testing each payload property
            // for null, so only the branch for the active member runs. When other's tag matches
            // none of the listed cases, nothing is assigned and this copy carries no payload.
            switch (other.RequestCase) {
            case RequestOneofCase.AsyncAuthRequest:
                // Reading other.AsyncAuthRequest here returns the stored object rather than null,
                // because the tag has already matched. Clone is called on it, so the copy gets its
                // own payload object instead of a shared reference.
                AsyncAuthRequest = other.AsyncAuthRequest.Clone();
                break;
            case RequestOneofCase.AsyncDisconnectRequest:
                // Every branch assigns through the property setter rather than writing request_
                // directly. That keeps the copy's requestCase_ naming the same member as other's
                // tag.
                AsyncDisconnectRequest = other.AsyncDisconnectRequest.Clone();
                break;
            case RequestOneofCase.GameCreatedRequest:
                GameCreatedRequest = other.GameCreatedRequest.Clone();
                break;
            case RequestOneofCase.EngageGameWithFriendsRequest:
                EngageGameWithFriendsRequest = other.EngageGameWithFriendsRequest.Clone();
                break;
            case RequestOneofCase.AsyncConnectedRequest:
                AsyncConnectedRequest = other.AsyncConnectedRequest.Clone();
                break;
            case RequestOneofCase.AsyncConnectionErrorRequest:
                AsyncConnectionErrorRequest = other.AsyncConnectionErrorRequest.Clone();
                break;
            case RequestOneofCase.AskServerStatisticsRequest:
                AskServerStatisticsRequest = other.AskServerStatisticsRequest.Clone();
                break;
            case RequestOneofCase.ServerStatisticsRequest:
                // A switch runs at most one branch and this instance starts empty, so each copy
                // makes zero or one setter call and no branch needs to clear an earlier member.
                ServerStatisticsRequest = other.ServerStatisticsRequest.Clone();
                break;
            case RequestOneofCase.AsyncUnlinkDeviceRequest:
                AsyncUnlinkDeviceRequest = other.AsyncUnlinkDeviceRequest.Clone();
                break;
            case RequestOneofCase.AsyncDeviceUnlinkedRequest:
                AsyncDeviceUnlinkedRequest = other.AsyncDeviceUnlinkedRequest.Clone();
                break;
            case RequestOneofCase.ActionRequiredRequest:
                ActionRequiredRequest = other.ActionRequiredRequest.Clone();
                break;
            case RequestOneofCase.CommitActionRequest:
                CommitActionRequest = other.CommitActionRequest.Clone();
                break;
            case RequestOneofCase.MulticastDataRequest:
                MulticastDataRequest = other.MulticastDataRequest.Clone();
                break;
            case RequestOneofCase.ClientDataRequest:
                ClientDataRequest = other.ClientDataRequest.Clone();
                break;
            case RequestOneofCase.PlayerTimeoutRequest:
                PlayerTimeoutRequest = other.PlayerTimeoutRequest.Clone();
                break;
            case RequestOneofCase.ErrorRequest:
                ErrorRequest = other.ErrorRequest.Clone();
                break;
            case RequestOneofCase.PlayerPresenceUpdateRequest:
                PlayerPresenceUpdateRequest = other.PlayerPresenceUpdateRequest.Clone();
                break;
            case RequestOneofCase.GameOverRequest:
                GameOverRequest = other.GameOverRequest.Clone();
                break;
            case RequestOneofCase.GameOutcomeRequest:
                GameOutcomeRequest = other.GameOutcomeRequest.Clone();
                break;
            case RequestOneofCase.PlayerIdleProgressRequest:
                PlayerIdleProgressRequest = other.PlayerIdleProgressRequest.Clone();
                break;
            case RequestOneofCase.WhatsNewPussycatRequest:
                WhatsNewPussycatRequest = other.WhatsNewPussycatRequest.Clone();
                break;
            case RequestOneofCase.GameStatusReportRequest:
                GameStatusReportRequest = other.GameStatusReportRequest.Clone();
                break;
            case RequestOneofCase.GameForfeitRequest:
                GameForfeitRequest = other.GameForfeitRequest.Clone();
                break;
            case RequestOneofCase.GameForfeitedRequest:
                GameForfeitedRequest = other.GameForfeitedRequest.Clone();
                break;
            case RequestOneofCase.AsyncBuddyListRequest:
                AsyncBuddyListRequest = other.AsyncBuddyListRequest.Clone();
                break;
            case RequestOneofCase.AsyncBuddyListContentRequest:
                AsyncBuddyListContentRequest = other.AsyncBuddyListContentRequest.Clone();
                break;
            case RequestOneofCase.AsyncBuddyPresencePartialUpdateRequest:
                AsyncBuddyPresencePartialUpdateRequest = other.AsyncBuddyPresencePartialUpdateRequest.Clone();
                break;
            case RequestOneofCase.AsyncBuddyManagementRequest:
                AsyncBuddyManagementRequest = other.AsyncBuddyManagementRequest.Clone();
                break;
            case RequestOneofCase.AsyncBuddyAddedRequest:
                AsyncBuddyAddedRequest = other.AsyncBuddyAddedRequest.Clone();
                break;
            case RequestOneofCase.AsyncBuddyRemovedRequest:
                AsyncBuddyRemovedRequest = other.AsyncBuddyRemovedRequest.Clone();
                break;
            case RequestOneofCase.GameOutcomeConfirmationRequest:
                GameOutcomeConfirmationRequest = other.GameOutcomeConfirmationRequest.Clone();
                break;
            // When a new member is added to the oneof, it needs a matching case in this switch.
            // Without one, a message holding that member would be copied with no payload at all.
            case RequestOneofCase.ActionCommitedRequest:
                ActionCommitedRequest = other.ActionCommitedRequest.Clone();
                break;
            case RequestOneofCase.MulticastChatRequest:
                MulticastChatRequest = other.MulticastChatRequest.Clone();
                break;
            case RequestOneofCase.ClientChatRequest:
                ClientChatRequest = other.ClientChatRequest.Clone();
                break;
            case RequestOneofCase.ClientChatBlockedRequest:
                ClientChatBlockedRequest = other.ClientChatBlockedRequest.Clone();
                break;
            case RequestOneofCase.RegisterPresenceRequest:
                RegisterPresenceRequest = other.RegisterPresenceRequest.Clone();
                break;
            case RequestOneofCase.UnregisterPresenceRequest:
                UnregisterPresenceRequest = other.UnregisterPresenceRequest.Clone();
                break;
            case RequestOneofCase.GameAbortedRequest:
                GameAbortedRequest = other.GameAbortedRequest.Clone();
                break;
            case RequestOneofCase.GameAbortedConfirmationRequest:
                GameAbortedConfirmationRequest = other.GameAbortedConfirmationRequest.Clone();
                break;
            case RequestOneofCase.SubscribePresenceRequest:
                SubscribePresenceRequest = other.SubscribePresenceRequest.Clone();
                break;
            case RequestOneofCase.UnsubscribePresenceRequest:
                UnsubscribePresenceRequest = other.UnsubscribePresenceRequest.Clone();
                break;
            case RequestOneofCase.SwitchedToGameRequest:
                SwitchedToGameRequest = other.SwitchedToGameRequest.Clone();
                break;
            case RequestOneofCase.GetChatHistoryRequest:
                GetChatHistoryRequest = other.GetChatHistoryRequest.Clone();
                break;
            case RequestOneofCase.ClientChatHistoryRequest:
                ClientChatHistoryRequest = other.ClientChatHistoryRequest.Clone();
                break;
            case RequestOneofCase.PlayerReplacedRequest:
                PlayerReplacedRequest = other.PlayerReplacedRequest.Clone();
                break;
            case RequestOneofCase.LeaveSyncGameRequest:
                LeaveSyncGameRequest = other.LeaveSyncGameRequest.Clone();
                break;
            case RequestOneofCase.ResumeSyncGameRequest:
                ResumeSyncGameRequest = other.ResumeSyncGameRequest.Clone();
                break;
            case RequestOneofCase.AnswerInvitationRequest:
                AnswerInvitationRequest = other.AnswerInvitationRequest.Clone();
                break;
            case RequestOneofCase.InvitationAnsweredRequest:
                InvitationAnsweredRequest = other.InvitationAnsweredRequest.Clone();
                break;
            case RequestOneofCase.ClockPausedRequest:
                ClockPausedRequest = other.ClockPausedRequest.Clone();
                break;
            case RequestOneofCase.ClockResumedRequest:
                ClockResumedRequest = other.ClockResumedRequest.Clone();
                break;
            case RequestOneofCase.GetClocksRequest:
                GetClocksRequest = other.GetClocksRequest.Clone();
                break;
            case RequestOneofCase.ClocksStatusRequest:
                ClocksStatusRequest = other.ClocksStatusRequest.Clone();
                break;
            case RequestOneofCase.AsyncIgnoreListRequest:
                AsyncIgnoreListRequest = other.AsyncIgnoreListRequest.Clone();
                break;
            case RequestOneofCase.AsyncIgnoreListContentRequest:
                AsyncIgnoreListContentRequest = other.AsyncIgnoreListContentRequest.Clone();
                break;
            case RequestOneofCase.AsyncIgnoreManagementRequest:
                AsyncIgnoreManagementRequest = other.AsyncIgnoreManagementRequest.Clone();
                break;
            case RequestOneofCase.AsyncIgnoreAddedRequest:
                AsyncIgnoreAddedRequest = other.AsyncIgnoreAddedRequest.Clone();
                break;
            case RequestOneofCase.AsyncIgnoreRemovedRequest:
                AsyncIgnoreRemovedRequest = other.AsyncIgnoreRemovedRequest.Clone();
                break;
            case RequestOneofCase.UserUpdateDataRequiredRequest:
                UserUpdateDataRequiredRequest = other.UserUpdateDataRequiredRequest.Clone();
                break;
            case RequestOneofCase.UpdateUserDataRequest:
                UpdateUserDataRequest = other.UpdateUserDataRequest.Clone();
                break;
            case RequestOneofCase.UserDataUpdatedRequest:
                UserDataUpdatedRequest = other.UserDataUpdatedRequest.Clone();
                break;
            case RequestOneofCase.GameStateUpdatedRequest:
                GameStateUpdatedRequest = other.GameStateUpdatedRequest.Clone();
                break;
            case RequestOneofCase.GameUserDataUpdatedRequest:
                GameUserDataUpdatedRequest = other.GameUserDataUpdatedRequest.Clone();
                break;
            case RequestOneofCase.InterruptActionRequest:
                InterruptActionRequest = other.InterruptActionRequest.Clone();
                break;
            case RequestOneofCase.ActionInterruptedRequest:
                ActionInterruptedRequest = other.ActionInterruptedRequest.Clone();
                break;
            case RequestOneofCase.InterruptionOverRequest:
                InterruptionOverRequest = other.InterruptionOverRequest.Clone();
                break;
            case RequestOneofCase.InterruptActionErrorRequest:
                InterruptActionErrorRequest = other.InterruptActionErrorRequest.Clone();
                break;
            case RequestOneofCase.EnterLobbyRequest:
                EnterLobbyRequest = other.EnterLobbyRequest.Clone();
                break;
            case RequestOneofCase.LobbyEnteredRequest:
                LobbyEnteredRequest = other.LobbyEnteredRequest.Clone();
                break;
            case RequestOneofCase.ExitLobbyRequest:
                ExitLobbyRequest = other.ExitLobbyRequest.Clone();
                break;
            case RequestOneofCase.LobbyExitedRequest:
                LobbyExitedRequest = other.LobbyExitedRequest.Clone();
                break;
            case RequestOneofCase.LobbyPlayerListRequest:
                LobbyPlayerListRequest = other.LobbyPlayerListRequest.Clone();
                break;
            case RequestOneofCase.AskPlayerInfoRequest:
                AskPlayerInfoRequest = other.AskPlayerInfoRequest.Clone();
                break;
            case RequestOneofCase.LobbyPlayerInfoRequest:
                LobbyPlayerInfoRequest = other.LobbyPlayerInfoRequest.Clone();
                break;
            case RequestOneofCase.LobbyCreateGameRequest:
                LobbyCreateGameRequest = other.LobbyCreateGameRequest.Clone();
                break;
            case RequestOneofCase.LobbyGameCreatedRequest:
                LobbyGameCreatedRequest = other.LobbyGameCreatedRequest.Clone();
                break;
            case RequestOneofCase.LobbyGameListRequest:
                LobbyGameListRequest = other.LobbyGameListRequest.Clone();
                break;
            case RequestOneofCase.LobbyJoinGameRequest:
                LobbyJoinGameRequest = other.LobbyJoinGameRequest.Clone();
                break;
            case RequestOneofCase.LobbyNewPlayerRequest:
                LobbyNewPlayerRequest = other.LobbyNewPlayerRequest.Clone();
                break;
            case RequestOneofCase.LobbyJoinDeniedRequest:
                LobbyJoinDeniedRequest = other.LobbyJoinDeniedRequest.Clone();
                break;
            case RequestOneofCase.LobbyLeaveGameRequest:
                LobbyLeaveGameRequest = other.LobbyLeaveGameRequest.Clone();
                break;
            case RequestOneofCase.LobbyPlayerLeftGameRequest:
                LobbyPlayerLeftGameRequest = other.LobbyPlayerLeftGameRequest.Clone();
                break;
            case RequestOneofCase.LobbyStartGameRequest:
                LobbyStartGameRequest = other.LobbyStartGameRequest.Clone();
                break;
            case RequestOneofCase.LobbyStartGameDeniedRequest:
                LobbyStartGameDeniedRequest = other.LobbyStartGameDeniedRequest.Clone();
                break;
            case RequestOneofCase.SubscribeToObservableGameListRequest:
                SubscribeToObservableGameListRequest = other.SubscribeToObservableGameListRequest.Clone();
                break;
            case RequestOneofCase.SubscribedToObservableGameListRequest:
                SubscribedToObservableGameListRequest = other.SubscribedToObservableGameListRequest.Clone();
                break;
            case RequestOneofCase.ObservableGameListRequest:
                ObservableGameListRequest = other.ObservableGameListRequest.Clone();
                break;
            case RequestOneofCase.AskAnyPlayerInfoRequest:
                AskAnyPlayerInfoRequest = other.AskAnyPlayerInfoRequest.Clone();
                break;
            case RequestOneofCase.PlayerInfoRequest:
                PlayerInfoRequest = other.PlayerInfoRequest.Clone();
                break;
            case RequestOneofCase.StartObserveGameRequest:
                StartObserveGameRequest = other.StartObserveGameRequest.Clone();
                break;
            case RequestOneofCase.StopObserveGameRequest:
                StopObserveGameRequest = other.StopObserveGameRequest.Clone();
                break;
            case RequestOneofCase.GameObservedRequest:
                GameObservedRequest = other.GameObservedRequest.Clone();
                break;
            // PingRequest is handled last even though its field number is the highest. Case order
            // has no effect here, because only the case equal to the tag executes.
            case RequestOneofCase.PingRequest:
                PingRequest = other.PingRequest.Clone();
                break;
            }

            // Unknown fields are cloned after the switch, so a copy of a message parsed from input
            // with unrecognized field numbers still carries those fields.
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        /// <summary>
        /// Clone returns a new instance built by the copy constructor. For example, after var b =
        /// a.Clone(), setting b.RequestNumber = 5 leaves a.RequestNumber unchanged, and b holds its
        /// own clone of a's active payload.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Message Clone() {
            return new Message(this);
        }

        /// <summary>Field number for the "request_number" field.</summary>
        public const int RequestNumberFieldNumber = 1;
        /// <summary>
        /// Backing store for field 1. It is independent of the oneof, so it keeps its value when
        /// payloads are set, replaced or cleared.
        /// </summary>
        private int requestNumber_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int RequestNumber {
            get { return requestNumber_; }
            set {
                // Storing the number has no side effect on request_, requestCase_ or
                // _unknownFields.
                requestNumber_ = value;
            }
        }

        /// <summary>Field number for the "ping_request" field.</summary>
        public const int PingRequestFieldNumber = 777;
        /// <summary>
        /// PingRequest is the oneof member with field number 777, well above the 400 to 652 range
        /// the other members use. Like every member, it reads and writes the shared request_ and
        /// requestCase_ fields rather than a field of its own.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.mm.PingRequest PingRequest {
            // The getter checks the tag before casting. It therefore returns null whenever another
            // member, or none, is active, and never attempts a cast of an object of some other
            // payload type.
            get { return requestCase_ == RequestOneofCase.PingRequest ? (global::com.zenmerix.mm.PingRequest) request_ : null; }
            set {
                // Writing a non-null value overwrites request_, which drops the previous member's
                // object. For example, after msg.AsyncAuthRequest = a and then msg.PingRequest =
                // p, msg.AsyncAuthRequest reads null and the tag is PingRequest.
                request_ = value;
                // The tag is computed from the value alone, so assigning null resets the oneof to
                // None no matter which member was active. msg.PingRequest = null therefore also
                // discards an active AsyncAuthRequest.
                requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.PingRequest;
            }
        }

        /// <summary>Field number for the "async_auth_request" field.</summary>
        public const int AsyncAuthRequestFieldNumber = 400;
        /// <summary>
        /// AsyncAuthRequest is field 400 and its type comes from the async namespace. It shares the
        /// single slot with every other payload, so only one payload object is held at a time.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.AsyncAuthRequest AsyncAuthRequest {
            // Returns the stored object only while the tag reads AsyncAuthRequest. Once any other
            // member is assigned, this yields null, because its object was overwritten in
            // request_.
            get { return requestCase_ == RequestOneofCase.AsyncAuthRequest ? (global::com.zenmerix.async.AsyncAuthRequest) request_ : null; }
            set {
                // The setter stores the reference it is given without copying it, so later changes
                // made through the caller's variable show up in this message's payload.
                request_ = value;
                // The object and the tag are written together in this one setter. That pairing
                // keeps the runtime type in request_ consistent with what requestCase_ names.
                requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.AsyncAuthRequest;
            }
        }

        /// <summary>Field number for the "async_disconnect_request" field.</summary>
        public const int AsyncDisconnectRequestFieldNumber = 401;
        /// <summary>
        /// AsyncDisconnectRequest is field 401. It reads non-null only if it was the last member
        /// assigned and no null assignment to any member followed.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.AsyncDisconnectRequest AsyncDisconnectRequest {
            // Comparing the tag first means the cast to AsyncDisconnectRequest is attempted only
            // when the tag says the slot holds that member.
            get { return requestCase_ == RequestOneofCase.AsyncDisconnectRequest ? (global::com.zenmerix.async.AsyncDisconnectRequest) request_ : null; }
            set {
                request_ = value;
                // For example, m.AsyncDisconnectRequest = d sets the tag to
                // AsyncDisconnectRequest. A later m.GameCreatedRequest = null then resets the tag
                // to None, and d is no longer reachable through m either.
                requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.AsyncDisconnectRequest;
            }
        }

        /// <summary>Field number for the "game_created_request" field.</summary>
        public const int GameCreatedRequestFieldNumber = 404;
        /// <summary>
        /// GameCreatedRequest is field 404. Like the other members, it is reached by its case tag,
        /// never by its field number, inside this class.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.GameCreatedRequest GameCreatedRequest {
            // The getter returns the stored reference, not a copy. Mutating the returned object
            // changes the payload held by this message.
            get { return requestCase_ == RequestOneofCase.GameCreatedRequest ? (global::com.zenmerix.async.GameCreatedRequest) request_ : null; }
            set {
                request_ = value;
                // Assigning the same member twice simply replaces the object while the tag stays
                // at GameCreatedRequest.
                requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.GameCreatedRequest;
            }
        }

        /// <summary>Field number for the "engage_game_with_friends_request" field.</summary>
        public const int EngageGameWithFriendsRequestFieldNumber = 405;
        /// <summary>
        /// EngageGameWithFriendsRequest is field 405. Setting it replaces any other active payload,
        /// but requestNumber_ and the unknown fields are left untouched.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.EngageGameWithFriendsRequest EngageGameWithFriendsRequest {
            // Reading the property changes no state, so it can be called repeatedly or while only
            // inspecting which member is active.
            get { return requestCase_ == RequestOneofCase.EngageGameWithFriendsRequest ? (global::com.zenmerix.async.EngageGameWithFriendsRequest) request_ : null; }
            set {
                request_ = value;
                // A non-null value selects EngageGameWithFriendsRequest, and null clears the slot
                // to None even if a different member was the active one.
                requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.EngageGameWithFriendsRequest;
            }
        }

        /// <summary>Field number for the "async_connected_request" field.</summary>
        public const int AsyncConnectedRequestFieldNumber = 406;
        /// <summary>
        /// AsyncConnectedRequest is field 406 and follows the same single-slot rule as every member
        /// here.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.AsyncConnectedRequest AsyncConnectedRequest {
            // Only an exact tag match returns the object. Any other tag, including None, returns
            // null.
            get { return requestCase_ == RequestOneofCase.AsyncConnectedRequest ? (global::com.zenmerix.async.AsyncConnectedRequest) request_ : null; }
            set {
                request_ = value;
                // Because the tag is derived from value == null, there is no way through this
                // setter to mark the member active while leaving request_ empty.
                requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.AsyncConnectedRequest;
            }
        }

        /// <summary>Field number for the "async_connection_error_request" field.</summary>
        public const int AsyncConnectionErrorRequestFieldNumber = 407;
        /// <summary>
        /// AsyncConnectionErrorRequest is field 407. Its setter replaces any earlier payload, just
        /// as AsyncAuthRequest and the others do.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.AsyncConnectionErrorRequest AsyncConnectionErrorRequest {
            // The cast targets the async namespace's AsyncConnectionErrorRequest type that the
            // setter stored under this same tag.
            get { return requestCase_ == RequestOneofCase.AsyncConnectionErrorRequest ? (global::com.zenmerix.async.AsyncConnectionErrorRequest) request_ : null; }
            set {
                request_ = value;
                // Clearing with null discards whichever payload was active, not only an
                // AsyncConnectionErrorRequest.
                requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.AsyncConnectionErrorRequest;
            }
        }

        /// <summary>Field number for the "ask_server_statistics_request" field.</summary>
        public const int AskServerStatisticsRequestFieldNumber = 408;
        /// <summary>
        /// AskServerStatisticsRequest is field 408. Setting it makes it the sole active payload,
        /// which the copy constructor then reproduces through the matching case in its switch.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.AskServerStatisticsRequest AskServerStatisticsRequest {
            // The getter returns null both when nothing is set and when another member is active.
            // Callers that need to tell those cases apart have to inspect the case tag instead.
            get { return requestCase_ == RequestOneofCase.AskServerStatisticsRequest ? (global::com.zenmerix.async.AskServerStatisticsRequest) request_ : null; }
            set {
                request_ = value;
                // After a non-null assignment the tag reads AskServerStatisticsRequest, and any
                // previously stored member's object is gone from request_.
                requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.AskServerStatisticsRequest;
            }
        }

        /// <summary>Field number for the "server_statistics_request" field.</summary>
        public const int ServerStatisticsRequestFieldNumber = 409;
        /// <summary>Field number for the "async_unlink_device_request" field.</summary>
        public const int AsyncUnlinkDeviceRequestFieldNumber = 412;
        /// <summary>Field number for the "async_device_unlinked_request" field.</summary>
        public const int AsyncDeviceUnlinkedRequestFieldNumber = 413;
        /// <summary>Field number for the "action_required_request" field.</summary>
        public const int ActionRequiredRequestFieldNumber = 500;
        /// <summary>Field number for the "commit_action_request" field.</summary>
        public const int CommitActionRequestFieldNumber = 501;
        /// <summary>Field number for the "multicast_data_request" field.</summary>
        public const int MulticastDataRequestFieldNumber = 502;
        /// <summary>Field number for the "client_data_request" field.</summary>
        public const int ClientDataRequestFieldNumber = 503;
        /// <summary>Field number for the "player_timeout_request" field.</summary>
        public const int PlayerTimeoutRequestFieldNumber = 504;
        /// <summary>Field number for the "error_request" field.</summary>
        public const int ErrorRequestFieldNumber = 505;
        /// <summary>Field number for the "player_presence_update_request" field.</summary>
        public const int PlayerPresenceUpdateRequestFieldNumber = 506;
        /// <summary>Field number for the "game_over_request" field.</summary>
        public const int GameOverRequestFieldNumber = 507;
        /// <summary>Field number for the "game_outcome_request" field.</summary>
        public const int GameOutcomeRequestFieldNumber = 508;
        /// <summary>Field number for the "player_idle_progress_request" field.</summary>
        public const int PlayerIdleProgressRequestFieldNumber = 509;
        /// <summary>Field number for the "whats_new_pussycat_request" field.</summary>
        public const int WhatsNewPussycatRequestFieldNumber = 511;
        /// <summary>Field number for the "game_status_report_request" field.</summary>
        public const int GameStatusReportRequestFieldNumber = 512;
        /// <summary>Field number for the "game_forfeit_request" field.</summary>
        public const int GameForfeitRequestFieldNumber = 513;
        /// <summary>Field number for the "game_forfeited_request" field.</summary>
        public const int GameForfeitedRequestFieldNumber = 514;
        /// <summary>Field number for the "async_buddy_list_request" field.</summary>
        public const int AsyncBuddyListRequestFieldNumber = 515;
        /// <summary>Field number for the "async_buddy_list_content_request" field.</summary>
        public const int AsyncBuddyListContentRequestFieldNumber = 516;
        /// <summary>Field number for the "async_buddy_presence_partial_update_request" field.</summary>
        public const int AsyncBuddyPresencePartialUpdateRequestFieldNumber = 517;
        /// <summary>Field number for the "async_buddy_management_request" field.</summary>
        public const int AsyncBuddyManagementRequestFieldNumber = 518;
        /// <summary>Field number for the "async_buddy_added_request" field.</summary>
        public const int AsyncBuddyAddedRequestFieldNumber = 519;
        /// <summary>Field number for the "async_buddy_removed_request" field.</summary>
        public const int AsyncBuddyRemovedRequestFieldNumber = 520;
        /// <summary>Field number for the "game_outcome_confirmation_request" field.</summary>
        public const int GameOutcomeConfirmationRequestFieldNumber = 522;
        /// <summary>Field number for the "action_commited_request" field.</summary>
        public const int ActionCommitedRequestFieldNumber = 523;
        /// <summary>Field number for the "multicast_chat_request" field.</summary>
        public const int MulticastChatRequestFieldNumber = 524;
        /// <summary>Field number for the "client_chat_request" field.</summary>
        public const int ClientChatRequestFieldNumber = 525;
        /// <summary>Field number for the "client_chat_blocked_request" field.</summary>
        public const int ClientChatBlockedRequestFieldNumber = 526;
        /// <summary>Field number for the "register_presence_request" field.</summary>
        public const int RegisterPresenceRequestFieldNumber = 527;
        /// <summary>Field number for the "unregister_presence_request" field.</summary>
        public const int UnregisterPresenceRequestFieldNumber = 528;
        /// <summary>Field number for the "game_aborted_request" field.</summary>
        public const int GameAbortedRequestFieldNumber = 530;
        /// <summary>Field number for the "game_aborted_confirmation_request" field.</summary>
        public const int GameAbortedConfirmationRequestFieldNumber = 531;
        /// <summary>Field number for the "subscribe_presence_request" field.</summary>
        public const int SubscribePresenceRequestFieldNumber = 532;
        /// <summary>Field number for the "unsubscribe_presence_request" field.</summary>
        public const int UnsubscribePresenceRequestFieldNumber = 533;
        /// <summary>Field number for the "switched_to_game_request" field.</summary>
        public const int SwitchedToGameRequestFieldNumber = 534;
        /// <summary>Field number for the "get_chat_history_request" field.</summary>
        public const int GetChatHistoryRequestFieldNumber = 535;
        /// <summary>Field number for the "client_chat_history_request" field.</summary>
        public const int ClientChatHistoryRequestFieldNumber = 536;
        /// <summary>Field number for the "player_replaced_request" field.</summary>
        public const int PlayerReplacedRequestFieldNumber = 537;
        /// <summary>Field number for the "leave_sync_game_request" field.</summary>
        public const int LeaveSyncGameRequestFieldNumber = 538;
        /// <summary>Field number for the "resume_sync_game_request" field.</summary>
        public const int ResumeSyncGameRequestFieldNumber = 539;
        /// <summary>Field number for the "answer_invitation_request" field.</summary>
        public const int AnswerInvitationRequestFieldNumber = 540;
        /// <summary>Field number for the "invitation_answered_request" field.</summary>
        public const int InvitationAnsweredRequestFieldNumber = 541;
        /// <summary>Field number for the "clock_paused_request" field.</summary>
        public const int ClockPausedRequestFieldNumber = 543;
        /// <summary>Field number for the "clock_resumed_request" field.</summary>
        public const int ClockResumedRequestFieldNumber = 545;
        /// <summary>Field number for the "get_clocks_request" field.</summary>
        public const int GetClocksRequestFieldNumber = 546;
        /// <summary>Field number for the "clocks_status_request" field.</summary>
        public const int ClocksStatusRequestFieldNumber = 547;
        /// <summary>Field number for the "async_ignore_list_request" field.</summary>
        public const int AsyncIgnoreListRequestFieldNumber = 560;
        /// <summary>Field number for the "async_ignore_list_content_request" field.</summary>
        public const int AsyncIgnoreListContentRequestFieldNumber = 561;
        /// <summary>Field number for the "async_ignore_management_request" field.</summary>
        public const int AsyncIgnoreManagementRequestFieldNumber = 562;
        /// <summary>Field number for the "async_ignore_added_request" field.</summary>
        public const int AsyncIgnoreAddedRequestFieldNumber = 563;
        /// <summary>Field number for the "async_ignore_removed_request" field.</summary>
        public const int AsyncIgnoreRemovedRequestFieldNumber = 564;
        /// <summary>Field number for the "user_update_data_required_request" field.</summary>
        public const int UserUpdateDataRequiredRequestFieldNumber = 565;
        /// <summary>Field number for the "update_user_data_request" field.</summary>
        public const int UpdateUserDataRequestFieldNumber = 566;
        /// <summary>Field number for the "user_data_updated_request" field.</summary>
        public const int UserDataUpdatedRequestFieldNumber = 567;
        /// <summary>Field number for the "game_state_updated_request" field.</summary>
        public const int GameStateUpdatedRequestFieldNumber = 568;
        /// <summary>Field number for the "game_user_data_updated_request" field.</summary>
        public const int GameUserDataUpdatedRequestFieldNumber = 569;
        /// <summary>Field number for the "interrupt_action_request" field.</summary>
        public const int InterruptActionRequestFieldNumber = 570;
        /// <summary>Field number for the "action_interrupted_request" field.</summary>
        public const int ActionInterruptedRequestFieldNumber = 571;
        /// <summary>Field number for the "interruption_over_request" field.</summary>
        public const int InterruptionOverRequestFieldNumber = 572;
        /// <summary>Field number for the "interrupt_action_error_request" field.</summary>
        public const int InterruptActionErrorRequestFieldNumber = 573;
        /// <summary>Field number for the "enter_lobby_request" field.</summary>
        public const int EnterLobbyRequestFieldNumber = 600;
        /// <summary>Field number for the "lobby_entered_request" field.</summary>
        public const int LobbyEnteredRequestFieldNumber = 601;
        /// <summary>Field number for the "exit_lobby_request" field.</summary>
        public const int ExitLobbyRequestFieldNumber = 602;
        /// <summary>Field number for the "lobby_exited_request" field.</summary>
        public const int LobbyExitedRequestFieldNumber = 603;
        /// <summary>Field number for the "lobby_player_list_request" field.</summary>
        public const int LobbyPlayerListRequestFieldNumber = 604;
        /// <summary>Field number for the "ask_player_info_request" field.</summary>
        public const int AskPlayerInfoRequestFieldNumber = 605;
        /// <summary>Field number for the "lobby_player_info_request" field.</summary>
        public const int LobbyPlayerInfoRequestFieldNumber = 606;
        /// <summary>Field number for the "lobby_create_game_request" field.</summary>
        public const int LobbyCreateGameRequestFieldNumber = 607;
        /// <summary>Field number for the "lobby_game_created_request" field.</summary>
        public const int LobbyGameCreatedRequestFieldNumber = 608;
        /// <summary>Field number for the "lobby_game_list_request" field.</summary>
        public const int LobbyGameListRequestFieldNumber = 609;
        /// <summary>Field number for the "lobby_join_game_request" field.</summary>
        public const int LobbyJoinGameRequestFieldNumber = 610;
        /// <summary>Field number for the "lobby_new_player_request" field.</summary>
        public const int LobbyNewPlayerRequestFieldNumber = 611;
        /// <summary>Field number for the "lobby_join_denied_request" field.</summary>
        public const int LobbyJoinDeniedRequestFieldNumber = 612;
        /// <summary>Field number for the "lobby_leave_game_request" field.</summary>
        public const int LobbyLeaveGameRequestFieldNumber = 613;
        /// <summary>Field number for the "lobby_player_left_game_request" field.</summary>
        public const int LobbyPlayerLeftGameRequestFieldNumber = 614;
        /// <summary>Field number for the "lobby_start_game_request" field.</summary>
        public const int LobbyStartGameRequestFieldNumber = 615;
        /// <summary>Field number for the "lobby_start_game_denied_request" field.</summary>
        public const int LobbyStartGameDeniedRequestFieldNumber = 616;
        /// <summary>Field number for the "subscribe_to_observable_game_list_request" field.</summary>
        public const int SubscribeToObservableGameListRequestFieldNumber = 620;
        /// <summary>Field number for the "subscribed_to_observable_game_list_request" field.</summary>
        public const int SubscribedToObservableGameListRequestFieldNumber = 621;
        /// <summary>Field number for the "observable_game_list_request" field.</summary>
        public const int ObservableGameListRequestFieldNumber = 622;
        /// <summary>Field number for the "ask_any_player_info_request" field.</summary>
        public const int AskAnyPlayerInfoRequestFieldNumber = 630;
        /// <summary>Field number for the "player_info_request" field.</summary>
        public const int PlayerInfoRequestFieldNumber = 631;
        /// <summary>Field number for the "start_observe_game_request" field.</summary>
        public const int StartObserveGameRequestFieldNumber = 650;
        /// <summary>Field number for the "stop_observe_game_request" field.</summary>
        public const int StopObserveGameRequestFieldNumber = 651;
        /// <summary>Field number for the "game_observed_request" field.</summary>
        public const int GameObservedRequestFieldNumber = 652;

        /// <summary>
        /// Single storage slot for whichever oneof member is active, held as object and cast back
        /// by each getter. The property setters write it together with requestCase_, so its runtime
        /// type matches the member named by the tag.
        /// </summary>
        private object request_;
        /// <summary>
        /// Case tag naming the active oneof member. The getters compare against it before casting
        /// request_, and the copy constructor's switch reads it through other.RequestCase to decide
        /// which payload to clone.
        /// </summary>
        private RequestOneofCase requestCase_;
    }
}
