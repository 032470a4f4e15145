/*
 * Defines five Protocol Buffers message classes for lobby and live-game requests: a refused game
 * start with a cause code, a player being replaced, leaving and resuming a game by id, and an
 * answer to an invitation that carries opaque bytes. Each class follows the same cycle: a static
 * parser creates an empty instance, MergeFrom(CodedInputStream) fills it from tag-value pairs, and
 * CalculateSize and WriteTo emit only fields that differ from their zero default. Fields read with
 * a tag a class does not know are kept in an UnknownFieldSet, written back after the known ones,
 * and counted in equality and hashing. Each class looks up its descriptor by a fixed position in
 * the AsyncReflection message list.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
using st = global::System;
namespace com.zenmerix.async {

  /// <summary>
  ///  List of way for a start request to be denied
  /// </summary>
  public sealed class LobbyStartGameDeniedRequest : pb::IMessage<LobbyStartGameDeniedRequest> {
    /// <summary>
    /// Holds wire fields whose tag this class does not recognise. It stays null until one is read,
    /// so every null check below skips it at no cost.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>
    /// One parser per class, shared by all callers. Its factory returns a fresh empty message,
    /// which the parser then fills through MergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<LobbyStartGameDeniedRequest> _parser = new pb::MessageParser<LobbyStartGameDeniedRequest>(() => new LobbyStartGameDeniedRequest());
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<LobbyStartGameDeniedRequest> Parser { get { return _parser; } }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 73 in the AsyncReflection message list. The five classes here use positions 73
      // through 77 in the order they are declared.
      get { return global::com.zenmerix.async.AsyncReflection.Descriptor.MessageTypes[73]; }
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public LobbyStartGameDeniedRequest() {
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public LobbyStartGameDeniedRequest(LobbyStartGameDeniedRequest other) : this() {
      // Both fields are value types, so assignment copies them. The unknown set is cloned so that
      // the copy and the source never share it.
      gameId_ = other.gameId_;
      cause_ = other.cause_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public LobbyStartGameDeniedRequest Clone() {
      return new LobbyStartGameDeniedRequest(this);
    }

    /// <summary>Field number for the "game_id" field.</summary>
    public const int GameIdFieldNumber = 1;
    private long gameId_;
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public long GameId {
      get { return gameId_; }
      set {
        gameId_ = value;
      }
    }

    /// <summary>Field number for the "cause" field.</summary>
    public const int CauseFieldNumber = 2;
    /// <summary>
    /// Reserved (0) is both the initial value and the value treated as unset. It is never written,
    /// and in MergeFrom it never overwrites.
    /// </summary>
    private global::com.zenmerix.async.LobbyStartGameDeniedRequest.Types.StartError cause_ = global::com.zenmerix.async.LobbyStartGameDeniedRequest.Types.StartError.Reserved;
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.zenmerix.async.LobbyStartGameDeniedRequest.Types.StartError Cause {
      get { return cause_; }
      set {
        cause_ = value;
      }
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // `as` gives null for any other type or for null, and the typed overload returns false for
      // that.
      return Equals(other as LobbyStartGameDeniedRequest);
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(LobbyStartGameDeniedRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (GameId != other.GameId) return false;
      if (Cause != other.Cause) return false;
      // Messages with equal known fields still differ if only one of them carries unknown fields.
      return Equals(_unknownFields, other._unknownFields);
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only fields that are not zero. A message holding only default
      // values therefore hashes like an empty one, which matches Equals treating them as equal.
      int hash = 1;
      if (GameId != 0L) hash ^= GameId.GetHashCode();
      if (Cause != 0) hash ^= Cause.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces the JSON form of the message for logs and debugging, not for transport.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // A zero GameId is left out of the output, so a reader gets 0 back and cannot tell "0" from
      // "not sent".
      if (GameId != 0L) {
        // Tag 8 is (field 1 << 3) | wire type 0 (varint).
        output.WriteRawTag(8);
        output.WriteInt64(GameId);
      }
      if (Cause != 0) {
        // Tag 16 is field 2 with varint wire type. The enum goes out as its int value, so
        // ServerError is sent as 1.
        output.WriteRawTag(16);
        output.WriteEnum((int) Cause);
      }
      if (_unknownFields != null) {
        // Unknown fields go after all known ones, so the byte order can differ from the input that
        // was parsed.
        _unknownFields.WriteTo(output);
      }
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (GameId != 0L) {
        // One tag byte plus the varint length of the value. For example, GameId 300 needs 2 varint
        // bytes, for 3 in total. Any negative long needs 10 varint bytes, for 11 in total.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(GameId);
      }
      if (Cause != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Cause);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(LobbyStartGameDeniedRequest other) {
      // Merging null changes nothing.
      if (other == null) {
        return;
      }
      // Only non-zero values overwrite, so a merge can set a field but never reset it to 0 or
      // Reserved.
      if (other.GameId != 0L) {
        GameId = other.GameId;
      }
      if (other.Cause != 0) {
        Cause = other.Cause;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag that is not matched below, including a known field number sent with another
            // wire type, is stored raw rather than decoded.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            GameId = input.ReadInt64();
            break;
          }
          case 16: {
            // The int from ReadEnum is cast without a range check. A number with no StartError
            // member, such as 9, is kept as that value and written back unchanged.
            cause_ = (global::com.zenmerix.async.LobbyStartGameDeniedRequest.Types.StartError) input.ReadEnum();
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the LobbyStartGameDeniedRequest message type.</summary>
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public static class Types {
      /// <summary>
      /// Cause codes for a refused start. Reserved is the zero value, so it is never sent on the
      /// wire.
      /// </summary>
      public enum StartError {
        [pbr::OriginalName("RESERVED")] Reserved = 0,
        [pbr::OriginalName("SERVER_ERROR")] ServerError = 1,
        [pbr::OriginalName("UNKNOWN_GAME")] UnknownGame = 2,
        [pbr::OriginalName("NOT_ENOUGH_PLAYER")] NotEnoughPlayer = 3,
        [pbr::OriginalName("ACCESS_DENIED")] AccessDenied = 4
      }

    }
    #endregion

  }

  /// <summary>
  /// Carries a game id, a player id, a flag saying the player becomes a robot, and a status. It
  /// follows the same default-skipping and unknown-field rules as the class above.
  /// </summary>
  public sealed class PlayerReplacedRequest : pb::IMessage<PlayerReplacedRequest> {
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>
    /// Shared parser that creates empty instances for filling through MergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<PlayerReplacedRequest> _parser = new pb::MessageParser<PlayerReplacedRequest>(() => new PlayerReplacedRequest());
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<PlayerReplacedRequest> Parser { get { return _parser; } }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 74 in the AsyncReflection message list.
      get { return global::com.zenmerix.async.AsyncReflection.Descriptor.MessageTypes[74]; }
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public PlayerReplacedRequest() {
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public PlayerReplacedRequest(PlayerReplacedRequest other) : this() {
      gameId_ = other.gameId_;
      playerId_ = other.playerId_;
      becomeRobot_ = other.becomeRobot_;
      status_ = other.status_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public PlayerReplacedRequest Clone() {
      return new PlayerReplacedRequest(this);
    }

    /// <summary>Field number for the "game_id" field.</summary>
    public const int GameIdFieldNumber = 1;
    private long gameId_;
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public long GameId {
      get { return gameId_; }
      set {
        gameId_ = value;
      }
    }

    /// <summary>Field number for the "player_id" field.</summary>
    public const int PlayerIdFieldNumber = 2;
    private int playerId_;
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public int PlayerId {
      get { return playerId_; }
      set {
        playerId_ = value;
      }
    }

    /// <summary>Field number for the "become_robot" field.</summary>
    public const int BecomeRobotFieldNumber = 3;
    private bool becomeRobot_;
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public bool BecomeRobot {
      get { return becomeRobot_; }
      set {
        becomeRobot_ = value;
      }
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 4;
    /// <summary>
    /// Reuses the PlayerStatus enum nested in PlayerTimeoutRequest. Its zero member counts as
    /// unset.
    /// </summary>
    private global::com.zenmerix.async.PlayerTimeoutRequest.Types.PlayerStatus status_;
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.zenmerix.async.PlayerTimeoutRequest.Types.PlayerStatus Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as PlayerReplacedRequest);
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(PlayerReplacedRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (GameId != other.GameId) return false;
      if (PlayerId != other.PlayerId) return false;
      if (BecomeRobot != other.BecomeRobot) return false;
      // Fields are compared in declaration order, and the method returns at the first difference.
      if (Status != other.Status) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (GameId != 0L) hash ^= GameId.GetHashCode();
      if (PlayerId != 0) hash ^= PlayerId.GetHashCode();
      // A false flag adds nothing to the hash, just as it adds nothing to the output.
      if (BecomeRobot != false) hash ^= BecomeRobot.GetHashCode();
      if (Status != 0) hash ^= Status.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (GameId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(GameId);
      }
      if (PlayerId != 0) {
        output.WriteRawTag(16);
        // Int32 values use varints, so a negative PlayerId takes 10 bytes on the wire.
        output.WriteInt32(PlayerId);
      }
      if (BecomeRobot != false) {
        // Tag 24 is field 3 as a varint. True is written as the single byte 1.
        output.WriteRawTag(24);
        output.WriteBool(BecomeRobot);
      }
      if (Status != 0) {
        // Tag 32 is field 4 as a varint, carrying the enum's int value.
        output.WriteRawTag(32);
        output.WriteEnum((int) Status);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (GameId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(GameId);
      }
      if (PlayerId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PlayerId);
      }
      if (BecomeRobot != false) {
        // A true bool always takes exactly one tag byte plus one value byte.
        size += 1 + 1;
      }
      if (Status != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(PlayerReplacedRequest other) {
      // Merging null changes nothing.
      if (other == null) {
        return;
      }
      if (other.GameId != 0L) {
        GameId = other.GameId;
      }
      if (other.PlayerId != 0) {
        PlayerId = other.PlayerId;
      }
      // A false flag in the source never clears a true flag in the target.
      if (other.BecomeRobot != false) {
        BecomeRobot = other.BecomeRobot;
      }
      if (other.Status != 0) {
        Status = other.Status;
      }
      // Unknown fields from both messages are combined into one set.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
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
            PlayerId = input.ReadInt32();
            break;
          }
          case 24: {
            // ReadBool treats any non-zero varint as true.
            BecomeRobot = input.ReadBool();
            break;
          }
          case 32: {
            // Writes the backing field directly. As with StartError, an int with no PlayerStatus
            // member is kept as-is.
            status_ = (global::com.zenmerix.async.PlayerTimeoutRequest.Types.PlayerStatus) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Carries only a game id. Because of that, a request for game 0 serialises to zero bytes unless
  /// unknown fields are present.
  /// </summary>
  public sealed class LeaveSyncGameRequest : pb::IMessage<LeaveSyncGameRequest> {
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>
    /// Shared parser that creates empty instances for filling through MergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<LeaveSyncGameRequest> _parser = new pb::MessageParser<LeaveSyncGameRequest>(() => new LeaveSyncGameRequest());
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<LeaveSyncGameRequest> Parser { get { return _parser; } }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 75 in the AsyncReflection message list.
      get { return global::com.zenmerix.async.AsyncReflection.Descriptor.MessageTypes[75]; }
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public LeaveSyncGameRequest() {
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public LeaveSyncGameRequest(LeaveSyncGameRequest other) : this() {
      // Copies the id and clones the unknown set so that the two messages stay independent.
      gameId_ = other.gameId_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public LeaveSyncGameRequest Clone() {
      return new LeaveSyncGameRequest(this);
    }

    /// <summary>Field number for the "game_id" field.</summary>
    public const int GameIdFieldNumber = 1;
    private long gameId_;
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public long GameId {
      get { return gameId_; }
      set {
        gameId_ = value;
      }
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as LeaveSyncGameRequest);
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(LeaveSyncGameRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Equality rests on the id and the unknown fields alone.
      if (GameId != other.GameId) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Id 0 is skipped, so an empty message hashes to 1 when it has no unknown fields.
      if (GameId != 0L) hash ^= GameId.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 (field 1, varint) is written only for a non-zero id.
      if (GameId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(GameId);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (GameId != 0L) {
        // For example, id 5 gives 1 tag byte + 1 varint byte = 2.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(GameId);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(LeaveSyncGameRequest other) {
      if (other == null) {
        return;
      }
      // A zero id in the source leaves the target's id in place.
      if (other.GameId != 0L) {
        GameId = other.GameId;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag returns 0 at the end of the input.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Every tag other than 8 is kept raw for writing back.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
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
  ///  Player is back from a distant soon
  /// </summary>
  public sealed class ResumeSyncGameRequest : pb::IMessage<ResumeSyncGameRequest> {
    /// <summary>
    /// Same shape and rules as LeaveSyncGameRequest: one game id field under tag 8, plus preserved
    /// unknown fields.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>
    /// Shared parser that creates empty instances for filling through MergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<ResumeSyncGameRequest> _parser = new pb::MessageParser<ResumeSyncGameRequest>(() => new ResumeSyncGameRequest());
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResumeSyncGameRequest> Parser { get { return _parser; } }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 76 in the AsyncReflection message list.
      get { return global::com.zenmerix.async.AsyncReflection.Descriptor.MessageTypes[76]; }
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public ResumeSyncGameRequest() {
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public ResumeSyncGameRequest(ResumeSyncGameRequest other) : this() {
      // Copies the id and clones the unknown set.
      gameId_ = other.gameId_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public ResumeSyncGameRequest Clone() {
      return new ResumeSyncGameRequest(this);
    }

    /// <summary>Field number for the "game_id" field.</summary>
    public const int GameIdFieldNumber = 1;
    private long gameId_;
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public long GameId {
      get { return gameId_; }
      set {
        gameId_ = value;
      }
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ResumeSyncGameRequest);
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ResumeSyncGameRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (GameId != other.GameId) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Only a non-zero id changes the starting hash of 1.
      if (GameId != 0L) hash ^= GameId.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // A zero id is omitted, as in the other classes.
      if (GameId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(GameId);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (GameId != 0L) {
        // One tag byte plus the varint size of the id.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(GameId);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ResumeSyncGameRequest other) {
      if (other == null) {
        return;
      }
      // Only a non-zero id overwrites the target.
      if (other.GameId != 0L) {
        GameId = other.GameId;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags are stored raw rather than dropped.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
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
  ///  Answer an invitation
  /// </summary>
  public sealed class AnswerInvitationRequest : pb::IMessage<AnswerInvitationRequest> {
    /// <summary>
    /// Carries a game id, an accept flag and arbitrary user bytes whose meaning is left to the
    /// caller.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>
    /// Shared parser that creates empty instances for filling through MergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<AnswerInvitationRequest> _parser = new pb::MessageParser<AnswerInvitationRequest>(() => new AnswerInvitationRequest());
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<AnswerInvitationRequest> Parser { get { return _parser; } }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 77 in the AsyncReflection message list.
      get { return global::com.zenmerix.async.AsyncReflection.Descriptor.MessageTypes[77]; }
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public AnswerInvitationRequest() {
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public AnswerInvitationRequest(AnswerInvitationRequest other) : this() {
      gameId_ = other.gameId_;
      accept_ = other.accept_;
      // ByteString is immutable, so the copy can share the same instance without either side
      // seeing changes.
      userData_ = other.userData_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public AnswerInvitationRequest Clone() {
      return new AnswerInvitationRequest(this);
    }

    /// <summary>Field number for the "game_id" field.</summary>
    public const int GameIdFieldNumber = 1;
    private long gameId_;
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public long GameId {
      get { return gameId_; }
      set {
        gameId_ = value;
      }
    }

    /// <summary>Field number for the "accept" field.</summary>
    public const int AcceptFieldNumber = 2;
    private bool accept_;
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Accept {
      get { return accept_; }
      set {
        accept_ = value;
      }
    }

    /// <summary>Field number for the "user_data" field.</summary>
    public const int UserDataFieldNumber = 3;
    /// <summary>
    /// Starts as the empty ByteString, never null. Empty counts as unset throughout the class.
    /// </summary>
    private pb::ByteString userData_ = pb::ByteString.Empty;
    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public pb::ByteString UserData {
      get { return userData_; }
      set {
        // CheckNotNull throws ArgumentNullException for null, which keeps the non-null rule that
        // Length checks below depend on.
        userData_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as AnswerInvitationRequest);
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(AnswerInvitationRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (GameId != other.GameId) return false;
      if (Accept != other.Accept) return false;
      // ByteString overloads != to compare contents, so two separate instances with the same bytes
      // are equal.
      if (UserData != other.UserData) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (GameId != 0L) hash ^= GameId.GetHashCode();
      if (Accept != false) hash ^= Accept.GetHashCode();
      // Empty bytes add nothing to the hash, matching how they are left out of the output.
      if (UserData.Length != 0) hash ^= UserData.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (GameId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(GameId);
      }
      // A false Accept is not written, so a refusal differs from a missing answer only through the
      // other fields.
      if (Accept != false) {
        output.WriteRawTag(16);
        output.WriteBool(Accept);
      }
      if (UserData.Length != 0) {
        // Tag 26 is (field 3 << 3) | wire type 2 (length-delimited). A varint length goes first,
        // then the raw bytes.
        output.WriteRawTag(26);
        output.WriteBytes(UserData);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (GameId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(GameId);
      }
      if (Accept != false) {
        size += 1 + 1;
      }
      if (UserData.Length != 0) {
        // ComputeBytesSize includes the length prefix. For example, 5 data bytes give 1 + 5 = 6,
        // plus the tag byte for 7.
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(UserData);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(AnswerInvitationRequest other) {
      if (other == null) {
        return;
      }
      // Only non-default values are taken from the source.
      if (other.GameId != 0L) {
        GameId = other.GameId;
      }
      if (other.Accept != false) {
        Accept = other.Accept;
      }
      if (other.UserData.Length != 0) {
        // A non-empty source replaces the target's bytes as a whole; the two are not joined.
        UserData = other.UserData;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [st::Diagnostics.DebuggerNonUserCodeAttribute]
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
            // Any non-zero varint reads as true.
            Accept = input.ReadBool();
            break;
          }
          case 26: {
            // Goes through the property setter. ReadBytes returns a ByteString, empty for a zero
            // length, so the null check passes.
            UserData = input.ReadBytes();
            break;
          }
        }
      }
    }

  }

}
