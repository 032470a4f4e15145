/*
 * Defines four Google.Protobuf wire messages for chat. The first holds one chat message for a
 * game: text, an optional nested Player, two flags, an integer code and a list of int recipient
 * ids. The second holds only a game id, the third is a flat record of two strings and three
 * numbers, and the fourth pairs a game id with a list of those records. Every class works the same
 * way: a static parser builds an empty instance and fills it through MergeFrom(CodedInputStream),
 * WriteTo emits only fields that differ from their defaults, and CalculateSize has to agree with
 * WriteTo byte for byte. Tags that match no known field are kept in an unknown-field set so they
 * survive a read followed by a rewrite.
 */
namespace com.zenmerix.async {

  /// <summary>
  /// Uses field numbers 1, 2, 4, 5, 6, 7 and 8, with no field 3. A field 3 arriving in input
  /// therefore has no case in MergeFrom and ends up in the unknown-field set.
  /// </summary>
  public sealed class ClientChatBlockedRequest : Google.Protobuf.IMessage<ClientChatBlockedRequest> {
    /// <summary>
    /// The factory yields a fresh empty instance for every parse, which MergeFrom(CodedInputStream)
    /// then fills, so two parsed messages never share field storage.
    /// </summary>
    private static readonly Google.Protobuf.MessageParser<ClientChatBlockedRequest> _parser = new Google.Protobuf.MessageParser<ClientChatBlockedRequest>(() => new ClientChatBlockedRequest());
    /// <summary>
    /// Stays null until the first unrecognised tag is read. Its contents are written after all
    /// known fields, so unknown data is kept but its position among the known fields is not.
    /// </summary>
    private Google.Protobuf.UnknownFieldSet _unknownFields;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.MessageParser<ClientChatBlockedRequest> Parser { get { return _parser; } }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
      // Picks entry 26 of the shared reflection descriptor's message list. This index has to match
      // this type's position in that list, or reflection and JSON output will use the wrong
      // schema.
      get { return global::com.zenmerix.async.AsyncReflection.Descriptor.MessageTypes[26]; }
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor {
        get { return Descriptor; }
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ClientChatBlockedRequest() {
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ClientChatBlockedRequest(ClientChatBlockedRequest other) : this() {
      gameId_ = other.gameId_;
      text_ = other.text_;
      // A null sender stays null; otherwise a separate Player copy is assigned through the setter.
      Sender = other.sender_ != null ? other.Sender.Clone() : null;
      muted_ = other.muted_;
      blocked_ = other.blocked_;
      code_ = other.code_;
      recipientIds_ = other.recipientIds_.Clone();
      _unknownFields = Google.Protobuf.UnknownFieldSet.Clone(other._unknownFields);
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ClientChatBlockedRequest Clone() {
      return new ClientChatBlockedRequest(this);
    }

    /// <summary>Field number for the "game_id" field.</summary>
    public const int GameIdFieldNumber = 1;
    /// <summary>
    /// Defaults to 0, which is also the value WriteTo leaves out, so a zero game id and an absent
    /// one read back the same.
    /// </summary>
    private long gameId_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long GameId {
      get { return gameId_; }
      set {
        gameId_ = value;
      }
    }

    /// <summary>Field number for the "text" field.</summary>
    public const int TextFieldNumber = 2;
    /// <summary>
    /// Starts empty rather than null, so the Length checks in the methods below never need a null
    /// guard.
    /// </summary>
    private string text_ = "";
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Text {
      get { return text_; }
      set {
        // Throws ArgumentNullException on null, which keeps the field non-null; assign an empty
        // string to clear it.
        text_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "sender" field.</summary>
    public const int SenderFieldNumber = 4;
    /// <summary>
    /// Null means no sender. Unlike the scalars, presence is tracked here: a non-null but empty
    /// Player is still written, as tag 34 with length 0.
    /// </summary>
    private com.zenmerix.Player sender_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public com.zenmerix.Player Sender {
      get { return sender_; }
      set {
        sender_ = value;
      }
    }

    /// <summary>Field number for the "muted" field.</summary>
    public const int MutedFieldNumber = 5;
    private bool muted_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Muted {
      get { return muted_; }
      set {
        muted_ = value;
      }
    }

    /// <summary>Field number for the "blocked" field.</summary>
    public const int BlockedFieldNumber = 6;
    private bool blocked_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Blocked {
      get { return blocked_; }
      set {
        blocked_ = value;
      }
    }

    /// <summary>Field number for the "code" field.</summary>
    public const int CodeFieldNumber = 7;
    /// <summary>
    /// Encoded as an int32 varint, so a negative code takes 10 bytes on the wire while 0 is not
    /// written at all.
    /// </summary>
    private int code_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Code {
      get { return code_; }
      set {
        code_ = value;
      }
    }

    /// <summary>Field number for the "recipient_ids" field.</summary>
    public const int RecipientIdsFieldNumber = 8;
    /// <summary>
    /// Built with tag 66, which is field 8 with wire type 2 (8 &lt;&lt; 3 | 2). The list is
    /// therefore written packed: one tag, one length, then the varints back to back.
    /// </summary>
    private static readonly Google.Protobuf.FieldCodec<int> _repeated_recipientIds_codec
        = Google.Protobuf.FieldCodec.ForInt32(66);
    /// <summary>
    /// Readonly and created up front, so RecipientIds is never null and has no setter; callers add,
    /// remove or clear items in place.
    /// </summary>
    private readonly Google.Protobuf.Collections.RepeatedField<int> recipientIds_ = new Google.Protobuf.Collections.RepeatedField<int>();
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Google.Protobuf.Collections.RepeatedField<int> RecipientIds {
      get { return recipientIds_; }
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast turns an object of any other type into null, which the typed overload treats
      // as unequal.
      return Equals(other as ClientChatBlockedRequest);
    }

      /// <summary>
      /// Compares field by field in declaration order and stops at the first difference.
      /// object.Equals lets two null senders match, the lists compare element by element in order,
      /// and a difference in unknown fields alone makes two messages unequal.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ClientChatBlockedRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (GameId != other.GameId) return false;
      if (Text != other.Text) return false;
      if (!object.Equals(Sender, other.Sender)) return false;
      if (Muted != other.Muted) return false;
      if (Blocked != other.Blocked) return false;
      if (Code != other.Code) return false;
      if(!recipientIds_.Equals(other.recipientIds_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only the fields that differ from their defaults, the same rule
      // Equals implies, so equal messages hash alike. The recipient list is always folded in, and
      // the unknown fields are folded in when present.
      int hash = 1;
      if (GameId != 0L) hash ^= GameId.GetHashCode();
      if (Text.Length != 0) hash ^= Text.GetHashCode();
      if (sender_ != null) hash ^= Sender.GetHashCode();
      if (Muted != false) hash ^= Muted.GetHashCode();
      if (Blocked != false) hash ^= Blocked.GetHashCode();
      if (Code != 0) hash ^= Code.GetHashCode();
      hash ^= recipientIds_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces JSON through the reflection descriptor, for logs and debugging rather than as a
      // wire encoding.
      return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
    }

      /// <summary>
      /// Writes fields in ascending field-number order, each as a one-byte tag followed by its
      /// value, and skips any field at its default. Example: GameId 5 and Text "hi", with
      /// everything else default, give the bytes 08 05 12 02 68 69.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (GameId != 0L) {
        // Each raw tag is field << 3 | wire type. 8 is field 1 as a varint, and 34 is 4 << 3 | 2
        // for the length-delimited sender.
        output.WriteRawTag(8);
        output.WriteInt64(GameId);
      }
      if (Text.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Text);
      }
      if (sender_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(Sender);
      }
      if (Muted != false) {
        output.WriteRawTag(40);
        output.WriteBool(Muted);
      }
      if (Blocked != false) {
        output.WriteRawTag(48);
        output.WriteBool(Blocked);
      }
      if (Code != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(Code);
      }
      // Writes nothing for an empty list; otherwise writes one packed block under tag 66.
      recipientIds_.WriteTo(output, _repeated_recipientIds_codec);
      // Unknown fields go last, after every known field, whatever order they arrived in.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

      /// <summary>
      /// Has to mirror WriteTo exactly, because this total becomes the length prefix when the
      /// message is nested in another. Each 1 + counts a one-byte tag, which holds because every
      /// tag here is below 128. Example: GameId 300 costs 1 + 2 = 3 bytes, since 300 needs two
      /// varint bytes.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (GameId != 0L) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(GameId);
      }
      if (Text.Length != 0) {
        // ComputeStringSize counts the UTF-8 bytes plus their length prefix, so "hi" adds 1 + 1 +
        // 2 = 4.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Text);
      }
      if (sender_ != null) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(Sender);
      }
      if (Muted != false) {
        // A bool always encodes as one varint byte, so tag plus value is a fixed 2.
        size += 1 + 1;
      }
      if (Blocked != false) {
        size += 1 + 1;
      }
      if (Code != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Code);
      }
      // Includes the packed tag and the length prefix when the list has items, and adds 0 when it
      // is empty.
      size += recipientIds_.CalculateSize(_repeated_recipientIds_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

      /// <summary>
      /// Overlays another message onto this one, and a null argument is ignored. Scalars and text
      /// are copied only when the other side holds a non-default value, so a merge can never reset
      /// a field to 0, false or empty.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ClientChatBlockedRequest other) {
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
          // Creates an empty Player first so the nested merge has a target; the sender is combined
          // field by field rather than replaced.
          sender_ = new com.zenmerix.Player();
        }
        Sender.MergeFrom(other.Sender);
      }
      if (other.Muted != false) {
        Muted = other.Muted;
      }
      if (other.Blocked != false) {
        Blocked = other.Blocked;
      }
      if (other.Code != 0) {
        Code = other.Code;
      }
      // Appends while keeping order and duplicates: merging [1, 2] into [2] gives [2, 1, 2], and
      // merging the same message twice doubles the list.
      recipientIds_.Add(other.recipientIds_);
      _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

      /// <summary>
      /// Reads tags until ReadTag returns 0, which marks the end of the input or of the current
      /// nested-message limit. If a scalar field appears twice, the later value overwrites the
      /// earlier one.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag without a case is kept instead of dropped, so WriteTo can reproduce it. This
            // covers field 3 and also a known field number arriving with an unexpected wire type,
            // such as tag 10.
            _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            GameId = input.ReadInt64();
            break;
          }
          case 18: {
            Text = input.ReadString();
            break;
          }
          case 34: {
            // Reuses a sender that is already present, so two occurrences of field 4 are combined
            // into one Player.
            if (sender_ == null) {
              sender_ = new com.zenmerix.Player();
            }
            input.ReadMessage(sender_);
            break;
          }
          case 40: {
            Muted = input.ReadBool();
            break;
          }
          case 48: {
            Blocked = input.ReadBool();
            break;
          }
          case 56: {
            Code = input.ReadInt32();
            break;
          }
          // 66 is the packed form and 64 the unpacked form (8 << 3 | 0) of field 8, so either
          // encoding is read. AddEntriesFrom appends to whatever the list already holds.
          case 66:
          case 64: {
            recipientIds_.AddEntriesFrom(input, _repeated_recipientIds_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Holds a single game id. With GameId 0 and no unknown fields, the whole message serialises to
  /// zero bytes.
  /// </summary>
  public sealed class GetChatHistoryRequest : Google.Protobuf.IMessage<GetChatHistoryRequest> {
    private static readonly Google.Protobuf.MessageParser<GetChatHistoryRequest> _parser = new Google.Protobuf.MessageParser<GetChatHistoryRequest>(() => new GetChatHistoryRequest());
    private Google.Protobuf.UnknownFieldSet _unknownFields;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.MessageParser<GetChatHistoryRequest> Parser { get { return _parser; } }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
      // Entry 27 of the same descriptor list; it has to match this type's position there.
      get { return global::com.zenmerix.async.AsyncReflection.Descriptor.MessageTypes[27]; }
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor {
        get { return Descriptor; }
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GetChatHistoryRequest() {
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GetChatHistoryRequest(GetChatHistoryRequest other) : this() {
      gameId_ = other.gameId_;
      _unknownFields = Google.Protobuf.UnknownFieldSet.Clone(other._unknownFields);
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GetChatHistoryRequest Clone() {
      return new GetChatHistoryRequest(this);
    }

    /// <summary>Field number for the "game_id" field.</summary>
    public const int GameIdFieldNumber = 1;
    private long gameId_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long GameId {
      get { return gameId_; }
      set {
        gameId_ = value;
      }
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as GetChatHistoryRequest);
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(GetChatHistoryRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (GameId != other.GameId) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // A default GameId leaves the hash at 1 unless unknown fields are present.
      int hash = 1;
      if (GameId != 0L) hash ^= GameId.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (GameId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(GameId);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (GameId != 0L) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(GameId);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(GetChatHistoryRequest other) {
      if (other == null) {
        return;
      }
      if (other.GameId != 0L) {
        GameId = other.GameId;
      }
      _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            GameId = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// One flat record: a From string, text, an int player id, an int64 timestamp and an int code,
  /// with field numbers 1 to 5. It has no nested messages or lists, so copying and merging only
  /// touch scalars and strings.
  /// </summary>
  public sealed class ChatHistoryEntry : Google.Protobuf.IMessage<ChatHistoryEntry> {
    /// <summary>
    /// This parser is the one the entry codec in ClientChatHistoryRequest uses to build each list
    /// element.
    /// </summary>
    private static readonly Google.Protobuf.MessageParser<ChatHistoryEntry> _parser = new Google.Protobuf.MessageParser<ChatHistoryEntry>(() => new ChatHistoryEntry());
    private Google.Protobuf.UnknownFieldSet _unknownFields;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.MessageParser<ChatHistoryEntry> Parser { get { return _parser; } }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
      // Entry 28 of the shared descriptor list.
      get { return global::com.zenmerix.async.AsyncReflection.Descriptor.MessageTypes[28]; }
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor {
        get { return Descriptor; }
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChatHistoryEntry() {
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChatHistoryEntry(ChatHistoryEntry other) : this() {
      from_ = other.from_;
      text_ = other.text_;
      playerId_ = other.playerId_;
      timestamp_ = other.timestamp_;
      code_ = other.code_;
      _unknownFields = Google.Protobuf.UnknownFieldSet.Clone(other._unknownFields);
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChatHistoryEntry Clone() {
      return new ChatHistoryEntry(this);
    }

    /// <summary>Field number for the "from" field.</summary>
    public const int FromFieldNumber = 1;
    /// <summary>
    /// Starts empty, never null, like Text; an empty From is left out when writing.
    /// </summary>
    private string from_ = "";
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string From {
      get { return from_; }
      set {
        // Null is rejected with ArgumentNullException, so From.Length is always safe to read.
        from_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "text" field.</summary>
    public const int TextFieldNumber = 2;
    private string text_ = "";
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Text {
      get { return text_; }
      set {
        text_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "player_id" field.</summary>
    public const int PlayerIdFieldNumber = 3;
    private int playerId_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PlayerId {
      get { return playerId_; }
      set {
        playerId_ = value;
      }
    }

    /// <summary>Field number for the "timestamp" field.</summary>
    public const int TimestampFieldNumber = 4;
    /// <summary>
    /// Stored and sent as a raw int64 with no unit conversion in this class; 0 counts as absent and
    /// is not written.
    /// </summary>
    private long timestamp_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long Timestamp {
      get { return timestamp_; }
      set {
        timestamp_ = value;
      }
    }

    /// <summary>Field number for the "code" field.</summary>
    public const int CodeFieldNumber = 5;
    private int code_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Code {
      get { return code_; }
      set {
        code_ = value;
      }
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ChatHistoryEntry);
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ChatHistoryEntry other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (From != other.From) return false;
      if (Text != other.Text) return false;
      if (PlayerId != other.PlayerId) return false;
      if (Timestamp != other.Timestamp) return false;
      if (Code != other.Code) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Skips default fields, matching the fields WriteTo leaves out, so equal entries produce
      // equal hashes.
      int hash = 1;
      if (From.Length != 0) hash ^= From.GetHashCode();
      if (Text.Length != 0) hash ^= Text.GetHashCode();
      if (PlayerId != 0) hash ^= PlayerId.GetHashCode();
      if (Timestamp != 0L) hash ^= Timestamp.GetHashCode();
      if (Code != 0) hash ^= Code.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (From.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(From);
      }
      if (Text.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Text);
      }
      if (PlayerId != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(PlayerId);
      }
      if (Timestamp != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(Timestamp);
      }
      if (Code != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Code);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (From.Length != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(From);
      }
      if (Text.Length != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Text);
      }
      if (PlayerId != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(PlayerId);
      }
      if (Timestamp != 0L) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Timestamp);
      }
      if (Code != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Code);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ChatHistoryEntry other) {
      if (other == null) {
        return;
      }
      if (other.From.Length != 0) {
        From = other.From;
      }
      if (other.Text.Length != 0) {
        Text = other.Text;
      }
      if (other.PlayerId != 0) {
        PlayerId = other.PlayerId;
      }
      if (other.Timestamp != 0L) {
        Timestamp = other.Timestamp;
      }
      if (other.Code != 0) {
        Code = other.Code;
      }
      _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            From = input.ReadString();
            break;
          }
          case 18: {
            Text = input.ReadString();
            break;
          }
          case 24: {
            PlayerId = input.ReadInt32();
            break;
          }
          case 32: {
            Timestamp = input.ReadInt64();
            break;
          }
          case 40: {
            Code = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Pairs a game id with an ordered list of ChatHistoryEntry messages, each written as its own
  /// length-delimited field 2.
  /// </summary>
  public sealed class ClientChatHistoryRequest : Google.Protobuf.IMessage<ClientChatHistoryRequest> {
    private static readonly Google.Protobuf.MessageParser<ClientChatHistoryRequest> _parser = new Google.Protobuf.MessageParser<ClientChatHistoryRequest>(() => new ClientChatHistoryRequest());
    private Google.Protobuf.UnknownFieldSet _unknownFields;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.MessageParser<ClientChatHistoryRequest> Parser { get { return _parser; } }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
      // Entry 29 of the shared descriptor list.
      get { return global::com.zenmerix.async.AsyncReflection.Descriptor.MessageTypes[29]; }
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor {
        get { return Descriptor; }
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ClientChatHistoryRequest() {
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ClientChatHistoryRequest(ClientChatHistoryRequest other) : this() {
      gameId_ = other.gameId_;
      entry_ = other.entry_.Clone();
      _unknownFields = Google.Protobuf.UnknownFieldSet.Clone(other._unknownFields);
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ClientChatHistoryRequest Clone() {
      return new ClientChatHistoryRequest(this);
    }

    /// <summary>Field number for the "game_id" field.</summary>
    public const int GameIdFieldNumber = 1;
    private long gameId_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long GameId {
      get { return gameId_; }
      set {
        gameId_ = value;
      }
    }

    /// <summary>Field number for the "entry" field.</summary>
    public const int EntryFieldNumber = 2;
    /// <summary>
    /// Uses tag 18 (2 &lt;&lt; 3 | 2) and parses each element with ChatHistoryEntry.Parser. Message
    /// elements cannot be packed, so every entry carries its own tag and length.
    /// </summary>
    private static readonly Google.Protobuf.FieldCodec<com.zenmerix.async.ChatHistoryEntry> _repeated_entry_codec
        = Google.Protobuf.FieldCodec.ForMessage(18, com.zenmerix.async.ChatHistoryEntry.Parser);
    /// <summary>
    /// Readonly and never null; there is no setter, so callers change the list in place.
    /// </summary>
    private readonly Google.Protobuf.Collections.RepeatedField<com.zenmerix.async.ChatHistoryEntry> entry_ = new Google.Protobuf.Collections.RepeatedField<com.zenmerix.async.ChatHistoryEntry>();
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Google.Protobuf.Collections.RepeatedField<com.zenmerix.async.ChatHistoryEntry> Entry {
      get { return entry_; }
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ClientChatHistoryRequest);
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ClientChatHistoryRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (GameId != other.GameId) return false;
      // Compares elements pairwise through ChatHistoryEntry.Equals, so the same entries in a
      // different order are unequal.
      if(!entry_.Equals(other.entry_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (GameId != 0L) hash ^= GameId.GetHashCode();
      // The list hash is always folded in, even when the list is empty.
      hash ^= entry_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (GameId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(GameId);
      }
      entry_.WriteTo(output, _repeated_entry_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (GameId != 0L) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(GameId);
      }
      // Each entry adds a tag byte, its length prefix and its own CalculateSize. Two 5-byte
      // entries add 2 × (1 + 1 + 5) = 14.
      size += entry_.CalculateSize(_repeated_entry_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ClientChatHistoryRequest other) {
      if (other == null) {
        return;
      }
      if (other.GameId != 0L) {
        GameId = other.GameId;
      }
      entry_.Add(other.entry_);
      _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            GameId = input.ReadInt64();
            break;
          }
          case 18: {
            entry_.AddEntriesFrom(input, _repeated_entry_codec);
            break;
          }
        }
      }
    }

  }

}
