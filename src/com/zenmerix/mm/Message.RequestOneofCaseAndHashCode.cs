#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
namespace com.zenmerix.mm {

  public sealed partial class Message : pb::IMessage<Message> {
    /// <summary>
    /// One parser is shared by every read of this type, and its factory gives it a new, empty
    /// Message for each parse, so each parse fills its own instance.
    /// </summary>
    private static readonly pb::MessageParser<Message> _parser = new pb::MessageParser<Message>(() => new Message());

    /// <summary>Enum of possible cases for the "request" oneof.</summary>
    public enum RequestOneofCase {
      /// <summary>
      /// This is the value requestCase_ holds when no payload is set, and it is also the enum's
      /// default value in C#. In that case GetHashCode hashes no payload and mixes in 0 for the
      /// case.
      /// </summary>
      None = 0,
      /// <summary>
      /// The cases are not listed in numeric order, and the numbers have gaps (no 402, 403, 410,
      /// 411 or 510). Go by the value, not by the position in the list, and never treat the enum as
      /// a dense range, for example as an array index.
      /// </summary>
      PingRequest = 777,
      AsyncAuthRequest = 400,
      AsyncDisconnectRequest = 401,
      GameCreatedRequest = 404,
      EngageGameWithFriendsRequest = 405,
      AsyncConnectedRequest = 406,
      AsyncConnectionErrorRequest = 407,
      AskServerStatisticsRequest = 408,
      ServerStatisticsRequest = 409,
      AsyncUnlinkDeviceRequest = 412,
      AsyncDeviceUnlinkedRequest = 413,
      ActionRequiredRequest = 500,
      CommitActionRequest = 501,
      MulticastDataRequest = 502,
      ClientDataRequest = 503,
      PlayerTimeoutRequest = 504,
      ErrorRequest = 505,
      PlayerPresenceUpdateRequest = 506,
      GameOverRequest = 507,
      GameOutcomeRequest = 508,
      PlayerIdleProgressRequest = 509,
      WhatsNewPussycatRequest = 511,
      GameStatusReportRequest = 512,
      GameForfeitRequest = 513,
      GameForfeitedRequest = 514,
      AsyncBuddyListRequest = 515,
      AsyncBuddyListContentRequest = 516,
      AsyncBuddyPresencePartialUpdateRequest = 517,
      AsyncBuddyManagementRequest = 518,
      AsyncBuddyAddedRequest = 519,
      AsyncBuddyRemovedRequest = 520,
      GameOutcomeConfirmationRequest = 522,
      ActionCommitedRequest = 523,
      MulticastChatRequest = 524,
      ClientChatRequest = 525,
      ClientChatBlockedRequest = 526,
      RegisterPresenceRequest = 527,
      UnregisterPresenceRequest = 528,
      GameAbortedRequest = 530,
      GameAbortedConfirmationRequest = 531,
      SubscribePresenceRequest = 532,
      UnsubscribePresenceRequest = 533,
      SwitchedToGameRequest = 534,
      GetChatHistoryRequest = 535,
      ClientChatHistoryRequest = 536,
      PlayerReplacedRequest = 537,
      LeaveSyncGameRequest = 538,
      ResumeSyncGameRequest = 539,
      AnswerInvitationRequest = 540,
      InvitationAnsweredRequest = 541,
      ClockPausedRequest = 543,
      ClockResumedRequest = 545,
      GetClocksRequest = 546,
      ClocksStatusRequest = 547,
      AsyncIgnoreListRequest = 560,
      AsyncIgnoreListContentRequest = 561,
      AsyncIgnoreManagementRequest = 562,
      AsyncIgnoreAddedRequest = 563,
      AsyncIgnoreRemovedRequest = 564,
      UserUpdateDataRequiredRequest = 565,
      UpdateUserDataRequest = 566,
      UserDataUpdatedRequest = 567,
      GameStateUpdatedRequest = 568,
      GameUserDataUpdatedRequest = 569,
      InterruptActionRequest = 570,
      ActionInterruptedRequest = 571,
      InterruptionOverRequest = 572,
      InterruptActionErrorRequest = 573,
      EnterLobbyRequest = 600,
      LobbyEnteredRequest = 601,
      ExitLobbyRequest = 602,
      LobbyExitedRequest = 603,
      LobbyPlayerListRequest = 604,
      AskPlayerInfoRequest = 605,
      LobbyPlayerInfoRequest = 606,
      LobbyCreateGameRequest = 607,
      LobbyGameCreatedRequest = 608,
      LobbyGameListRequest = 609,
      LobbyJoinGameRequest = 610,
      LobbyNewPlayerRequest = 611,
      LobbyJoinDeniedRequest = 612,
      LobbyLeaveGameRequest = 613,
      LobbyPlayerLeftGameRequest = 614,
      LobbyStartGameRequest = 615,
      LobbyStartGameDeniedRequest = 616,
      SubscribeToObservableGameListRequest = 620,
      SubscribedToObservableGameListRequest = 621,
      ObservableGameListRequest = 622,
      AskAnyPlayerInfoRequest = 630,
      PlayerInfoRequest = 631,
      StartObserveGameRequest = 650,
      StopObserveGameRequest = 651,
      GameObservedRequest = 652,
    }

    /// <summary>
    /// Marks the method as not user code, so a debugger set to Just My Code steps over it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // The hash starts from 1 and folds every part in with XOR, so the order of the lines below
      // does not change the result.
      int hash = 1;
      // RequestNumber is mixed in only when it is non-zero, so a message with no number set
      // contributes nothing here.
      if (RequestNumber != 0) hash ^= RequestNumber.GetHashCode();
      // Only the line whose case matches requestCase_ adds its payload's hash; the other payload
      // properties are never read. Worked example: RequestNumber 604 with LobbyPlayerListRequest
      // set gives 1 ^ 604 ^ h ^ 604, where h is the payload's hash, an int hashes to itself, and
      // the last 604 comes from the case line below. The two 604s cancel, leaving 1 ^ h.
      if (requestCase_ == RequestOneofCase.PingRequest) hash ^= PingRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.AsyncAuthRequest) hash ^= AsyncAuthRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.AsyncDisconnectRequest) hash ^= AsyncDisconnectRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.GameCreatedRequest) hash ^= GameCreatedRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.EngageGameWithFriendsRequest) hash ^= EngageGameWithFriendsRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.AsyncConnectedRequest) hash ^= AsyncConnectedRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.AsyncConnectionErrorRequest) hash ^= AsyncConnectionErrorRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.AskServerStatisticsRequest) hash ^= AskServerStatisticsRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.ServerStatisticsRequest) hash ^= ServerStatisticsRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.AsyncUnlinkDeviceRequest) hash ^= AsyncUnlinkDeviceRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.AsyncDeviceUnlinkedRequest) hash ^= AsyncDeviceUnlinkedRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.ActionRequiredRequest) hash ^= ActionRequiredRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.CommitActionRequest) hash ^= CommitActionRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.MulticastDataRequest) hash ^= MulticastDataRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.ClientDataRequest) hash ^= ClientDataRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.PlayerTimeoutRequest) hash ^= PlayerTimeoutRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.ErrorRequest) hash ^= ErrorRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.PlayerPresenceUpdateRequest) hash ^= PlayerPresenceUpdateRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.GameOverRequest) hash ^= GameOverRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.GameOutcomeRequest) hash ^= GameOutcomeRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.PlayerIdleProgressRequest) hash ^= PlayerIdleProgressRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.WhatsNewPussycatRequest) hash ^= WhatsNewPussycatRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.GameStatusReportRequest) hash ^= GameStatusReportRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.GameForfeitRequest) hash ^= GameForfeitRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.GameForfeitedRequest) hash ^= GameForfeitedRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.AsyncBuddyListRequest) hash ^= AsyncBuddyListRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.AsyncBuddyListContentRequest) hash ^= AsyncBuddyListContentRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.AsyncBuddyPresencePartialUpdateRequest) hash ^= AsyncBuddyPresencePartialUpdateRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.AsyncBuddyManagementRequest) hash ^= AsyncBuddyManagementRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.AsyncBuddyAddedRequest) hash ^= AsyncBuddyAddedRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.AsyncBuddyRemovedRequest) hash ^= AsyncBuddyRemovedRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.GameOutcomeConfirmationRequest) hash ^= GameOutcomeConfirmationRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.ActionCommitedRequest) hash ^= ActionCommitedRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.MulticastChatRequest) hash ^= MulticastChatRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.ClientChatRequest) hash ^= ClientChatRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.ClientChatBlockedRequest) hash ^= ClientChatBlockedRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.RegisterPresenceRequest) hash ^= RegisterPresenceRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.UnregisterPresenceRequest) hash ^= UnregisterPresenceRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.GameAbortedRequest) hash ^= GameAbortedRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.GameAbortedConfirmationRequest) hash ^= GameAbortedConfirmationRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.SubscribePresenceRequest) hash ^= SubscribePresenceRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.UnsubscribePresenceRequest) hash ^= UnsubscribePresenceRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.SwitchedToGameRequest) hash ^= SwitchedToGameRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.GetChatHistoryRequest) hash ^= GetChatHistoryRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.ClientChatHistoryRequest) hash ^= ClientChatHistoryRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.PlayerReplacedRequest) hash ^= PlayerReplacedRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.LeaveSyncGameRequest) hash ^= LeaveSyncGameRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.ResumeSyncGameRequest) hash ^= ResumeSyncGameRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.AnswerInvitationRequest) hash ^= AnswerInvitationRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.InvitationAnsweredRequest) hash ^= InvitationAnsweredRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.ClockPausedRequest) hash ^= ClockPausedRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.ClockResumedRequest) hash ^= ClockResumedRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.GetClocksRequest) hash ^= GetClocksRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.ClocksStatusRequest) hash ^= ClocksStatusRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.AsyncIgnoreListRequest) hash ^= AsyncIgnoreListRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.AsyncIgnoreListContentRequest) hash ^= AsyncIgnoreListContentRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.AsyncIgnoreManagementRequest) hash ^= AsyncIgnoreManagementRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.AsyncIgnoreAddedRequest) hash ^= AsyncIgnoreAddedRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.AsyncIgnoreRemovedRequest) hash ^= AsyncIgnoreRemovedRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.UserUpdateDataRequiredRequest) hash ^= UserUpdateDataRequiredRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.UpdateUserDataRequest) hash ^= UpdateUserDataRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.UserDataUpdatedRequest) hash ^= UserDataUpdatedRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.GameStateUpdatedRequest) hash ^= GameStateUpdatedRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.GameUserDataUpdatedRequest) hash ^= GameUserDataUpdatedRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.InterruptActionRequest) hash ^= InterruptActionRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.ActionInterruptedRequest) hash ^= ActionInterruptedRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.InterruptionOverRequest) hash ^= InterruptionOverRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.InterruptActionErrorRequest) hash ^= InterruptActionErrorRequest.GetHashCode();
      // The lobby cases begin here, and each still tests requestCase_ against its own value, so at
      // most one of these lines fires.
      if (requestCase_ == RequestOneofCase.EnterLobbyRequest) hash ^= EnterLobbyRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.LobbyEnteredRequest) hash ^= LobbyEnteredRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.ExitLobbyRequest) hash ^= ExitLobbyRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.LobbyExitedRequest) hash ^= LobbyExitedRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.LobbyPlayerListRequest) hash ^= LobbyPlayerListRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.AskPlayerInfoRequest) hash ^= AskPlayerInfoRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.LobbyPlayerInfoRequest) hash ^= LobbyPlayerInfoRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.LobbyCreateGameRequest) hash ^= LobbyCreateGameRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.LobbyGameCreatedRequest) hash ^= LobbyGameCreatedRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.LobbyGameListRequest) hash ^= LobbyGameListRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.LobbyJoinGameRequest) hash ^= LobbyJoinGameRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.LobbyNewPlayerRequest) hash ^= LobbyNewPlayerRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.LobbyJoinDeniedRequest) hash ^= LobbyJoinDeniedRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.LobbyLeaveGameRequest) hash ^= LobbyLeaveGameRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.LobbyPlayerLeftGameRequest) hash ^= LobbyPlayerLeftGameRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.LobbyStartGameRequest) hash ^= LobbyStartGameRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.LobbyStartGameDeniedRequest) hash ^= LobbyStartGameDeniedRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.SubscribeToObservableGameListRequest) hash ^= SubscribeToObservableGameListRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.SubscribedToObservableGameListRequest) hash ^= SubscribedToObservableGameListRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.ObservableGameListRequest) hash ^= ObservableGameListRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.AskAnyPlayerInfoRequest) hash ^= AskAnyPlayerInfoRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.PlayerInfoRequest) hash ^= PlayerInfoRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.StartObserveGameRequest) hash ^= StartObserveGameRequest.GetHashCode();
      if (requestCase_ == RequestOneofCase.StopObserveGameRequest) hash ^= StopObserveGameRequest.GetHashCode();
      // This is the last payload case. A case added to the enum needs its own line in this list
      // too, or its payload will not affect the hash.
      if (requestCase_ == RequestOneofCase.GameObservedRequest) hash ^= GameObservedRequest.GetHashCode();
      // The case number goes in after the payload line, so case None adds 0 and a set case adds
      // its field number.
      hash ^= (int) requestCase_;
      // Unknown fields are fields read from input that this message type does not define. They
      // count only when some were kept; null means there were none.
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Returns the message as JSON text from the library's diagnostic formatter, meant for logs
      // and debugging rather than for data exchange.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }
  }

}

#endregion Designer generated code
