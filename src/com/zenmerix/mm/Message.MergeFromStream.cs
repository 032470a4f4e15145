/*
 * Decodes protobuf wire data into a Message, folding each field it reads into the current instance
 * rather than clearing it first. The loop pulls one tag at a time and switches on the raw value,
 * which packs the field number together with the wire type. Tag 8 sets the plain RequestNumber
 * integer, each other listed tag fills one member of the request oneof, and any tag without a case
 * is kept in _unknownFields. Each oneof case builds a fresh sub-message and seeds it from the
 * current member only when requestCase_ names that same member. It then reads the nested bytes
 * into the sub-message and stores it through the member's property.
 */
using pb = global::Google.Protobuf;

namespace com.zenmerix.mm {

  #region Messages
  public sealed partial class Message : pb::IMessage<Message> {
    /// <summary>
    /// Merges the encoded fields from input into this instance, and fields the stream does not
    /// carry keep their existing values. The debugger attribute marks the method as non-user code,
    /// so a debugger set to "Just My Code" steps over it. Fields may arrive in any order; for
    /// example, RequestNumber can come after the oneof payload and is still applied.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      // Holds the raw tag as read, that is the field number shifted left by three bits OR'd with
      // the wire type. It is unsigned because field numbers can use the full 29 bits, and after
      // the shift that fills all 32 bits.
      uint tag;
      // ReadTag returns 0 at the end of the input or at the end of the current length limit, and
      // that ends the loop. When this Message is itself nested and read through ReadMessage, the
      // loop stops at its own boundary and does not run into the parent's bytes. An empty input
      // returns 0 at once and leaves the instance unchanged.
      while ((tag = input.ReadTag()) != 0) {
        // The switch matches the whole tag, so both the field number and the wire type must agree
        // with a case. For example, field 400 sent as a varint has tag 3200 (400*8+0) instead of
        // 3202, matches nothing, and goes to default. The position of default among the cases has
        // no effect, because C# matches by value.
        switch(tag) {
          default:
            // MergeFieldFrom consumes the field's payload according to its wire type and records
            // it, so a field this code does not know is kept rather than dropped. It returns the
            // set, creating one when _unknownFields is null, and that is why the result is
            // assigned back. Reading the payload here is required: if it were left unread, the
            // next ReadTag would parse data bytes as a tag.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          // Tag 8 is field 1 with wire type 0 (1*8+0), a varint, and it encodes as the single byte
          // 0x08. RequestNumber sits outside the request oneof, so requestCase_ is not consulted
          // and setting it never affects the payload member. When field 1 occurs more than once,
          // each read overwrites the last, so the final occurrence wins.
          case 8: {
            // ReadInt32 reads a varint and keeps its low 32 bits. A negative value is therefore
            // carried on the wire as a ten-byte sign-extended varint and still comes back as the
            // same negative int.
            RequestNumber = input.ReadInt32();
            break;
          }
          // Tag 3202 is field 400 with wire type 2 (400*8+2 = 3202), a length-delimited payload,
          // and it encodes as the two varint bytes 0x82 0x19. Every case from here to the end of
          // the switch has wire type 2 and repeats the same four steps: build, seed, read, store.
          // Neighbouring field numbers differ by 8 in their tags, and that makes gaps between the
          // cases easy to spot.
          case 3202: {
            // A new builder is created on each occurrence, so the object stored at the end of this
            // case is one that this call constructed.
            global::com.zenmerix.async.AsyncAuthRequest subBuilder = new global::com.zenmerix.async.AsyncAuthRequest();
            // Seeding step: if the oneof already holds this same member, its current value is
            // copied into the builder before any bytes are read. Two occurrences of field 400 in
            // one stream, or an existing value followed by a new stream, then combine field by
            // field, as protobuf requires when a message field is merged. When requestCase_ names
            // any other member, the builder starts empty and nothing from that other member
            // carries over.
            if (requestCase_ == RequestOneofCase.AsyncAuthRequest) {
              subBuilder.MergeFrom(AsyncAuthRequest);
            }
            // ReadMessage reads the length prefix, confines reading to that many bytes and merges
            // them into subBuilder. Because the seed went in first, values from the wire are
            // applied on top of the old ones; if the two steps were swapped, old singular values
            // would overwrite newer data. A length that runs past the end of the input makes the
            // read throw.
            input.ReadMessage(subBuilder);
            // The property is assigned only after the nested read succeeds. If ReadMessage throws
            // on truncated or malformed bytes, this member keeps its previous value, but fields
            // decoded earlier in the same loop, such as RequestNumber, remain applied.
            AsyncAuthRequest = subBuilder;
            break;
          }
          // Tag 3210 is field 401 (401*8+2). The tags 3218 and 3226, fields 402 and 403, have no
          // case here and are kept by default as unknown fields.
          case 3210: {
            global::com.zenmerix.async.AsyncDisconnectRequest subBuilder = new global::com.zenmerix.async.AsyncDisconnectRequest();
            // This test, like each seeding check, compares against the RequestOneofCase member
            // that has the same name as the property being read and written in this case.
            if (requestCase_ == RequestOneofCase.AsyncDisconnectRequest) {
              subBuilder.MergeFrom(AsyncDisconnectRequest);
            }
            input.ReadMessage(subBuilder);
            AsyncDisconnectRequest = subBuilder;
            break;
          }
          // Tag 3234 is field 404 (404*8+2), and it starts a run of consecutive fields 404 to 409
          // whose tags step by 8, from 3234 through 3274.
          case 3234: {
            global::com.zenmerix.async.GameCreatedRequest subBuilder = new global::com.zenmerix.async.GameCreatedRequest();
            if (requestCase_ == RequestOneofCase.GameCreatedRequest) {
              subBuilder.MergeFrom(GameCreatedRequest);
            }
            input.ReadMessage(subBuilder);
            GameCreatedRequest = subBuilder;
            break;
          }
          case 3242: {
            global::com.zenmerix.async.EngageGameWithFriendsRequest subBuilder = new global::com.zenmerix.async.EngageGameWithFriendsRequest();
            if (requestCase_ == RequestOneofCase.EngageGameWithFriendsRequest) {
              subBuilder.MergeFrom(EngageGameWithFriendsRequest);
            }
            input.ReadMessage(subBuilder);
            EngageGameWithFriendsRequest = subBuilder;
            break;
          }
          // Tag 3250 is field 406. If the stream carries this field twice in a row, the second
          // pass finds requestCase_ on this member and merges into the value read by the first
          // pass.
          case 3250: {
            global::com.zenmerix.async.AsyncConnectedRequest subBuilder = new global::com.zenmerix.async.AsyncConnectedRequest();
            if (requestCase_ == RequestOneofCase.AsyncConnectedRequest) {
              subBuilder.MergeFrom(AsyncConnectedRequest);
            }
            input.ReadMessage(subBuilder);
            AsyncConnectedRequest = subBuilder;
            break;
          }
          case 3258: {
            global::com.zenmerix.async.AsyncConnectionErrorRequest subBuilder = new global::com.zenmerix.async.AsyncConnectionErrorRequest();
            if (requestCase_ == RequestOneofCase.AsyncConnectionErrorRequest) {
              subBuilder.MergeFrom(AsyncConnectionErrorRequest);
            }
            input.ReadMessage(subBuilder);
            AsyncConnectionErrorRequest = subBuilder;
            break;
          }
          case 3266: {
            global::com.zenmerix.async.AskServerStatisticsRequest subBuilder = new global::com.zenmerix.async.AskServerStatisticsRequest();
            if (requestCase_ == RequestOneofCase.AskServerStatisticsRequest) {
              subBuilder.MergeFrom(AskServerStatisticsRequest);
            }
            input.ReadMessage(subBuilder);
            AskServerStatisticsRequest = subBuilder;
            break;
          }
          // Tag 3274 is field 409. The next case is tag 3298, field 412, so fields 410 and 411
          // (tags 3282 and 3290) fall through to default.
          case 3274: {
            global::com.zenmerix.async.ServerStatisticsRequest subBuilder = new global::com.zenmerix.async.ServerStatisticsRequest();
            if (requestCase_ == RequestOneofCase.ServerStatisticsRequest) {
              subBuilder.MergeFrom(ServerStatisticsRequest);
            }
            input.ReadMessage(subBuilder);
            ServerStatisticsRequest = subBuilder;
            break;
          }
          // Tag 3298 is field 412 (412*8+2 = 3298).
          case 3298: {
            global::com.zenmerix.async.AsyncUnlinkDeviceRequest subBuilder = new global::com.zenmerix.async.AsyncUnlinkDeviceRequest();
            if (requestCase_ == RequestOneofCase.AsyncUnlinkDeviceRequest) {
              subBuilder.MergeFrom(AsyncUnlinkDeviceRequest);
            }
            input.ReadMessage(subBuilder);
            AsyncUnlinkDeviceRequest = subBuilder;
            break;
          }
          // Tag 3306 is field 413, the last in the 400 range. The next field with a case is 500,
          // tag 4002.
          case 3306: {
            global::com.zenmerix.async.AsyncDeviceUnlinkedRequest subBuilder = new global::com.zenmerix.async.AsyncDeviceUnlinkedRequest();
            if (requestCase_ == RequestOneofCase.AsyncDeviceUnlinkedRequest) {
              subBuilder.MergeFrom(AsyncDeviceUnlinkedRequest);
            }
            input.ReadMessage(subBuilder);
            AsyncDeviceUnlinkedRequest = subBuilder;
            break;
          }
          // Tag 4002 is field 500 (500*8+2), and it opens a block of consecutive fields running
          // from 500 through 509.
          case 4002: {
            global::com.zenmerix.async.ActionRequiredRequest subBuilder = new global::com.zenmerix.async.ActionRequiredRequest();
            if (requestCase_ == RequestOneofCase.ActionRequiredRequest) {
              subBuilder.MergeFrom(ActionRequiredRequest);
            }
            input.ReadMessage(subBuilder);
            ActionRequiredRequest = subBuilder;
            break;
          }
          case 4010: {
            global::com.zenmerix.async.CommitActionRequest subBuilder = new global::com.zenmerix.async.CommitActionRequest();
            if (requestCase_ == RequestOneofCase.CommitActionRequest) {
              subBuilder.MergeFrom(CommitActionRequest);
            }
            input.ReadMessage(subBuilder);
            CommitActionRequest = subBuilder;
            break;
          }
          // Tag 4018 is field 502. Its payload, like each nested payload, is bounded by its own
          // length prefix, so any fields inside it that the nested type lacks are handled by that
          // type's own MergeFrom and never reach this switch.
          case 4018: {
            global::com.zenmerix.async.MulticastDataRequest subBuilder = new global::com.zenmerix.async.MulticastDataRequest();
            if (requestCase_ == RequestOneofCase.MulticastDataRequest) {
              subBuilder.MergeFrom(MulticastDataRequest);
            }
            input.ReadMessage(subBuilder);
            MulticastDataRequest = subBuilder;
            break;
          }
          case 4026: {
            global::com.zenmerix.async.ClientDataRequest subBuilder = new global::com.zenmerix.async.ClientDataRequest();
            if (requestCase_ == RequestOneofCase.ClientDataRequest) {
              subBuilder.MergeFrom(ClientDataRequest);
            }
            input.ReadMessage(subBuilder);
            ClientDataRequest = subBuilder;
            break;
          }
          case 4034: {
            global::com.zenmerix.async.PlayerTimeoutRequest subBuilder = new global::com.zenmerix.async.PlayerTimeoutRequest();
            if (requestCase_ == RequestOneofCase.PlayerTimeoutRequest) {
              subBuilder.MergeFrom(PlayerTimeoutRequest);
            }
            input.ReadMessage(subBuilder);
            PlayerTimeoutRequest = subBuilder;
            break;
          }
          // Tag 4042 is field 505 (505*8+2).
          case 4042: {
            global::com.zenmerix.async.ErrorRequest subBuilder = new global::com.zenmerix.async.ErrorRequest();
            if (requestCase_ == RequestOneofCase.ErrorRequest) {
              subBuilder.MergeFrom(ErrorRequest);
            }
            input.ReadMessage(subBuilder);
            ErrorRequest = subBuilder;
            break;
          }
          case 4050: {
            global::com.zenmerix.async.PlayerPresenceUpdateRequest subBuilder = new global::com.zenmerix.async.PlayerPresenceUpdateRequest();
            if (requestCase_ == RequestOneofCase.PlayerPresenceUpdateRequest) {
              subBuilder.MergeFrom(PlayerPresenceUpdateRequest);
            }
            input.ReadMessage(subBuilder);
            PlayerPresenceUpdateRequest = subBuilder;
            break;
          }
          // Tag 4058 is field 507 (507*8+2).
          case 4058: {
            global::com.zenmerix.async.GameOverRequest subBuilder = new global::com.zenmerix.async.GameOverRequest();
            if (requestCase_ == RequestOneofCase.GameOverRequest) {
              subBuilder.MergeFrom(GameOverRequest);
            }
            input.ReadMessage(subBuilder);
            GameOverRequest = subBuilder;
            break;
          }
          case 4066: {
            global::com.zenmerix.async.GameOutcomeRequest subBuilder = new global::com.zenmerix.async.GameOutcomeRequest();
            if (requestCase_ == RequestOneofCase.GameOutcomeRequest) {
              subBuilder.MergeFrom(GameOutcomeRequest);
            }
            input.ReadMessage(subBuilder);
            GameOutcomeRequest = subBuilder;
            break;
          }
          // Tag 4074 is field 509. The next case is 4090, field 511, so field 510 (tag 4082) is
          // stored as an unknown field.
          case 4074: {
            global::com.zenmerix.async.PlayerIdleProgressRequest subBuilder = new global::com.zenmerix.async.PlayerIdleProgressRequest();
            if (requestCase_ == RequestOneofCase.PlayerIdleProgressRequest) {
              subBuilder.MergeFrom(PlayerIdleProgressRequest);
            }
            input.ReadMessage(subBuilder);
            PlayerIdleProgressRequest = subBuilder;
            break;
          }
          // Tag 4090 is field 511 (511*8+2 = 4090). It is handled like the other members: it is
          // seeded only when requestCase_ already names it.
          case 4090: {
            global::com.zenmerix.async.WhatsNewPussycatRequest subBuilder = new global::com.zenmerix.async.WhatsNewPussycatRequest();
            if (requestCase_ == RequestOneofCase.WhatsNewPussycatRequest) {
              subBuilder.MergeFrom(WhatsNewPussycatRequest);
            }
            input.ReadMessage(subBuilder);
            WhatsNewPussycatRequest = subBuilder;
            break;
          }
          // Tag 4098 is field 512, the start of a run of consecutive fields 512 through 520.
          case 4098: {
            global::com.zenmerix.async.GameStatusReportRequest subBuilder = new global::com.zenmerix.async.GameStatusReportRequest();
            if (requestCase_ == RequestOneofCase.GameStatusReportRequest) {
              subBuilder.MergeFrom(GameStatusReportRequest);
            }
            input.ReadMessage(subBuilder);
            GameStatusReportRequest = subBuilder;
            break;
          }
          case 4106: {
            global::com.zenmerix.async.GameForfeitRequest subBuilder = new global::com.zenmerix.async.GameForfeitRequest();
            if (requestCase_ == RequestOneofCase.GameForfeitRequest) {
              subBuilder.MergeFrom(GameForfeitRequest);
            }
            input.ReadMessage(subBuilder);
            GameForfeitRequest = subBuilder;
            break;
          }
          case 4114: {
            global::com.zenmerix.async.GameForfeitedRequest subBuilder = new global::com.zenmerix.async.GameForfeitedRequest();
            if (requestCase_ == RequestOneofCase.GameForfeitedRequest) {
              subBuilder.MergeFrom(GameForfeitedRequest);
            }
            input.ReadMessage(subBuilder);
            GameForfeitedRequest = subBuilder;
            break;
          }
          // Tag 4122 is field 515 (515*8+2).
          case 4122: {
            global::com.zenmerix.async.AsyncBuddyListRequest subBuilder = new global::com.zenmerix.async.AsyncBuddyListRequest();
            if (requestCase_ == RequestOneofCase.AsyncBuddyListRequest) {
              subBuilder.MergeFrom(AsyncBuddyListRequest);
            }
            input.ReadMessage(subBuilder);
            AsyncBuddyListRequest = subBuilder;
            break;
          }
          case 4130: {
            global::com.zenmerix.async.AsyncBuddyListContentRequest subBuilder = new global::com.zenmerix.async.AsyncBuddyListContentRequest();
            if (requestCase_ == RequestOneofCase.AsyncBuddyListContentRequest) {
              subBuilder.MergeFrom(AsyncBuddyListContentRequest);
            }
            input.ReadMessage(subBuilder);
            AsyncBuddyListContentRequest = subBuilder;
            break;
          }
          case 4138: {
            global::com.zenmerix.async.AsyncBuddyPresencePartialUpdateRequest subBuilder = new global::com.zenmerix.async.AsyncBuddyPresencePartialUpdateRequest();
            if (requestCase_ == RequestOneofCase.AsyncBuddyPresencePartialUpdateRequest) {
              subBuilder.MergeFrom(AsyncBuddyPresencePartialUpdateRequest);
            }
            input.ReadMessage(subBuilder);
            AsyncBuddyPresencePartialUpdateRequest = subBuilder;
            break;
          }
          case 4146: {
            global::com.zenmerix.async.AsyncBuddyManagementRequest subBuilder = new global::com.zenmerix.async.AsyncBuddyManagementRequest();
            if (requestCase_ == RequestOneofCase.AsyncBuddyManagementRequest) {
              subBuilder.MergeFrom(AsyncBuddyManagementRequest);
            }
            input.ReadMessage(subBuilder);
            AsyncBuddyManagementRequest = subBuilder;
            break;
          }
          case 4154: {
            global::com.zenmerix.async.AsyncBuddyAddedRequest subBuilder = new global::com.zenmerix.async.AsyncBuddyAddedRequest();
            if (requestCase_ == RequestOneofCase.AsyncBuddyAddedRequest) {
              subBuilder.MergeFrom(AsyncBuddyAddedRequest);
            }
            input.ReadMessage(subBuilder);
            AsyncBuddyAddedRequest = subBuilder;
            break;
          }
          // Tag 4162 is field 520. The next case is 4178, field 522, so field 521 (tag 4170) falls
          // to default.
          case 4162: {
            global::com.zenmerix.async.AsyncBuddyRemovedRequest subBuilder = new global::com.zenmerix.async.AsyncBuddyRemovedRequest();
            if (requestCase_ == RequestOneofCase.AsyncBuddyRemovedRequest) {
              subBuilder.MergeFrom(AsyncBuddyRemovedRequest);
            }
            input.ReadMessage(subBuilder);
            AsyncBuddyRemovedRequest = subBuilder;
            break;
          }
          // Tag 4178 is field 522, the start of a run of consecutive fields 522 through 528.
          case 4178: {
            global::com.zenmerix.async.GameOutcomeConfirmationRequest subBuilder = new global::com.zenmerix.async.GameOutcomeConfirmationRequest();
            if (requestCase_ == RequestOneofCase.GameOutcomeConfirmationRequest) {
              subBuilder.MergeFrom(GameOutcomeConfirmationRequest);
            }
            input.ReadMessage(subBuilder);
            GameOutcomeConfirmationRequest = subBuilder;
            break;
          }
          case 4186: {
            global::com.zenmerix.async.ActionCommitedRequest subBuilder = new global::com.zenmerix.async.ActionCommitedRequest();
            if (requestCase_ == RequestOneofCase.ActionCommitedRequest) {
              subBuilder.MergeFrom(ActionCommitedRequest);
            }
            input.ReadMessage(subBuilder);
            ActionCommitedRequest = subBuilder;
            break;
          }
          case 4194: {
            global::com.zenmerix.async.MulticastChatRequest subBuilder = new global::com.zenmerix.async.MulticastChatRequest();
            if (requestCase_ == RequestOneofCase.MulticastChatRequest) {
              subBuilder.MergeFrom(MulticastChatRequest);
            }
            input.ReadMessage(subBuilder);
            MulticastChatRequest = subBuilder;
            break;
          }
          // Tag 4202 is field 525 (525*8+2).
          case 4202: {
            global::com.zenmerix.async.ClientChatRequest subBuilder = new global::com.zenmerix.async.ClientChatRequest();
            if (requestCase_ == RequestOneofCase.ClientChatRequest) {
              subBuilder.MergeFrom(ClientChatRequest);
            }
            input.ReadMessage(subBuilder);
            ClientChatRequest = subBuilder;
            break;
          }
          case 4210: {
            global::com.zenmerix.async.ClientChatBlockedRequest subBuilder = new global::com.zenmerix.async.ClientChatBlockedRequest();
            if (requestCase_ == RequestOneofCase.ClientChatBlockedRequest) {
              subBuilder.MergeFrom(ClientChatBlockedRequest);
            }
            input.ReadMessage(subBuilder);
            ClientChatBlockedRequest = subBuilder;
            break;
          }
          case 4218: {
            global::com.zenmerix.async.RegisterPresenceRequest subBuilder = new global::com.zenmerix.async.RegisterPresenceRequest();
            if (requestCase_ == RequestOneofCase.RegisterPresenceRequest) {
              subBuilder.MergeFrom(RegisterPresenceRequest);
            }
            input.ReadMessage(subBuilder);
            RegisterPresenceRequest = subBuilder;
            break;
          }
          // Tag 4226 is field 528. The next case is 4242, field 530, so field 529 (tag 4234) is
          // kept as unknown.
          case 4226: {
            global::com.zenmerix.async.UnregisterPresenceRequest subBuilder = new global::com.zenmerix.async.UnregisterPresenceRequest();
            if (requestCase_ == RequestOneofCase.UnregisterPresenceRequest) {
              subBuilder.MergeFrom(UnregisterPresenceRequest);
            }
            input.ReadMessage(subBuilder);
            UnregisterPresenceRequest = subBuilder;
            break;
          }
          // Tag 4242 is field 530, the start of a consecutive run from 530 up to field 541.
          case 4242: {
            global::com.zenmerix.async.GameAbortedRequest subBuilder = new global::com.zenmerix.async.GameAbortedRequest();
            if (requestCase_ == RequestOneofCase.GameAbortedRequest) {
              subBuilder.MergeFrom(GameAbortedRequest);
            }
            input.ReadMessage(subBuilder);
            GameAbortedRequest = subBuilder;
            break;
          }
          case 4250: {
            global::com.zenmerix.async.GameAbortedConfirmationRequest subBuilder = new global::com.zenmerix.async.GameAbortedConfirmationRequest();
            if (requestCase_ == RequestOneofCase.GameAbortedConfirmationRequest) {
              subBuilder.MergeFrom(GameAbortedConfirmationRequest);
            }
            input.ReadMessage(subBuilder);
            GameAbortedConfirmationRequest = subBuilder;
            break;
          }
          // Tag 4258 is field 532. Here the builder type is SubscribePresenceServiceRequest, while
          // the property and the enum member are both named SubscribePresenceRequest. A search by
          // type name will not find the property.
          case 4258: {
            global::com.zenmerix.async.SubscribePresenceServiceRequest subBuilder = new global::com.zenmerix.async.SubscribePresenceServiceRequest();
            if (requestCase_ == RequestOneofCase.SubscribePresenceRequest) {
              subBuilder.MergeFrom(SubscribePresenceRequest);
            }
            input.ReadMessage(subBuilder);
            SubscribePresenceRequest = subBuilder;
            break;
          }
          // Tag 4266 is field 533. As in field 532, the builder type name carries "Service" and
          // the property name does not.
          case 4266: {
            global::com.zenmerix.async.UnsubscribePresenceServiceRequest subBuilder = new global::com.zenmerix.async.UnsubscribePresenceServiceRequest();
            if (requestCase_ == RequestOneofCase.UnsubscribePresenceRequest) {
              subBuilder.MergeFrom(UnsubscribePresenceRequest);
            }
            input.ReadMessage(subBuilder);
            UnsubscribePresenceRequest = subBuilder;
            break;
          }
          case 4274: {
            global::com.zenmerix.async.SwitchedToGameRequest subBuilder = new global::com.zenmerix.async.SwitchedToGameRequest();
            if (requestCase_ == RequestOneofCase.SwitchedToGameRequest) {
              subBuilder.MergeFrom(SwitchedToGameRequest);
            }
            input.ReadMessage(subBuilder);
            SwitchedToGameRequest = subBuilder;
            break;
          }
          // Tag 4282 is field 535 (535*8+2).
          case 4282: {
            global::com.zenmerix.async.GetChatHistoryRequest subBuilder = new global::com.zenmerix.async.GetChatHistoryRequest();
            if (requestCase_ == RequestOneofCase.GetChatHistoryRequest) {
              subBuilder.MergeFrom(GetChatHistoryRequest);
            }
            input.ReadMessage(subBuilder);
            GetChatHistoryRequest = subBuilder;
            break;
          }
          case 4290: {
            global::com.zenmerix.async.ClientChatHistoryRequest subBuilder = new global::com.zenmerix.async.ClientChatHistoryRequest();
            if (requestCase_ == RequestOneofCase.ClientChatHistoryRequest) {
              subBuilder.MergeFrom(ClientChatHistoryRequest);
            }
            input.ReadMessage(subBuilder);
            ClientChatHistoryRequest = subBuilder;
            break;
          }
          case 4298: {
            global::com.zenmerix.async.PlayerReplacedRequest subBuilder = new global::com.zenmerix.async.PlayerReplacedRequest();
            if (requestCase_ == RequestOneofCase.PlayerReplacedRequest) {
              subBuilder.MergeFrom(PlayerReplacedRequest);
            }
            input.ReadMessage(subBuilder);
            PlayerReplacedRequest = subBuilder;
            break;
          }
          // Tag 4306 is field 538 (538*8+2).
          case 4306: {
            global::com.zenmerix.async.LeaveSyncGameRequest subBuilder = new global::com.zenmerix.async.LeaveSyncGameRequest();
            if (requestCase_ == RequestOneofCase.LeaveSyncGameRequest) {
              subBuilder.MergeFrom(LeaveSyncGameRequest);
            }
            input.ReadMessage(subBuilder);
            LeaveSyncGameRequest = subBuilder;
            break;
          }
          case 4314: {
            global::com.zenmerix.async.ResumeSyncGameRequest subBuilder = new global::com.zenmerix.async.ResumeSyncGameRequest();
            if (requestCase_ == RequestOneofCase.ResumeSyncGameRequest) {
              subBuilder.MergeFrom(ResumeSyncGameRequest);
            }
            input.ReadMessage(subBuilder);
            ResumeSyncGameRequest = subBuilder;
            break;
          }
          case 4322: {
            global::com.zenmerix.async.AnswerInvitationRequest subBuilder = new global::com.zenmerix.async.AnswerInvitationRequest();
            if (requestCase_ == RequestOneofCase.AnswerInvitationRequest) {
              subBuilder.MergeFrom(AnswerInvitationRequest);
            }
            input.ReadMessage(subBuilder);
            AnswerInvitationRequest = subBuilder;
            break;
          }
          // Tag 4330 is field 541. The next case is 4346, field 543, so field 542 (tag 4338) goes
          // to default.
          case 4330: {
            global::com.zenmerix.async.InvitationAnsweredRequest subBuilder = new global::com.zenmerix.async.InvitationAnsweredRequest();
            if (requestCase_ == RequestOneofCase.InvitationAnsweredRequest) {
              subBuilder.MergeFrom(InvitationAnsweredRequest);
            }
            input.ReadMessage(subBuilder);
            InvitationAnsweredRequest = subBuilder;
            break;
          }
          // Tag 4346 is field 543. The next case is 4362, field 545, so field 544 (tag 4354) also
          // has no case.
          case 4346: {
            global::com.zenmerix.async.ClockPausedRequest subBuilder = new global::com.zenmerix.async.ClockPausedRequest();
            if (requestCase_ == RequestOneofCase.ClockPausedRequest) {
              subBuilder.MergeFrom(ClockPausedRequest);
            }
            input.ReadMessage(subBuilder);
            ClockPausedRequest = subBuilder;
            break;
          }
          // Tag 4362 is field 545 (545*8+2 = 4362).
          case 4362: {
            global::com.zenmerix.async.ClockResumedRequest subBuilder = new global::com.zenmerix.async.ClockResumedRequest();
            if (requestCase_ == RequestOneofCase.ClockResumedRequest) {
              subBuilder.MergeFrom(ClockResumedRequest);
            }
            input.ReadMessage(subBuilder);
            ClockResumedRequest = subBuilder;
            break;
          }
          // Tag 4370 is field 546 (546*8+2).
          case 4370: {
            global::com.zenmerix.async.GetClocksRequest subBuilder = new global::com.zenmerix.async.GetClocksRequest();
            if (requestCase_ == RequestOneofCase.GetClocksRequest) {
              subBuilder.MergeFrom(GetClocksRequest);
            }
            input.ReadMessage(subBuilder);
            GetClocksRequest = subBuilder;
            break;
          }
          // Tag 4378 is field 547, the last in this range. Fields 548 through 559 (tags 4386
          // through 4474) have no case and are kept as unknown.
          case 4378: {
            global::com.zenmerix.async.ClocksStatusRequest subBuilder = new global::com.zenmerix.async.ClocksStatusRequest();
            if (requestCase_ == RequestOneofCase.ClocksStatusRequest) {
              subBuilder.MergeFrom(ClocksStatusRequest);
            }
            input.ReadMessage(subBuilder);
            ClocksStatusRequest = subBuilder;
            break;
          }
          // Tag 4482 is field 560 (560*8+2 = 4482), the start of a consecutive run through field
          // 573.
          case 4482: {
            global::com.zenmerix.async.AsyncIgnoreListRequest subBuilder = new global::com.zenmerix.async.AsyncIgnoreListRequest();
            if (requestCase_ == RequestOneofCase.AsyncIgnoreListRequest) {
              subBuilder.MergeFrom(AsyncIgnoreListRequest);
            }
            input.ReadMessage(subBuilder);
            AsyncIgnoreListRequest = subBuilder;
            break;
          }
          case 4490: {
            global::com.zenmerix.async.AsyncIgnoreListContentRequest subBuilder = new global::com.zenmerix.async.AsyncIgnoreListContentRequest();
            if (requestCase_ == RequestOneofCase.AsyncIgnoreListContentRequest) {
              subBuilder.MergeFrom(AsyncIgnoreListContentRequest);
            }
            input.ReadMessage(subBuilder);
            AsyncIgnoreListContentRequest = subBuilder;
            break;
          }
          case 4498: {
            global::com.zenmerix.async.AsyncIgnoreManagementRequest subBuilder = new global::com.zenmerix.async.AsyncIgnoreManagementRequest();
            if (requestCase_ == RequestOneofCase.AsyncIgnoreManagementRequest) {
              subBuilder.MergeFrom(AsyncIgnoreManagementRequest);
            }
            input.ReadMessage(subBuilder);
            AsyncIgnoreManagementRequest = subBuilder;
            break;
          }
          // Tag 4506 is field 563 (563*8+2).
          case 4506: {
            global::com.zenmerix.async.AsyncIgnoreAddedRequest subBuilder = new global::com.zenmerix.async.AsyncIgnoreAddedRequest();
            if (requestCase_ == RequestOneofCase.AsyncIgnoreAddedRequest) {
              subBuilder.MergeFrom(AsyncIgnoreAddedRequest);
            }
            input.ReadMessage(subBuilder);
            AsyncIgnoreAddedRequest = subBuilder;
            break;
          }
          case 4514: {
            global::com.zenmerix.async.AsyncIgnoreRemovedRequest subBuilder = new global::com.zenmerix.async.AsyncIgnoreRemovedRequest();
            if (requestCase_ == RequestOneofCase.AsyncIgnoreRemovedRequest) {
              subBuilder.MergeFrom(AsyncIgnoreRemovedRequest);
            }
            input.ReadMessage(subBuilder);
            AsyncIgnoreRemovedRequest = subBuilder;
            break;
          }
          // Tag 4522 is field 564. The builder type is UserDataUpdateRequiredRequest, while the
          // seeding check, the value copied in and the store all use the property name
          // UserUpdateDataRequiredRequest, in which the words are in a different order.
          case 4522: {
            global::com.zenmerix.async.UserDataUpdateRequiredRequest subBuilder = new global::com.zenmerix.async.UserDataUpdateRequiredRequest();
            if (requestCase_ == RequestOneofCase.UserUpdateDataRequiredRequest) {
              subBuilder.MergeFrom(UserUpdateDataRequiredRequest);
            }
            input.ReadMessage(subBuilder);
            UserUpdateDataRequiredRequest = subBuilder;
            break;
          }
          // Tag 4530 is field 565 (565*8+2).
          case 4530: {
            global::com.zenmerix.async.UpdateUserDataRequest subBuilder = new global::com.zenmerix.async.UpdateUserDataRequest();
            if (requestCase_ == RequestOneofCase.UpdateUserDataRequest) {
              subBuilder.MergeFrom(UpdateUserDataRequest);
            }
            input.ReadMessage(subBuilder);
            UpdateUserDataRequest = subBuilder;
            break;
          }
          case 4538: {
            global::com.zenmerix.async.UserDataUpdatedRequest subBuilder = new global::com.zenmerix.async.UserDataUpdatedRequest();
            if (requestCase_ == RequestOneofCase.UserDataUpdatedRequest) {
              subBuilder.MergeFrom(UserDataUpdatedRequest);
            }
            input.ReadMessage(subBuilder);
            UserDataUpdatedRequest = subBuilder;
            break;
          }
          // Tag 4546 is field 567 (567*8+2).
          case 4546: {
            global::com.zenmerix.async.GameStateUpdatedRequest subBuilder = new global::com.zenmerix.async.GameStateUpdatedRequest();
            if (requestCase_ == RequestOneofCase.GameStateUpdatedRequest) {
              subBuilder.MergeFrom(GameStateUpdatedRequest);
            }
            input.ReadMessage(subBuilder);
            GameStateUpdatedRequest = subBuilder;
            break;
          }
          case 4554: {
            global::com.zenmerix.async.GameUserDataUpdatedRequest subBuilder = new global::com.zenmerix.async.GameUserDataUpdatedRequest();
            if (requestCase_ == RequestOneofCase.GameUserDataUpdatedRequest) {
              subBuilder.MergeFrom(GameUserDataUpdatedRequest);
            }
            input.ReadMessage(subBuilder);
            GameUserDataUpdatedRequest = subBuilder;
            break;
          }
          // Tag 4562 is field 570 (570*8+2).
          case 4562: {
            global::com.zenmerix.async.InterruptActionRequest subBuilder = new global::com.zenmerix.async.InterruptActionRequest();
            if (requestCase_ == RequestOneofCase.InterruptActionRequest) {
              subBuilder.MergeFrom(InterruptActionRequest);
            }
            input.ReadMessage(subBuilder);
            InterruptActionRequest = subBuilder;
            break;
          }
          case 4570: {
            global::com.zenmerix.async.ActionInterruptedRequest subBuilder = new global::com.zenmerix.async.ActionInterruptedRequest();
            if (requestCase_ == RequestOneofCase.ActionInterruptedRequest) {
              subBuilder.MergeFrom(ActionInterruptedRequest);
            }
            input.ReadMessage(subBuilder);
            ActionInterruptedRequest = subBuilder;
            break;
          }
          case 4578: {
            global::com.zenmerix.async.InterruptionOverRequest subBuilder = new global::com.zenmerix.async.InterruptionOverRequest();
            if (requestCase_ == RequestOneofCase.InterruptionOverRequest) {
              subBuilder.MergeFrom(InterruptionOverRequest);
            }
            input.ReadMessage(subBuilder);
            InterruptionOverRequest = subBuilder;
            break;
          }
          // Tag 4586 is field 573, the last in this range. Fields 574 through 599 have no case,
          // and the next handled tag is 4802.
          case 4586: {
            global::com.zenmerix.async.InterruptActionErrorRequest subBuilder = new global::com.zenmerix.async.InterruptActionErrorRequest();
            if (requestCase_ == RequestOneofCase.InterruptActionErrorRequest) {
              subBuilder.MergeFrom(InterruptActionErrorRequest);
            }
            input.ReadMessage(subBuilder);
            InterruptActionErrorRequest = subBuilder;
            break;
          }
          // Tag 4802 is field 600 (600*8+2 = 4802), the start of a consecutive run from 600
          // through 616.
          case 4802: {
            global::com.zenmerix.async.EnterLobbyRequest subBuilder = new global::com.zenmerix.async.EnterLobbyRequest();
            if (requestCase_ == RequestOneofCase.EnterLobbyRequest) {
              subBuilder.MergeFrom(EnterLobbyRequest);
            }
            input.ReadMessage(subBuilder);
            EnterLobbyRequest = subBuilder;
            break;
          }
          case 4810: {
            global::com.zenmerix.async.LobbyEnteredRequest subBuilder = new global::com.zenmerix.async.LobbyEnteredRequest();
            if (requestCase_ == RequestOneofCase.LobbyEnteredRequest) {
              subBuilder.MergeFrom(LobbyEnteredRequest);
            }
            input.ReadMessage(subBuilder);
            LobbyEnteredRequest = subBuilder;
            break;
          }
          case 4818: {
            global::com.zenmerix.async.ExitLobbyRequest subBuilder = new global::com.zenmerix.async.ExitLobbyRequest();
            if (requestCase_ == RequestOneofCase.ExitLobbyRequest) {
              subBuilder.MergeFrom(ExitLobbyRequest);
            }
            input.ReadMessage(subBuilder);
            ExitLobbyRequest = subBuilder;
            break;
          }
          case 4826: {
            global::com.zenmerix.async.LobbyExitedRequest subBuilder = new global::com.zenmerix.async.LobbyExitedRequest();
            if (requestCase_ == RequestOneofCase.LobbyExitedRequest) {
              subBuilder.MergeFrom(LobbyExitedRequest);
            }
            input.ReadMessage(subBuilder);
            LobbyExitedRequest = subBuilder;
            break;
          }
          // Tag 4834 is field 604 (604*8+2).
          case 4834: {
            global::com.zenmerix.async.LobbyPlayerListRequest subBuilder = new global::com.zenmerix.async.LobbyPlayerListRequest();
            if (requestCase_ == RequestOneofCase.LobbyPlayerListRequest) {
              subBuilder.MergeFrom(LobbyPlayerListRequest);
            }
            input.ReadMessage(subBuilder);
            LobbyPlayerListRequest = subBuilder;
            break;
          }
          case 4842: {
            global::com.zenmerix.async.AskPlayerInfoRequest subBuilder = new global::com.zenmerix.async.AskPlayerInfoRequest();
            if (requestCase_ == RequestOneofCase.AskPlayerInfoRequest) {
              subBuilder.MergeFrom(AskPlayerInfoRequest);
            }
            input.ReadMessage(subBuilder);
            AskPlayerInfoRequest = subBuilder;
            break;
          }
          case 4850: {
            global::com.zenmerix.async.LobbyPlayerInfoRequest subBuilder = new global::com.zenmerix.async.LobbyPlayerInfoRequest();
            if (requestCase_ == RequestOneofCase.LobbyPlayerInfoRequest) {
              subBuilder.MergeFrom(LobbyPlayerInfoRequest);
            }
            input.ReadMessage(subBuilder);
            LobbyPlayerInfoRequest = subBuilder;
            break;
          }
          case 4858: {
            global::com.zenmerix.async.LobbyCreateGameRequest subBuilder = new global::com.zenmerix.async.LobbyCreateGameRequest();
            if (requestCase_ == RequestOneofCase.LobbyCreateGameRequest) {
              subBuilder.MergeFrom(LobbyCreateGameRequest);
            }
            input.ReadMessage(subBuilder);
            LobbyCreateGameRequest = subBuilder;
            break;
          }
          // Tag 4866 is field 608 (608*8+2).
          case 4866: {
            global::com.zenmerix.async.LobbyGameCreatedRequest subBuilder = new global::com.zenmerix.async.LobbyGameCreatedRequest();
            if (requestCase_ == RequestOneofCase.LobbyGameCreatedRequest) {
              subBuilder.MergeFrom(LobbyGameCreatedRequest);
            }
            input.ReadMessage(subBuilder);
            LobbyGameCreatedRequest = subBuilder;
            break;
          }
          case 4874: {
            global::com.zenmerix.async.LobbyGameListRequest subBuilder = new global::com.zenmerix.async.LobbyGameListRequest();
            if (requestCase_ == RequestOneofCase.LobbyGameListRequest) {
              subBuilder.MergeFrom(LobbyGameListRequest);
            }
            input.ReadMessage(subBuilder);
            LobbyGameListRequest = subBuilder;
            break;
          }
          case 4882: {
            global::com.zenmerix.async.LobbyJoinGameRequest subBuilder = new global::com.zenmerix.async.LobbyJoinGameRequest();
            if (requestCase_ == RequestOneofCase.LobbyJoinGameRequest) {
              subBuilder.MergeFrom(LobbyJoinGameRequest);
            }
            input.ReadMessage(subBuilder);
            LobbyJoinGameRequest = subBuilder;
            break;
          }
          case 4890: {
            global::com.zenmerix.async.LobbyNewPlayerRequest subBuilder = new global::com.zenmerix.async.LobbyNewPlayerRequest();
            if (requestCase_ == RequestOneofCase.LobbyNewPlayerRequest) {
              subBuilder.MergeFrom(LobbyNewPlayerRequest);
            }
            input.ReadMessage(subBuilder);
            LobbyNewPlayerRequest = subBuilder;
            break;
          }
          // Tag 4898 is field 612 (612*8+2).
          case 4898: {
            global::com.zenmerix.async.LobbyJoinDeniedRequest subBuilder = new global::com.zenmerix.async.LobbyJoinDeniedRequest();
            if (requestCase_ == RequestOneofCase.LobbyJoinDeniedRequest) {
              subBuilder.MergeFrom(LobbyJoinDeniedRequest);
            }
            input.ReadMessage(subBuilder);
            LobbyJoinDeniedRequest = subBuilder;
            break;
          }
          case 4906: {
            global::com.zenmerix.async.LobbyLeaveGameRequest subBuilder = new global::com.zenmerix.async.LobbyLeaveGameRequest();
            if (requestCase_ == RequestOneofCase.LobbyLeaveGameRequest) {
              subBuilder.MergeFrom(LobbyLeaveGameRequest);
            }
            input.ReadMessage(subBuilder);
            LobbyLeaveGameRequest = subBuilder;
            break;
          }
          case 4914: {
            global::com.zenmerix.async.LobbyPlayerLeftGameRequest subBuilder = new global::com.zenmerix.async.LobbyPlayerLeftGameRequest();
            if (requestCase_ == RequestOneofCase.LobbyPlayerLeftGameRequest) {
              subBuilder.MergeFrom(LobbyPlayerLeftGameRequest);
            }
            input.ReadMessage(subBuilder);
            LobbyPlayerLeftGameRequest = subBuilder;
            break;
          }
          case 4922: {
            global::com.zenmerix.async.LobbyStartGameRequest subBuilder = new global::com.zenmerix.async.LobbyStartGameRequest();
            if (requestCase_ == RequestOneofCase.LobbyStartGameRequest) {
              subBuilder.MergeFrom(LobbyStartGameRequest);
            }
            input.ReadMessage(subBuilder);
            LobbyStartGameRequest = subBuilder;
            break;
          }
          // Tag 4930 is field 616. The next case is 4962, field 620, so fields 617 to 619 (tags
          // 4938, 4946 and 4954) fall to default.
          case 4930: {
            global::com.zenmerix.async.LobbyStartGameDeniedRequest subBuilder = new global::com.zenmerix.async.LobbyStartGameDeniedRequest();
            if (requestCase_ == RequestOneofCase.LobbyStartGameDeniedRequest) {
              subBuilder.MergeFrom(LobbyStartGameDeniedRequest);
            }
            input.ReadMessage(subBuilder);
            LobbyStartGameDeniedRequest = subBuilder;
            break;
          }
          // Tag 4962 is field 620 (620*8+2), the first of three consecutive fields, 620 through
          // 622.
          case 4962: {
            global::com.zenmerix.async.SubscribeToObservableGameListRequest subBuilder = new global::com.zenmerix.async.SubscribeToObservableGameListRequest();
            if (requestCase_ == RequestOneofCase.SubscribeToObservableGameListRequest) {
              subBuilder.MergeFrom(SubscribeToObservableGameListRequest);
            }
            input.ReadMessage(subBuilder);
            SubscribeToObservableGameListRequest = subBuilder;
            break;
          }
          case 4970: {
            global::com.zenmerix.async.SubscribedToObservableGameListRequest subBuilder = new global::com.zenmerix.async.SubscribedToObservableGameListRequest();
            if (requestCase_ == RequestOneofCase.SubscribedToObservableGameListRequest) {
              subBuilder.MergeFrom(SubscribedToObservableGameListRequest);
            }
            input.ReadMessage(subBuilder);
            SubscribedToObservableGameListRequest = subBuilder;
            break;
          }
          // Tag 4978 is field 622. The next case is 5042, field 630, so fields 623 to 629 have no
          // case.
          case 4978: {
            global::com.zenmerix.async.ObservableGameListRequest subBuilder = new global::com.zenmerix.async.ObservableGameListRequest();
            if (requestCase_ == RequestOneofCase.ObservableGameListRequest) {
              subBuilder.MergeFrom(ObservableGameListRequest);
            }
            input.ReadMessage(subBuilder);
            ObservableGameListRequest = subBuilder;
            break;
          }
          // Tag 5042 is field 630 (630*8+2 = 5042).
          case 5042: {
            global::com.zenmerix.async.AskAnyPlayerInfoRequest subBuilder = new global::com.zenmerix.async.AskAnyPlayerInfoRequest();
            if (requestCase_ == RequestOneofCase.AskAnyPlayerInfoRequest) {
              subBuilder.MergeFrom(AskAnyPlayerInfoRequest);
            }
            input.ReadMessage(subBuilder);
            AskAnyPlayerInfoRequest = subBuilder;
            break;
          }
          // Tag 5050 is field 631. The next case is 5202, field 650, so fields 632 to 649 are kept
          // as unknown.
          case 5050: {
            global::com.zenmerix.async.PlayerInfoRequest subBuilder = new global::com.zenmerix.async.PlayerInfoRequest();
            if (requestCase_ == RequestOneofCase.PlayerInfoRequest) {
              subBuilder.MergeFrom(PlayerInfoRequest);
            }
            input.ReadMessage(subBuilder);
            PlayerInfoRequest = subBuilder;
            break;
          }
          // Tag 5202 is field 650 (650*8+2 = 5202), the first of three consecutive fields, 650
          // through 652.
          case 5202: {
            global::com.zenmerix.async.StartObserveGameRequest subBuilder = new global::com.zenmerix.async.StartObserveGameRequest();
            if (requestCase_ == RequestOneofCase.StartObserveGameRequest) {
              subBuilder.MergeFrom(StartObserveGameRequest);
            }
            input.ReadMessage(subBuilder);
            StartObserveGameRequest = subBuilder;
            break;
          }
          case 5210: {
            global::com.zenmerix.async.StopObserveGameRequest subBuilder = new global::com.zenmerix.async.StopObserveGameRequest();
            if (requestCase_ == RequestOneofCase.StopObserveGameRequest) {
              subBuilder.MergeFrom(StopObserveGameRequest);
            }
            input.ReadMessage(subBuilder);
            StopObserveGameRequest = subBuilder;
            break;
          }
          // Tag 5218 is field 652. Fields 653 through 776 have no case, and the next handled tag
          // is the one directly below.
          case 5218: {
            global::com.zenmerix.async.GameObservedRequest subBuilder = new global::com.zenmerix.async.GameObservedRequest();
            if (requestCase_ == RequestOneofCase.GameObservedRequest) {
              subBuilder.MergeFrom(GameObservedRequest);
            }
            input.ReadMessage(subBuilder);
            GameObservedRequest = subBuilder;
            break;
          }
          // Tag 6218 is field 777 with wire type 2 (777 * 8 + 2). Unlike every other case, its
          // type comes from the com.zenmerix.mm namespace, not com.zenmerix.async.
          case 6218: {
            // In varint form this tag is the two bytes 0xCA 0x30, since 6218 is 48*128+74. Apart
            // from the namespace of its type, the case follows the same build, seed, read and
            // store steps as the others.
            global::com.zenmerix.mm.PingRequest subBuilder = new global::com.zenmerix.mm.PingRequest();
            if (requestCase_ == RequestOneofCase.PingRequest) {
              subBuilder.MergeFrom(PingRequest);
            }
            // As in every oneof case, the nested read must finish before the store on the next
            // line. After the break, control returns to ReadTag, and the loop goes on until the
            // input or the enclosing length limit is used up.
            input.ReadMessage(subBuilder);
            PingRequest = subBuilder;
            break;
          }
        }
      }
    }
  }

}

#endregion Designer generated code
