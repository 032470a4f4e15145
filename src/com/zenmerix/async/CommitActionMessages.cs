/*
 * Defines two proto3 message types that the Google.Protobuf runtime reads from and writes to the
 * protocol buffer wire format. Reading goes through the static Parser, which creates an empty
 * instance and calls MergeFrom(CodedInputStream) to fill fields tag by tag. Writing calls
 * CalculateSize to size the buffer and WriteTo to emit the fields, so those two methods must skip
 * and count exactly the same fields. Scalar and bytes fields that hold their default value are
 * left off the wire, so a zero or empty value reads back the same as an absent one. Tags the
 * classes do not handle are kept in _unknownFields and written back out, and both classes take
 * their reflection descriptors by index from AsyncReflection.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.zenmerix.@async {

  #region Messages
  /// <summary>
  /// Message with thirteen fields, numbered 1 to 13: one long, five int32s, two bools, two byte
  /// strings and three repeated int32 lists.
  /// </summary>
  public sealed class CommitActionRequest : pb::IMessage<CommitActionRequest> {
    /// <summary>
    /// One parser shared by every caller; its factory lambda gives each parse a fresh empty
    /// instance, so parsed messages never share field state.
    /// </summary>
    private static readonly pb::MessageParser<CommitActionRequest> _parser = new pb::MessageParser<CommitActionRequest>(() => new CommitActionRequest());
    /// <summary>
    /// Holds fields read with tags this class does not handle. It stays null until such a field
    /// arrives, which is why GetHashCode, WriteTo and CalculateSize test it for null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<CommitActionRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 18 selects this type from the message list of the descriptor held by
      // AsyncReflection. It must match the message's position there, or reflection and the JSON
      // text from ToString would describe another type.
      get { return global::com.zenmerix.@async.AsyncReflection.Descriptor.MessageTypes[18]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CommitActionRequest() {
    }

    /// <summary>
    /// Deep copy: the three repeated lists are cloned, so the copy's lists can change without
    /// touching the original. ByteString values are shared, which holds up because ByteString is
    /// immutable.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CommitActionRequest(CommitActionRequest other) : this() {
      gameId_ = other.gameId_;
      playerId_ = other.playerId_;
      nextState_ = other.nextState_;
      nextPlayerIds_ = other.nextPlayerIds_.Clone();
      nextSummaryData_ = other.nextSummaryData_;
      turnIndex_ = other.turnIndex_;
      nextSimultaneous_ = other.nextSimultaneous_;
      simultaneousPlayers_ = other.simultaneousPlayers_.Clone();
      broadcast_ = other.broadcast_;
      interruptionWindowDuration_ = other.interruptionWindowDuration_;
      interruptionPlayer_ = other.interruptionPlayer_.Clone();
      pauseTime_ = other.pauseTime_;
      idleTime_ = other.idleTime_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CommitActionRequest Clone() {
      return new CommitActionRequest(this);
    }

    /// <summary>Field number for the "gameId" field.</summary>
    public const int GameIdFieldNumber = 1;
    private long gameId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long GameId {
      get { return gameId_; }
      set {
        gameId_ = value;
      }
    }

    /// <summary>Field number for the "playerId" field.</summary>
    public const int PlayerIdFieldNumber = 2;
    private int playerId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PlayerId {
      get { return playerId_; }
      set {
        playerId_ = value;
      }
    }

    /// <summary>Field number for the "nextState" field.</summary>
    public const int NextStateFieldNumber = 3;
    /// <summary>
    /// Starts as the empty ByteString rather than null, so the Length checks elsewhere need no null
    /// test. The setter passes values through CheckNotNull, which throws ArgumentNullException on
    /// null, so the field can never become null.
    /// </summary>
    private pb::ByteString nextState_ = pb::ByteString.Empty;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pb::ByteString NextState {
      get { return nextState_; }
      set {
        nextState_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "nextPlayerIds" field.</summary>
    public const int NextPlayerIdsFieldNumber = 4;
    /// <summary>
    /// Tag 34 is field 4 with wire type 2 (4 &lt;&lt; 3 | 2 = 34), so the list is written packed,
    /// as one length-delimited block of varints.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_nextPlayerIds_codec
        = pb::FieldCodec.ForInt32(34);
    /// <summary>
    /// Readonly and never null; with no setter, callers change the list in place through
    /// NextPlayerIds, and a copy or merge has to clone or append it.
    /// </summary>
    private readonly pbc::RepeatedField<int> nextPlayerIds_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> NextPlayerIds {
      get { return nextPlayerIds_; }
    }

    /// <summary>Field number for the "nextSummaryData" field.</summary>
    public const int NextSummaryDataFieldNumber = 5;
    private pb::ByteString nextSummaryData_ = pb::ByteString.Empty;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pb::ByteString NextSummaryData {
      get { return nextSummaryData_; }
      set {
        nextSummaryData_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "turnIndex" field.</summary>
    public const int TurnIndexFieldNumber = 6;
    private int turnIndex_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TurnIndex {
      get { return turnIndex_; }
      set {
        turnIndex_ = value;
      }
    }

    /// <summary>Field number for the "nextSimultaneous" field.</summary>
    public const int NextSimultaneousFieldNumber = 7;
    private bool nextSimultaneous_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool NextSimultaneous {
      get { return nextSimultaneous_; }
      set {
        nextSimultaneous_ = value;
      }
    }

    /// <summary>Field number for the "simultaneousPlayers" field.</summary>
    public const int SimultaneousPlayersFieldNumber = 8;
    /// <summary>
    /// Tag 66 is field 8 with wire type 2 (8 &lt;&lt; 3 | 2 = 66), so this list is also written
    /// packed.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_simultaneousPlayers_codec
        = pb::FieldCodec.ForInt32(66);
    private readonly pbc::RepeatedField<int> simultaneousPlayers_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> SimultaneousPlayers {
      get { return simultaneousPlayers_; }
    }

    /// <summary>Field number for the "broadcast" field.</summary>
    public const int BroadcastFieldNumber = 9;
    private bool broadcast_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Broadcast {
      get { return broadcast_; }
      set {
        broadcast_ = value;
      }
    }

    /// <summary>Field number for the "interruptionWindowDuration" field.</summary>
    public const int InterruptionWindowDurationFieldNumber = 10;
    private int interruptionWindowDuration_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int InterruptionWindowDuration {
      get { return interruptionWindowDuration_; }
      set {
        interruptionWindowDuration_ = value;
      }
    }

    /// <summary>Field number for the "interruptionPlayer" field.</summary>
    public const int InterruptionPlayerFieldNumber = 11;
    /// <summary>
    /// Tag 90 is field 11 with wire type 2 (11 &lt;&lt; 3 | 2 = 90), the packed form of this list.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_interruptionPlayer_codec
        = pb::FieldCodec.ForInt32(90);
    private readonly pbc::RepeatedField<int> interruptionPlayer_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> InterruptionPlayer {
      get { return interruptionPlayer_; }
    }

    /// <summary>Field number for the "pauseTime" field.</summary>
    public const int PauseTimeFieldNumber = 12;
    private int pauseTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PauseTime {
      get { return pauseTime_; }
      set {
        pauseTime_ = value;
      }
    }

    /// <summary>Field number for the "idleTime" field.</summary>
    public const int IdleTimeFieldNumber = 13;
    private int idleTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int IdleTime {
      get { return idleTime_; }
      set {
        idleTime_ = value;
      }
    }

    /// <summary>
    /// The as cast turns an object of any other type into null, which the typed overload then
    /// rejects.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as CommitActionRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(CommitActionRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (GameId != other.GameId) return false;
      if (PlayerId != other.PlayerId) return false;
      // ByteString overloads != to compare contents, so two buffers read separately with the same
      // bytes count as equal.
      if (NextState != other.NextState) return false;
      // RepeatedField equality compares the elements pairwise in order, so [1, 2] and [2, 1]
      // differ.
      if(!nextPlayerIds_.Equals(other.nextPlayerIds_)) return false;
      if (NextSummaryData != other.NextSummaryData) return false;
      if (TurnIndex != other.TurnIndex) return false;
      if (NextSimultaneous != other.NextSimultaneous) return false;
      if(!simultaneousPlayers_.Equals(other.simultaneousPlayers_)) return false;
      if (Broadcast != other.Broadcast) return false;
      if (InterruptionWindowDuration != other.InterruptionWindowDuration) return false;
      if(!interruptionPlayer_.Equals(other.interruptionPlayer_)) return false;
      if (PauseTime != other.PauseTime) return false;
      if (IdleTime != other.IdleTime) return false;
      // Unknown fields take part as well, so two messages with the same known fields but different
      // unknown data are unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only the non-default scalar and bytes fields; repeated fields are
      // mixed in every time. Equal values can cancel out: PlayerId 5 and TurnIndex 5, with all
      // else default, give 1 ^ 5 ^ 5 = 1, the same hash as an empty message.
      int hash = 1;
      if (GameId != 0L) hash ^= GameId.GetHashCode();
      if (PlayerId != 0) hash ^= PlayerId.GetHashCode();
      if (NextState.Length != 0) hash ^= NextState.GetHashCode();
      hash ^= nextPlayerIds_.GetHashCode();
      if (NextSummaryData.Length != 0) hash ^= NextSummaryData.GetHashCode();
      if (TurnIndex != 0) hash ^= TurnIndex.GetHashCode();
      if (NextSimultaneous != false) hash ^= NextSimultaneous.GetHashCode();
      hash ^= simultaneousPlayers_.GetHashCode();
      if (Broadcast != false) hash ^= Broadcast.GetHashCode();
      if (InterruptionWindowDuration != 0) hash ^= InterruptionWindowDuration.GetHashCode();
      hash ^= interruptionPlayer_.GetHashCode();
      if (PauseTime != 0) hash ^= PauseTime.GetHashCode();
      if (IdleTime != 0) hash ^= IdleTime.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Gives JSON text for logs and debugging through the diagnostic formatter.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes fields in field-number order, each as a one-byte tag followed by its value, where the
    /// tag is field number &lt;&lt; 3 | wire type. For example 8 = 1 &lt;&lt; 3 | 0 for the varint
    /// GameId and 26 = 3 &lt;&lt; 3 | 2 for the length-delimited NextState.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (GameId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(GameId);
      }
      if (PlayerId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(PlayerId);
      }
      if (NextState.Length != 0) {
        output.WriteRawTag(26);
        output.WriteBytes(NextState);
      }
      // The repeated field writes itself through its codec, tag and length prefix included; for an
      // empty list it writes nothing.
      nextPlayerIds_.WriteTo(output, _repeated_nextPlayerIds_codec);
      if (NextSummaryData.Length != 0) {
        output.WriteRawTag(42);
        output.WriteBytes(NextSummaryData);
      }
      if (TurnIndex != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(TurnIndex);
      }
      if (NextSimultaneous != false) {
        output.WriteRawTag(56);
        output.WriteBool(NextSimultaneous);
      }
      simultaneousPlayers_.WriteTo(output, _repeated_simultaneousPlayers_codec);
      if (Broadcast != false) {
        output.WriteRawTag(72);
        output.WriteBool(Broadcast);
      }
      if (InterruptionWindowDuration != 0) {
        output.WriteRawTag(80);
        output.WriteInt32(InterruptionWindowDuration);
      }
      interruptionPlayer_.WriteTo(output, _repeated_interruptionPlayer_codec);
      if (PauseTime != 0) {
        output.WriteRawTag(96);
        output.WriteInt32(PauseTime);
      }
      if (IdleTime != 0) {
        output.WriteRawTag(104);
        output.WriteInt32(IdleTime);
      }
      // Unknown fields go after all known ones, so a message passed along unchanged keeps data
      // this class cannot read.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    /// <summary>
    /// Must count exactly what WriteTo writes. The leading 1 in each term is the one-byte tag,
    /// which holds because every field number here is at most 15 (15 &lt;&lt; 3 | 7 = 127 still
    /// fits one varint byte).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (GameId != 0L) {
        // Varint size of the value: a GameId of 300 takes 2 bytes, so this adds 1 + 2 = 3.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(GameId);
      }
      if (PlayerId != 0) {
        // Int32 varints are sign-extended to 64 bits, so a negative PlayerId costs 1 + 10 bytes
        // while 1 costs 1 + 1.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PlayerId);
      }
      if (NextState.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(NextState);
      }
      // The codec's figure covers the whole packed block: its tag, its length prefix and every
      // element.
      size += nextPlayerIds_.CalculateSize(_repeated_nextPlayerIds_codec);
      if (NextSummaryData.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(NextSummaryData);
      }
      if (TurnIndex != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TurnIndex);
      }
      if (NextSimultaneous != false) {
        // A true bool is always one tag byte plus one value byte.
        size += 1 + 1;
      }
      size += simultaneousPlayers_.CalculateSize(_repeated_simultaneousPlayers_codec);
      if (Broadcast != false) {
        size += 1 + 1;
      }
      if (InterruptionWindowDuration != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(InterruptionWindowDuration);
      }
      size += interruptionPlayer_.CalculateSize(_repeated_interruptionPlayer_codec);
      if (PauseTime != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PauseTime);
      }
      if (IdleTime != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(IdleTime);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// A null source is ignored. Scalars and byte strings are copied only when non-default, so a
    /// merge can never reset a field to zero or empty. Repeated fields are appended rather than
    /// replaced: merging a source with NextPlayerIds [3] into a target holding [1, 2] gives [1, 2,
    /// 3].
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(CommitActionRequest other) {
      if (other == null) {
        return;
      }
      if (other.GameId != 0L) {
        GameId = other.GameId;
      }
      if (other.PlayerId != 0) {
        PlayerId = other.PlayerId;
      }
      if (other.NextState.Length != 0) {
        NextState = other.NextState;
      }
      nextPlayerIds_.Add(other.nextPlayerIds_);
      if (other.NextSummaryData.Length != 0) {
        NextSummaryData = other.NextSummaryData;
      }
      if (other.TurnIndex != 0) {
        TurnIndex = other.TurnIndex;
      }
      if (other.NextSimultaneous != false) {
        NextSimultaneous = other.NextSimultaneous;
      }
      simultaneousPlayers_.Add(other.simultaneousPlayers_);
      if (other.Broadcast != false) {
        Broadcast = other.Broadcast;
      }
      if (other.InterruptionWindowDuration != 0) {
        InterruptionWindowDuration = other.InterruptionWindowDuration;
      }
      interruptionPlayer_.Add(other.interruptionPlayer_);
      if (other.PauseTime != 0) {
        PauseTime = other.PauseTime;
      }
      if (other.IdleTime != 0) {
        IdleTime = other.IdleTime;
      }
      // Combines both unknown-field sets; the result stays null if both were null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0 at the end of the input. A later occurrence of a scalar
    /// field overwrites an earlier one, and fields the input does not mention keep the values
    /// already in this instance.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // An unrecognised tag is stored rather than rejected, and so is a known field number
            // with an unexpected wire type: tag 24 (field 3 as a varint) lands here, not in
            // NextState.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            GameId = input.ReadInt64();
            break;
          }
          case 16: {
            PlayerId = input.ReadInt32();
            break;
          }
          case 26: {
            NextState = input.ReadBytes();
            break;
          }
          // Both wire forms of field 4 are accepted: tag 32 carries one unpacked varint and tag 34
          // a packed block, and either one adds to the list.
          case 32:
          case 34: {
            nextPlayerIds_.AddEntriesFrom(input, _repeated_nextPlayerIds_codec);
            break;
          }
          case 42: {
            NextSummaryData = input.ReadBytes();
            break;
          }
          case 48: {
            TurnIndex = input.ReadInt32();
            break;
          }
          case 56: {
            NextSimultaneous = input.ReadBool();
            break;
          }
          case 64:
          // Tag 64 is the unpacked and 66 the packed form of field 8.
          case 66: {
            simultaneousPlayers_.AddEntriesFrom(input, _repeated_simultaneousPlayers_codec);
            break;
          }
          case 72: {
            Broadcast = input.ReadBool();
            break;
          }
          case 80: {
            InterruptionWindowDuration = input.ReadInt32();
            break;
          }
          case 88:
          // Tag 88 is the unpacked and 90 the packed form of field 11.
          case 90: {
            interruptionPlayer_.AddEntriesFrom(input, _repeated_interruptionPlayer_codec);
            break;
          }
          case 96: {
            PauseTime = input.ReadInt32();
            break;
          }
          case 104: {
            IdleTime = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message with three fields: a long as field 1 and two int32s as fields 2 and 3. Its field
  /// numbers differ from those CommitActionRequest uses for fields of the same name, so TurnIndex
  /// is field 2 here and field 6 there.
  /// </summary>
  public sealed class ActionCommitedRequest : pb::IMessage<ActionCommitedRequest> {
    private static readonly pb::MessageParser<ActionCommitedRequest> _parser = new pb::MessageParser<ActionCommitedRequest>(() => new ActionCommitedRequest());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ActionCommitedRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 19 selects this type from AsyncReflection's message list, the entry right after
      // CommitActionRequest's 18.
      get { return global::com.zenmerix.@async.AsyncReflection.Descriptor.MessageTypes[19]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ActionCommitedRequest() {
    }

    /// <summary>
    /// All known fields are value types, so plain assignment already makes an independent copy;
    /// only the unknown-field set needs cloning.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ActionCommitedRequest(ActionCommitedRequest other) : this() {
      gameId_ = other.gameId_;
      turnIndex_ = other.turnIndex_;
      pauseTime_ = other.pauseTime_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ActionCommitedRequest Clone() {
      return new ActionCommitedRequest(this);
    }

    /// <summary>Field number for the "gameId" field.</summary>
    public const int GameIdFieldNumber = 1;
    private long gameId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long GameId {
      get { return gameId_; }
      set {
        gameId_ = value;
      }
    }

    /// <summary>Field number for the "turnIndex" field.</summary>
    public const int TurnIndexFieldNumber = 2;
    private int turnIndex_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TurnIndex {
      get { return turnIndex_; }
      set {
        turnIndex_ = value;
      }
    }

    /// <summary>Field number for the "pauseTime" field.</summary>
    public const int PauseTimeFieldNumber = 3;
    private int pauseTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PauseTime {
      get { return pauseTime_; }
      set {
        pauseTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ActionCommitedRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ActionCommitedRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (GameId != other.GameId) return false;
      if (TurnIndex != other.TurnIndex) return false;
      if (PauseTime != other.PauseTime) return false;
      // Unknown fields count here too, so equal known fields alone do not make two instances
      // equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Same scheme as CommitActionRequest: start at 1 and XOR in only the non-default fields.
      int hash = 1;
      if (GameId != 0L) hash ^= GameId.GetHashCode();
      if (TurnIndex != 0) hash ^= TurnIndex.GetHashCode();
      if (PauseTime != 0) hash ^= PauseTime.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Tags 8, 16 and 24 are fields 1, 2 and 3 with varint wire type 0; fields at zero are skipped.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (GameId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(GameId);
      }
      if (TurnIndex != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(TurnIndex);
      }
      if (PauseTime != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(PauseTime);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    /// <summary>
    /// Example: GameId 1, TurnIndex 2 and PauseTime 0 give (1 + 1) + (1 + 1) = 4 bytes, matching
    /// what WriteTo emits.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (GameId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(GameId);
      }
      if (TurnIndex != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TurnIndex);
      }
      if (PauseTime != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PauseTime);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Copies only the non-zero fields from the source, so a merge cannot clear a value; a null
    /// source changes nothing.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ActionCommitedRequest other) {
      if (other == null) {
        return;
      }
      if (other.GameId != 0L) {
        GameId = other.GameId;
      }
      if (other.TurnIndex != 0) {
        TurnIndex = other.TurnIndex;
      }
      if (other.PauseTime != 0) {
        PauseTime = other.PauseTime;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Reads until tag 0. Each known tag overwrites its field, and anything else, such as field 3
    /// sent with a length-delimited wire type, goes to _unknownFields.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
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
          case 16: {
            TurnIndex = input.ReadInt32();
            break;
          }
          case 24: {
            PauseTime = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
