/*
 * Merges one protobuf envelope message into another, following the usual protobuf merge rules.
 * Only the source message is read; the target receives its values. A nonzero request number in the
 * source replaces the target's. Whichever request kind the source currently carries is merged into
 * the target's slot for that same kind, with an empty slot created first when needed. Fields the
 * parser kept as unknown are combined last, so data this code has no property for travels with the
 * merged result.
 */
using pb = global::Google.Protobuf;

namespace com.zenmerix.mm {
  public sealed partial class Message : pb::IMessage<Message>
      , pb::IMessage
      , global::System.IEquatable<Message>
      , pb::IDeepCloneable<Message>
  {
    /// <summary>
    /// Combines `other` into this instance in place and returns nothing, so callers see the result
    /// only through this object. Three things are merged independently: the request number scalar,
    /// the single active request in the oneof, and the unknown-field set. For example, if this
    /// holds RequestNumber 3 with an AsyncAuthRequest, and `other` holds RequestNumber 9 with an
    /// ErrorRequest, afterwards RequestNumber is 9 and the ErrorRequest slot has been filled from
    /// `other`.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Message other) {
      // A null source is a no-op. Returning here leaves the request number, the request and the
      // unknown fields exactly as they were, instead of failing on the first property read below.
      if (other == null) {
        return;
      }
      // Zero is the proto3 default for this scalar, so a zero in `other` is treated as "not set"
      // and cannot clear a value already held. For example, this=5 and other=0 leaves 5, while
      // this=5 and other=7 gives 7.
      if (other.RequestNumber != 0) {
        // A nonzero value simply overwrites. When several sources are merged in a row, the last
        // one with a nonzero number wins: merging 4 and then 0 leaves 4, and merging 4 and then 6
        // leaves 6.
        RequestNumber = other.RequestNumber;
      }
      // The switch tests the source's active case, not this message's case. If `other` carries no
      // request, or carries a kind with no label here, no branch runs. This message's request is
      // then left untouched, and control goes straight to the unknown-field merge.
      switch (other.RequestCase) {
        // Every branch in this switch has the same three steps. It makes sure this message has a
        // target object for the source's request kind, delegates to that type's own MergeFrom, and
        // then leaves the switch. How the nested fields combine is decided by the nested type, not
        // here.
        case RequestOneofCase.AsyncAuthRequest: {
          // Calling MergeFrom on a null reference would throw NullReferenceException. This check
          // guarantees the merge always has a target object when this message holds nothing in
          // this slot.
          if (AsyncAuthRequest == null) {
            // The fresh instance starts empty. Merging into it therefore yields the contents of
            // `other`'s AsyncAuthRequest in an object that belongs to this message.
            AsyncAuthRequest = new global::com.zenmerix.async.AsyncAuthRequest();
          }
          // When this message already holds an AsyncAuthRequest, the existing object is reused and
          // `other`'s values are folded into it, not swapped in. Whatever that nested MergeFrom
          // keeps from the old object stays.
          AsyncAuthRequest.MergeFrom(other.AsyncAuthRequest);
          // C# forbids falling through from one case section to the next. Each break ends the
          // merge of the oneof after exactly one branch, and execution continues at the
          // unknown-field merge.
          break;
        }
        // The case label, the property read and assigned, and the constructed type must all name
        // the same field. Copying a block and leaving one of the three unchanged would route data
        // into the wrong slot, or fail to compile if the types differ.
        case RequestOneofCase.AsyncDisconnectRequest: {
          if (AsyncDisconnectRequest == null) {
            AsyncDisconnectRequest = new global::com.zenmerix.async.AsyncDisconnectRequest();
          }
          // In no branch does this method store `other`'s nested object in this message. The
          // target is always either this message's own object or a newly constructed one, and the
          // source object is only passed to MergeFrom as input.
          AsyncDisconnectRequest.MergeFrom(other.AsyncDisconnectRequest);
          break;
        }
        // A request kind that `other` can hold but that has no case here is skipped silently. Its
        // content would not reach this message, even though the request number and unknown fields
        // still merge. Each new request kind therefore needs its own branch.
        case RequestOneofCase.GameCreatedRequest: {
          if (GameCreatedRequest == null) {
            GameCreatedRequest = new global::com.zenmerix.async.GameCreatedRequest();
          }
          GameCreatedRequest.MergeFrom(other.GameCreatedRequest);
          break;
        }
        // The target slot is chosen from the source's case alone. For example, if this holds an
        // AsyncAuthRequest and `other` holds an EngageGameWithFriendsRequest, this branch runs and
        // the EngageGameWithFriendsRequest slot is created if it reads null. After that, it is
        // filled from `other`.
        case RequestOneofCase.EngageGameWithFriendsRequest: {
          if (EngageGameWithFriendsRequest == null) {
            EngageGameWithFriendsRequest = new global::com.zenmerix.async.EngageGameWithFriendsRequest();
          }
          EngageGameWithFriendsRequest.MergeFrom(other.EngageGameWithFriendsRequest);
          break;
        }
        // The order of case labels has no effect on behaviour. A switch on the case enum runs only
        // the branch whose label equals the source's case, so new branches can be added anywhere
        // in the list.
        case RequestOneofCase.AsyncConnectedRequest: {
          if (AsyncConnectedRequest == null) {
            AsyncConnectedRequest = new global::com.zenmerix.async.AsyncConnectedRequest();
          }
          AsyncConnectedRequest.MergeFrom(other.AsyncConnectedRequest);
          break;
        }
        case RequestOneofCase.AsyncConnectionErrorRequest: {
          if (AsyncConnectionErrorRequest == null) {
            AsyncConnectionErrorRequest = new global::com.zenmerix.async.AsyncConnectionErrorRequest();
          }
          AsyncConnectionErrorRequest.MergeFrom(other.AsyncConnectionErrorRequest);
          break;
        }
        // Same create-if-null-then-merge steps as the branches above. The constructed type name
        // matches the property name here, so no extra care is needed when editing.
        case RequestOneofCase.AskServerStatisticsRequest: {
          if (AskServerStatisticsRequest == null) {
            AskServerStatisticsRequest = new global::com.zenmerix.async.AskServerStatisticsRequest();
          }
          AskServerStatisticsRequest.MergeFrom(other.AskServerStatisticsRequest);
          break;
        }
        case RequestOneofCase.ServerStatisticsRequest: {
          if (ServerStatisticsRequest == null) {
            ServerStatisticsRequest = new global::com.zenmerix.async.ServerStatisticsRequest();
          }
          ServerStatisticsRequest.MergeFrom(other.ServerStatisticsRequest);
          break;
        }
        case RequestOneofCase.AsyncUnlinkDeviceRequest: {
          if (AsyncUnlinkDeviceRequest == null) {
            AsyncUnlinkDeviceRequest = new global::com.zenmerix.async.AsyncUnlinkDeviceRequest();
          }
          AsyncUnlinkDeviceRequest.MergeFrom(other.AsyncUnlinkDeviceRequest);
          break;
        }
        case RequestOneofCase.AsyncDeviceUnlinkedRequest: {
          if (AsyncDeviceUnlinkedRequest == null) {
            AsyncDeviceUnlinkedRequest = new global::com.zenmerix.async.AsyncDeviceUnlinkedRequest();
          }
          AsyncDeviceUnlinkedRequest.MergeFrom(other.AsyncDeviceUnlinkedRequest);
          break;
        }
        // Only one branch can run per call, because `other` reports a single RequestCase. The cost
        // of the merge is therefore one nested MergeFrom, however many request kinds are listed.
        case RequestOneofCase.ActionRequiredRequest: {
          if (ActionRequiredRequest == null) {
            ActionRequiredRequest = new global::com.zenmerix.async.ActionRequiredRequest();
          }
          ActionRequiredRequest.MergeFrom(other.ActionRequiredRequest);
          break;
        }
        case RequestOneofCase.CommitActionRequest: {
          if (CommitActionRequest == null) {
            CommitActionRequest = new global::com.zenmerix.async.CommitActionRequest();
          }
          CommitActionRequest.MergeFrom(other.CommitActionRequest);
          break;
        }
        case RequestOneofCase.MulticastDataRequest: {
          if (MulticastDataRequest == null) {
            MulticastDataRequest = new global::com.zenmerix.async.MulticastDataRequest();
          }
          MulticastDataRequest.MergeFrom(other.MulticastDataRequest);
          break;
        }
        case RequestOneofCase.ClientDataRequest: {
          if (ClientDataRequest == null) {
            ClientDataRequest = new global::com.zenmerix.async.ClientDataRequest();
          }
          ClientDataRequest.MergeFrom(other.ClientDataRequest);
          break;
        }
        case RequestOneofCase.PlayerTimeoutRequest: {
          if (PlayerTimeoutRequest == null) {
            PlayerTimeoutRequest = new global::com.zenmerix.async.PlayerTimeoutRequest();
          }
          PlayerTimeoutRequest.MergeFrom(other.PlayerTimeoutRequest);
          break;
        }
        // Same pattern as above. Nothing in this switch inspects the nested message's contents, so
        // an ErrorRequest is combined exactly like any other kind.
        case RequestOneofCase.ErrorRequest: {
          if (ErrorRequest == null) {
            ErrorRequest = new global::com.zenmerix.async.ErrorRequest();
          }
          ErrorRequest.MergeFrom(other.ErrorRequest);
          break;
        }
        case RequestOneofCase.PlayerPresenceUpdateRequest: {
          if (PlayerPresenceUpdateRequest == null) {
            PlayerPresenceUpdateRequest = new global::com.zenmerix.async.PlayerPresenceUpdateRequest();
          }
          PlayerPresenceUpdateRequest.MergeFrom(other.PlayerPresenceUpdateRequest);
          break;
        }
        case RequestOneofCase.GameOverRequest: {
          if (GameOverRequest == null) {
            GameOverRequest = new global::com.zenmerix.async.GameOverRequest();
          }
          GameOverRequest.MergeFrom(other.GameOverRequest);
          break;
        }
        case RequestOneofCase.GameOutcomeRequest: {
          if (GameOutcomeRequest == null) {
            GameOutcomeRequest = new global::com.zenmerix.async.GameOutcomeRequest();
          }
          GameOutcomeRequest.MergeFrom(other.GameOutcomeRequest);
          break;
        }
        case RequestOneofCase.PlayerIdleProgressRequest: {
          if (PlayerIdleProgressRequest == null) {
            PlayerIdleProgressRequest = new global::com.zenmerix.async.PlayerIdleProgressRequest();
          }
          PlayerIdleProgressRequest.MergeFrom(other.PlayerIdleProgressRequest);
          break;
        }
        // The property, case label and type all use this exact name. Any rename must be applied to
        // all three in this branch.
        case RequestOneofCase.WhatsNewPussycatRequest: {
          if (WhatsNewPussycatRequest == null) {
            WhatsNewPussycatRequest = new global::com.zenmerix.async.WhatsNewPussycatRequest();
          }
          WhatsNewPussycatRequest.MergeFrom(other.WhatsNewPussycatRequest);
          break;
        }
        case RequestOneofCase.GameStatusReportRequest: {
          if (GameStatusReportRequest == null) {
            GameStatusReportRequest = new global::com.zenmerix.async.GameStatusReportRequest();
          }
          GameStatusReportRequest.MergeFrom(other.GameStatusReportRequest);
          break;
        }
        case RequestOneofCase.GameForfeitRequest: {
          if (GameForfeitRequest == null) {
            GameForfeitRequest = new global::com.zenmerix.async.GameForfeitRequest();
          }
          GameForfeitRequest.MergeFrom(other.GameForfeitRequest);
          break;
        }
        case RequestOneofCase.GameForfeitedRequest: {
          if (GameForfeitedRequest == null) {
            GameForfeitedRequest = new global::com.zenmerix.async.GameForfeitedRequest();
          }
          GameForfeitedRequest.MergeFrom(other.GameForfeitedRequest);
          break;
        }
        // From here several list-related kinds follow, each as a separate branch. Each one reaches
        // only its own property, so merging one never creates or touches the slot of another.
        case RequestOneofCase.AsyncBuddyListRequest: {
          if (AsyncBuddyListRequest == null) {
            AsyncBuddyListRequest = new global::com.zenmerix.async.AsyncBuddyListRequest();
          }
          AsyncBuddyListRequest.MergeFrom(other.AsyncBuddyListRequest);
          break;
        }
        case RequestOneofCase.AsyncBuddyListContentRequest: {
          if (AsyncBuddyListContentRequest == null) {
            AsyncBuddyListContentRequest = new global::com.zenmerix.async.AsyncBuddyListContentRequest();
          }
          AsyncBuddyListContentRequest.MergeFrom(other.AsyncBuddyListContentRequest);
          break;
        }
        case RequestOneofCase.AsyncBuddyPresencePartialUpdateRequest: {
          if (AsyncBuddyPresencePartialUpdateRequest == null) {
            AsyncBuddyPresencePartialUpdateRequest = new global::com.zenmerix.async.AsyncBuddyPresencePartialUpdateRequest();
          }
          AsyncBuddyPresencePartialUpdateRequest.MergeFrom(other.AsyncBuddyPresencePartialUpdateRequest);
          break;
        }
        case RequestOneofCase.AsyncBuddyManagementRequest: {
          if (AsyncBuddyManagementRequest == null) {
            AsyncBuddyManagementRequest = new global::com.zenmerix.async.AsyncBuddyManagementRequest();
          }
          AsyncBuddyManagementRequest.MergeFrom(other.AsyncBuddyManagementRequest);
          break;
        }
        case RequestOneofCase.AsyncBuddyAddedRequest: {
          if (AsyncBuddyAddedRequest == null) {
            AsyncBuddyAddedRequest = new global::com.zenmerix.async.AsyncBuddyAddedRequest();
          }
          AsyncBuddyAddedRequest.MergeFrom(other.AsyncBuddyAddedRequest);
          break;
        }
        case RequestOneofCase.AsyncBuddyRemovedRequest: {
          if (AsyncBuddyRemovedRequest == null) {
            AsyncBuddyRemovedRequest = new global::com.zenmerix.async.AsyncBuddyRemovedRequest();
          }
          AsyncBuddyRemovedRequest.MergeFrom(other.AsyncBuddyRemovedRequest);
          break;
        }
        // The constructed type is the only one the assignment accepts. If the property's declared
        // type changes, this `new` expression must change with it.
        case RequestOneofCase.GameOutcomeConfirmationRequest: {
          if (GameOutcomeConfirmationRequest == null) {
            GameOutcomeConfirmationRequest = new global::com.zenmerix.async.GameOutcomeConfirmationRequest();
          }
          GameOutcomeConfirmationRequest.MergeFrom(other.GameOutcomeConfirmationRequest);
          break;
        }
        // The name is spelled ActionCommited in the case label, property and type alike. Keep that
        // spelling in all three, or the branch will not compile.
        case RequestOneofCase.ActionCommitedRequest: {
          if (ActionCommitedRequest == null) {
            ActionCommitedRequest = new global::com.zenmerix.async.ActionCommitedRequest();
          }
          ActionCommitedRequest.MergeFrom(other.ActionCommitedRequest);
          break;
        }
        case RequestOneofCase.MulticastChatRequest: {
          if (MulticastChatRequest == null) {
            MulticastChatRequest = new global::com.zenmerix.async.MulticastChatRequest();
          }
          MulticastChatRequest.MergeFrom(other.MulticastChatRequest);
          break;
        }
        case RequestOneofCase.ClientChatRequest: {
          if (ClientChatRequest == null) {
            ClientChatRequest = new global::com.zenmerix.async.ClientChatRequest();
          }
          ClientChatRequest.MergeFrom(other.ClientChatRequest);
          break;
        }
        case RequestOneofCase.ClientChatBlockedRequest: {
          if (ClientChatBlockedRequest == null) {
            ClientChatBlockedRequest = new global::com.zenmerix.async.ClientChatBlockedRequest();
          }
          ClientChatBlockedRequest.MergeFrom(other.ClientChatBlockedRequest);
          break;
        }
        case RequestOneofCase.RegisterPresenceRequest: {
          if (RegisterPresenceRequest == null) {
            RegisterPresenceRequest = new global::com.zenmerix.async.RegisterPresenceRequest();
          }
          RegisterPresenceRequest.MergeFrom(other.RegisterPresenceRequest);
          break;
        }
        case RequestOneofCase.UnregisterPresenceRequest: {
          if (UnregisterPresenceRequest == null) {
            UnregisterPresenceRequest = new global::com.zenmerix.async.UnregisterPresenceRequest();
          }
          UnregisterPresenceRequest.MergeFrom(other.UnregisterPresenceRequest);
          break;
        }
        case RequestOneofCase.GameAbortedRequest: {
          if (GameAbortedRequest == null) {
            GameAbortedRequest = new global::com.zenmerix.async.GameAbortedRequest();
          }
          GameAbortedRequest.MergeFrom(other.GameAbortedRequest);
          break;
        }
        case RequestOneofCase.GameAbortedConfirmationRequest: {
          if (GameAbortedConfirmationRequest == null) {
            GameAbortedConfirmationRequest = new global::com.zenmerix.async.GameAbortedConfirmationRequest();
          }
          GameAbortedConfirmationRequest.MergeFrom(other.GameAbortedConfirmationRequest);
          break;
        }
        // The property is named SubscribePresenceRequest, but the object created is a
        // SubscribePresenceServiceRequest. The constructed type must follow the property's
        // declared type, not its name.
        case RequestOneofCase.SubscribePresenceRequest: {
          if (SubscribePresenceRequest == null) {
            SubscribePresenceRequest = new global::com.zenmerix.async.SubscribePresenceServiceRequest();
          }
          SubscribePresenceRequest.MergeFrom(other.SubscribePresenceRequest);
          break;
        }
        // Same naming split as the branch above: the UnsubscribePresenceRequest property holds an
        // UnsubscribePresenceServiceRequest. Deriving the type name from the case label would not
        // compile here.
        case RequestOneofCase.UnsubscribePresenceRequest: {
          if (UnsubscribePresenceRequest == null) {
            UnsubscribePresenceRequest = new global::com.zenmerix.async.UnsubscribePresenceServiceRequest();
          }
          UnsubscribePresenceRequest.MergeFrom(other.UnsubscribePresenceRequest);
          break;
        }
        case RequestOneofCase.SwitchedToGameRequest: {
          if (SwitchedToGameRequest == null) {
            SwitchedToGameRequest = new global::com.zenmerix.async.SwitchedToGameRequest();
          }
          SwitchedToGameRequest.MergeFrom(other.SwitchedToGameRequest);
          break;
        }
        case RequestOneofCase.GetChatHistoryRequest: {
          if (GetChatHistoryRequest == null) {
            GetChatHistoryRequest = new global::com.zenmerix.async.GetChatHistoryRequest();
          }
          GetChatHistoryRequest.MergeFrom(other.GetChatHistoryRequest);
          break;
        }
        case RequestOneofCase.ClientChatHistoryRequest: {
          if (ClientChatHistoryRequest == null) {
            ClientChatHistoryRequest = new global::com.zenmerix.async.ClientChatHistoryRequest();
          }
          ClientChatHistoryRequest.MergeFrom(other.ClientChatHistoryRequest);
          break;
        }
        case RequestOneofCase.PlayerReplacedRequest: {
          if (PlayerReplacedRequest == null) {
            PlayerReplacedRequest = new global::com.zenmerix.async.PlayerReplacedRequest();
          }
          PlayerReplacedRequest.MergeFrom(other.PlayerReplacedRequest);
          break;
        }
        // Same three steps. When this message already holds a LeaveSyncGameRequest and `other`
        // holds one too, the existing object receives `other`'s values and no new object is
        // allocated.
        case RequestOneofCase.LeaveSyncGameRequest: {
          if (LeaveSyncGameRequest == null) {
            LeaveSyncGameRequest = new global::com.zenmerix.async.LeaveSyncGameRequest();
          }
          LeaveSyncGameRequest.MergeFrom(other.LeaveSyncGameRequest);
          break;
        }
        case RequestOneofCase.ResumeSyncGameRequest: {
          if (ResumeSyncGameRequest == null) {
            ResumeSyncGameRequest = new global::com.zenmerix.async.ResumeSyncGameRequest();
          }
          ResumeSyncGameRequest.MergeFrom(other.ResumeSyncGameRequest);
          break;
        }
        case RequestOneofCase.AnswerInvitationRequest: {
          if (AnswerInvitationRequest == null) {
            AnswerInvitationRequest = new global::com.zenmerix.async.AnswerInvitationRequest();
          }
          AnswerInvitationRequest.MergeFrom(other.AnswerInvitationRequest);
          break;
        }
        case RequestOneofCase.InvitationAnsweredRequest: {
          if (InvitationAnsweredRequest == null) {
            InvitationAnsweredRequest = new global::com.zenmerix.async.InvitationAnsweredRequest();
          }
          InvitationAnsweredRequest.MergeFrom(other.InvitationAnsweredRequest);
          break;
        }
        // The clock-related kinds in this stretch are independent branches like all the others.
        // Merging a ClockPausedRequest never affects a ClockResumedRequest slot.
        case RequestOneofCase.ClockPausedRequest: {
          if (ClockPausedRequest == null) {
            ClockPausedRequest = new global::com.zenmerix.async.ClockPausedRequest();
          }
          ClockPausedRequest.MergeFrom(other.ClockPausedRequest);
          break;
        }
        case RequestOneofCase.ClockResumedRequest: {
          if (ClockResumedRequest == null) {
            ClockResumedRequest = new global::com.zenmerix.async.ClockResumedRequest();
          }
          ClockResumedRequest.MergeFrom(other.ClockResumedRequest);
          break;
        }
        case RequestOneofCase.GetClocksRequest: {
          if (GetClocksRequest == null) {
            GetClocksRequest = new global::com.zenmerix.async.GetClocksRequest();
          }
          GetClocksRequest.MergeFrom(other.GetClocksRequest);
          break;
        }
        case RequestOneofCase.ClocksStatusRequest: {
          if (ClocksStatusRequest == null) {
            ClocksStatusRequest = new global::com.zenmerix.async.ClocksStatusRequest();
          }
          ClocksStatusRequest.MergeFrom(other.ClocksStatusRequest);
          break;
        }
        // Another run of list-related kinds. Each one is merged only when it is the source's
        // active case, and this message's other slots are left as they are.
        case RequestOneofCase.AsyncIgnoreListRequest: {
          if (AsyncIgnoreListRequest == null) {
            AsyncIgnoreListRequest = new global::com.zenmerix.async.AsyncIgnoreListRequest();
          }
          AsyncIgnoreListRequest.MergeFrom(other.AsyncIgnoreListRequest);
          break;
        }
        case RequestOneofCase.AsyncIgnoreListContentRequest: {
          if (AsyncIgnoreListContentRequest == null) {
            AsyncIgnoreListContentRequest = new global::com.zenmerix.async.AsyncIgnoreListContentRequest();
          }
          AsyncIgnoreListContentRequest.MergeFrom(other.AsyncIgnoreListContentRequest);
          break;
        }
        case RequestOneofCase.AsyncIgnoreManagementRequest: {
          if (AsyncIgnoreManagementRequest == null) {
            AsyncIgnoreManagementRequest = new global::com.zenmerix.async.AsyncIgnoreManagementRequest();
          }
          AsyncIgnoreManagementRequest.MergeFrom(other.AsyncIgnoreManagementRequest);
          break;
        }
        case RequestOneofCase.AsyncIgnoreAddedRequest: {
          if (AsyncIgnoreAddedRequest == null) {
            AsyncIgnoreAddedRequest = new global::com.zenmerix.async.AsyncIgnoreAddedRequest();
          }
          AsyncIgnoreAddedRequest.MergeFrom(other.AsyncIgnoreAddedRequest);
          break;
        }
        case RequestOneofCase.AsyncIgnoreRemovedRequest: {
          if (AsyncIgnoreRemovedRequest == null) {
            AsyncIgnoreRemovedRequest = new global::com.zenmerix.async.AsyncIgnoreRemovedRequest();
          }
          AsyncIgnoreRemovedRequest.MergeFrom(other.AsyncIgnoreRemovedRequest);
          break;
        }
        // The case label and property say UserUpdateDataRequiredRequest, while the constructed
        // type is UserDataUpdateRequiredRequest, with the words in a different order. The `new`
        // expression must keep the type's order.
        case RequestOneofCase.UserUpdateDataRequiredRequest: {
          if (UserUpdateDataRequiredRequest == null) {
            UserUpdateDataRequiredRequest = new global::com.zenmerix.async.UserDataUpdateRequiredRequest();
          }
          UserUpdateDataRequiredRequest.MergeFrom(other.UserUpdateDataRequiredRequest);
          break;
        }
        case RequestOneofCase.UpdateUserDataRequest: {
          if (UpdateUserDataRequest == null) {
            UpdateUserDataRequest = new global::com.zenmerix.async.UpdateUserDataRequest();
          }
          UpdateUserDataRequest.MergeFrom(other.UpdateUserDataRequest);
          break;
        }
        case RequestOneofCase.UserDataUpdatedRequest: {
          if (UserDataUpdatedRequest == null) {
            UserDataUpdatedRequest = new global::com.zenmerix.async.UserDataUpdatedRequest();
          }
          UserDataUpdatedRequest.MergeFrom(other.UserDataUpdatedRequest);
          break;
        }
        // Same three steps as the other branches, merging into this message's
        // GameStateUpdatedRequest object or into a new empty one.
        case RequestOneofCase.GameStateUpdatedRequest: {
          if (GameStateUpdatedRequest == null) {
            GameStateUpdatedRequest = new global::com.zenmerix.async.GameStateUpdatedRequest();
          }
          GameStateUpdatedRequest.MergeFrom(other.GameStateUpdatedRequest);
          break;
        }
        case RequestOneofCase.GameUserDataUpdatedRequest: {
          if (GameUserDataUpdatedRequest == null) {
            GameUserDataUpdatedRequest = new global::com.zenmerix.async.GameUserDataUpdatedRequest();
          }
          GameUserDataUpdatedRequest.MergeFrom(other.GameUserDataUpdatedRequest);
          break;
        }
        // Same pattern. Each kind in this group has its own property and type, so the
        // action-related branches share no state.
        case RequestOneofCase.InterruptActionRequest: {
          if (InterruptActionRequest == null) {
            InterruptActionRequest = new global::com.zenmerix.async.InterruptActionRequest();
          }
          InterruptActionRequest.MergeFrom(other.InterruptActionRequest);
          break;
        }
        case RequestOneofCase.ActionInterruptedRequest: {
          if (ActionInterruptedRequest == null) {
            ActionInterruptedRequest = new global::com.zenmerix.async.ActionInterruptedRequest();
          }
          ActionInterruptedRequest.MergeFrom(other.ActionInterruptedRequest);
          break;
        }
        case RequestOneofCase.InterruptionOverRequest: {
          if (InterruptionOverRequest == null) {
            InterruptionOverRequest = new global::com.zenmerix.async.InterruptionOverRequest();
          }
          InterruptionOverRequest.MergeFrom(other.InterruptionOverRequest);
          break;
        }
        case RequestOneofCase.InterruptActionErrorRequest: {
          if (InterruptActionErrorRequest == null) {
            InterruptActionErrorRequest = new global::com.zenmerix.async.InterruptActionErrorRequest();
          }
          InterruptActionErrorRequest.MergeFrom(other.InterruptActionErrorRequest);
          break;
        }
        // Lobby kinds start here. They follow the same create-if-null-then-merge steps as every
        // branch above.
        case RequestOneofCase.EnterLobbyRequest: {
          if (EnterLobbyRequest == null) {
            EnterLobbyRequest = new global::com.zenmerix.async.EnterLobbyRequest();
          }
          EnterLobbyRequest.MergeFrom(other.EnterLobbyRequest);
          break;
        }
        case RequestOneofCase.LobbyEnteredRequest: {
          if (LobbyEnteredRequest == null) {
            LobbyEnteredRequest = new global::com.zenmerix.async.LobbyEnteredRequest();
          }
          LobbyEnteredRequest.MergeFrom(other.LobbyEnteredRequest);
          break;
        }
        case RequestOneofCase.ExitLobbyRequest: {
          if (ExitLobbyRequest == null) {
            ExitLobbyRequest = new global::com.zenmerix.async.ExitLobbyRequest();
          }
          ExitLobbyRequest.MergeFrom(other.ExitLobbyRequest);
          break;
        }
        case RequestOneofCase.LobbyExitedRequest: {
          if (LobbyExitedRequest == null) {
            LobbyExitedRequest = new global::com.zenmerix.async.LobbyExitedRequest();
          }
          LobbyExitedRequest.MergeFrom(other.LobbyExitedRequest);
          break;
        }
        case RequestOneofCase.LobbyPlayerListRequest: {
          if (LobbyPlayerListRequest == null) {
            LobbyPlayerListRequest = new global::com.zenmerix.async.LobbyPlayerListRequest();
          }
          LobbyPlayerListRequest.MergeFrom(other.LobbyPlayerListRequest);
          break;
        }
        case RequestOneofCase.AskPlayerInfoRequest: {
          if (AskPlayerInfoRequest == null) {
            AskPlayerInfoRequest = new global::com.zenmerix.async.AskPlayerInfoRequest();
          }
          AskPlayerInfoRequest.MergeFrom(other.AskPlayerInfoRequest);
          break;
        }
        case RequestOneofCase.LobbyPlayerInfoRequest: {
          if (LobbyPlayerInfoRequest == null) {
            LobbyPlayerInfoRequest = new global::com.zenmerix.async.LobbyPlayerInfoRequest();
          }
          LobbyPlayerInfoRequest.MergeFrom(other.LobbyPlayerInfoRequest);
          break;
        }
        // Creation and merge are kept as separate steps so that an existing LobbyCreateGameRequest
        // is extended in place, not replaced.
        case RequestOneofCase.LobbyCreateGameRequest: {
          if (LobbyCreateGameRequest == null) {
            LobbyCreateGameRequest = new global::com.zenmerix.async.LobbyCreateGameRequest();
          }
          LobbyCreateGameRequest.MergeFrom(other.LobbyCreateGameRequest);
          break;
        }
        case RequestOneofCase.LobbyGameCreatedRequest: {
          if (LobbyGameCreatedRequest == null) {
            LobbyGameCreatedRequest = new global::com.zenmerix.async.LobbyGameCreatedRequest();
          }
          LobbyGameCreatedRequest.MergeFrom(other.LobbyGameCreatedRequest);
          break;
        }
        case RequestOneofCase.LobbyGameListRequest: {
          if (LobbyGameListRequest == null) {
            LobbyGameListRequest = new global::com.zenmerix.async.LobbyGameListRequest();
          }
          LobbyGameListRequest.MergeFrom(other.LobbyGameListRequest);
          break;
        }
        case RequestOneofCase.LobbyJoinGameRequest: {
          if (LobbyJoinGameRequest == null) {
            LobbyJoinGameRequest = new global::com.zenmerix.async.LobbyJoinGameRequest();
          }
          LobbyJoinGameRequest.MergeFrom(other.LobbyJoinGameRequest);
          break;
        }
        case RequestOneofCase.LobbyNewPlayerRequest: {
          if (LobbyNewPlayerRequest == null) {
            LobbyNewPlayerRequest = new global::com.zenmerix.async.LobbyNewPlayerRequest();
          }
          LobbyNewPlayerRequest.MergeFrom(other.LobbyNewPlayerRequest);
          break;
        }
        case RequestOneofCase.LobbyJoinDeniedRequest: {
          if (LobbyJoinDeniedRequest == null) {
            LobbyJoinDeniedRequest = new global::com.zenmerix.async.LobbyJoinDeniedRequest();
          }
          LobbyJoinDeniedRequest.MergeFrom(other.LobbyJoinDeniedRequest);
          break;
        }
        case RequestOneofCase.LobbyLeaveGameRequest: {
          if (LobbyLeaveGameRequest == null) {
            LobbyLeaveGameRequest = new global::com.zenmerix.async.LobbyLeaveGameRequest();
          }
          LobbyLeaveGameRequest.MergeFrom(other.LobbyLeaveGameRequest);
          break;
        }
        case RequestOneofCase.LobbyPlayerLeftGameRequest: {
          if (LobbyPlayerLeftGameRequest == null) {
            LobbyPlayerLeftGameRequest = new global::com.zenmerix.async.LobbyPlayerLeftGameRequest();
          }
          LobbyPlayerLeftGameRequest.MergeFrom(other.LobbyPlayerLeftGameRequest);
          break;
        }
        case RequestOneofCase.LobbyStartGameRequest: {
          if (LobbyStartGameRequest == null) {
            LobbyStartGameRequest = new global::com.zenmerix.async.LobbyStartGameRequest();
          }
          LobbyStartGameRequest.MergeFrom(other.LobbyStartGameRequest);
          break;
        }
        case RequestOneofCase.LobbyStartGameDeniedRequest: {
          if (LobbyStartGameDeniedRequest == null) {
            LobbyStartGameDeniedRequest = new global::com.zenmerix.async.LobbyStartGameDeniedRequest();
          }
          LobbyStartGameDeniedRequest.MergeFrom(other.LobbyStartGameDeniedRequest);
          break;
        }
        // The names are long and differ only by "Subscribe" versus "Subscribed". Check that the
        // label, property and type in each of these two branches match one another.
        case RequestOneofCase.SubscribeToObservableGameListRequest: {
          if (SubscribeToObservableGameListRequest == null) {
            SubscribeToObservableGameListRequest = new global::com.zenmerix.async.SubscribeToObservableGameListRequest();
          }
          SubscribeToObservableGameListRequest.MergeFrom(other.SubscribeToObservableGameListRequest);
          break;
        }
        case RequestOneofCase.SubscribedToObservableGameListRequest: {
          if (SubscribedToObservableGameListRequest == null) {
            SubscribedToObservableGameListRequest = new global::com.zenmerix.async.SubscribedToObservableGameListRequest();
          }
          SubscribedToObservableGameListRequest.MergeFrom(other.SubscribedToObservableGameListRequest);
          break;
        }
        case RequestOneofCase.ObservableGameListRequest: {
          if (ObservableGameListRequest == null) {
            ObservableGameListRequest = new global::com.zenmerix.async.ObservableGameListRequest();
          }
          ObservableGameListRequest.MergeFrom(other.ObservableGameListRequest);
          break;
        }
        case RequestOneofCase.AskAnyPlayerInfoRequest: {
          if (AskAnyPlayerInfoRequest == null) {
            AskAnyPlayerInfoRequest = new global::com.zenmerix.async.AskAnyPlayerInfoRequest();
          }
          AskAnyPlayerInfoRequest.MergeFrom(other.AskAnyPlayerInfoRequest);
          break;
        }
        case RequestOneofCase.PlayerInfoRequest: {
          if (PlayerInfoRequest == null) {
            PlayerInfoRequest = new global::com.zenmerix.async.PlayerInfoRequest();
          }
          PlayerInfoRequest.MergeFrom(other.PlayerInfoRequest);
          break;
        }
        // Same pattern. Merging a StartObserveGameRequest leaves any StopObserveGameRequest or
        // GameObservedRequest handling to their own branches.
        case RequestOneofCase.StartObserveGameRequest: {
          if (StartObserveGameRequest == null) {
            StartObserveGameRequest = new global::com.zenmerix.async.StartObserveGameRequest();
          }
          StartObserveGameRequest.MergeFrom(other.StartObserveGameRequest);
          break;
        }
        case RequestOneofCase.StopObserveGameRequest: {
          if (StopObserveGameRequest == null) {
            StopObserveGameRequest = new global::com.zenmerix.async.StopObserveGameRequest();
          }
          StopObserveGameRequest.MergeFrom(other.StopObserveGameRequest);
          break;
        }
        case RequestOneofCase.GameObservedRequest: {
          if (GameObservedRequest == null) {
            GameObservedRequest = new global::com.zenmerix.async.GameObservedRequest();
          }
          GameObservedRequest.MergeFrom(other.GameObservedRequest);
          break;
        }
        // As the last branch, this one still ends in break, like every other section, and then
        // continues to the unknown-field merge.
        case RequestOneofCase.PingRequest: {
          if (PingRequest == null) {
            // This is the only request whose type lives in the com.zenmerix.mm namespace beside the
            // envelope, not in com.zenmerix.async. Qualifying it with the async namespace would not
            // match the property's type.
            PingRequest = new global::com.zenmerix.mm.PingRequest();
          }
          // The merge source is `other`'s PingRequest and the target is this message's own object,
          // either the one already held or the one just created.
          PingRequest.MergeFrom(other.PingRequest);
          break;
        }
      }

      // This runs for every non-null `other`, whichever request branch ran, if any. Unknown fields
      // from both messages are combined through Google.Protobuf's UnknownFieldSet.MergeFrom. Its
      // return value must be stored back, because the combined set is returned, not applied to
      // `_unknownFields` in place. This lets fields with no property on this type survive the
      // merge and any later serialization.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
  }
}
