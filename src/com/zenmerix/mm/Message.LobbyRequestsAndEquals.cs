/*
 * Gives Message typed access to the lobby, game-observation and player-info choices of its single
 * request slot, plus value equality for the whole message. Every property here shares two fields:
 * request_ holds the payload as a plain object and requestCase_ records which choice it is. Each
 * getter casts the payload only when the case matches, and each setter overwrites both fields, so
 * storing one choice silently drops whichever choice was held before. RequestCase reports the
 * current choice and ClearRequest empties the slot. Equals compares RequestNumber, then each
 * request accessor in turn, then the case, then the unknown fields, and stops at the first
 * difference.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.zenmerix.mm {

  public sealed partial class Message : pb::IMessage<Message>
  {
    /// <summary>
    /// DebuggerNonUserCode makes the debugger step over these accessors by default. The @ prefix on
    /// async lets that keyword serve as a namespace segment in the payload types below.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public com.zenmerix.@async.InterruptActionErrorRequest InterruptActionErrorRequest {
      // The case check comes before the cast, so a slot holding another choice yields null instead
      // of an InvalidCastException. For example, with requestCase_ set to EnterLobbyRequest, this
      // getter returns null.
      get { return requestCase_ == RequestOneofCase.InterruptActionErrorRequest ? (com.zenmerix.@async.InterruptActionErrorRequest) request_ : null; }
      // Writing here replaces whatever choice the slot held. After EnterLobbyRequest = a and then
      // InterruptActionErrorRequest = b, request_ is b and the EnterLobbyRequest getter returns
      // null.
      set {
        // The payload is stored before the case is set, and both fields change together in this
        // setter, so the getters always see a matching pair once it returns.
        request_ = value;
        // A null value sets the case to None instead of recording an empty choice. Setting any
        // property to null therefore clears the slot, even if a different choice was active.
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.InterruptActionErrorRequest;
      }
    }

    /// <summary>
    /// Same pattern as the other accessors: a non-null getter result means EnterLobbyRequest is the
    /// active choice.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public com.zenmerix.@async.EnterLobbyRequest EnterLobbyRequest {
      get { return requestCase_ == RequestOneofCase.EnterLobbyRequest ? (com.zenmerix.@async.EnterLobbyRequest) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.EnterLobbyRequest;
      }
    }

    /// <summary>
    /// Returns null unless the most recent non-null assignment to the slot was through this
    /// property.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public com.zenmerix.@async.LobbyEnteredRequest LobbyEnteredRequest {
      get { return requestCase_ == RequestOneofCase.LobbyEnteredRequest ? (com.zenmerix.@async.LobbyEnteredRequest) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.LobbyEnteredRequest;
      }
    }

    /// <summary>
    /// Assigning null here empties the whole slot, including a LobbyEnteredRequest or any other
    /// choice stored earlier.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public com.zenmerix.@async.ExitLobbyRequest ExitLobbyRequest {
      get { return requestCase_ == RequestOneofCase.ExitLobbyRequest ? (com.zenmerix.@async.ExitLobbyRequest) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.ExitLobbyRequest;
      }
    }

    /// <summary>
    /// Only one of these accessors can return non-null at a time, because they all read the same
    /// request_ field.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public com.zenmerix.@async.LobbyExitedRequest LobbyExitedRequest {
      get { return requestCase_ == RequestOneofCase.LobbyExitedRequest ? (com.zenmerix.@async.LobbyExitedRequest) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.LobbyExitedRequest;
      }
    }

    /// <summary>
    /// The cast in the getter depends on the setter below having paired this payload type with this
    /// case value.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public com.zenmerix.@async.LobbyPlayerListRequest LobbyPlayerListRequest {
      get { return requestCase_ == RequestOneofCase.LobbyPlayerListRequest ? (com.zenmerix.@async.LobbyPlayerListRequest) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.LobbyPlayerListRequest;
      }
    }

    /// <summary>
    /// AskPlayerInfoRequest and AskAnyPlayerInfoRequest are separate choices with separate case
    /// values; setting one clears the other.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public com.zenmerix.@async.AskPlayerInfoRequest AskPlayerInfoRequest {
      get { return requestCase_ == RequestOneofCase.AskPlayerInfoRequest ? (com.zenmerix.@async.AskPlayerInfoRequest) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.AskPlayerInfoRequest;
      }
    }

    /// <summary>
    /// Reads and writes the shared request_ and requestCase_ fields, like every accessor in this
    /// part of the class.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public com.zenmerix.@async.LobbyPlayerInfoRequest LobbyPlayerInfoRequest {
      get { return requestCase_ == RequestOneofCase.LobbyPlayerInfoRequest ? (com.zenmerix.@async.LobbyPlayerInfoRequest) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.LobbyPlayerInfoRequest;
      }
    }

    /// <summary>
    /// Setting LobbyCreateGameRequest while LobbyGameCreatedRequest is held leaves only the create
    /// payload; the getter for the other choice returns null afterwards.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public com.zenmerix.@async.LobbyCreateGameRequest LobbyCreateGameRequest {
      get { return requestCase_ == RequestOneofCase.LobbyCreateGameRequest ? (com.zenmerix.@async.LobbyCreateGameRequest) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.LobbyCreateGameRequest;
      }
    }

    /// <summary>
    /// Null in, None out: clearing through this setter has the same effect as calling ClearRequest.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public com.zenmerix.@async.LobbyGameCreatedRequest LobbyGameCreatedRequest {
      get { return requestCase_ == RequestOneofCase.LobbyGameCreatedRequest ? (com.zenmerix.@async.LobbyGameCreatedRequest) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.LobbyGameCreatedRequest;
      }
    }

    /// <summary>
    /// A caller that reads this property gets null both when the slot is empty and when another
    /// choice is active; RequestCase tells the two apart.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public com.zenmerix.@async.LobbyGameListRequest LobbyGameListRequest {
      get { return requestCase_ == RequestOneofCase.LobbyGameListRequest ? (com.zenmerix.@async.LobbyGameListRequest) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.LobbyGameListRequest;
      }
    }

    /// <summary>
    /// The getter does no copying; it returns the stored payload object itself after the cast.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public com.zenmerix.@async.LobbyJoinGameRequest LobbyJoinGameRequest {
      get { return requestCase_ == RequestOneofCase.LobbyJoinGameRequest ? (com.zenmerix.@async.LobbyJoinGameRequest) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.LobbyJoinGameRequest;
      }
    }

    /// <summary>
    /// Same case-gated getter and case-setting setter as the accessors above.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public com.zenmerix.@async.LobbyNewPlayerRequest LobbyNewPlayerRequest {
      get { return requestCase_ == RequestOneofCase.LobbyNewPlayerRequest ? (com.zenmerix.@async.LobbyNewPlayerRequest) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.LobbyNewPlayerRequest;
      }
    }

    /// <summary>
    /// Whether a join was denied is carried as its own choice, so it cannot be held at the same
    /// time as LobbyJoinGameRequest.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public com.zenmerix.@async.LobbyJoinDeniedRequest LobbyJoinDeniedRequest {
      get { return requestCase_ == RequestOneofCase.LobbyJoinDeniedRequest ? (com.zenmerix.@async.LobbyJoinDeniedRequest) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.LobbyJoinDeniedRequest;
      }
    }

    /// <summary>
    /// Leaving a game and another player leaving are separate choices with separate case values;
    /// the next accessor handles the other one.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public com.zenmerix.@async.LobbyLeaveGameRequest LobbyLeaveGameRequest {
      get { return requestCase_ == RequestOneofCase.LobbyLeaveGameRequest ? (com.zenmerix.@async.LobbyLeaveGameRequest) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.LobbyLeaveGameRequest;
      }
    }

    /// <summary>
    /// Returns the payload only while requestCase_ equals LobbyPlayerLeftGameRequest.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public com.zenmerix.@async.LobbyPlayerLeftGameRequest LobbyPlayerLeftGameRequest {
      get { return requestCase_ == RequestOneofCase.LobbyPlayerLeftGameRequest ? (com.zenmerix.@async.LobbyPlayerLeftGameRequest) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.LobbyPlayerLeftGameRequest;
      }
    }

    /// <summary>
    /// Starting a game and its denial are separate choices; only the one set most recently with a
    /// non-null value is returned.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public com.zenmerix.@async.LobbyStartGameRequest LobbyStartGameRequest {
      get { return requestCase_ == RequestOneofCase.LobbyStartGameRequest ? (com.zenmerix.@async.LobbyStartGameRequest) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.LobbyStartGameRequest;
      }
    }

    /// <summary>
    /// A null assignment resets the case to None, whichever choice was active before.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public com.zenmerix.@async.LobbyStartGameDeniedRequest LobbyStartGameDeniedRequest {
      get { return requestCase_ == RequestOneofCase.LobbyStartGameDeniedRequest ? (com.zenmerix.@async.LobbyStartGameDeniedRequest) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.LobbyStartGameDeniedRequest;
      }
    }

    /// <summary>
    /// The subscribe and subscribed choices use different payload types and different case values,
    /// so the cast in each getter matches only its own case.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public com.zenmerix.@async.SubscribeToObservableGameListRequest SubscribeToObservableGameListRequest {
      get { return requestCase_ == RequestOneofCase.SubscribeToObservableGameListRequest ? (com.zenmerix.@async.SubscribeToObservableGameListRequest) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.SubscribeToObservableGameListRequest;
      }
    }

    /// <summary>
    /// Same pattern: the case is compared first and the cast runs only on a match.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public com.zenmerix.@async.SubscribedToObservableGameListRequest SubscribedToObservableGameListRequest {
      get { return requestCase_ == RequestOneofCase.SubscribedToObservableGameListRequest ? (com.zenmerix.@async.SubscribedToObservableGameListRequest) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.SubscribedToObservableGameListRequest;
      }
    }

    /// <summary>
    /// Gives typed access to the observable-game-list choice of the shared slot.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public com.zenmerix.@async.ObservableGameListRequest ObservableGameListRequest {
      get { return requestCase_ == RequestOneofCase.ObservableGameListRequest ? (com.zenmerix.@async.ObservableGameListRequest) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.ObservableGameListRequest;
      }
    }

    /// <summary>
    /// Setting this choice replaces an earlier AskPlayerInfoRequest or PlayerInfoRequest in the
    /// slot.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public com.zenmerix.@async.AskAnyPlayerInfoRequest AskAnyPlayerInfoRequest {
      get { return requestCase_ == RequestOneofCase.AskAnyPlayerInfoRequest ? (com.zenmerix.@async.AskAnyPlayerInfoRequest) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.AskAnyPlayerInfoRequest;
      }
    }

    /// <summary>
    /// Returns null unless PlayerInfoRequest is the active choice.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public com.zenmerix.@async.PlayerInfoRequest PlayerInfoRequest {
      get { return requestCase_ == RequestOneofCase.PlayerInfoRequest ? (com.zenmerix.@async.PlayerInfoRequest) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.PlayerInfoRequest;
      }
    }

    /// <summary>
    /// Starting and stopping observation are separate choices, so a message carries at most one of
    /// them.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public com.zenmerix.@async.StartObserveGameRequest StartObserveGameRequest {
      get { return requestCase_ == RequestOneofCase.StartObserveGameRequest ? (com.zenmerix.@async.StartObserveGameRequest) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.StartObserveGameRequest;
      }
    }

    /// <summary>
    /// Clearing through this setter with null empties the slot for every choice.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public com.zenmerix.@async.StopObserveGameRequest StopObserveGameRequest {
      get { return requestCase_ == RequestOneofCase.StopObserveGameRequest ? (com.zenmerix.@async.StopObserveGameRequest) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.StopObserveGameRequest;
      }
    }

    /// <summary>
    /// Last of the typed accessors here; it follows the same read and write rules as the rest.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public com.zenmerix.@async.GameObservedRequest GameObservedRequest {
      get { return requestCase_ == RequestOneofCase.GameObservedRequest ? (com.zenmerix.@async.GameObservedRequest) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.GameObservedRequest;
      }
    }

    /// <summary>
    /// Reports which choice the slot holds, or None when it is empty, without casting the payload.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RequestOneofCase RequestCase {
      // Reading the case is the cheap way to branch on the choice; it avoids calling each getter
      // until one returns non-null.
      get { return requestCase_; }
    }

    /// <summary>
    /// Empties the slot no matter which choice is active. Afterwards every accessor above returns
    /// null and RequestCase is None.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearRequest() {
      // The case goes back to None so no getter can match a stale case value.
      requestCase_ = RequestOneofCase.None;
      // Dropping the reference lets the old payload be collected if nothing else holds it.
      request_ = null;
    }

    /// <summary>
    /// Any argument that is not a Message becomes null through the as cast, so this overload
    /// returns false for it and for null.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Message);
    }

    /// <summary>
    /// Returns false at the first difference found. Two messages are equal only when RequestNumber,
    /// the selected request and its payload, and the unknown fields all match.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Message other) {
      // A null argument is never equal, which also covers non-Message objects passed through the
      // object overload.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // The same instance is equal to itself, so the field-by-field walk below is skipped.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RequestNumber is checked before any payload, so a mismatch returns false without comparing
      // request objects.
      if (RequestNumber != other.RequestNumber) return false;
      // Each line from here on uses the static object.Equals, which counts two nulls as equal and
      // otherwise calls the left value's Equals. For example, if A holds EnterLobbyRequest and B
      // holds ExitLobbyRequest, the two sides first differ at the EnterLobbyRequest line, where A
      // gives non-null and B gives null.
      if (!object.Equals(PingRequest, other.PingRequest)) return false;
      if (!object.Equals(AsyncAuthRequest, other.AsyncAuthRequest)) return false;
      if (!object.Equals(AsyncDisconnectRequest, other.AsyncDisconnectRequest)) return false;
      if (!object.Equals(GameCreatedRequest, other.GameCreatedRequest)) return false;
      if (!object.Equals(EngageGameWithFriendsRequest, other.EngageGameWithFriendsRequest)) return false;
      if (!object.Equals(AsyncConnectedRequest, other.AsyncConnectedRequest)) return false;
      if (!object.Equals(AsyncConnectionErrorRequest, other.AsyncConnectionErrorRequest)) return false;
      if (!object.Equals(AskServerStatisticsRequest, other.AskServerStatisticsRequest)) return false;
      if (!object.Equals(ServerStatisticsRequest, other.ServerStatisticsRequest)) return false;
      if (!object.Equals(AsyncUnlinkDeviceRequest, other.AsyncUnlinkDeviceRequest)) return false;
      if (!object.Equals(AsyncDeviceUnlinkedRequest, other.AsyncDeviceUnlinkedRequest)) return false;
      if (!object.Equals(ActionRequiredRequest, other.ActionRequiredRequest)) return false;
      if (!object.Equals(CommitActionRequest, other.CommitActionRequest)) return false;
      if (!object.Equals(MulticastDataRequest, other.MulticastDataRequest)) return false;
      if (!object.Equals(ClientDataRequest, other.ClientDataRequest)) return false;
      if (!object.Equals(PlayerTimeoutRequest, other.PlayerTimeoutRequest)) return false;
      if (!object.Equals(ErrorRequest, other.ErrorRequest)) return false;
      if (!object.Equals(PlayerPresenceUpdateRequest, other.PlayerPresenceUpdateRequest)) return false;
      if (!object.Equals(GameOverRequest, other.GameOverRequest)) return false;
      if (!object.Equals(GameOutcomeRequest, other.GameOutcomeRequest)) return false;
      if (!object.Equals(PlayerIdleProgressRequest, other.PlayerIdleProgressRequest)) return false;
      if (!object.Equals(WhatsNewPussycatRequest, other.WhatsNewPussycatRequest)) return false;
      if (!object.Equals(GameStatusReportRequest, other.GameStatusReportRequest)) return false;
      if (!object.Equals(GameForfeitRequest, other.GameForfeitRequest)) return false;
      if (!object.Equals(GameForfeitedRequest, other.GameForfeitedRequest)) return false;
      if (!object.Equals(AsyncBuddyListRequest, other.AsyncBuddyListRequest)) return false;
      if (!object.Equals(AsyncBuddyListContentRequest, other.AsyncBuddyListContentRequest)) return false;
      if (!object.Equals(AsyncBuddyPresencePartialUpdateRequest, other.AsyncBuddyPresencePartialUpdateRequest)) return false;
      if (!object.Equals(AsyncBuddyManagementRequest, other.AsyncBuddyManagementRequest)) return false;
      if (!object.Equals(AsyncBuddyAddedRequest, other.AsyncBuddyAddedRequest)) return false;
      if (!object.Equals(AsyncBuddyRemovedRequest, other.AsyncBuddyRemovedRequest)) return false;
      if (!object.Equals(GameOutcomeConfirmationRequest, other.GameOutcomeConfirmationRequest)) return false;
      if (!object.Equals(ActionCommitedRequest, other.ActionCommitedRequest)) return false;
      if (!object.Equals(MulticastChatRequest, other.MulticastChatRequest)) return false;
      if (!object.Equals(ClientChatRequest, other.ClientChatRequest)) return false;
      if (!object.Equals(ClientChatBlockedRequest, other.ClientChatBlockedRequest)) return false;
      if (!object.Equals(RegisterPresenceRequest, other.RegisterPresenceRequest)) return false;
      if (!object.Equals(UnregisterPresenceRequest, other.UnregisterPresenceRequest)) return false;
      if (!object.Equals(GameAbortedRequest, other.GameAbortedRequest)) return false;
      if (!object.Equals(GameAbortedConfirmationRequest, other.GameAbortedConfirmationRequest)) return false;
      if (!object.Equals(SubscribePresenceRequest, other.SubscribePresenceRequest)) return false;
      if (!object.Equals(UnsubscribePresenceRequest, other.UnsubscribePresenceRequest)) return false;
      if (!object.Equals(SwitchedToGameRequest, other.SwitchedToGameRequest)) return false;
      if (!object.Equals(GetChatHistoryRequest, other.GetChatHistoryRequest)) return false;
      if (!object.Equals(ClientChatHistoryRequest, other.ClientChatHistoryRequest)) return false;
      if (!object.Equals(PlayerReplacedRequest, other.PlayerReplacedRequest)) return false;
      if (!object.Equals(LeaveSyncGameRequest, other.LeaveSyncGameRequest)) return false;
      if (!object.Equals(ResumeSyncGameRequest, other.ResumeSyncGameRequest)) return false;
      if (!object.Equals(AnswerInvitationRequest, other.AnswerInvitationRequest)) return false;
      if (!object.Equals(InvitationAnsweredRequest, other.InvitationAnsweredRequest)) return false;
      if (!object.Equals(ClockPausedRequest, other.ClockPausedRequest)) return false;
      if (!object.Equals(ClockResumedRequest, other.ClockResumedRequest)) return false;
      if (!object.Equals(GetClocksRequest, other.GetClocksRequest)) return false;
      if (!object.Equals(ClocksStatusRequest, other.ClocksStatusRequest)) return false;
      if (!object.Equals(AsyncIgnoreListRequest, other.AsyncIgnoreListRequest)) return false;
      if (!object.Equals(AsyncIgnoreListContentRequest, other.AsyncIgnoreListContentRequest)) return false;
      if (!object.Equals(AsyncIgnoreManagementRequest, other.AsyncIgnoreManagementRequest)) return false;
      if (!object.Equals(AsyncIgnoreAddedRequest, other.AsyncIgnoreAddedRequest)) return false;
      if (!object.Equals(AsyncIgnoreRemovedRequest, other.AsyncIgnoreRemovedRequest)) return false;
      if (!object.Equals(UserUpdateDataRequiredRequest, other.UserUpdateDataRequiredRequest)) return false;
      if (!object.Equals(UpdateUserDataRequest, other.UpdateUserDataRequest)) return false;
      if (!object.Equals(UserDataUpdatedRequest, other.UserDataUpdatedRequest)) return false;
      if (!object.Equals(GameStateUpdatedRequest, other.GameStateUpdatedRequest)) return false;
      if (!object.Equals(GameUserDataUpdatedRequest, other.GameUserDataUpdatedRequest)) return false;
      if (!object.Equals(InterruptActionRequest, other.InterruptActionRequest)) return false;
      if (!object.Equals(ActionInterruptedRequest, other.ActionInterruptedRequest)) return false;
      if (!object.Equals(InterruptionOverRequest, other.InterruptionOverRequest)) return false;
      // For each accessor in this part of the class, both messages give null unless that choice is
      // active on one side, so only the active payloads are actually compared.
      if (!object.Equals(InterruptActionErrorRequest, other.InterruptActionErrorRequest)) return false;
      // With both messages holding EnterLobbyRequest payloads p and q, this is the line that
      // decides the outcome of the payload checks, through p.Equals(q).
      if (!object.Equals(EnterLobbyRequest, other.EnterLobbyRequest)) return false;
      if (!object.Equals(LobbyEnteredRequest, other.LobbyEnteredRequest)) return false;
      if (!object.Equals(ExitLobbyRequest, other.ExitLobbyRequest)) return false;
      if (!object.Equals(LobbyExitedRequest, other.LobbyExitedRequest)) return false;
      if (!object.Equals(LobbyPlayerListRequest, other.LobbyPlayerListRequest)) return false;
      if (!object.Equals(AskPlayerInfoRequest, other.AskPlayerInfoRequest)) return false;
      if (!object.Equals(LobbyPlayerInfoRequest, other.LobbyPlayerInfoRequest)) return false;
      if (!object.Equals(LobbyCreateGameRequest, other.LobbyCreateGameRequest)) return false;
      if (!object.Equals(LobbyGameCreatedRequest, other.LobbyGameCreatedRequest)) return false;
      if (!object.Equals(LobbyGameListRequest, other.LobbyGameListRequest)) return false;
      if (!object.Equals(LobbyJoinGameRequest, other.LobbyJoinGameRequest)) return false;
      if (!object.Equals(LobbyNewPlayerRequest, other.LobbyNewPlayerRequest)) return false;
      if (!object.Equals(LobbyJoinDeniedRequest, other.LobbyJoinDeniedRequest)) return false;
      if (!object.Equals(LobbyLeaveGameRequest, other.LobbyLeaveGameRequest)) return false;
      if (!object.Equals(LobbyPlayerLeftGameRequest, other.LobbyPlayerLeftGameRequest)) return false;
      if (!object.Equals(LobbyStartGameRequest, other.LobbyStartGameRequest)) return false;
      if (!object.Equals(LobbyStartGameDeniedRequest, other.LobbyStartGameDeniedRequest)) return false;
      // The order of these checks does not change the result; it only decides which difference
      // ends the walk first.
      if (!object.Equals(SubscribeToObservableGameListRequest, other.SubscribeToObservableGameListRequest)) return false;
      if (!object.Equals(SubscribedToObservableGameListRequest, other.SubscribedToObservableGameListRequest)) return false;
      if (!object.Equals(ObservableGameListRequest, other.ObservableGameListRequest)) return false;
      if (!object.Equals(AskAnyPlayerInfoRequest, other.AskAnyPlayerInfoRequest)) return false;
      if (!object.Equals(PlayerInfoRequest, other.PlayerInfoRequest)) return false;
      if (!object.Equals(StartObserveGameRequest, other.StartObserveGameRequest)) return false;
      if (!object.Equals(StopObserveGameRequest, other.StopObserveGameRequest)) return false;
      // After this line, every request accessor listed has matched on both sides.
      if (!object.Equals(GameObservedRequest, other.GameObservedRequest)) return false;
      // The case values must also match. This covers any choice whose payload is not compared by
      // one of the accessor lines above.
      if (RequestCase != other.RequestCase) return false;
      // A two-argument Equals call here resolves to the static object.Equals, so two null
      // unknown-field sets count as equal. Otherwise the set's own Equals decides.
      return Equals(_unknownFields, other._unknownFields);
    }
  }

}

#endregion Designer generated code
