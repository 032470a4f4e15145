/*
 * Serializes a Message into the protobuf wire format on the given CodedOutputStream. RequestNumber
 * goes first, as field 1. Next comes whichever request payload the oneof currently holds, chosen
 * by requestCase_ and read through its property. Last come any unknown fields kept in
 * _unknownFields. The method writes no outer length or delimiter, so the caller must frame the
 * bytes if several messages share one stream.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
namespace com.zenmerix.mm {

  #region Messages
  public sealed partial class Message : pb::IMessage<Message> {
    /// <summary>
    /// The debugger steps over this method rather than into it, so stepping through serialization
    /// goes straight to the nested WriteTo calls or back to the caller.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // In proto3 a scalar equal to its default is left out. A RequestNumber of 0 writes nothing,
      // and a reader that finds no field 1 sees 0 again.
      if (RequestNumber != 0) {
        // The tag is (field number << 3) | wire type. Here (1 << 3) | 0 = 8 marks field 1 as a
        // varint. It fits in one byte because it is below 128.
        output.WriteRawTag(8);
        // WriteInt32 writes a varint. Values 0 to 127 take one byte. A negative number is
        // sign-extended to 64 bits and always takes ten bytes.
        output.WriteInt32(RequestNumber);
      }
      // requestCase_ holds one case at a time, so at most one of the payload blocks below writes
      // anything. When it is the none case, no payload field is written at all.
      if (requestCase_ == RequestOneofCase.AsyncAuthRequest) {
        // The two bytes are the varint of the tag. 130 has its high bit set, so its low 7 bits (2)
        // come first, and 25 adds 25 × 128 = 3200, giving 3202. That is (400 << 3) | 2, so this is
        // field 400 with wire type 2, length-delimited.
        output.WriteRawTag(130, 25);
        // WriteMessage writes the nested message's byte length as a varint and then the message's
        // own fields. A reader can therefore skip the whole payload if it does not know field 400.
        output.WriteMessage(AsyncAuthRequest);
      }
      if (requestCase_ == RequestOneofCase.AsyncDisconnectRequest) {
        output.WriteRawTag(138, 25);
        output.WriteMessage(AsyncDisconnectRequest);
      }
      if (requestCase_ == RequestOneofCase.GameCreatedRequest) {
        output.WriteRawTag(162, 25);
        output.WriteMessage(GameCreatedRequest);
      }
      if (requestCase_ == RequestOneofCase.EngageGameWithFriendsRequest) {
        output.WriteRawTag(170, 25);
        output.WriteMessage(EngageGameWithFriendsRequest);
      }
      if (requestCase_ == RequestOneofCase.AsyncConnectedRequest) {
        output.WriteRawTag(178, 25);
        output.WriteMessage(AsyncConnectedRequest);
      }
      if (requestCase_ == RequestOneofCase.AsyncConnectionErrorRequest) {
        output.WriteRawTag(186, 25);
        output.WriteMessage(AsyncConnectionErrorRequest);
      }
      if (requestCase_ == RequestOneofCase.AskServerStatisticsRequest) {
        output.WriteRawTag(194, 25);
        output.WriteMessage(AskServerStatisticsRequest);
      }
      if (requestCase_ == RequestOneofCase.ServerStatisticsRequest) {
        output.WriteRawTag(202, 25);
        output.WriteMessage(ServerStatisticsRequest);
      }
      if (requestCase_ == RequestOneofCase.AsyncUnlinkDeviceRequest) {
        output.WriteRawTag(226, 25);
        output.WriteMessage(AsyncUnlinkDeviceRequest);
      }
      if (requestCase_ == RequestOneofCase.AsyncDeviceUnlinkedRequest) {
        output.WriteRawTag(234, 25);
        output.WriteMessage(AsyncDeviceUnlinkedRequest);
      }
      if (requestCase_ == RequestOneofCase.ActionRequiredRequest) {
        // The jump from 25 to 31 in the second byte marks a new range of field numbers. Here 162
        // gives 34 and 31 × 128 gives 3968, so the tag is 4002 = (500 << 3) | 2, field 500.
        output.WriteRawTag(162, 31);
        output.WriteMessage(ActionRequiredRequest);
      }
      // Each tag's first byte steps by 8 within a range (162, 170, 178 and so on) because
      // consecutive field numbers differ by 8 in the shifted tag. The lower three bits stay 2, the
      // length-delimited wire type.
      if (requestCase_ == RequestOneofCase.CommitActionRequest) {
        output.WriteRawTag(170, 31);
        output.WriteMessage(CommitActionRequest);
      }
      if (requestCase_ == RequestOneofCase.MulticastDataRequest) {
        output.WriteRawTag(178, 31);
        output.WriteMessage(MulticastDataRequest);
      }
      if (requestCase_ == RequestOneofCase.ClientDataRequest) {
        output.WriteRawTag(186, 31);
        output.WriteMessage(ClientDataRequest);
      }
      if (requestCase_ == RequestOneofCase.PlayerTimeoutRequest) {
        output.WriteRawTag(194, 31);
        output.WriteMessage(PlayerTimeoutRequest);
      }
      if (requestCase_ == RequestOneofCase.ErrorRequest) {
        output.WriteRawTag(202, 31);
        output.WriteMessage(ErrorRequest);
      }
      if (requestCase_ == RequestOneofCase.PlayerPresenceUpdateRequest) {
        output.WriteRawTag(210, 31);
        output.WriteMessage(PlayerPresenceUpdateRequest);
      }
      if (requestCase_ == RequestOneofCase.GameOverRequest) {
        output.WriteRawTag(218, 31);
        output.WriteMessage(GameOverRequest);
      }
      if (requestCase_ == RequestOneofCase.GameOutcomeRequest) {
        output.WriteRawTag(226, 31);
        output.WriteMessage(GameOutcomeRequest);
      }
      if (requestCase_ == RequestOneofCase.PlayerIdleProgressRequest) {
        output.WriteRawTag(234, 31);
        output.WriteMessage(PlayerIdleProgressRequest);
      }
      if (requestCase_ == RequestOneofCase.WhatsNewPussycatRequest) {
        // 250 gives 122 and 31 × 128 gives 3968, so the tag is 4090 = (511 << 3) | 2, field 511.
        // This is the highest field that still uses 31 as its second byte.
        output.WriteRawTag(250, 31);
        output.WriteMessage(WhatsNewPussycatRequest);
      }
      if (requestCase_ == RequestOneofCase.GameStatusReportRequest) {
        // Field 512 carries into the second byte. 130 gives 2 and 32 × 128 gives 4096, so the tag
        // is 4098 = (512 << 3) | 2. The first byte wraps back to 130 while the second rises to 32.
        output.WriteRawTag(130, 32);
        output.WriteMessage(GameStatusReportRequest);
      }
      if (requestCase_ == RequestOneofCase.GameForfeitRequest) {
        output.WriteRawTag(138, 32);
        output.WriteMessage(GameForfeitRequest);
      }
      if (requestCase_ == RequestOneofCase.GameForfeitedRequest) {
        output.WriteRawTag(146, 32);
        output.WriteMessage(GameForfeitedRequest);
      }
      if (requestCase_ == RequestOneofCase.AsyncBuddyListRequest) {
        output.WriteRawTag(154, 32);
        output.WriteMessage(AsyncBuddyListRequest);
      }
      if (requestCase_ == RequestOneofCase.AsyncBuddyListContentRequest) {
        output.WriteRawTag(162, 32);
        output.WriteMessage(AsyncBuddyListContentRequest);
      }
      if (requestCase_ == RequestOneofCase.AsyncBuddyPresencePartialUpdateRequest) {
        output.WriteRawTag(170, 32);
        output.WriteMessage(AsyncBuddyPresencePartialUpdateRequest);
      }
      if (requestCase_ == RequestOneofCase.AsyncBuddyManagementRequest) {
        output.WriteRawTag(178, 32);
        output.WriteMessage(AsyncBuddyManagementRequest);
      }
      if (requestCase_ == RequestOneofCase.AsyncBuddyAddedRequest) {
        output.WriteRawTag(186, 32);
        output.WriteMessage(AsyncBuddyAddedRequest);
      }
      if (requestCase_ == RequestOneofCase.AsyncBuddyRemovedRequest) {
        output.WriteRawTag(194, 32);
        output.WriteMessage(AsyncBuddyRemovedRequest);
      }
      if (requestCase_ == RequestOneofCase.GameOutcomeConfirmationRequest) {
        output.WriteRawTag(210, 32);
        output.WriteMessage(GameOutcomeConfirmationRequest);
      }
      if (requestCase_ == RequestOneofCase.ActionCommitedRequest) {
        output.WriteRawTag(218, 32);
        output.WriteMessage(ActionCommitedRequest);
      }
      if (requestCase_ == RequestOneofCase.MulticastChatRequest) {
        output.WriteRawTag(226, 32);
        output.WriteMessage(MulticastChatRequest);
      }
      if (requestCase_ == RequestOneofCase.ClientChatRequest) {
        output.WriteRawTag(234, 32);
        output.WriteMessage(ClientChatRequest);
      }
      if (requestCase_ == RequestOneofCase.ClientChatBlockedRequest) {
        output.WriteRawTag(242, 32);
        output.WriteMessage(ClientChatBlockedRequest);
      }
      if (requestCase_ == RequestOneofCase.RegisterPresenceRequest) {
        output.WriteRawTag(250, 32);
        output.WriteMessage(RegisterPresenceRequest);
      }
      if (requestCase_ == RequestOneofCase.UnregisterPresenceRequest) {
        // 130 gives 2 and 33 × 128 gives 4224, so the tag is 4226 = (528 << 3) | 2, field 528. If
        // a tag pair and its case disagree, a reader files the payload under the wrong field or
        // keeps it as unknown.
        output.WriteRawTag(130, 33);
        output.WriteMessage(UnregisterPresenceRequest);
      }
      if (requestCase_ == RequestOneofCase.GameAbortedRequest) {
        output.WriteRawTag(146, 33);
        output.WriteMessage(GameAbortedRequest);
      }
      if (requestCase_ == RequestOneofCase.GameAbortedConfirmationRequest) {
        output.WriteRawTag(154, 33);
        output.WriteMessage(GameAbortedConfirmationRequest);
      }
      if (requestCase_ == RequestOneofCase.SubscribePresenceRequest) {
        output.WriteRawTag(162, 33);
        output.WriteMessage(SubscribePresenceRequest);
      }
      if (requestCase_ == RequestOneofCase.UnsubscribePresenceRequest) {
        output.WriteRawTag(170, 33);
        output.WriteMessage(UnsubscribePresenceRequest);
      }
      if (requestCase_ == RequestOneofCase.SwitchedToGameRequest) {
        output.WriteRawTag(178, 33);
        output.WriteMessage(SwitchedToGameRequest);
      }
      if (requestCase_ == RequestOneofCase.GetChatHistoryRequest) {
        output.WriteRawTag(186, 33);
        output.WriteMessage(GetChatHistoryRequest);
      }
      if (requestCase_ == RequestOneofCase.ClientChatHistoryRequest) {
        output.WriteRawTag(194, 33);
        output.WriteMessage(ClientChatHistoryRequest);
      }
      if (requestCase_ == RequestOneofCase.PlayerReplacedRequest) {
        output.WriteRawTag(202, 33);
        output.WriteMessage(PlayerReplacedRequest);
      }
      if (requestCase_ == RequestOneofCase.LeaveSyncGameRequest) {
        output.WriteRawTag(210, 33);
        output.WriteMessage(LeaveSyncGameRequest);
      }
      if (requestCase_ == RequestOneofCase.ResumeSyncGameRequest) {
        output.WriteRawTag(218, 33);
        output.WriteMessage(ResumeSyncGameRequest);
      }
      if (requestCase_ == RequestOneofCase.AnswerInvitationRequest) {
        output.WriteRawTag(226, 33);
        output.WriteMessage(AnswerInvitationRequest);
      }
      if (requestCase_ == RequestOneofCase.InvitationAnsweredRequest) {
        output.WriteRawTag(234, 33);
        output.WriteMessage(InvitationAnsweredRequest);
      }
      if (requestCase_ == RequestOneofCase.ClockPausedRequest) {
        output.WriteRawTag(250, 33);
        output.WriteMessage(ClockPausedRequest);
      }
      if (requestCase_ == RequestOneofCase.ClockResumedRequest) {
        // 138 gives 10 and 34 × 128 gives 4352, so the tag is 4362 = (545 << 3) | 2, field 545.
        output.WriteRawTag(138, 34);
        output.WriteMessage(ClockResumedRequest);
      }
      if (requestCase_ == RequestOneofCase.GetClocksRequest) {
        output.WriteRawTag(146, 34);
        output.WriteMessage(GetClocksRequest);
      }
      if (requestCase_ == RequestOneofCase.ClocksStatusRequest) {
        output.WriteRawTag(154, 34);
        output.WriteMessage(ClocksStatusRequest);
      }
      if (requestCase_ == RequestOneofCase.AsyncIgnoreListRequest) {
        // 130 gives 2 and 35 × 128 gives 4480, so the tag is 4482 = (560 << 3) | 2, field 560.
        // This starts the block of ignore-list and user-data payloads.
        output.WriteRawTag(130, 35);
        output.WriteMessage(AsyncIgnoreListRequest);
      }
      if (requestCase_ == RequestOneofCase.AsyncIgnoreListContentRequest) {
        output.WriteRawTag(138, 35);
        output.WriteMessage(AsyncIgnoreListContentRequest);
      }
      if (requestCase_ == RequestOneofCase.AsyncIgnoreManagementRequest) {
        output.WriteRawTag(146, 35);
        output.WriteMessage(AsyncIgnoreManagementRequest);
      }
      if (requestCase_ == RequestOneofCase.AsyncIgnoreAddedRequest) {
        output.WriteRawTag(154, 35);
        output.WriteMessage(AsyncIgnoreAddedRequest);
      }
      if (requestCase_ == RequestOneofCase.AsyncIgnoreRemovedRequest) {
        output.WriteRawTag(162, 35);
        output.WriteMessage(AsyncIgnoreRemovedRequest);
      }
      if (requestCase_ == RequestOneofCase.UserUpdateDataRequiredRequest) {
        output.WriteRawTag(170, 35);
        output.WriteMessage(UserUpdateDataRequiredRequest);
      }
      if (requestCase_ == RequestOneofCase.UpdateUserDataRequest) {
        output.WriteRawTag(178, 35);
        output.WriteMessage(UpdateUserDataRequest);
      }
      if (requestCase_ == RequestOneofCase.UserDataUpdatedRequest) {
        output.WriteRawTag(186, 35);
        output.WriteMessage(UserDataUpdatedRequest);
      }
      if (requestCase_ == RequestOneofCase.GameStateUpdatedRequest) {
        output.WriteRawTag(194, 35);
        output.WriteMessage(GameStateUpdatedRequest);
      }
      if (requestCase_ == RequestOneofCase.GameUserDataUpdatedRequest) {
        output.WriteRawTag(202, 35);
        output.WriteMessage(GameUserDataUpdatedRequest);
      }
      if (requestCase_ == RequestOneofCase.InterruptActionRequest) {
        output.WriteRawTag(210, 35);
        output.WriteMessage(InterruptActionRequest);
      }
      if (requestCase_ == RequestOneofCase.ActionInterruptedRequest) {
        output.WriteRawTag(218, 35);
        output.WriteMessage(ActionInterruptedRequest);
      }
      if (requestCase_ == RequestOneofCase.InterruptionOverRequest) {
        output.WriteRawTag(226, 35);
        output.WriteMessage(InterruptionOverRequest);
      }
      if (requestCase_ == RequestOneofCase.InterruptActionErrorRequest) {
        output.WriteRawTag(234, 35);
        output.WriteMessage(InterruptActionErrorRequest);
      }
      if (requestCase_ == RequestOneofCase.EnterLobbyRequest) {
        // 194 gives 66 and 37 × 128 gives 4736, so the tag is 4802 = (600 << 3) | 2, field 600.
        // This is the first of the lobby-related payloads.
        output.WriteRawTag(194, 37);
        output.WriteMessage(EnterLobbyRequest);
      }
      if (requestCase_ == RequestOneofCase.LobbyEnteredRequest) {
        output.WriteRawTag(202, 37);
        output.WriteMessage(LobbyEnteredRequest);
      }
      if (requestCase_ == RequestOneofCase.ExitLobbyRequest) {
        output.WriteRawTag(210, 37);
        output.WriteMessage(ExitLobbyRequest);
      }
      if (requestCase_ == RequestOneofCase.LobbyExitedRequest) {
        output.WriteRawTag(218, 37);
        output.WriteMessage(LobbyExitedRequest);
      }
      if (requestCase_ == RequestOneofCase.LobbyPlayerListRequest) {
        output.WriteRawTag(226, 37);
        output.WriteMessage(LobbyPlayerListRequest);
      }
      if (requestCase_ == RequestOneofCase.AskPlayerInfoRequest) {
        output.WriteRawTag(234, 37);
        output.WriteMessage(AskPlayerInfoRequest);
      }
      if (requestCase_ == RequestOneofCase.LobbyPlayerInfoRequest) {
        output.WriteRawTag(242, 37);
        output.WriteMessage(LobbyPlayerInfoRequest);
      }
      if (requestCase_ == RequestOneofCase.LobbyCreateGameRequest) {
        output.WriteRawTag(250, 37);
        output.WriteMessage(LobbyCreateGameRequest);
      }
      if (requestCase_ == RequestOneofCase.LobbyGameCreatedRequest) {
        output.WriteRawTag(130, 38);
        output.WriteMessage(LobbyGameCreatedRequest);
      }
      if (requestCase_ == RequestOneofCase.LobbyGameListRequest) {
        output.WriteRawTag(138, 38);
        output.WriteMessage(LobbyGameListRequest);
      }
      if (requestCase_ == RequestOneofCase.LobbyJoinGameRequest) {
        output.WriteRawTag(146, 38);
        output.WriteMessage(LobbyJoinGameRequest);
      }
      if (requestCase_ == RequestOneofCase.LobbyNewPlayerRequest) {
        output.WriteRawTag(154, 38);
        output.WriteMessage(LobbyNewPlayerRequest);
      }
      if (requestCase_ == RequestOneofCase.LobbyJoinDeniedRequest) {
        output.WriteRawTag(162, 38);
        output.WriteMessage(LobbyJoinDeniedRequest);
      }
      if (requestCase_ == RequestOneofCase.LobbyLeaveGameRequest) {
        output.WriteRawTag(170, 38);
        output.WriteMessage(LobbyLeaveGameRequest);
      }
      if (requestCase_ == RequestOneofCase.LobbyPlayerLeftGameRequest) {
        output.WriteRawTag(178, 38);
        output.WriteMessage(LobbyPlayerLeftGameRequest);
      }
      if (requestCase_ == RequestOneofCase.LobbyStartGameRequest) {
        output.WriteRawTag(186, 38);
        output.WriteMessage(LobbyStartGameRequest);
      }
      if (requestCase_ == RequestOneofCase.LobbyStartGameDeniedRequest) {
        output.WriteRawTag(194, 38);
        output.WriteMessage(LobbyStartGameDeniedRequest);
      }
      if (requestCase_ == RequestOneofCase.SubscribeToObservableGameListRequest) {
        // 226 gives 98 and 38 × 128 gives 4864, so the tag is 4962 = (620 << 3) | 2, field 620.
        output.WriteRawTag(226, 38);
        output.WriteMessage(SubscribeToObservableGameListRequest);
      }
      if (requestCase_ == RequestOneofCase.SubscribedToObservableGameListRequest) {
        output.WriteRawTag(234, 38);
        output.WriteMessage(SubscribedToObservableGameListRequest);
      }
      if (requestCase_ == RequestOneofCase.ObservableGameListRequest) {
        output.WriteRawTag(242, 38);
        output.WriteMessage(ObservableGameListRequest);
      }
      if (requestCase_ == RequestOneofCase.AskAnyPlayerInfoRequest) {
        // 178 gives 50 and 39 × 128 gives 4992, so the tag is 5042 = (630 << 3) | 2, field 630.
        output.WriteRawTag(178, 39);
        output.WriteMessage(AskAnyPlayerInfoRequest);
      }
      if (requestCase_ == RequestOneofCase.PlayerInfoRequest) {
        output.WriteRawTag(186, 39);
        output.WriteMessage(PlayerInfoRequest);
      }
      if (requestCase_ == RequestOneofCase.StartObserveGameRequest) {
        // 210 gives 82 and 40 × 128 gives 5120, so the tag is 5202 = (650 << 3) | 2, field 650.
        output.WriteRawTag(210, 40);
        output.WriteMessage(StartObserveGameRequest);
      }
      if (requestCase_ == RequestOneofCase.StopObserveGameRequest) {
        output.WriteRawTag(218, 40);
        output.WriteMessage(StopObserveGameRequest);
      }
      if (requestCase_ == RequestOneofCase.GameObservedRequest) {
        output.WriteRawTag(226, 40);
        output.WriteMessage(GameObservedRequest);
      }
      if (requestCase_ == RequestOneofCase.PingRequest) {
        // 202 gives 74 and 48 × 128 gives 6144, so the tag is 6218 = (777 << 3) | 2, field 777.
        // This is the highest field number written here, so it comes last among the known fields.
        output.WriteRawTag(202, 48);
        output.WriteMessage(PingRequest);
      }
      // _unknownFields is null when no unrecognized fields were kept. The check skips that case,
      // so such a message ends right after its known fields.
      if (_unknownFields != null) {
        // Unknown fields are written after every known field, so a message passes through with
        // fields this code does not recognize still present. Any unknown fields that sat between
        // known ones in earlier input now come out at the end.
        _unknownFields.WriteTo(output);
      }
    }

  }

  #endregion

}

#endregion Designer generated code
