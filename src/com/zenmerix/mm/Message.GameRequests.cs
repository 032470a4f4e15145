/*
 * Exposes each alternative of the Message's request oneof as a typed property over two shared
 * fields: request_ holds the payload object and requestCase_ records which alternative it is. A
 * getter reads requestCase_ first and casts request_ only when the case matches its own
 * alternative; otherwise it returns null, so reading an inactive property is harmless. A setter
 * stores the value and moves requestCase_ to its own alternative, or to RequestOneofCase.None when
 * given null. Because every property writes the same two fields, the message holds at most one
 * request at a time and the last assignment wins.
 */
using pb = global::Google.Protobuf;

namespace com.zenmerix.mm {
  #region Messages
  public sealed partial class Message : pb::IMessage<Message> {
        /// <summary>
        /// request to fetch server statistics
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.ServerStatisticsRequest ServerStatisticsRequest {
          // The case is checked before the cast, so the cast is never tried on a payload of
          // another type. For example, while requestCase_ is CommitActionRequest, this getter
          // returns null rather than touching the stored CommitActionRequest object.
          get { return requestCase_ == RequestOneofCase.ServerStatisticsRequest ? (global::com.zenmerix.async.ServerStatisticsRequest) request_ : null; }
          // Earlier content is discarded without checking what was active. Assigning a
          // ServerStatisticsRequest while a ClientChatRequest is held leaves only the new object,
          // and ClientChatRequest then reads null.
          set {
            // Null is stored as it is given, so the payload field is cleared together with the
            // case on the next line.
            request_ = value;
            // Assigning null resets the case to None even when a different alternative was active.
            // ServerStatisticsRequest = null therefore also drops a held ErrorRequest; setting an
            // inactive property to null still clears the whole oneof.
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.ServerStatisticsRequest;
          }
        }

        /// <summary>
        /// Uses the same get/set pair as the property above, here for the unlink-device
        /// alternative. The getter reaches its cast only when requestCase_ names this alternative,
        /// which the setter below does for a non-null AsyncUnlinkDeviceRequest.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.AsyncUnlinkDeviceRequest AsyncUnlinkDeviceRequest {
          // A null result means either another alternative is active or none is. Compare
          // requestCase_ with RequestOneofCase.None to tell the two apart.
          get { return requestCase_ == RequestOneofCase.AsyncUnlinkDeviceRequest ? (global::com.zenmerix.async.AsyncUnlinkDeviceRequest) request_ : null; }
          set {
            request_ = value;
            // The new case is derived only from the argument, not from the previous case. Setting
            // this twice in a row with two different objects keeps the second object and the same
            // case.
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.AsyncUnlinkDeviceRequest;
          }
        }

        /// <summary>
        /// request that notifies that a device have been unlinked
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.AsyncDeviceUnlinkedRequest AsyncDeviceUnlinkedRequest {
          // This is a separate alternative from AsyncUnlinkDeviceRequest above, with its own case
          // value. Holding one makes the other read null.
          get { return requestCase_ == RequestOneofCase.AsyncDeviceUnlinkedRequest ? (global::com.zenmerix.async.AsyncDeviceUnlinkedRequest) request_ : null; }
          set {
            request_ = value;
            // After setting a non-null value here, requestCase_ equals
            // RequestOneofCase.AsyncDeviceUnlinkedRequest, so code that switches on the case can
            // dispatch to this property.
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.AsyncDeviceUnlinkedRequest;
          }
        }

        /// <summary>
        /// The action-required alternative shares request_ with every other request property in
        /// this class. Assigning it replaces whatever request the message carried before.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.ActionRequiredRequest ActionRequiredRequest {
          // The returned reference is the stored object itself, not a copy made by this getter, so
          // changes made through it show up in the message.
          get { return requestCase_ == RequestOneofCase.ActionRequiredRequest ? (global::com.zenmerix.async.ActionRequiredRequest) request_ : null; }
          set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.ActionRequiredRequest;
          }
        }

        /// <summary>
        /// used to commit a player's action
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.CommitActionRequest CommitActionRequest {
          // Reads the commit alternative. It is a distinct case from ActionCommitedRequest further
          // down, so a message carrying one of them returns null for the other.
          get { return requestCase_ == RequestOneofCase.CommitActionRequest ? (global::com.zenmerix.async.CommitActionRequest) request_ : null; }
          set {
            request_ = value;
            // Setting a commit request moves the case here and drops any request set earlier on
            // this message.
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.CommitActionRequest;
          }
        }

        /// <summary>
        /// Multicast data and client data below are separate cases. Each one's getter returns null
        /// while the other is held.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.MulticastDataRequest MulticastDataRequest {
          get { return requestCase_ == RequestOneofCase.MulticastDataRequest ? (global::com.zenmerix.async.MulticastDataRequest) request_ : null; }
          set {
            request_ = value;
            // Null turns the case to None no matter which alternative was set before, as in every
            // setter of this class.
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.MulticastDataRequest;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.ClientDataRequest ClientDataRequest {
          // Follows the same case test as the other getters. A ClientDataRequest is returned only
          // after it was the last non-null request assigned.
          get { return requestCase_ == RequestOneofCase.ClientDataRequest ? (global::com.zenmerix.async.ClientDataRequest) request_ : null; }
          set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.ClientDataRequest;
          }
        }

        /// <summary>
        /// The player-timeout alternative writes the shared fields in the same order: first the
        /// payload, then the case.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.PlayerTimeoutRequest PlayerTimeoutRequest {
          get { return requestCase_ == RequestOneofCase.PlayerTimeoutRequest ? (global::com.zenmerix.async.PlayerTimeoutRequest) request_ : null; }
          set {
            request_ = value;
            // With a non-null value the case becomes PlayerTimeoutRequest. Any following read of
            // another request property then yields null.
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.PlayerTimeoutRequest;
          }
        }

        /// <summary>
        /// The error alternative is one more branch of the same oneof. A message cannot carry an
        /// error together with another request through these properties.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.ErrorRequest ErrorRequest {
          // Returns the stored ErrorRequest only while requestCase_ equals ErrorRequest, and null
          // in every other state, including None.
          get { return requestCase_ == RequestOneofCase.ErrorRequest ? (global::com.zenmerix.async.ErrorRequest) request_ : null; }
          set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.ErrorRequest;
          }
        }

        /// <summary>
        /// The presence-update alternative for a player. It is distinct from
        /// AsyncBuddyPresencePartialUpdateRequest, which has its own case value further down.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.PlayerPresenceUpdateRequest PlayerPresenceUpdateRequest {
          get { return requestCase_ == RequestOneofCase.PlayerPresenceUpdateRequest ? (global::com.zenmerix.async.PlayerPresenceUpdateRequest) request_ : null; }
          set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.PlayerPresenceUpdateRequest;
          }
        }

        /// <summary>
        /// The game-over alternative. GameOutcomeRequest and GameOutcomeConfirmationRequest are
        /// separate cases, so only one of the three can be held at once.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.GameOverRequest GameOverRequest {
          get { return requestCase_ == RequestOneofCase.GameOverRequest ? (global::com.zenmerix.async.GameOverRequest) request_ : null; }
          set {
            request_ = value;
            // Assigning here clears a previously set GameOutcomeRequest or any other alternative,
            // because both fields are overwritten unconditionally.
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.GameOverRequest;
          }
        }

        /// <summary>
        /// The outcome alternative. Its confirmation counterpart at GameOutcomeConfirmationRequest
        /// uses a different case, so each one's getter returns null while the other is stored.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.GameOutcomeRequest GameOutcomeRequest {
          get { return requestCase_ == RequestOneofCase.GameOutcomeRequest ? (global::com.zenmerix.async.GameOutcomeRequest) request_ : null; }
          set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.GameOutcomeRequest;
          }
        }

        /// <summary>
        /// The idle-progress alternative follows the same getter and setter rules as the rest of
        /// the oneof.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.PlayerIdleProgressRequest PlayerIdleProgressRequest {
          get { return requestCase_ == RequestOneofCase.PlayerIdleProgressRequest ? (global::com.zenmerix.async.PlayerIdleProgressRequest) request_ : null; }
          set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.PlayerIdleProgressRequest;
          }
        }

        /// <summary>
        /// The property, its case member and its payload type all share one name here. The getter
        /// casts to that type when requestCase_ matches.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.WhatsNewPussycatRequest WhatsNewPussycatRequest {
          get { return requestCase_ == RequestOneofCase.WhatsNewPussycatRequest ? (global::com.zenmerix.async.WhatsNewPussycatRequest) request_ : null; }
          set {
            request_ = value;
            // A non-null value selects this case; null selects None and empties request_.
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.WhatsNewPussycatRequest;
          }
        }

        /// <summary>
        /// The status-report alternative. Reading it while any other case is active returns null
        /// rather than throwing.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.GameStatusReportRequest GameStatusReportRequest {
          get { return requestCase_ == RequestOneofCase.GameStatusReportRequest ? (global::com.zenmerix.async.GameStatusReportRequest) request_ : null; }
          set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.GameStatusReportRequest;
          }
        }

        /// <summary>
        /// Forfeit and forfeited below are two separate cases. Setting GameForfeitedRequest after
        /// this one replaces the forfeit request.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.GameForfeitRequest GameForfeitRequest {
          get { return requestCase_ == RequestOneofCase.GameForfeitRequest ? (global::com.zenmerix.async.GameForfeitRequest) request_ : null; }
          set {
            request_ = value;
            // The case is chosen only from the value being null or not. No check compares the
            // value's runtime type with the case beyond the property's declared type.
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.GameForfeitRequest;
          }
        }

        /// <summary>
        /// Holds the forfeited alternative. It shares nothing with GameForfeitRequest except the
        /// two oneof fields, which each setter overwrites.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.GameForfeitedRequest GameForfeitedRequest {
          get { return requestCase_ == RequestOneofCase.GameForfeitedRequest ? (global::com.zenmerix.async.GameForfeitedRequest) request_ : null; }
          set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.GameForfeitedRequest;
          }
        }

        /// <summary>
        /// Buddylist
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.AsyncBuddyListRequest AsyncBuddyListRequest {
          // The buddy-list alternatives start here: list, content, partial presence update,
          // management, added and removed. Each has its own case, and only one can be active at a
          // time.
          get { return requestCase_ == RequestOneofCase.AsyncBuddyListRequest ? (global::com.zenmerix.async.AsyncBuddyListRequest) request_ : null; }
          set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.AsyncBuddyListRequest;
          }
        }

        /// <summary>
        /// The getter for the buddy-list content alternative returns null unless requestCase_ is
        /// AsyncBuddyListContentRequest.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.AsyncBuddyListContentRequest AsyncBuddyListContentRequest {
          get { return requestCase_ == RequestOneofCase.AsyncBuddyListContentRequest ? (global::com.zenmerix.async.AsyncBuddyListContentRequest) request_ : null; }
          set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.AsyncBuddyListContentRequest;
          }
        }

        /// <summary>
        /// The partial-presence-update alternative for buddies. It is not the same case as
        /// PlayerPresenceUpdateRequest, so switching between them discards the earlier one.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.AsyncBuddyPresencePartialUpdateRequest AsyncBuddyPresencePartialUpdateRequest {
          get { return requestCase_ == RequestOneofCase.AsyncBuddyPresencePartialUpdateRequest ? (global::com.zenmerix.async.AsyncBuddyPresencePartialUpdateRequest) request_ : null; }
          set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.AsyncBuddyPresencePartialUpdateRequest;
          }
        }

        /// <summary>
        /// The buddy-management alternative. Setting it clears any buddy-list or other request held
        /// before.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.AsyncBuddyManagementRequest AsyncBuddyManagementRequest {
          get { return requestCase_ == RequestOneofCase.AsyncBuddyManagementRequest ? (global::com.zenmerix.async.AsyncBuddyManagementRequest) request_ : null; }
          set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.AsyncBuddyManagementRequest;
          }
        }

        /// <summary>
        /// Buddy added and buddy removed below are separate cases. Only the one assigned last reads
        /// as non-null.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.AsyncBuddyAddedRequest AsyncBuddyAddedRequest {
          get { return requestCase_ == RequestOneofCase.AsyncBuddyAddedRequest ? (global::com.zenmerix.async.AsyncBuddyAddedRequest) request_ : null; }
          set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.AsyncBuddyAddedRequest;
          }
        }

        /// <summary>
        /// The buddy-removed alternative uses the same pattern: the case test comes before the
        /// cast, and null resets to None.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.AsyncBuddyRemovedRequest AsyncBuddyRemovedRequest {
          get { return requestCase_ == RequestOneofCase.AsyncBuddyRemovedRequest ? (global::com.zenmerix.async.AsyncBuddyRemovedRequest) request_ : null; }
          set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.AsyncBuddyRemovedRequest;
          }
        }

        /// <summary>
        /// The confirmation of an outcome. It is held under its own case, distinct from
        /// GameOutcomeRequest.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.GameOutcomeConfirmationRequest GameOutcomeConfirmationRequest {
          get { return requestCase_ == RequestOneofCase.GameOutcomeConfirmationRequest ? (global::com.zenmerix.async.GameOutcomeConfirmationRequest) request_ : null; }
          set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.GameOutcomeConfirmationRequest;
          }
        }

        /// <summary>
        /// ActionCommitedRequest and CommitActionRequest are two different cases, even though their
        /// names are close. A switch on requestCase_ must handle each one separately.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.ActionCommitedRequest ActionCommitedRequest {
          get { return requestCase_ == RequestOneofCase.ActionCommitedRequest ? (global::com.zenmerix.async.ActionCommitedRequest) request_ : null; }
          set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.ActionCommitedRequest;
          }
        }

        /// <summary>
        /// Multicast chat and client chat below are distinct alternatives, in the same way as the
        /// multicast data and client data pair above.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.MulticastChatRequest MulticastChatRequest {
          get { return requestCase_ == RequestOneofCase.MulticastChatRequest ? (global::com.zenmerix.async.MulticastChatRequest) request_ : null; }
          set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.MulticastChatRequest;
          }
        }

        /// <summary>
        /// The client-chat alternative. Its getter returns null while ClientChatBlockedRequest or
        /// any other case is active.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.ClientChatRequest ClientChatRequest {
          get { return requestCase_ == RequestOneofCase.ClientChatRequest ? (global::com.zenmerix.async.ClientChatRequest) request_ : null; }
          set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.ClientChatRequest;
          }
        }

        /// <summary>
        /// Chat-blocked is its own case. Setting it replaces a ClientChatRequest held in the same
        /// message.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.ClientChatBlockedRequest ClientChatBlockedRequest {
          get { return requestCase_ == RequestOneofCase.ClientChatBlockedRequest ? (global::com.zenmerix.async.ClientChatBlockedRequest) request_ : null; }
          set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.ClientChatBlockedRequest;
          }
        }

        /// <summary>
        /// Register and unregister presence are separate cases. A message set to one of them reads
        /// null for the other.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.RegisterPresenceRequest RegisterPresenceRequest {
          get { return requestCase_ == RequestOneofCase.RegisterPresenceRequest ? (global::com.zenmerix.async.RegisterPresenceRequest) request_ : null; }
          set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.RegisterPresenceRequest;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.UnregisterPresenceRequest UnregisterPresenceRequest {
          get { return requestCase_ == RequestOneofCase.UnregisterPresenceRequest ? (global::com.zenmerix.async.UnregisterPresenceRequest) request_ : null; }
          set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.UnregisterPresenceRequest;
          }
        }

        /// <summary>
        /// The game-aborted alternative, with a confirmation counterpart held under a separate case
        /// on the next property.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.GameAbortedRequest GameAbortedRequest {
          get { return requestCase_ == RequestOneofCase.GameAbortedRequest ? (global::com.zenmerix.async.GameAbortedRequest) request_ : null; }
          set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.GameAbortedRequest;
          }
        }

        /// <summary>
        /// The abort-confirmation getter checks only its own case, so a held GameAbortedRequest
        /// makes it return null.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.GameAbortedConfirmationRequest GameAbortedConfirmationRequest {
          get { return requestCase_ == RequestOneofCase.GameAbortedConfirmationRequest ? (global::com.zenmerix.async.GameAbortedConfirmationRequest) request_ : null; }
          set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.GameAbortedConfirmationRequest;
          }
        }

        /// <summary>
        /// The property and case member are named SubscribePresenceRequest, while the payload type
        /// is SubscribePresenceServiceRequest. Code that switches on the case uses the property's
        /// name, not the type's.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.SubscribePresenceServiceRequest SubscribePresenceRequest {
          get { return requestCase_ == RequestOneofCase.SubscribePresenceRequest ? (global::com.zenmerix.async.SubscribePresenceServiceRequest) request_ : null; }
          set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.SubscribePresenceRequest;
          }
        }

        /// <summary>
        /// The same naming split as the subscribe property: the case is UnsubscribePresenceRequest,
        /// and the cast is to UnsubscribePresenceServiceRequest.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.UnsubscribePresenceServiceRequest UnsubscribePresenceRequest {
          get { return requestCase_ == RequestOneofCase.UnsubscribePresenceRequest ? (global::com.zenmerix.async.UnsubscribePresenceServiceRequest) request_ : null; }
          set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.UnsubscribePresenceRequest;
          }
        }

        /// <summary>
        /// The switched-to-game alternative. Assigning it clears any presence subscription or other
        /// request set before.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.SwitchedToGameRequest SwitchedToGameRequest {
          get { return requestCase_ == RequestOneofCase.SwitchedToGameRequest ? (global::com.zenmerix.async.SwitchedToGameRequest) request_ : null; }
          set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.SwitchedToGameRequest;
          }
        }

        /// <summary>
        /// Getting chat history and ClientChatHistoryRequest below are separate cases, so one
        /// message carries only one of them.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.GetChatHistoryRequest GetChatHistoryRequest {
          get { return requestCase_ == RequestOneofCase.GetChatHistoryRequest ? (global::com.zenmerix.async.GetChatHistoryRequest) request_ : null; }
          set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.GetChatHistoryRequest;
          }
        }

        /// <summary>
        /// Returns the stored ClientChatHistoryRequest only while its case is active; otherwise it
        /// returns null.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.ClientChatHistoryRequest ClientChatHistoryRequest {
          get { return requestCase_ == RequestOneofCase.ClientChatHistoryRequest ? (global::com.zenmerix.async.ClientChatHistoryRequest) request_ : null; }
          set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.ClientChatHistoryRequest;
          }
        }

        /// <summary>
        /// The player-replaced alternative follows the shared rules: assigning non-null selects
        /// this case, and null clears the oneof.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.PlayerReplacedRequest PlayerReplacedRequest {
          get { return requestCase_ == RequestOneofCase.PlayerReplacedRequest ? (global::com.zenmerix.async.PlayerReplacedRequest) request_ : null; }
          set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.PlayerReplacedRequest;
          }
        }

        /// <summary>
        /// Leave and resume for a sync game are two cases. Setting ResumeSyncGameRequest after this
        /// one replaces it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.LeaveSyncGameRequest LeaveSyncGameRequest {
          get { return requestCase_ == RequestOneofCase.LeaveSyncGameRequest ? (global::com.zenmerix.async.LeaveSyncGameRequest) request_ : null; }
          set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.LeaveSyncGameRequest;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.ResumeSyncGameRequest ResumeSyncGameRequest {
          get { return requestCase_ == RequestOneofCase.ResumeSyncGameRequest ? (global::com.zenmerix.async.ResumeSyncGameRequest) request_ : null; }
          set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.ResumeSyncGameRequest;
          }
        }

        /// <summary>
        /// Answering an invitation and InvitationAnsweredRequest below are separate cases, each
        /// read back only when it was the last one assigned.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.AnswerInvitationRequest AnswerInvitationRequest {
          get { return requestCase_ == RequestOneofCase.AnswerInvitationRequest ? (global::com.zenmerix.async.AnswerInvitationRequest) request_ : null; }
          set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.AnswerInvitationRequest;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.InvitationAnsweredRequest InvitationAnsweredRequest {
          get { return requestCase_ == RequestOneofCase.InvitationAnsweredRequest ? (global::com.zenmerix.async.InvitationAnsweredRequest) request_ : null; }
          set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.InvitationAnsweredRequest;
          }
        }

        /// <summary>
        /// Clock paused and clock resumed are separate cases. Only the one assigned last reads back
        /// as non-null.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.ClockPausedRequest ClockPausedRequest {
          get { return requestCase_ == RequestOneofCase.ClockPausedRequest ? (global::com.zenmerix.async.ClockPausedRequest) request_ : null; }
          set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.ClockPausedRequest;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.ClockResumedRequest ClockResumedRequest {
          get { return requestCase_ == RequestOneofCase.ClockResumedRequest ? (global::com.zenmerix.async.ClockResumedRequest) request_ : null; }
          set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.ClockResumedRequest;
          }
        }

        /// <summary>
        /// GetClocksRequest and ClocksStatusRequest below are separate cases. Holding one makes the
        /// other read null.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.GetClocksRequest GetClocksRequest {
          get { return requestCase_ == RequestOneofCase.GetClocksRequest ? (global::com.zenmerix.async.GetClocksRequest) request_ : null; }
          set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.GetClocksRequest;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.ClocksStatusRequest ClocksStatusRequest {
          get { return requestCase_ == RequestOneofCase.ClocksStatusRequest ? (global::com.zenmerix.async.ClocksStatusRequest) request_ : null; }
          set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.ClocksStatusRequest;
          }
        }

        /// <summary>
        /// The ignore-list alternatives mirror the buddy-list ones: list, content, management,
        /// added and removed, each under its own case.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.AsyncIgnoreListRequest AsyncIgnoreListRequest {
          get { return requestCase_ == RequestOneofCase.AsyncIgnoreListRequest ? (global::com.zenmerix.async.AsyncIgnoreListRequest) request_ : null; }
          set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.AsyncIgnoreListRequest;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.AsyncIgnoreListContentRequest AsyncIgnoreListContentRequest {
          get { return requestCase_ == RequestOneofCase.AsyncIgnoreListContentRequest ? (global::com.zenmerix.async.AsyncIgnoreListContentRequest) request_ : null; }
          set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.AsyncIgnoreListContentRequest;
          }
        }

        /// <summary>
        /// The ignore-management alternative. Setting it discards any buddy or ignore request held
        /// before.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.AsyncIgnoreManagementRequest AsyncIgnoreManagementRequest {
          get { return requestCase_ == RequestOneofCase.AsyncIgnoreManagementRequest ? (global::com.zenmerix.async.AsyncIgnoreManagementRequest) request_ : null; }
          set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.AsyncIgnoreManagementRequest;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.AsyncIgnoreAddedRequest AsyncIgnoreAddedRequest {
          get { return requestCase_ == RequestOneofCase.AsyncIgnoreAddedRequest ? (global::com.zenmerix.async.AsyncIgnoreAddedRequest) request_ : null; }
          set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.AsyncIgnoreAddedRequest;
          }
        }

        /// <summary>
        /// The ignore-removed alternative uses the same case test and the same null handling as its
        /// siblings.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.AsyncIgnoreRemovedRequest AsyncIgnoreRemovedRequest {
          get { return requestCase_ == RequestOneofCase.AsyncIgnoreRemovedRequest ? (global::com.zenmerix.async.AsyncIgnoreRemovedRequest) request_ : null; }
          set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.AsyncIgnoreRemovedRequest;
          }
        }

        /// <summary>
        /// The property and case are named UserUpdateDataRequiredRequest, while the payload type is
        /// UserDataUpdateRequiredRequest. The case value follows the property's spelling.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.UserDataUpdateRequiredRequest UserUpdateDataRequiredRequest {
          get { return requestCase_ == RequestOneofCase.UserUpdateDataRequiredRequest ? (global::com.zenmerix.async.UserDataUpdateRequiredRequest) request_ : null; }
          set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.UserUpdateDataRequiredRequest;
          }
        }

        /// <summary>
        /// UpdateUserDataRequest and UserDataUpdatedRequest below are two cases, and either one
        /// clears the other when assigned.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.UpdateUserDataRequest UpdateUserDataRequest {
          get { return requestCase_ == RequestOneofCase.UpdateUserDataRequest ? (global::com.zenmerix.async.UpdateUserDataRequest) request_ : null; }
          set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.UpdateUserDataRequest;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.UserDataUpdatedRequest UserDataUpdatedRequest {
          get { return requestCase_ == RequestOneofCase.UserDataUpdatedRequest ? (global::com.zenmerix.async.UserDataUpdatedRequest) request_ : null; }
          set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.UserDataUpdatedRequest;
          }
        }

        /// <summary>
        /// Game-state-updated and game-user-data-updated are distinct alternatives of the same
        /// oneof.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.GameStateUpdatedRequest GameStateUpdatedRequest {
          get { return requestCase_ == RequestOneofCase.GameStateUpdatedRequest ? (global::com.zenmerix.async.GameStateUpdatedRequest) request_ : null; }
          set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.GameStateUpdatedRequest;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.GameUserDataUpdatedRequest GameUserDataUpdatedRequest {
          get { return requestCase_ == RequestOneofCase.GameUserDataUpdatedRequest ? (global::com.zenmerix.async.GameUserDataUpdatedRequest) request_ : null; }
          set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.GameUserDataUpdatedRequest;
          }
        }

        /// <summary>
        /// The interruption alternatives are interrupt action, action interrupted and interruption
        /// over. Each has its own case, and only one is held at a time.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.InterruptActionRequest InterruptActionRequest {
          get { return requestCase_ == RequestOneofCase.InterruptActionRequest ? (global::com.zenmerix.async.InterruptActionRequest) request_ : null; }
          set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.InterruptActionRequest;
          }
        }

        /// <summary>
        /// Returns the ActionInterruptedRequest only while its case is active. A held
        /// InterruptActionRequest makes this return null.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.ActionInterruptedRequest ActionInterruptedRequest {
          get { return requestCase_ == RequestOneofCase.ActionInterruptedRequest ? (global::com.zenmerix.async.ActionInterruptedRequest) request_ : null; }
          set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.ActionInterruptedRequest;
          }
        }

        /// <summary>
        /// The last alternative follows the same rule as every property here: the setter overwrites
        /// request_ and requestCase_, so it replaces whatever request was held.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::com.zenmerix.async.InterruptionOverRequest InterruptionOverRequest {
          get { return requestCase_ == RequestOneofCase.InterruptionOverRequest ? (global::com.zenmerix.async.InterruptionOverRequest) request_ : null; }
          set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.InterruptionOverRequest;
          }
        }

  }
  #endregion
}
