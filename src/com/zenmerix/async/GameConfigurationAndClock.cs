/*
 * Defines two protocol buffer messages: one holds the settings of a game, and the other holds a
 * clock made of four signed 64-bit values and two flags. Both follow the same cycle. Properties
 * hold values whose defaults are zero, false, empty or the enum member 0. WriteTo emits only the
 * fields that are not at their default, in ascending field number, then appends any unknown fields
 * kept from parsing, and CalculateSize must add up exactly the bytes WriteTo writes.
 * MergeFrom(CodedInputStream) reads tags until input ends, the static Parser fills a fresh
 * instance through it, and Clone relies on the copy constructor.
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
  /// Game settings message. It keeps scalar, enum, byte and string fields plus one repeated string
  /// list, with unknown input fields carried along so that re-encoding does not drop them.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class GameConfiguration : pb::IMessage<GameConfiguration> {
    /// <summary>
    /// Shared parser whose factory creates an empty instance that the parser then fills, so parsing
    /// the same bytes twice yields two independent objects.
    /// </summary>
    private static readonly pb::MessageParser<GameConfiguration> _parser = new pb::MessageParser<GameConfiguration>(() => new GameConfiguration());
    /// <summary>
    /// Holds fields from input whose tags no case recognises. It stays null until such a field is
    /// read, and WriteTo re-emits it after the known fields while CalculateSize counts it.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<GameConfiguration> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Picks this message by its position in the reflection descriptor's message list. The index
      // must match the schema's declaration order, or reflection and JSON output would describe
      // another type.
      get { return global::com.zenmerix.@async.AsyncReflection.Descriptor.MessageTypes[104]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GameConfiguration() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GameConfiguration(GameConfiguration other) : this() {
      name_ = other.name_;
      private_ = other.private_;
      lurkable_ = other.lurkable_;
      rated_ = other.rated_;
      minPlayers_ = other.minPlayers_;
      maxPlayers_ = other.maxPlayers_;
      minKarma_ = other.minKarma_;
      firstPlayer_ = other.firstPlayer_;
      gameMode_ = other.gameMode_;
      timeout_ = other.timeout_;
      data_ = other.data_;
      requireFirstUserDataRound_ = other.requireFirstUserDataRound_;
      observableBy_ = other.observableBy_;
      minRankscore_ = other.minRankscore_;
      mainVariant_ = other.mainVariant_;
      // Cloned rather than assigned because the list is mutable; sharing it would make an Add on
      // one instance visible in both.
      extraRankingVariants_ = other.extraRankingVariants_.Clone();
      rulesEngineVersion_ = other.rulesEngineVersion_;
      idleTime_ = other.idleTime_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GameConfiguration Clone() {
      return new GameConfiguration(this);
    }

    /// <summary>Field number for the "name" field.</summary>
    public const int NameFieldNumber = 1;
    /// <summary>
    /// Starts as "" and can never become null, because the setter rejects null and WriteTo,
    /// CalculateSize and GetHashCode read Name.Length with no null check.
    /// </summary>
    private string name_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Name {
      get { return name_; }
      set {
        // CheckNotNull throws ArgumentNullException for null. To clear the field, assign "", which
        // WriteTo then omits.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "private" field.</summary>
    public const int PrivateFieldNumber = 2;
    private bool private_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Private {
      get { return private_; }
      set {
        private_ = value;
      }
    }

    /// <summary>Field number for the "lurkable" field.</summary>
    public const int LurkableFieldNumber = 3;
    private bool lurkable_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Lurkable {
      get { return lurkable_; }
      set {
        lurkable_ = value;
      }
    }

    /// <summary>Field number for the "rated" field.</summary>
    public const int RatedFieldNumber = 4;
    private bool rated_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Rated {
      get { return rated_; }
      set {
        rated_ = value;
      }
    }

    /// <summary>Field number for the "min_players" field.</summary>
    public const int MinPlayersFieldNumber = 5;
    private int minPlayers_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MinPlayers {
      get { return minPlayers_; }
      set {
        minPlayers_ = value;
      }
    }

    /// <summary>Field number for the "max_players" field.</summary>
    public const int MaxPlayersFieldNumber = 6;
    private int maxPlayers_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MaxPlayers {
      get { return maxPlayers_; }
      set {
        maxPlayers_ = value;
      }
    }

    /// <summary>Field number for the "min_karma" field.</summary>
    public const int MinKarmaFieldNumber = 7;
    private int minKarma_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MinKarma {
      get { return minKarma_; }
      set {
        minKarma_ = value;
      }
    }

    /// <summary>Field number for the "first_player" field.</summary>
    public const int FirstPlayerFieldNumber = 8;
    private int firstPlayer_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int FirstPlayer {
      get { return firstPlayer_; }
      set {
        firstPlayer_ = value;
      }
    }

    /// <summary>Field number for the "game_mode" field.</summary>
    public const int GameModeFieldNumber = 9;
    /// <summary>
    /// DefaultMode is 0, the wire default, so a config left at this value writes nothing for field
    /// 9.
    /// </summary>
    private global::com.zenmerix.@async.GameConfiguration.Types.GameMode gameMode_ = global::com.zenmerix.@async.GameConfiguration.Types.GameMode.DefaultMode;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.zenmerix.@async.GameConfiguration.Types.GameMode GameMode {
      get { return gameMode_; }
      set {
        gameMode_ = value;
      }
    }

    /// <summary>Field number for the "timeout" field.</summary>
    public const int TimeoutFieldNumber = 10;
    private int timeout_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Timeout {
      get { return timeout_; }
      set {
        timeout_ = value;
      }
    }

    /// <summary>Field number for the "data" field.</summary>
    public const int DataFieldNumber = 11;
    /// <summary>
    /// Starts as ByteString.Empty. As with the strings, the setter rejects null, and an empty value
    /// counts as absent when writing.
    /// </summary>
    private pb::ByteString data_ = pb::ByteString.Empty;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pb::ByteString Data {
      get { return data_; }
      set {
        data_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "require_first_user_data_round" field.</summary>
    public const int RequireFirstUserDataRoundFieldNumber = 12;
    private bool requireFirstUserDataRound_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool RequireFirstUserDataRound {
      get { return requireFirstUserDataRound_; }
      set {
        requireFirstUserDataRound_ = value;
      }
    }

    /// <summary>Field number for the "observable_by" field.</summary>
    public const int ObservableByFieldNumber = 13;
    private global::com.zenmerix.@async.GameConfiguration.Types.Observers observableBy_ = global::com.zenmerix.@async.GameConfiguration.Types.Observers.DefaultObservers;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.zenmerix.@async.GameConfiguration.Types.Observers ObservableBy {
      get { return observableBy_; }
      set {
        observableBy_ = value;
      }
    }

    /// <summary>Field number for the "min_rankscore" field.</summary>
    public const int MinRankscoreFieldNumber = 14;
    private int minRankscore_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MinRankscore {
      get { return minRankscore_; }
      set {
        minRankscore_ = value;
      }
    }

    /// <summary>Field number for the "main_variant" field.</summary>
    public const int MainVariantFieldNumber = 15;
    private string mainVariant_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string MainVariant {
      get { return mainVariant_; }
      set {
        mainVariant_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "extra_ranking_variants" field.</summary>
    public const int ExtraRankingVariantsFieldNumber = 16;
    /// <summary>
    /// Codec for field 16 with tag 130, which is (16 &lt;&lt; 3) | 2 for a length-delimited value.
    /// WriteTo, CalculateSize and the parsing loop all use it for each element.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_extraRankingVariants_codec
        = pb::FieldCodec.ForString(130);
    /// <summary>
    /// Readonly with a getter only, so callers change the contents in place and the copy
    /// constructor and MergeFrom can count on the same list object.
    /// </summary>
    private readonly pbc::RepeatedField<string> extraRankingVariants_ = new pbc::RepeatedField<string>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<string> ExtraRankingVariants {
      get { return extraRankingVariants_; }
    }

    /// <summary>Field number for the "rules_engine_version" field.</summary>
    public const int RulesEngineVersionFieldNumber = 17;
    private int rulesEngineVersion_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RulesEngineVersion {
      get { return rulesEngineVersion_; }
      set {
        rulesEngineVersion_ = value;
      }
    }

    /// <summary>Field number for the "idle_time" field.</summary>
    public const int IdleTimeFieldNumber = 18;
    private int idleTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int IdleTime {
      get { return idleTime_; }
      set {
        idleTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as-cast turns an object of any other type into null, and the typed overload reports
      // null as not equal.
      return Equals(other as GameConfiguration);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(GameConfiguration other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Name != other.Name) return false;
      if (Private != other.Private) return false;
      if (Lurkable != other.Lurkable) return false;
      if (Rated != other.Rated) return false;
      if (MinPlayers != other.MinPlayers) return false;
      if (MaxPlayers != other.MaxPlayers) return false;
      if (MinKarma != other.MinKarma) return false;
      if (FirstPlayer != other.FirstPlayer) return false;
      if (GameMode != other.GameMode) return false;
      if (Timeout != other.Timeout) return false;
      if (Data != other.Data) return false;
      if (RequireFirstUserDataRound != other.RequireFirstUserDataRound) return false;
      if (ObservableBy != other.ObservableBy) return false;
      if (MinRankscore != other.MinRankscore) return false;
      if (MainVariant != other.MainVariant) return false;
      // RepeatedField.Equals checks the count and each element in order, so ["a","b"] and
      // ["b","a"] are unequal.
      if(!extraRankingVariants_.Equals(other.extraRankingVariants_)) return false;
      if (RulesEngineVersion != other.RulesEngineVersion) return false;
      if (IdleTime != other.IdleTime) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each field that is not at its default. Equal messages
      // therefore always hash alike, but XOR lets values cancel: with Private and Lurkable both
      // true, each XORs in the same bool hash and the two undo each other.
      int hash = 1;
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (Private != false) hash ^= Private.GetHashCode();
      if (Lurkable != false) hash ^= Lurkable.GetHashCode();
      if (Rated != false) hash ^= Rated.GetHashCode();
      if (MinPlayers != 0) hash ^= MinPlayers.GetHashCode();
      if (MaxPlayers != 0) hash ^= MaxPlayers.GetHashCode();
      if (MinKarma != 0) hash ^= MinKarma.GetHashCode();
      if (FirstPlayer != 0) hash ^= FirstPlayer.GetHashCode();
      if (GameMode != global::com.zenmerix.@async.GameConfiguration.Types.GameMode.DefaultMode) hash ^= GameMode.GetHashCode();
      if (Timeout != 0) hash ^= Timeout.GetHashCode();
      if (Data.Length != 0) hash ^= Data.GetHashCode();
      if (RequireFirstUserDataRound != false) hash ^= RequireFirstUserDataRound.GetHashCode();
      if (ObservableBy != global::com.zenmerix.@async.GameConfiguration.Types.Observers.DefaultObservers) hash ^= ObservableBy.GetHashCode();
      if (MinRankscore != 0) hash ^= MinRankscore.GetHashCode();
      if (MainVariant.Length != 0) hash ^= MainVariant.GetHashCode();
      // The list is hashed even when empty, which still agrees with Equals because two empty lists
      // hash the same.
      hash ^= extraRankingVariants_.GetHashCode();
      if (RulesEngineVersion != 0) hash ^= RulesEngineVersion.GetHashCode();
      if (IdleTime != 0) hash ^= IdleTime.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON text through its descriptor. The DebuggerDisplay attribute on
      // the class calls this, so debugger views show field values.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Name.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Name);
      }
      if (Private != false) {
        output.WriteRawTag(16);
        output.WriteBool(Private);
      }
      if (Lurkable != false) {
        output.WriteRawTag(24);
        output.WriteBool(Lurkable);
      }
      if (Rated != false) {
        output.WriteRawTag(32);
        output.WriteBool(Rated);
      }
      if (MinPlayers != 0) {
        output.WriteRawTag(40);
        // Under protobuf varint rules, a negative int32 is written as ten bytes, so a negative
        // MinPlayers costs more than a small positive one.
        output.WriteInt32(MinPlayers);
      }
      if (MaxPlayers != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(MaxPlayers);
      }
      if (MinKarma != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(MinKarma);
      }
      if (FirstPlayer != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(FirstPlayer);
      }
      if (GameMode != global::com.zenmerix.@async.GameConfiguration.Types.GameMode.DefaultMode) {
        output.WriteRawTag(72);
        // The enum is written as its int value, so any number the field holds is written, whether
        // or not it has a named member.
        output.WriteEnum((int) GameMode);
      }
      if (Timeout != 0) {
        output.WriteRawTag(80);
        output.WriteInt32(Timeout);
      }
      if (Data.Length != 0) {
        output.WriteRawTag(90);
        output.WriteBytes(Data);
      }
      if (RequireFirstUserDataRound != false) {
        output.WriteRawTag(96);
        output.WriteBool(RequireFirstUserDataRound);
      }
      if (ObservableBy != global::com.zenmerix.@async.GameConfiguration.Types.Observers.DefaultObservers) {
        output.WriteRawTag(104);
        output.WriteEnum((int) ObservableBy);
      }
      if (MinRankscore != 0) {
        output.WriteRawTag(112);
        output.WriteInt32(MinRankscore);
      }
      if (MainVariant.Length != 0) {
        output.WriteRawTag(122);
        output.WriteString(MainVariant);
      }
      // Writes one tag-130 entry per element in list order, including empty strings, and nothing
      // at all for an empty list.
      extraRankingVariants_.WriteTo(output, _repeated_extraRankingVariants_codec);
      if (RulesEngineVersion != 0) {
        // Field 17 gives tag 17 << 3 = 136, which exceeds one varint byte, so the tag is the two
        // bytes 136 and 1. Field 18 likewise becomes 144 and 1.
        output.WriteRawTag(136, 1);
        output.WriteInt32(RulesEngineVersion);
      }
      if (IdleTime != 0) {
        output.WriteRawTag(144, 1);
        output.WriteInt32(IdleTime);
      }
      if (_unknownFields != null) {
        // Unknown fields always come last, whatever their position in the parsed input was.
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (Private != false) {
        size += 1 + 1;
      }
      if (Lurkable != false) {
        size += 1 + 1;
      }
      if (Rated != false) {
        size += 1 + 1;
      }
      if (MinPlayers != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MinPlayers);
      }
      if (MaxPlayers != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MaxPlayers);
      }
      if (MinKarma != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MinKarma);
      }
      if (FirstPlayer != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FirstPlayer);
      }
      if (GameMode != global::com.zenmerix.@async.GameConfiguration.Types.GameMode.DefaultMode) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) GameMode);
      }
      if (Timeout != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Timeout);
      }
      if (Data.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(Data);
      }
      if (RequireFirstUserDataRound != false) {
        size += 1 + 1;
      }
      if (ObservableBy != global::com.zenmerix.@async.GameConfiguration.Types.Observers.DefaultObservers) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ObservableBy);
      }
      if (MinRankscore != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MinRankscore);
      }
      if (MainVariant.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(MainVariant);
      }
      size += extraRankingVariants_.CalculateSize(_repeated_extraRankingVariants_codec);
      if (RulesEngineVersion != 0) {
        // Two tag bytes here, matching the two-byte tags WriteTo emits for fields 17 and 18.
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(RulesEngineVersion);
      }
      if (IdleTime != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(IdleTime);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(GameConfiguration other) {
      if (other == null) {
        return;
      }
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      if (other.Private != false) {
        Private = other.Private;
      }
      if (other.Lurkable != false) {
        Lurkable = other.Lurkable;
      }
      if (other.Rated != false) {
        Rated = other.Rated;
      }
      if (other.MinPlayers != 0) {
        MinPlayers = other.MinPlayers;
      }
      if (other.MaxPlayers != 0) {
        MaxPlayers = other.MaxPlayers;
      }
      if (other.MinKarma != 0) {
        MinKarma = other.MinKarma;
      }
      if (other.FirstPlayer != 0) {
        FirstPlayer = other.FirstPlayer;
      }
      if (other.GameMode != global::com.zenmerix.@async.GameConfiguration.Types.GameMode.DefaultMode) {
        GameMode = other.GameMode;
      }
      if (other.Timeout != 0) {
        Timeout = other.Timeout;
      }
      if (other.Data.Length != 0) {
        Data = other.Data;
      }
      if (other.RequireFirstUserDataRound != false) {
        RequireFirstUserDataRound = other.RequireFirstUserDataRound;
      }
      if (other.ObservableBy != global::com.zenmerix.@async.GameConfiguration.Types.Observers.DefaultObservers) {
        ObservableBy = other.ObservableBy;
      }
      if (other.MinRankscore != 0) {
        MinRankscore = other.MinRankscore;
      }
      if (other.MainVariant.Length != 0) {
        MainVariant = other.MainVariant;
      }
      // Appends rather than replaces, so merging the same source twice repeats its entries: ["a"]
      // merged with ["a"] gives ["a","a"].
      extraRankingVariants_.Add(other.extraRankingVariants_);
      if (other.RulesEngineVersion != 0) {
        RulesEngineVersion = other.RulesEngineVersion;
      }
      if (other.IdleTime != 0) {
        IdleTime = other.IdleTime;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unrecognised fields are read and stored instead of being thrown away, so WriteTo can
            // emit them again.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            Name = input.ReadString();
            break;
          }
          case 16: {
            Private = input.ReadBool();
            break;
          }
          case 24: {
            Lurkable = input.ReadBool();
            break;
          }
          case 32: {
            Rated = input.ReadBool();
            break;
          }
          case 40: {
            MinPlayers = input.ReadInt32();
            break;
          }
          case 48: {
            MaxPlayers = input.ReadInt32();
            break;
          }
          case 56: {
            MinKarma = input.ReadInt32();
            break;
          }
          case 64: {
            FirstPlayer = input.ReadInt32();
            break;
          }
          case 72: {
            // Assigns the field directly. The cast keeps any int that is read, so a number with no
            // named member survives and is written back unchanged.
            gameMode_ = (global::com.zenmerix.@async.GameConfiguration.Types.GameMode) input.ReadEnum();
            break;
          }
          case 80: {
            Timeout = input.ReadInt32();
            break;
          }
          case 90: {
            Data = input.ReadBytes();
            break;
          }
          case 96: {
            RequireFirstUserDataRound = input.ReadBool();
            break;
          }
          case 104: {
            observableBy_ = (global::com.zenmerix.@async.GameConfiguration.Types.Observers) input.ReadEnum();
            break;
          }
          case 112: {
            MinRankscore = input.ReadInt32();
            break;
          }
          case 122: {
            MainVariant = input.ReadString();
            break;
          }
          case 130: {
            // Reads the string carried by this tag and appends it, so repeated tag-130 entries
            // build the list in arrival order.
            extraRankingVariants_.AddEntriesFrom(input, _repeated_extraRankingVariants_codec);
            break;
          }
          case 136: {
            // ReadTag returns the two varint bytes 136, 1 as the single value 136, which is why
            // this one-value case matches the two-byte write.
            RulesEngineVersion = input.ReadInt32();
            break;
          }
          case 144: {
            IdleTime = input.ReadInt32();
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the GameConfiguration message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static class Types {
      /// <summary>
      /// Member 0 is both the starting value and the value WriteTo leaves out.
      /// </summary>
      public enum GameMode {
        [pbr::OriginalName("DEFAULT_MODE")] DefaultMode = 0,
        [pbr::OriginalName("SYNCHRONOUS")] Synchronous = 1,
        [pbr::OriginalName("ASYNCHRONOUS")] Asynchronous = 2,
      }

      /// <summary>
      /// DefaultObservers (0) is what a new instance holds and what WriteTo omits; the other
      /// members are written as their numbers.
      /// </summary>
      public enum Observers {
        [pbr::OriginalName("DEFAULT_OBSERVERS")] DefaultObservers = 0,
        [pbr::OriginalName("ALL")] All = 1,
        [pbr::OriginalName("BUDDIES")] Buddies = 2,
        [pbr::OriginalName("TOURNAMENT")] Tournament = 3,
      }
    }
    #endregion
  }

  /// <summary>
  /// Clock state message whose fields are four longs and two bools, all varints on the wire, with
  /// unknown input fields kept for re-encoding.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class GameClock : pb::IMessage<GameClock> {
    private static readonly pb::MessageParser<GameClock> _parser = new pb::MessageParser<GameClock>(() => new GameClock());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<GameClock> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Same descriptor lookup as the settings message, one position further in the message list.
      get { return global::com.zenmerix.@async.AsyncReflection.Descriptor.MessageTypes[105]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GameClock() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GameClock(GameClock other) : this() {
      // Every field is a value type, so copying them is enough. Only the unknown field set is
      // cloned, to keep the two instances independent.
      startedAt_ = other.startedAt_;
      lastStartedAt_ = other.lastStartedAt_;
      remaining_ = other.remaining_;
      duration_ = other.duration_;
      armed_ = other.armed_;
      timestamp_ = other.timestamp_;
      paused_ = other.paused_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GameClock Clone() {
      return new GameClock(this);
    }

    /// <summary>Field number for the "started_at" field.</summary>
    public const int StartedAtFieldNumber = 1;
    /// <summary>
    /// A value of 0 is never written, so after a round trip a clock explicitly set to 0 reads the
    /// same as one never set.
    /// </summary>
    private long startedAt_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long StartedAt {
      get { return startedAt_; }
      set {
        startedAt_ = value;
      }
    }

    /// <summary>Field number for the "last_started_at" field.</summary>
    public const int LastStartedAtFieldNumber = 2;
    private long lastStartedAt_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long LastStartedAt {
      get { return lastStartedAt_; }
      set {
        lastStartedAt_ = value;
      }
    }

    /// <summary>Field number for the "remaining" field.</summary>
    public const int RemainingFieldNumber = 3;
    private long remaining_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long Remaining {
      get { return remaining_; }
      set {
        remaining_ = value;
      }
    }

    /// <summary>Field number for the "duration" field.</summary>
    public const int DurationFieldNumber = 4;
    private long duration_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long Duration {
      get { return duration_; }
      set {
        duration_ = value;
      }
    }

    /// <summary>Field number for the "armed" field.</summary>
    public const int ArmedFieldNumber = 5;
    /// <summary>
    /// False is the default, so the bytes carry this flag only when it is true.
    /// </summary>
    private bool armed_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Armed {
      get { return armed_; }
      set {
        armed_ = value;
      }
    }

    /// <summary>Field number for the "timestamp" field.</summary>
    public const int TimestampFieldNumber = 6;
    private long timestamp_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long Timestamp {
      get { return timestamp_; }
      set {
        timestamp_ = value;
      }
    }

    /// <summary>Field number for the "paused" field.</summary>
    public const int PausedFieldNumber = 7;
    private bool paused_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Paused {
      get { return paused_; }
      set {
        paused_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as GameClock);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(GameClock other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (StartedAt != other.StartedAt) return false;
      if (LastStartedAt != other.LastStartedAt) return false;
      if (Remaining != other.Remaining) return false;
      if (Duration != other.Duration) return false;
      if (Armed != other.Armed) return false;
      if (Timestamp != other.Timestamp) return false;
      if (Paused != other.Paused) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Same XOR scheme with seed 1, where fields at their default add nothing. Armed and Paused
      // both true cancel just as two true bools do in the settings message.
      int hash = 1;
      if (StartedAt != 0L) hash ^= StartedAt.GetHashCode();
      if (LastStartedAt != 0L) hash ^= LastStartedAt.GetHashCode();
      if (Remaining != 0L) hash ^= Remaining.GetHashCode();
      if (Duration != 0L) hash ^= Duration.GetHashCode();
      if (Armed != false) hash ^= Armed.GetHashCode();
      if (Timestamp != 0L) hash ^= Timestamp.GetHashCode();
      if (Paused != false) hash ^= Paused.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (StartedAt != 0L) {
        output.WriteRawTag(8);
        // WriteInt64 writes a plain varint: 127 fits in one byte, 300 needs two, and any negative
        // value takes ten.
        output.WriteInt64(StartedAt);
      }
      if (LastStartedAt != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(LastStartedAt);
      }
      if (Remaining != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(Remaining);
      }
      if (Duration != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(Duration);
      }
      if (Armed != false) {
        output.WriteRawTag(40);
        output.WriteBool(Armed);
      }
      if (Timestamp != 0L) {
        output.WriteRawTag(48);
        output.WriteInt64(Timestamp);
      }
      if (Paused != false) {
        output.WriteRawTag(56);
        output.WriteBool(Paused);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (StartedAt != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(StartedAt);
      }
      if (LastStartedAt != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(LastStartedAt);
      }
      if (Remaining != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Remaining);
      }
      if (Duration != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Duration);
      }
      if (Armed != false) {
        size += 1 + 1;
      }
      if (Timestamp != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Timestamp);
      }
      if (Paused != false) {
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(GameClock other) {
      if (other == null) {
        return;
      }
      if (other.StartedAt != 0L) {
        StartedAt = other.StartedAt;
      }
      if (other.LastStartedAt != 0L) {
        LastStartedAt = other.LastStartedAt;
      }
      if (other.Remaining != 0L) {
        Remaining = other.Remaining;
      }
      if (other.Duration != 0L) {
        Duration = other.Duration;
      }
      if (other.Armed != false) {
        Armed = other.Armed;
      }
      if (other.Timestamp != 0L) {
        Timestamp = other.Timestamp;
      }
      if (other.Paused != false) {
        Paused = other.Paused;
      }
      // Unknown fields from both messages are combined instead of one replacing the other.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            StartedAt = input.ReadInt64();
            break;
          }
          case 16: {
            LastStartedAt = input.ReadInt64();
            break;
          }
          case 24: {
            Remaining = input.ReadInt64();
            break;
          }
          case 32: {
            Duration = input.ReadInt64();
            break;
          }
          case 40: {
            Armed = input.ReadBool();
            break;
          }
          case 48: {
            Timestamp = input.ReadInt64();
            break;
          }
          case 56: {
            Paused = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
