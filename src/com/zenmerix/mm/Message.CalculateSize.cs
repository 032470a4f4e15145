/*
 * Computes how many bytes the protobuf wire encoding of a Message occupies, so that
 * Google.Protobuf can size output buffers and the length prefix it writes when this message is
 * nested inside another. The total has three parts: the RequestNumber scalar, at most one member
 * of the request oneof selected by requestCase_, and any unknown fields carried over from parsing.
 * Each nested request's size comes from CodedOutputStream.ComputeMessageSize, which asks that
 * message for its own CalculateSize and adds a varint length prefix, so the count recurses through
 * the whole message tree. The result must match, byte for byte, what serialization writes for the
 * same state.
 */
using pb = global::Google.Protobuf;

namespace com.zenmerix.mm
{

    public sealed partial class Message : global::Google.Protobuf.IMessage<Message>, global::Google.Protobuf.IMessage, global::System.IEquatable<Message>, global::Google.Protobuf.IDeepCloneable<Message>
    {
        /// <summary>
        /// The size is recomputed from scratch on every call, since nothing is cached here, so
        /// calling it repeatedly on a large tree repeats the whole recursive walk. The attribute
        /// only makes the debugger step over this method.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            // This is the running byte total. Zero is already the correct size for a message with
            // RequestNumber 0, no request set and no unknown fields, because such a message
            // encodes as an empty byte sequence.
            int size = 0;
            // Under the proto3 scalar rule, a field equal to its default of 0 is not written at
            // all and contributes no bytes. Any nonzero value, negative included, is counted.
            if (RequestNumber != 0) {
                // The 1 is the size of this field's tag, which fits in a single varint byte, and
                // ComputeInt32Size gives the varint length of the value. For example, 300 encodes
                // in 2 varint bytes, giving 1 + 2 = 3. A negative int32 is sign-extended to 64
                // bits and takes 10 bytes, so -1 gives 11.
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(RequestNumber);
            }
            // requestCase_ holds a single enum value, so at most one of the following branches
            // adds anything, and when no request is set none match and the oneof costs zero bytes.
            // For the same reason, the order of these checks does not affect the result.
            if (requestCase_ == RequestOneofCase.PingRequest) {
                // The 2 is the width of this field's tag, which needs two varint bytes.
                // ComputeMessageSize adds the length-prefix varint to the nested message's own
                // size, so a 5-byte PingRequest gives 2 + 1 + 5 = 8.
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(PingRequest);
            }
            if (requestCase_ == RequestOneofCase.AsyncAuthRequest) {
                // A request object that is selected but has every field at its default still
                // counts. Its body is 0 bytes and its length prefix is one byte holding 0, so this
                // branch adds 2 + 1 + 0 = 3. Presence is decided by requestCase_, not by content.
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(AsyncAuthRequest);
            }
            if (requestCase_ == RequestOneofCase.AsyncDisconnectRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(AsyncDisconnectRequest);
            }
            if (requestCase_ == RequestOneofCase.GameCreatedRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(GameCreatedRequest);
            }
            if (requestCase_ == RequestOneofCase.EngageGameWithFriendsRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(EngageGameWithFriendsRequest);
            }
            if (requestCase_ == RequestOneofCase.AsyncConnectedRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(AsyncConnectedRequest);
            }
            if (requestCase_ == RequestOneofCase.AsyncConnectionErrorRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(AsyncConnectionErrorRequest);
            }
            if (requestCase_ == RequestOneofCase.AskServerStatisticsRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(AskServerStatisticsRequest);
            }
            if (requestCase_ == RequestOneofCase.ServerStatisticsRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(ServerStatisticsRequest);
            }
            if (requestCase_ == RequestOneofCase.AsyncUnlinkDeviceRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(AsyncUnlinkDeviceRequest);
            }
            if (requestCase_ == RequestOneofCase.AsyncDeviceUnlinkedRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(AsyncDeviceUnlinkedRequest);
            }
            if (requestCase_ == RequestOneofCase.ActionRequiredRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(ActionRequiredRequest);
            }
            if (requestCase_ == RequestOneofCase.CommitActionRequest) {
                // The length prefix grows with the body: bodies of 0 to 127 bytes take a 1-byte
                // prefix, and bodies of 128 to 16383 bytes take 2. A 200-byte CommitActionRequest
                // therefore adds 2 + 2 + 200 = 204.
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(CommitActionRequest);
            }
            if (requestCase_ == RequestOneofCase.MulticastDataRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(MulticastDataRequest);
            }
            if (requestCase_ == RequestOneofCase.ClientDataRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(ClientDataRequest);
            }
            if (requestCase_ == RequestOneofCase.PlayerTimeoutRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(PlayerTimeoutRequest);
            }
            if (requestCase_ == RequestOneofCase.ErrorRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(ErrorRequest);
            }
            if (requestCase_ == RequestOneofCase.PlayerPresenceUpdateRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(PlayerPresenceUpdateRequest);
            }
            if (requestCase_ == RequestOneofCase.GameOverRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(GameOverRequest);
            }
            if (requestCase_ == RequestOneofCase.GameOutcomeRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(GameOutcomeRequest);
            }
            if (requestCase_ == RequestOneofCase.PlayerIdleProgressRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(PlayerIdleProgressRequest);
            }
            if (requestCase_ == RequestOneofCase.WhatsNewPussycatRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(WhatsNewPussycatRequest);
            }
            if (requestCase_ == RequestOneofCase.GameStatusReportRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(GameStatusReportRequest);
            }
            if (requestCase_ == RequestOneofCase.GameForfeitRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(GameForfeitRequest);
            }
            if (requestCase_ == RequestOneofCase.GameForfeitedRequest) {
                // At the prefix boundary, one extra byte of body changes the total by two. A
                // 127-byte body adds 2 + 1 + 127 = 130, while a 128-byte body adds 2 + 2 + 128 =
                // 132.
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(GameForfeitedRequest);
            }
            if (requestCase_ == RequestOneofCase.AsyncBuddyListRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(AsyncBuddyListRequest);
            }
            if (requestCase_ == RequestOneofCase.AsyncBuddyListContentRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(AsyncBuddyListContentRequest);
            }
            if (requestCase_ == RequestOneofCase.AsyncBuddyPresencePartialUpdateRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(AsyncBuddyPresencePartialUpdateRequest);
            }
            if (requestCase_ == RequestOneofCase.AsyncBuddyManagementRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(AsyncBuddyManagementRequest);
            }
            if (requestCase_ == RequestOneofCase.AsyncBuddyAddedRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(AsyncBuddyAddedRequest);
            }
            if (requestCase_ == RequestOneofCase.AsyncBuddyRemovedRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(AsyncBuddyRemovedRequest);
            }
            if (requestCase_ == RequestOneofCase.GameOutcomeConfirmationRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(GameOutcomeConfirmationRequest);
            }
            if (requestCase_ == RequestOneofCase.ActionCommitedRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(ActionCommitedRequest);
            }
            if (requestCase_ == RequestOneofCase.MulticastChatRequest) {
                // A new member of the request oneof must get its own branch here, with the width
                // of its tag. Without that branch, selecting the new member would leave its bytes
                // out of the total.
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(MulticastChatRequest);
            }
            if (requestCase_ == RequestOneofCase.ClientChatRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(ClientChatRequest);
            }
            if (requestCase_ == RequestOneofCase.ClientChatBlockedRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(ClientChatBlockedRequest);
            }
            if (requestCase_ == RequestOneofCase.RegisterPresenceRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(RegisterPresenceRequest);
            }
            if (requestCase_ == RequestOneofCase.UnregisterPresenceRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(UnregisterPresenceRequest);
            }
            if (requestCase_ == RequestOneofCase.GameAbortedRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(GameAbortedRequest);
            }
            if (requestCase_ == RequestOneofCase.GameAbortedConfirmationRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(GameAbortedConfirmationRequest);
            }
            if (requestCase_ == RequestOneofCase.SubscribePresenceRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(SubscribePresenceRequest);
            }
            if (requestCase_ == RequestOneofCase.UnsubscribePresenceRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(UnsubscribePresenceRequest);
            }
            if (requestCase_ == RequestOneofCase.SwitchedToGameRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(SwitchedToGameRequest);
            }
            if (requestCase_ == RequestOneofCase.GetChatHistoryRequest) {
                // For a nested body of 16384 bytes or more, the prefix grows to 3 bytes, so a
                // 20000-byte body gives 2 + 3 + 20000 = 20005.
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(GetChatHistoryRequest);
            }
            if (requestCase_ == RequestOneofCase.ClientChatHistoryRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(ClientChatHistoryRequest);
            }
            if (requestCase_ == RequestOneofCase.PlayerReplacedRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(PlayerReplacedRequest);
            }
            if (requestCase_ == RequestOneofCase.LeaveSyncGameRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(LeaveSyncGameRequest);
            }
            if (requestCase_ == RequestOneofCase.ResumeSyncGameRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(ResumeSyncGameRequest);
            }
            if (requestCase_ == RequestOneofCase.AnswerInvitationRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(AnswerInvitationRequest);
            }
            if (requestCase_ == RequestOneofCase.InvitationAnsweredRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(InvitationAnsweredRequest);
            }
            if (requestCase_ == RequestOneofCase.ClockPausedRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(ClockPausedRequest);
            }
            if (requestCase_ == RequestOneofCase.ClockResumedRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(ClockResumedRequest);
            }
            if (requestCase_ == RequestOneofCase.GetClocksRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(GetClocksRequest);
            }
            if (requestCase_ == RequestOneofCase.ClocksStatusRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(ClocksStatusRequest);
            }
            if (requestCase_ == RequestOneofCase.AsyncIgnoreListRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(AsyncIgnoreListRequest);
            }
            if (requestCase_ == RequestOneofCase.AsyncIgnoreListContentRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(AsyncIgnoreListContentRequest);
            }
            if (requestCase_ == RequestOneofCase.AsyncIgnoreManagementRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(AsyncIgnoreManagementRequest);
            }
            if (requestCase_ == RequestOneofCase.AsyncIgnoreAddedRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(AsyncIgnoreAddedRequest);
            }
            if (requestCase_ == RequestOneofCase.AsyncIgnoreRemovedRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(AsyncIgnoreRemovedRequest);
            }
            if (requestCase_ == RequestOneofCase.UserUpdateDataRequiredRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(UserUpdateDataRequiredRequest);
            }
            if (requestCase_ == RequestOneofCase.UpdateUserDataRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(UpdateUserDataRequest);
            }
            if (requestCase_ == RequestOneofCase.UserDataUpdatedRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(UserDataUpdatedRequest);
            }
            if (requestCase_ == RequestOneofCase.GameStateUpdatedRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(GameStateUpdatedRequest);
            }
            if (requestCase_ == RequestOneofCase.GameUserDataUpdatedRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(GameUserDataUpdatedRequest);
            }
            if (requestCase_ == RequestOneofCase.InterruptActionRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(InterruptActionRequest);
            }
            if (requestCase_ == RequestOneofCase.ActionInterruptedRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(ActionInterruptedRequest);
            }
            if (requestCase_ == RequestOneofCase.InterruptionOverRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(InterruptionOverRequest);
            }
            if (requestCase_ == RequestOneofCase.InterruptActionErrorRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(InterruptActionErrorRequest);
            }
            if (requestCase_ == RequestOneofCase.EnterLobbyRequest) {
                // Every oneof branch uses the same constant because each of these tags encodes in
                // two bytes. If a field is renumbered into a range that needs a different tag
                // width, that branch's constant must change too, since ComputeMessageSize covers
                // only the length prefix and the body.
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(EnterLobbyRequest);
            }
            if (requestCase_ == RequestOneofCase.LobbyEnteredRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(LobbyEnteredRequest);
            }
            if (requestCase_ == RequestOneofCase.ExitLobbyRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(ExitLobbyRequest);
            }
            if (requestCase_ == RequestOneofCase.LobbyExitedRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(LobbyExitedRequest);
            }
            if (requestCase_ == RequestOneofCase.LobbyPlayerListRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(LobbyPlayerListRequest);
            }
            if (requestCase_ == RequestOneofCase.AskPlayerInfoRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(AskPlayerInfoRequest);
            }
            if (requestCase_ == RequestOneofCase.LobbyPlayerInfoRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(LobbyPlayerInfoRequest);
            }
            if (requestCase_ == RequestOneofCase.LobbyCreateGameRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(LobbyCreateGameRequest);
            }
            if (requestCase_ == RequestOneofCase.LobbyGameCreatedRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(LobbyGameCreatedRequest);
            }
            if (requestCase_ == RequestOneofCase.LobbyGameListRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(LobbyGameListRequest);
            }
            if (requestCase_ == RequestOneofCase.LobbyJoinGameRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(LobbyJoinGameRequest);
            }
            if (requestCase_ == RequestOneofCase.LobbyNewPlayerRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(LobbyNewPlayerRequest);
            }
            if (requestCase_ == RequestOneofCase.LobbyJoinDeniedRequest) {
                // As a whole-message example, RequestNumber 7 with a 10-byte
                // LobbyJoinDeniedRequest and no unknown fields totals (1 + 1) + (2 + 1 + 10) = 15
                // bytes.
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(LobbyJoinDeniedRequest);
            }
            if (requestCase_ == RequestOneofCase.LobbyLeaveGameRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(LobbyLeaveGameRequest);
            }
            if (requestCase_ == RequestOneofCase.LobbyPlayerLeftGameRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(LobbyPlayerLeftGameRequest);
            }
            if (requestCase_ == RequestOneofCase.LobbyStartGameRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(LobbyStartGameRequest);
            }
            if (requestCase_ == RequestOneofCase.LobbyStartGameDeniedRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(LobbyStartGameDeniedRequest);
            }
            if (requestCase_ == RequestOneofCase.SubscribeToObservableGameListRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(SubscribeToObservableGameListRequest);
            }
            if (requestCase_ == RequestOneofCase.SubscribedToObservableGameListRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(SubscribedToObservableGameListRequest);
            }
            if (requestCase_ == RequestOneofCase.ObservableGameListRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(ObservableGameListRequest);
            }
            if (requestCase_ == RequestOneofCase.AskAnyPlayerInfoRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(AskAnyPlayerInfoRequest);
            }
            if (requestCase_ == RequestOneofCase.PlayerInfoRequest) {
                // The nested size already includes everything inside PlayerInfoRequest, including
                // the tags, prefixes and bodies of any messages it contains. This level adds only
                // its own tag and the one length prefix around that body.
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(PlayerInfoRequest);
            }
            if (requestCase_ == RequestOneofCase.StartObserveGameRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(StartObserveGameRequest);
            }
            if (requestCase_ == RequestOneofCase.StopObserveGameRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(StopObserveGameRequest);
            }
            if (requestCase_ == RequestOneofCase.GameObservedRequest) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(GameObservedRequest);
            }
            // A null set means no unknown fields are held, so they add nothing.
            if (_unknownFields != null) {
                // Unknown fields kept from parsing are written back out on serialization, so their
                // stored tags and payloads are counted here in full. This keeps fields from a
                // newer schema from being lost when the message is re-serialized.
                size += _unknownFields.CalculateSize();
            }
            // The total is the exact encoded length without any outer prefix. A parent adds that
            // prefix itself through ComputeMessageSize, just as the branches above do for each
            // request.
            return size;
        }
    }
}
