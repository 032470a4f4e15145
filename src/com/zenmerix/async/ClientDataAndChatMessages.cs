/*
 * Defines three protobuf message types that carry per-game client traffic: a request with an
 * opaque byte payload, and two chat requests that hold text and lists of recipient ids. Each class
 * serializes itself with WriteTo, which writes only fields that differ from their default value,
 * and CalculateSize, which must follow the same rules so length prefixes match the bytes written.
 * MergeFrom(CodedInputStream) parses by switching on the wire tag, and the static Parser builds an
 * empty instance before merging. Tags the switch does not handle are kept in _unknownFields and
 * written back out, so they survive a read-write round trip.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace com.zenmerix.async {
  /// <summary>
  /// A message holding a game id, an arbitrary byte payload, an optional sender Player and a
  /// boolean flag; a field at its default value (0, empty bytes, null sender, false) is not sent at
  /// all.
  /// </summary>
  public sealed class ClientDataRequest : pb::IMessage<ClientDataRequest> {
    private static readonly pb::MessageParser<ClientDataRequest> _parser = new pb::MessageParser<ClientDataRequest>(() => new ClientDataRequest());
    /// <summary>
    /// Stays null until MergeFrom meets an unrecognized tag; Equals, GetHashCode, WriteTo and
    /// CalculateSize all take it into account.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<ClientDataRequest> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is found by position 23 in the shared reflection descriptor's message list,
      // so that index ties this class to its schema entry.
      get { return global::com.zenmerix.async.AsyncReflection.Descriptor.MessageTypes[23]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public ClientDataRequest() {
    }

    /// <summary>
    /// Sender is deep-cloned so the copy can be changed without touching the source; the ByteString
    /// is shared, which is fine because Google.Protobuf ByteString is immutable.
    /// </summary>
    public ClientDataRequest(ClientDataRequest other) : this() {
      gameId_ = other.gameId_;
      data_ = other.data_;
      sender_ = other.sender_ != null ? other.sender_.Clone() : null;
      presentPlayersOnly_ = other.presentPlayersOnly_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public ClientDataRequest Clone() {
      return new ClientDataRequest(this);
    }

    public const int GameIdFieldNumber = 1;
    private long gameId_;
    public long GameId {
      get { return gameId_; }
      set {
        gameId_ = value;
      }
    }

    public const int DataFieldNumber = 2;
    private pb::ByteString data_ = pb::ByteString.Empty;
    public pb::ByteString Data {
      get { return data_; }
      set {
        // Null is rejected with ArgumentNullException; to clear the field, assign
        // ByteString.Empty, which is also how "absent" is represented on the wire.
        data_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int SenderFieldNumber = 3;
    /// <summary>
    /// Unlike Data, this field may be null, and null is how an absent sender is represented.
    /// </summary>
    private global::com.zenmerix.Player sender_;
    public global::com.zenmerix.Player Sender {
      get { return sender_; }
      set {
        sender_ = value;
      }
    }

    public const int PresentPlayersOnlyFieldNumber = 4;
    private bool presentPlayersOnly_;
    public bool PresentPlayersOnly {
      get { return presentPlayersOnly_; }
      set {
        presentPlayersOnly_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as ClientDataRequest);
    }

    public bool Equals(ClientDataRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (GameId != other.GameId) return false;
      // ByteString overloads != to compare contents, so two payloads built separately with the
      // same bytes count as equal.
      if (Data != other.Data) return false;
      if (!object.Equals(Sender, other.Sender)) return false;
      if (PresentPlayersOnly != other.PresentPlayersOnly) return false;
      // Unknown fields are part of equality, so two messages with the same known fields but
      // different unrecognized data compare unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      // Only non-default fields are mixed in, so a default field adds nothing to the hash, just as
      // it writes nothing to the wire.
      int hash = 1;
      if (GameId != 0L) hash ^= GameId.GetHashCode();
      if (Data.Length != 0) hash ^= Data.GetHashCode();
      if (sender_ != null) hash ^= Sender.GetHashCode();
      if (PresentPlayersOnly != false) hash ^= PresentPlayersOnly.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Each raw tag is (field number &lt;&lt; 3) | wire type: 8 is field 1 varint, 18 is field 2
    /// length-delimited, 26 is field 3 length-delimited, 32 is field 4 varint. Fields are written
    /// in field-number order.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (GameId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(GameId);
      }
      if (Data.Length != 0) {
        output.WriteRawTag(18);
        output.WriteBytes(Data);
      }
      if (sender_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(Sender);
      }
      if (PresentPlayersOnly != false) {
        output.WriteRawTag(32);
        output.WriteBool(PresentPlayersOnly);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    /// <summary>
    /// Must add up to exactly what WriteTo emits. Each leading 1 is the one-byte tag, which holds
    /// because every field number here is below 16. For example, GameId = 300 is a two-byte varint,
    /// so that field costs 3 bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (GameId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(GameId);
      }
      if (Data.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(Data);
      }
      if (sender_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Sender);
      }
      if (PresentPlayersOnly != false) {
        // A bool is the tag plus a single varint byte.
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Only non-default values in other overwrite this message, so other.GameId == 0 leaves this
    /// GameId unchanged. Sender is merged field by field into the existing Player instead of being
    /// replaced.
    /// </summary>
    public void MergeFrom(ClientDataRequest other) {
      if (other == null) {
        return;
      }
      if (other.GameId != 0L) {
        GameId = other.GameId;
      }
      if (other.Data.Length != 0) {
        Data = other.Data;
      }
      if (other.sender_ != null) {
        if (sender_ == null) {
          sender_ = new global::com.zenmerix.Player();
        }
        Sender.MergeFrom(other.Sender);
      }
      if (other.PresentPlayersOnly != false) {
        PresentPlayersOnly = other.PresentPlayersOnly;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, or at the end of the current length limit for
      // nested messages, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Fields this class does not know are kept here, and so are known field numbers that
            // arrive with an unexpected wire type.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            GameId = input.ReadInt64();
            break;
          }
          case 18: {
            Data = input.ReadBytes();
            break;
          }
          // A repeated field-3 entry merges into the Player that already exists instead of
          // replacing it, which follows protobuf's rule for embedded messages.
          case 26: {
            if (sender_ == null) {
              sender_ = new global::com.zenmerix.Player();
            }
            input.ReadMessage(sender_);
            break;
          }
          case 32: {
            PresentPlayersOnly = input.ReadBool();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// A message holding a game id, chat text, a list of int recipient ids and an int code.
  /// </summary>
  public sealed class MulticastChatRequest : pb::IMessage<MulticastChatRequest> {
    private static readonly pb::MessageParser<MulticastChatRequest> _parser = new pb::MessageParser<MulticastChatRequest>(() => new MulticastChatRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<MulticastChatRequest> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::com.zenmerix.async.AsyncReflection.Descriptor.MessageTypes[24]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public MulticastChatRequest() {
    }

    public MulticastChatRequest(MulticastChatRequest other) : this() {
      gameId_ = other.gameId_;
      text_ = other.text_;
      // The list is cloned so that the two messages never share one RepeatedField.
      recipientIds_ = other.recipientIds_.Clone();
      code_ = other.code_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public MulticastChatRequest Clone() {
      return new MulticastChatRequest(this);
    }

    public const int GameIdFieldNumber = 1;
    private long gameId_;
    public long GameId {
      get { return gameId_; }
      set {
        gameId_ = value;
      }
    }

    public const int TextFieldNumber = 2;
    private string text_ = "";
    public string Text {
      get { return text_; }
      set {
        // Null is rejected; "" is the default and is not written.
        text_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int RecipientIdsFieldNumber = 3;
    /// <summary>
    /// The codec's tag 26 is field 3 with the length-delimited wire type, so the list is written
    /// packed: one tag, a byte length, then the varints. Ids [1, 300] take 1 + 1 + (1 + 2) = 5
    /// bytes, and an empty list writes nothing.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_recipientIds_codec
        = pb::FieldCodec.ForInt32(26);
    /// <summary>
    /// There is no setter; callers change the contents through the returned list, for example with
    /// Add or Clear.
    /// </summary>
    private readonly pbc::RepeatedField<int> recipientIds_ = new pbc::RepeatedField<int>();
    public pbc::RepeatedField<int> RecipientIds {
      get { return recipientIds_; }
    }

    public const int CodeFieldNumber = 4;
    private int code_;
    public int Code {
      get { return code_; }
      set {
        code_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as MulticastChatRequest);
    }

    public bool Equals(MulticastChatRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (GameId != other.GameId) return false;
      if (Text != other.Text) return false;
      // RepeatedField equality compares elements one by one in order, so the same ids in a
      // different order are unequal.
      if(!recipientIds_.Equals(other.recipientIds_)) return false;
      if (Code != other.Code) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (GameId != 0L) hash ^= GameId.GetHashCode();
      if (Text.Length != 0) hash ^= Text.GetHashCode();
      // The list hash is mixed in without a check; an empty list still contributes its own hash
      // value.
      hash ^= recipientIds_.GetHashCode();
      if (Code != 0) hash ^= Code.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (GameId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(GameId);
      }
      if (Text.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Text);
      }
      // Placed between Text and Code to keep the output in field-number order.
      recipientIds_.WriteTo(output, _repeated_recipientIds_codec);
      if (Code != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Code);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (GameId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(GameId);
      }
      if (Text.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Text);
      }
      // Adds the tag, the length prefix and the packed payload, or 0 when the list is empty.
      size += recipientIds_.CalculateSize(_repeated_recipientIds_codec);
      if (Code != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Code);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(MulticastChatRequest other) {
      if (other == null) {
        return;
      }
      if (other.GameId != 0L) {
        GameId = other.GameId;
      }
      if (other.Text.Length != 0) {
        Text = other.Text;
      }
      // Recipients are appended, not replaced, and duplicates are kept: [1, 2] merged with [2, 3]
      // gives [1, 2, 2, 3].
      recipientIds_.Add(other.recipientIds_);
      if (other.Code != 0) {
        Code = other.Code;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            GameId = input.ReadInt64();
            break;
          }
          case 18: {
            Text = input.ReadString();
            break;
          }
          // 26 is the packed form and 24 (3 << 3 | 0) is one unpacked varint; AddEntriesFrom reads
          // both, so input in either encoding parses.
          case 26:
          case 24: {
            recipientIds_.AddEntriesFrom(input, _repeated_recipientIds_codec);
            break;
          }
          case 32: {
            Code = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// A chat message holding a game id, text, an optional sender Player, a profanity flag, an int
  /// code and recipient ids stored in field 6.
  /// </summary>
  public sealed class ClientChatRequest : pb::IMessage<ClientChatRequest> {
    private static readonly pb::MessageParser<ClientChatRequest> _parser = new pb::MessageParser<ClientChatRequest>(() => new ClientChatRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<ClientChatRequest> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::com.zenmerix.async.AsyncReflection.Descriptor.MessageTypes[25]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public ClientChatRequest() {
    }

    public ClientChatRequest(ClientChatRequest other) : this() {
      gameId_ = other.gameId_;
      text_ = other.text_;
      sender_ = other.sender_ != null ? other.sender_.Clone() : null;
      profanity_ = other.profanity_;
      code_ = other.code_;
      // Both the sender and the recipient list are deep-copied, so neither is shared with the
      // source.
      recipientIds_ = other.recipientIds_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public ClientChatRequest Clone() {
      return new ClientChatRequest(this);
    }

    public const int GameIdFieldNumber = 1;
    private long gameId_;
    public long GameId {
      get { return gameId_; }
      set {
        gameId_ = value;
      }
    }

    public const int TextFieldNumber = 2;
    private string text_ = "";
    public string Text {
      get { return text_; }
      set {
        text_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int SenderFieldNumber = 3;
    private global::com.zenmerix.Player sender_;
    public global::com.zenmerix.Player Sender {
      get { return sender_; }
      set {
        sender_ = value;
      }
    }

    public const int ProfanityFieldNumber = 4;
    private bool profanity_;
    public bool Profanity {
      get { return profanity_; }
      set {
        profanity_ = value;
      }
    }

    public const int CodeFieldNumber = 5;
    private int code_;
    public int Code {
      get { return code_; }
      set {
        code_ = value;
      }
    }

    public const int RecipientIdsFieldNumber = 6;
    private static readonly pb::FieldCodec<int> _repeated_recipientIds_codec
        = pb::FieldCodec.ForInt32(50);
    private readonly pbc::RepeatedField<int> recipientIds_ = new pbc::RepeatedField<int>();
    public pbc::RepeatedField<int> RecipientIds {
      get { return recipientIds_; }
    }

    public override bool Equals(object other) {
      return Equals(other as ClientChatRequest);
    }

    public bool Equals(ClientChatRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (GameId != other.GameId) return false;
      if (Text != other.Text) return false;
      // object.Equals treats two null senders as equal and calls Player's Equals when both are
      // set.
      if (!object.Equals(Sender, other.Sender)) return false;
      if (Profanity != other.Profanity) return false;
      if (Code != other.Code) return false;
      if(!recipientIds_.Equals(other.recipientIds_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (GameId != 0L) hash ^= GameId.GetHashCode();
      if (Text.Length != 0) hash ^= Text.GetHashCode();
      if (sender_ != null) hash ^= Sender.GetHashCode();
      if (Profanity != false) hash ^= Profanity.GetHashCode();
      if (Code != 0) hash ^= Code.GetHashCode();
      hash ^= recipientIds_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (GameId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(GameId);
      }
      if (Text.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Text);
      }
      if (sender_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(Sender);
      }
      if (Profanity != false) {
        output.WriteRawTag(32);
        output.WriteBool(Profanity);
      }
      if (Code != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Code);
      }
      // Written last among the known fields because recipient ids have the highest field number,
      // 6.
      recipientIds_.WriteTo(output, _repeated_recipientIds_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (GameId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(GameId);
      }
      if (Text.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Text);
      }
      if (sender_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Sender);
      }
      if (Profanity != false) {
        // The tag byte plus one byte for the bool.
        size += 1 + 1;
      }
      if (Code != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Code);
      }
      // The list's tag is still one byte, since 50 fits in a single varint byte.
      size += recipientIds_.CalculateSize(_repeated_recipientIds_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(ClientChatRequest other) {
      if (other == null) {
        return;
      }
      if (other.GameId != 0L) {
        GameId = other.GameId;
      }
      if (other.Text.Length != 0) {
        Text = other.Text;
      }
      if (other.sender_ != null) {
        if (sender_ == null) {
          sender_ = new global::com.zenmerix.Player();
        }
        Sender.MergeFrom(other.Sender);
      }
      if (other.Profanity != false) {
        Profanity = other.Profanity;
      }
      if (other.Code != 0) {
        Code = other.Code;
      }
      // As with the multicast request, recipient ids from other are appended to the existing list.
      recipientIds_.Add(other.recipientIds_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            GameId = input.ReadInt64();
            break;
          }
          case 18: {
            Text = input.ReadString();
            break;
          }
          // A sender that arrives again merges into the existing Player instead of replacing it.
          case 26: {
            if (sender_ == null) {
              sender_ = new global::com.zenmerix.Player();
            }
            input.ReadMessage(sender_);
            break;
          }
          case 32: {
            Profanity = input.ReadBool();
            break;
          }
          case 40: {
            Code = input.ReadInt32();
            break;
          }
          // 50 is the packed list and 48 (6 << 3 | 0) is one unpacked id; both add to the same
          // list.
          case 50:
          case 48: {
            recipientIds_.AddEntriesFrom(input, _repeated_recipientIds_codec);
            break;
          }
        }
      }
    }
  }

}
