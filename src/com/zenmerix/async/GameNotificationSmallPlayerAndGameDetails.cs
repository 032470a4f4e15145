#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.zenmerix.async {

  #region Messages
  /// <summary>
  /// Notification about an event in one or more asynchronous games.
  /// Several notifications can be queued for each Asynchronous player.
  /// When the game has been played on a player's device, the notfiications for this player will be deleted
  /// </summary>
  public sealed class GameNotification : pb::IMessage<GameNotification> {
    /// <summary>
    /// GameNotification carries four scalar fields. In WriteTo, CalculateSize and both MergeFrom
    /// overloads, a field equal to its default (0 or NoEvent) counts as absent. So a zero value is
    /// never sent and never overwrites anything on merge.
    /// </summary>
    private static readonly pb::MessageParser<GameNotification> _parser = new pb::MessageParser<GameNotification>(() => new GameNotification());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<GameNotification> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 101 must match this message's position in the file descriptor. Reflection and
      // ToString for this type go through it.
      get { return global::com.zenmerix.async.AsyncReflection.Descriptor.MessageTypes[101]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// the notifications events types
    /// </summary>
    public static class Types {
      /// <summary>
      /// These values are wire numbers. NoEvent = 0 is the default and is never written, so
      /// renumbering a member changes the meaning of notifications already encoded.
      /// </summary>
      public enum Event {
        [pbr::OriginalName("NO_EVENT")] NoEvent = 0,
        [pbr::OriginalName("YOUR_TURN")] YourTurn = 1,
        [pbr::OriginalName("GAME_OVER")] GameOver = 2,
        [pbr::OriginalName("YOUR_TURN_INVITE")] YourTurnInvite = 3,
        [pbr::OriginalName("YOUR_TURN_ROBOT")] YourTurnRobot = 4,
        [pbr::OriginalName("CONFIRM_INVITATION")] ConfirmInvitation = 5,
        [pbr::OriginalName("INVITEE_ACCEPTED")] InviteeAccepted = 6,
        [pbr::OriginalName("INVITEE_DECLINED")] InviteeDeclined = 7,
      }

    }
    #region Constructors
    /// <summary>
    /// Constructors
    /// </summary>
    public GameNotification() {
    }

    /// <summary>
    /// Copy constructor
    /// </summary>
    public GameNotification(GameNotification other) : this() {
      gameId_ = other.gameId_;
      event_ = other.event_;
      turnIndex_ = other.turnIndex_;
      recipientDowId_ = other.recipientDowId_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    /// <summary>
    /// Create a deep copy of the message, not just a reference
    /// </summary>
    public GameNotification Clone() {
      return new GameNotification(this);
    }
    #endregion

    #region Fields
    
    /// <summary>
    /// Field number for the "game_id" field.
    /// </summary>
    public const int GameIdFieldNumber = 1;
    private long gameId_;
    /// <summary>
    /// Getter / Setter
    /// </summary>
    public long GameId {
      get {
        return gameId_;
      }
      set {
        gameId_ = value;
      }
    }

    /// <summary>
    /// Field number for the "Event" field.
    /// </summary>
    public const int EventFieldNumber = 2;
    private global::com.zenmerix.async.GameNotification.Types.Event event_ = global::com.zenmerix.async.GameNotification.Types.Event.NoEvent;
    /// <summary>
    /// Getter / Setter
    /// </summary>
    public global::com.zenmerix.async.GameNotification.Types.Event Event {
      get {
        return event_;
      }
      set {
        event_ = value;
      }
    }

    /// <summary>
    /// Field number for the "TurnIndex" field.
    /// </summary>
    public const int TurnIndexFieldNumber = 3;
    private int turnIndex_;
    /// <summary>
    /// Getter / Setter
    /// </summary>
    public int TurnIndex {
      get {
        return turnIndex_;
      }
      set {
        turnIndex_ = value;
      }
    }

    /// <summary>
    /// Field number for the "RecipientDowId" field.
    /// </summary>
    public const int RecipientDowIdFieldNumber = 4;
    private int recipientDowId_;
    /// <summary>
    /// Getter / Setter
    /// </summary>
    public int RecipientDowId {
      get {
        return recipientDowId_;
      }
      set {
        recipientDowId_ = value;
      }
    }

    #endregion

    #region Object functions
    /// <summary>
    /// Equality
    /// </summary>
    public override bool Equals(object other) {
      return Equals(other as GameNotification);
    }

    /// <summary>
    /// Equality
    /// </summary>
    public bool Equals(GameNotification other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (GameId != other.GameId) return false;
      if (Event != other.Event) return false;
      if (TurnIndex != other.TurnIndex) return false;
      if (RecipientDowId != other.RecipientDowId) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Hash function
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      // Default fields are left out of the hash just as they are left out of the encoding. This
      // keeps GetHashCode consistent with Equals.
      if (GameId != 0L) hash ^= GameId.GetHashCode();
      if (Event != global::com.zenmerix.async.GameNotification.Types.Event.NoEvent) hash ^= Event.GetHashCode();
      if (TurnIndex != 0) hash ^= TurnIndex.GetHashCode();
      if (RecipientDowId != 0) hash ^= RecipientDowId.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    /// <summary>
    /// Return a readable representation for this message
    /// </summary>
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes the proto to the given stream.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (GameId != 0L) {
        // A tag is the field number shifted left three bits, ORed with the wire type. Field 1 as a
        // varint gives 1<<3|0 = 8, and 16, 24 and 32 are fields 2 to 4, also varints.
        output.WriteRawTag(8);
        output.WriteInt64(GameId);
      }
      if (Event != global::com.zenmerix.async.GameNotification.Types.Event.NoEvent) {
        output.WriteRawTag(16);
        output.WriteEnum((int) Event);
      }
      if (TurnIndex != 0) {
        output.WriteRawTag(24);
        // A negative int32 is sign-extended and encoded as a ten-byte varint. TurnIndex = -1 costs
        // 1 + 10 bytes, while TurnIndex = 5 costs 1 + 1.
        output.WriteInt32(TurnIndex);
      }
      if (RecipientDowId != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(RecipientDowId);
      }
      // Unknown fields are written after all known ones. Fields this build does not know survive a
      // read-then-write round trip, though possibly at a different position.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    /// <summary>
    /// Gets the number of bytes required to encode this message.
    /// </summary>
    public int CalculateSize() {
      // This must agree field by field with WriteTo, and the 1 is the single-byte tag. For GameId
      // = 300 and TurnIndex = 5 the total is (1+2)+(1+1) = 5 bytes.
      int size = 0;
      if (GameId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(GameId);
      }
      if (Event != global::com.zenmerix.async.GameNotification.Types.Event.NoEvent) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Event);
      }
      if (TurnIndex != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TurnIndex);
      }
      if (RecipientDowId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RecipientDowId);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Merge the specified message into the current one
    /// </summary>
    public void MergeFrom(GameNotification other) {
      if (other == null) {
        return;
      }
      // Only non-default values are copied. Merging a message whose TurnIndex is 0 therefore
      // cannot reset a nonzero TurnIndex here.
      if (other.GameId != 0L) {
        GameId = other.GameId;
      }
      if (other.Event != global::com.zenmerix.async.GameNotification.Types.Event.NoEvent) {
        Event = other.Event;
      }
      if (other.TurnIndex != 0) {
        TurnIndex = other.TurnIndex;
      }
      if (other.RecipientDowId != 0) {
        RecipientDowId = other.RecipientDowId;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Merges the specified value into this field.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
      // loop. Each case must consume exactly its field's payload.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Any tag not listed is kept in _unknownFields rather than rejected. This includes a
          // known field number arriving with another wire type, such as field 1 as tag 10.
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            GameId = input.ReadInt64();
            break;
          }
          case 16: {
            // Writes the backing field directly. A number outside the Event members is kept as
            // that integer cast to Event rather than rejected, and WriteTo sends it back
            // unchanged.
            event_ = (global::com.zenmerix.async.GameNotification.Types.Event) input.ReadEnum();
            break;
          }
          case 24: {
            TurnIndex = input.ReadInt32();
            break;
          }
          case 32: {
            RecipientDowId = input.ReadInt32();
            break;
          }
        }
      }
    }
    #endregion
  }

  /// <summary>
  /// Player information that can be passed around the overall async subsystem
  /// </summary>
  public sealed class SmallPlayer : pb::IMessage<SmallPlayer> {
    /// <summary>
    /// SmallPlayer holds scalar fields plus two optional sub-messages, PartnerUser and Avatar. Both
    /// stay null until set or read, and null means not sent.
    /// </summary>
    private static readonly pb::MessageParser<SmallPlayer> _parser = new pb::MessageParser<SmallPlayer>(() => new SmallPlayer());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<SmallPlayer> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::com.zenmerix.async.AsyncReflection.Descriptor.MessageTypes[102]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    #region Constructors
    /// <summary>
    /// Constructors
    /// </summary>
    public SmallPlayer() {
    }

    /// <summary>
    /// Copy constructor
    /// </summary>
    public SmallPlayer(SmallPlayer other) : this() {
      wWWId_ = other.wWWId_;
      name_ = other.name_;
      karma_ = other.karma_;
      rankScore_ = other.rankScore_;
      rank_ = other.rank_;
      nbGames_ = other.nbGames_;
      language_ = other.language_;
      // Sub-messages are cloned so the copy and the source can change independently. Strings are
      // immutable and are shared.
      partnerUser_ = other.partnerUser_ != null ? other.partnerUser_.Clone() : null;
      avatar_ = other.avatar_ != null ? other.avatar_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    /// <summary>
    /// Create a deep copy of the message, not just a reference
    /// </summary>
    public SmallPlayer Clone() {
      return new SmallPlayer(this);
    }
    #endregion

    #region Fields
    
    /// <summary>
    /// Field number for the "WWWId" field.
    /// </summary>
    public const int WWWIdFieldNumber = 1;
    private int wWWId_;
    /// <summary>
    /// Getter / Setter
    /// </summary>
    public int WWWId {
      get {
        return wWWId_;
      }
      set {
        wWWId_ = value;
      }
    }

    /// <summary>
    /// Field number for the "Name" field.
    /// </summary>
    public const int NameFieldNumber = 2;
    private string name_ = "";
    /// <summary>
    /// Getter / Setter
    /// </summary>
    public string Name {
      get {
        return name_;
      }
      set {
        // Null is rejected. The empty string is the default and means absent, and WriteTo,
        // CalculateSize and GetHashCode read Name.Length without a null check.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// Field number for the "Karma" field.
    /// </summary>
    public const int KarmaFieldNumber = 3;
    private int karma_;
    /// <summary>
    /// Getter / Setter
    /// </summary>
    public int Karma {
      get {
        return karma_;
      }
      set {
        karma_ = value;
      }
    }

    /// <summary>
    /// Field number for the "RankScore" field.
    /// </summary>
    public const int RankScoreFieldNumber = 4;
    private double rankScore_;
    /// <summary>
    /// Getter / Setter
    /// </summary>
    public double RankScore {
      get {
        return rankScore_;
      }
      set {
        rankScore_ = value;
      }
    }

    /// <summary>
    /// Field number for the "Rank" field.
    /// </summary>
    public const int RankFieldNumber = 5;
    private int rank_;
    /// <summary>
    /// Getter / Setter
    /// </summary>
    public int Rank {
      get {
        return rank_;
      }
      set {
        rank_ = value;
      }
    }

    /// <summary>
    /// Field number for the "NbGames" field.
    /// </summary>
    public const int NbGamesFieldNumber = 6;
    private int nbGames_;
    /// <summary>
    /// Getter / Setter
    /// </summary>
    public int NbGames {
      get {
        return nbGames_;
      }
      set {
        nbGames_ = value;
      }
    }

    /// <summary>
    /// Field number for the "language" field.
    /// </summary>
    public const int LanguageFieldNumber = 7;
    private int language_;
    /// <summary>
    /// Getter / Setter
    /// </summary>
    public int Language {
      get {
        return language_;
      }
      set {
        language_ = value;
      }
    }

    /// <summary>
    /// Field number for the "PartnerUser" field.
    /// </summary>
    public const int PartnerUserFieldNumber = 8;
    private global::com.zenmerix.PartnerUser partnerUser_;
    /// <summary>
    ///When a player cancels his subscription, players linked to this store account (he owns) can keep contacting the player
    /// </summary>
    public global::com.zenmerix.PartnerUser PartnerUser {
      get {
        return partnerUser_;
      }
      set {
        partnerUser_ = value;
      }
    }

    /// <summary>
    /// Field number for the "Avatar" field.
    /// </summary>
    public const int AvatarFieldNumber = 9;
    private global::com.zenmerix.Avatar avatar_;
    /// <summary>
    /// Getter / Setter
    /// </summary>
    public global::com.zenmerix.Avatar Avatar {
      get {
        return avatar_;
      }
      set {
        avatar_ = value;
      }
    }

    #endregion

    #region Object functions
    /// <summary>
    /// Equality
    /// </summary>
    public override bool Equals(object other) {
      return Equals(other as SmallPlayer);
    }

    /// <summary>
    /// Equality
    /// </summary>
    public bool Equals(SmallPlayer other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (WWWId != other.WWWId) return false;
      if (Name != other.Name) return false;
      if (Karma != other.Karma) return false;
      // The bitwise comparison makes NaN equal to a NaN with the same bits and makes 0.0 unequal
      // to -0.0, unlike ==.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(RankScore, other.RankScore)) return false;
      if (Rank != other.Rank) return false;
      if (NbGames != other.NbGames) return false;
      if (Language != other.Language) return false;
      if (!object.Equals(PartnerUser, other.PartnerUser)) return false;
      if (!object.Equals(Avatar, other.Avatar)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Hash function
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (WWWId != 0) hash ^= WWWId.GetHashCode();
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (Karma != 0) hash ^= Karma.GetHashCode();
      if (RankScore != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(RankScore);
      if (Rank != 0) hash ^= Rank.GetHashCode();
      if (NbGames != 0) hash ^= NbGames.GetHashCode();
      if (Language != 0) hash ^= Language.GetHashCode();
      if (partnerUser_ != null) hash ^= PartnerUser.GetHashCode();
      if (avatar_ != null) hash ^= Avatar.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    /// <summary>
    /// Return a readable representation for this message
    /// </summary>
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes the proto to the given stream.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (WWWId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(WWWId);
      }
      if (Name.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Name);
      }
      if (Karma != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Karma);
      }
      // RankScore uses wire type 1, a fixed 64-bit value. That gives tag 4<<3|1 = 33, always
      // followed by 8 bytes, which is why CalculateSize adds 1 + 8. Negative zero compares equal
      // to 0D here, so it is not written and reads back as 0.0.
      if (RankScore != 0D) {
        output.WriteRawTag(33);
        output.WriteDouble(RankScore);
      }
      if (Rank != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Rank);
      }
      if (NbGames != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(NbGames);
      }
      if (Language != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(Language);
      }
      if (partnerUser_ != null) {
        // Tags 66 and 74 are fields 8 and 9 with wire type 2, length-delimited. Each is a length
        // prefix followed by the sub-message bytes, as ComputeMessageSize counts.
        output.WriteRawTag(66);
        output.WriteMessage(PartnerUser);
      }
      if (avatar_ != null) {
        output.WriteRawTag(74);
        output.WriteMessage(Avatar);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    /// <summary>
    /// Gets the number of bytes required to encode this message.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (WWWId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(WWWId);
      }
      if (Name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (Karma != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Karma);
      }
      if (RankScore != 0D) {
        size += 1 + 8;
      }
      if (Rank != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Rank);
      }
      if (NbGames != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(NbGames);
      }
      if (Language != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Language);
      }
      if (partnerUser_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(PartnerUser);
      }
      if (avatar_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Avatar);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Merge the specified message into the current one
    /// </summary>
    public void MergeFrom(SmallPlayer other) {
      if (other == null) {
        return;
      }
      if (other.WWWId != 0) {
        WWWId = other.WWWId;
      }
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      if (other.Karma != 0) {
        Karma = other.Karma;
      }
      if (other.RankScore != 0D) {
        RankScore = other.RankScore;
      }
      if (other.Rank != 0) {
        Rank = other.Rank;
      }
      if (other.NbGames != 0) {
        NbGames = other.NbGames;
      }
      if (other.Language != 0) {
        Language = other.Language;
      }
      if (other.partnerUser_ != null) {
        // A sub-message merges field by field into the existing one rather than replacing it. A
        // null target is created first so there is something to merge into.
        if (partnerUser_ == null) {
          partnerUser_ = new global::com.zenmerix.PartnerUser();
        }
        PartnerUser.MergeFrom(other.PartnerUser);
      }
      if (other.avatar_ != null) {
        if (avatar_ == null) {
          avatar_ = new global::com.zenmerix.Avatar();
        }
        Avatar.MergeFrom(other.Avatar);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Merges the specified value into this field.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            WWWId = input.ReadInt32();
            break;
          }
          case 18: {
            Name = input.ReadString();
            break;
          }
          case 24: {
            Karma = input.ReadInt32();
            break;
          }
          case 33: {
            RankScore = input.ReadDouble();
            break;
          }
          case 40: {
            Rank = input.ReadInt32();
            break;
          }
          case 48: {
            NbGames = input.ReadInt32();
            break;
          }
          case 56: {
            Language = input.ReadInt32();
            break;
          }
          case 66: {
            // If this field occurs more than once in the input, the occurrences are merged into
            // one object instead of the last one winning.
            if (partnerUser_ == null) {
              partnerUser_ = new global::com.zenmerix.PartnerUser();
            }
            input.ReadMessage(partnerUser_);
            break;
          }
          case 74: {
            if (avatar_ == null) {
              avatar_ = new global::com.zenmerix.Avatar();
            }
            input.ReadMessage(avatar_);
            break;
          }
        }
      }
    }
    #endregion
  }

  /// <summary>
  /// GameDetails hold a list of players (with user id & username) and a GameConfiguration message
  /// It's intented to be passed around the overall async subsystem
  /// </summary>
  public sealed class GameDetails : pb::IMessage<GameDetails> {
    /// <summary>
    /// GameDetails holds two repeated fields, Players and UserData, which are created empty and are
    /// never null. Its singular Configuration sub-message stays null until set or read.
    /// </summary>
    private static readonly pb::MessageParser<GameDetails> _parser = new pb::MessageParser<GameDetails>(() => new GameDetails());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<GameDetails> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::com.zenmerix.async.AsyncReflection.Descriptor.MessageTypes[103]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    #region Constructors
    /// <summary>
    /// Constructors
    /// </summary>
    public GameDetails() {
    }

    /// <summary>
    /// Copy constructor
    /// </summary>
    public GameDetails(GameDetails other) : this() {
      gameId_ = other.gameId_;
      // RepeatedField.Clone deep-copies message elements. The clone's players can be edited
      // without touching the source.
      players_ = other.players_.Clone();
      configuration_ = other.configuration_ != null ? other.configuration_.Clone() : null;
      // ByteString is immutable, so sharing it between copies is enough.
      data_ = other.data_;
      userData_ = other.userData_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    /// <summary>
    /// Create a deep copy of the message, not just a reference
    /// </summary>
    public GameDetails Clone() {
      return new GameDetails(this);
    }
    #endregion

    #region Fields
    
    /// <summary>
    /// Field number for the "GameId" field.
    /// </summary>
    public const int GameIdFieldNumber = 1;
    private long gameId_;
    /// <summary>
    /// Getter / Setter
    /// </summary>
    public long GameId {
      get {
        return gameId_;
      }
      set {
        gameId_ = value;
      }
    }

    /// <summary>
    /// Field number for the "Players" field.
    /// </summary>
    public const int PlayersFieldNumber = 2;
    /// <summary>
    /// Codec tag 18 is field 2 with wire type 2. Each Player is written as its own tagged,
    /// length-prefixed entry, so an empty list writes nothing.
    /// </summary>
    private static readonly pb::FieldCodec<global::com.zenmerix.Player> _repeated_players_codec
        = pb::FieldCodec.ForMessage(18, global::com.zenmerix.Player.Parser);
    private readonly pbc::RepeatedField<global::com.zenmerix.Player> players_ = new pbc::RepeatedField<global::com.zenmerix.Player>();
    /// <summary>
    /// Getter / Setter
    /// </summary>
    public pbc::RepeatedField<global::com.zenmerix.Player> Players {
      get {
        return players_;
      }
    }

    /// <summary>
    /// Field number for the "Configuration" field.
    /// </summary>
    public const int ConfigurationFieldNumber = 3;
    private global::com.zenmerix.async.GameConfiguration configuration_;
    /// <summary>
    /// Getter / Setter
    /// </summary>
    public global::com.zenmerix.async.GameConfiguration Configuration {
      get {
        return configuration_;
      }
      set {
        configuration_ = value;
      }
    }

    /// <summary>
    /// Field number for the "Data" field.
    /// </summary>
    public const int DataFieldNumber = 4;
    private pb::ByteString data_ = pb::ByteString.Empty;
    /// <summary>
    /// Getter / Setter
    /// [DEPRECATED] Use userData field instead
    /// </summary>
    [global::System.ObsoleteAttribute()]
    public pb::ByteString Data {
      get {
        return data_;
      }
      set {
        data_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// Field number for the "UserData" field.
    /// </summary>
    public const int UserDataFieldNumber = 5;
    private static readonly pb::FieldCodec<global::com.zenmerix.async.PlayerPregameData> _repeated_userData_codec
        = pb::FieldCodec.ForMessage(42, global::com.zenmerix.async.PlayerPregameData.Parser);
    /// <summary>
    /// Nothing here ties UserData entries to Players by index or by count. Any pairing has to be
    /// kept by the code that fills both lists.
    /// </summary>
    private readonly pbc::RepeatedField<global::com.zenmerix.async.PlayerPregameData> userData_ = new pbc::RepeatedField<global::com.zenmerix.async.PlayerPregameData>();
    /// <summary>
    ///To store custom datas, each player will get an associated message
    /// </summary>
    public pbc::RepeatedField<global::com.zenmerix.async.PlayerPregameData> UserData {
      get {
        return userData_;
      }
    }

    #endregion

    #region Object functions
    /// <summary>
    /// Equality
    /// </summary>
    public override bool Equals(object other) {
      return Equals(other as GameDetails);
    }

    /// <summary>
    /// Equality
    /// </summary>
    public bool Equals(GameDetails other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (GameId != other.GameId) return false;
      if(!players_.Equals(other.players_)) return false;
      if (!object.Equals(Configuration, other.Configuration)) return false;
      // ByteString's == compares contents, not references.
      if (Data != other.Data) return false;
      if(!userData_.Equals(other.userData_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Hash function
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (GameId != 0L) hash ^= GameId.GetHashCode();
      hash ^= players_.GetHashCode();
      if (configuration_ != null) hash ^= Configuration.GetHashCode();
      if (Data.Length != 0) hash ^= Data.GetHashCode();
      hash ^= userData_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    /// <summary>
    /// Return a readable representation for this message
    /// </summary>
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes the proto to the given stream.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (GameId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(GameId);
      }
      players_.WriteTo(output, _repeated_players_codec);
      if (configuration_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(Configuration);
      }
      // The obsolete Data field is still written and read as field 4, tag 34, so bytes placed in
      // it keep round-tripping. An empty ByteString is treated as absent.
      if (Data.Length != 0) {
        output.WriteRawTag(34);
        output.WriteBytes(Data);
      }
      userData_.WriteTo(output, _repeated_userData_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    /// <summary>
    /// Gets the number of bytes required to encode this message.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (GameId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(GameId);
      }
      size += players_.CalculateSize(_repeated_players_codec);
      if (configuration_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Configuration);
      }
      if (Data.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(Data);
      }
      size += userData_.CalculateSize(_repeated_userData_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Merge the specified message into the current one
    /// </summary>
    public void MergeFrom(GameDetails other) {
      if (other == null) {
        return;
      }
      if (other.GameId != 0L) {
        GameId = other.GameId;
      }
      // Repeated fields append on merge rather than replace. Merging two GameDetails with two
      // players each leaves four players, not two.
      players_.Add(other.players_);
      if (other.configuration_ != null) {
        if (configuration_ == null) {
          configuration_ = new global::com.zenmerix.async.GameConfiguration();
        }
        Configuration.MergeFrom(other.Configuration);
      }
      if (other.Data.Length != 0) {
        Data = other.Data;
      }
      userData_.Add(other.userData_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Merges the specified value into this field.
    /// </summary>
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
            // Each occurrence of tag 18 adds one Player, so entries keep their input order.
            players_.AddEntriesFrom(input, _repeated_players_codec);
            break;
          }
          case 26: {
            if (configuration_ == null) {
              configuration_ = new global::com.zenmerix.async.GameConfiguration();
            }
            input.ReadMessage(configuration_);
            break;
          }
          case 34: {
            Data = input.ReadBytes();
            break;
          }
          case 42: {
            // As with Players, every tag 42 appends one PlayerPregameData, and nothing clears
            // entries read earlier.
            userData_.AddEntriesFrom(input, _repeated_userData_codec);
            break;
          }
        }
      }
    }
    #endregion
  }

  #endregion

}

#endregion Designer generated code
