/*
 * Holds one protobuf message with a 64-bit id, a byte payload, lists of Player and
 * PlayerPregameData messages, a packed list of ints, several int and long counters, a flag and an
 * optional GameClock, and converts it to and from the protobuf binary wire format. Input is read
 * through Parser or MergeFrom(CodedInputStream), which dispatches on each tag and keeps
 * unrecognised fields in _unknownFields. WriteTo emits the known fields in field-number order and
 * then those unknown fields. CalculateSize has to count exactly the bytes WriteTo produces.
 * Scalars equal to their default are neither written nor hashed, so zero and absent look the same.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace com.zenmerix.@async {
	public sealed class ActionRequiredRequest : pb::IMessage<ActionRequiredRequest> {
		/// <summary>
		/// Stays null until an unrecognised tag is parsed or merged in; it is written back out by
		/// WriteTo so unknown fields survive a read-then-write round trip.
		/// </summary>
		private pb::UnknownFieldSet _unknownFields;

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public static pb::MessageParser<ActionRequiredRequest> Parser { get { return _parser; } }

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public static pbr::MessageDescriptor Descriptor {
			// Looks up this message's descriptor by its position among the message types of
			// AsyncReflection.Descriptor, so the index has to match that position.
			get { return global::com.zenmerix.@async.AsyncReflection.Descriptor.MessageTypes[17]; }
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		pbr::MessageDescriptor pb::IMessage.Descriptor {
			get { return Descriptor; }
		}

		/// <summary>
		/// Parser builds an empty instance with this factory and then fills it through
		/// MergeFrom(CodedInputStream).
		/// </summary>
		private static readonly pb::MessageParser<ActionRequiredRequest> _parser = new pb::MessageParser<ActionRequiredRequest>(() => new ActionRequiredRequest());

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public ActionRequiredRequest() {
		}

		/// <summary>
		/// Scalars and the immutable ByteString are assigned directly, while each repeated field is
		/// cloned so that adding to or removing from the copy leaves the source untouched.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public ActionRequiredRequest(ActionRequiredRequest other) : this() {
			gameId_ = other.gameId_;
			state_ = other.state_;
			players_ = other.players_.Clone();
			nextPlayerIds_ = other.nextPlayerIds_.Clone();
			turnTimeout_ = other.turnTimeout_;
			startTurnTime_ = other.startTurnTime_;
			turnIndex_ = other.turnIndex_;
			invitedBy_ = other.invitedBy_;
			differentPlayer_ = other.differentPlayer_;
			// A null clock stays null in the copy, keeping "absent" distinct from an empty clock.
			playerClock_ = other.playerClock_ != null ? other.playerClock_.Clone() : null;
			userData_ = other.userData_.Clone();
			interruptionData_ = other.interruptionData_.Clone();
			pauseTime_ = other.pauseTime_;
			_unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public ActionRequiredRequest Clone() {
			return new ActionRequiredRequest(this);
		}

		public const int GameIdFieldNumber = 1;
		private long gameId_;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public long GameId {
			get { return gameId_; }
			set {
				gameId_ = value;
			}
		}

		public const int StateFieldNumber = 2;
		/// <summary>
		/// Starts as ByteString.Empty and the setter rejects null, so State.Length can always be
		/// read without a null check, as WriteTo, CalculateSize and MergeFrom do.
		/// </summary>
		private pb::ByteString state_ = pb::ByteString.Empty;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public pb::ByteString State {
			get { return state_; }
			set {
				state_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		public const int PlayersFieldNumber = 3;
		/// <summary>
		/// Tag 26 is field 3 with wire type 2 (length-delimited), so each Player is written as its
		/// own tagged, length-prefixed entry.
		/// </summary>
		private static readonly pb::FieldCodec<global::com.zenmerix.Player> _repeated_players_codec
			= pb::FieldCodec.ForMessage(26, global::com.zenmerix.Player.Parser);
		/// <summary>
		/// The list is readonly and exposed only through a getter: callers change its contents but
		/// cannot replace it, which is why the copy constructor and MergeFrom work on the existing
		/// instance.
		/// </summary>
		private readonly pbc::RepeatedField<global::com.zenmerix.Player> players_ = new pbc::RepeatedField<global::com.zenmerix.Player>();
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public pbc::RepeatedField<global::com.zenmerix.Player> Players {
			get { return players_; }
		}

		public const int NextPlayerIdsFieldNumber = 4;
		/// <summary>
		/// Tag 34 is field 4 with wire type 2, so the ints are written packed into one
		/// length-prefixed block; MergeFrom also accepts the unpacked tag 32.
		/// </summary>
		private static readonly pb::FieldCodec<int> _repeated_nextPlayerIds_codec
			= pb::FieldCodec.ForInt32(34);
		private readonly pbc::RepeatedField<int> nextPlayerIds_ = new pbc::RepeatedField<int>();
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public pbc::RepeatedField<int> NextPlayerIds {
			get { return nextPlayerIds_; }
		}

		/// <summary>
		/// DEPRECATED.
		/// </summary>
		public const int TurnTimeoutFieldNumber = 5;
		private int turnTimeout_;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		[global::System.ObsoleteAttribute]
		public int TurnTimeout {
			get { return turnTimeout_; }
			set {
				turnTimeout_ = value;
			}
		}

		/// <summary>
		/// DEPRECATED.
		/// </summary>
		public const int StartTurnTimeFieldNumber = 6;
		private long startTurnTime_;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		[global::System.ObsoleteAttribute]
		public long StartTurnTime {
			get { return startTurnTime_; }
			set {
				startTurnTime_ = value;
			}
		}

		public const int TurnIndexFieldNumber = 7;
		private int turnIndex_;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public int TurnIndex {
			get { return turnIndex_; }
			set {
				turnIndex_ = value;
			}
		}

		/// <summary>
		/// Watch out.. the field is 8 but there are not 9..
		/// </summary>
		public const int InvitedByFieldNumber = 8;
		private int invitedBy_;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public int InvitedBy {
			get { return invitedBy_; }
			set {
				invitedBy_ = value;
			}
		}

		/// <summary>
		/// Field numbers jump from 8 to 10, so this field's wire tag is 80 (10 shifted left by 3,
		/// wire type 0).
		/// </summary>
		public const int DifferentPlayerFieldNumber = 10;
		private bool differentPlayer_;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public bool DifferentPlayer {
			get { return differentPlayer_; }
			set {
				differentPlayer_ = value;
			}
		}

		public const int PlayerClockFieldNumber = 11;
		/// <summary>
		/// Null means the field is absent and nothing is written; a non-null but empty clock is
		/// still written as tag 90 plus a zero length.
		/// </summary>
		private global::com.zenmerix.async.GameClock playerClock_;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public global::com.zenmerix.async.GameClock PlayerClock {
			get { return playerClock_; }
			set {
				playerClock_ = value;
			}
		}

		public const int UserDataFieldNumber = 12;
		/// <summary>
		/// UserData and InterruptionData hold the same message type and differ only by tag, 98 for
		/// field 12 and 106 for field 13, which keeps their entries apart on the wire.
		/// </summary>
		private static readonly pb::FieldCodec<global::com.zenmerix.async.PlayerPregameData> _repeated_userData_codec
			= pb::FieldCodec.ForMessage(98, global::com.zenmerix.@async.PlayerPregameData.Parser);
		private readonly pbc::RepeatedField<global::com.zenmerix.async.PlayerPregameData> userData_ = new pbc::RepeatedField<global::com.zenmerix.async.PlayerPregameData>();
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public pbc::RepeatedField<global::com.zenmerix.async.PlayerPregameData> UserData {
			get { return userData_; }
		}

		public const int InterruptionDataFieldNumber = 13;
		private static readonly pb::FieldCodec<global::com.zenmerix.async.PlayerPregameData> _repeated_interruptionData_codec
			= pb::FieldCodec.ForMessage(106, global::com.zenmerix.@async.PlayerPregameData.Parser);
		private readonly pbc::RepeatedField<global::com.zenmerix.async.PlayerPregameData> interruptionData_ = new pbc::RepeatedField<global::com.zenmerix.async.PlayerPregameData>();
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public pbc::RepeatedField<global::com.zenmerix.async.PlayerPregameData> InterruptionData {
			get { return interruptionData_; }
		}

		public const int PauseTimeFieldNumber = 14;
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
			return Equals(other as ActionRequiredRequest);
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public bool Equals(ActionRequiredRequest other) {
			if (ReferenceEquals(other, null)) {
				return false;
			}
			if (ReferenceEquals(other, this)) {
				return true;
			}
			if (GameId != other.GameId) return false;
			// ByteString's == compares contents byte by byte, not references.
			if (State != other.State) return false;
			if(!players_.Equals(other.players_)) return false;
			if(!nextPlayerIds_.Equals(other.nextPlayerIds_)) return false;
			if (TurnTimeout != other.TurnTimeout) return false;
			if (StartTurnTime != other.StartTurnTime) return false;
			if (TurnIndex != other.TurnIndex) return false;
			if (InvitedBy != other.InvitedBy) return false;
			if (DifferentPlayer != other.DifferentPlayer) return false;
			// object.Equals handles the case where either clock is null, so two messages with no
			// clock compare equal.
			if (!object.Equals(PlayerClock, other.PlayerClock)) return false;
			if(!userData_.Equals(other.userData_)) return false;
			if(!interruptionData_.Equals(other.interruptionData_)) return false;
			if (PauseTime != other.PauseTime) return false;
			return Equals(_unknownFields, other._unknownFields);
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public override int GetHashCode() {
			// Each field's hash is XORed in; scalars are skipped when at their default, so an
			// unset field and a field explicitly set to its default hash alike, in line with
			// Equals.
			int hash = 1;
			if (GameId != 0L) hash ^= GameId.GetHashCode();
			if (State.Length != 0) hash ^= State.GetHashCode();
			hash ^= players_.GetHashCode();
			hash ^= nextPlayerIds_.GetHashCode();
			if (TurnTimeout != 0) hash ^= TurnTimeout.GetHashCode();
			if (StartTurnTime != 0L) hash ^= StartTurnTime.GetHashCode();
			if (TurnIndex != 0) hash ^= TurnIndex.GetHashCode();
			if (InvitedBy != 0) hash ^= InvitedBy.GetHashCode();
			if (DifferentPlayer != false) hash ^= DifferentPlayer.GetHashCode();
			if (playerClock_ != null) hash ^= PlayerClock.GetHashCode();
			hash ^= userData_.GetHashCode();
			hash ^= interruptionData_.GetHashCode();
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

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public void WriteTo(pb::CodedOutputStream output) {
			// Every tag fits in one byte because all field numbers are 15 or lower; a field left
			// at its default is skipped, so a default-only message writes zero bytes.
			if (GameId != 0L) {
				output.WriteRawTag(8);
				output.WriteInt64(GameId);
			}
			if (State.Length != 0) {
				output.WriteRawTag(18);
				output.WriteBytes(State);
			}
			// RepeatedField.WriteTo writes nothing for an empty list, so no guard is needed here.
			players_.WriteTo(output, _repeated_players_codec);
			nextPlayerIds_.WriteTo(output, _repeated_nextPlayerIds_codec);
			if (TurnTimeout != 0) {
				output.WriteRawTag(40);
				output.WriteInt32(TurnTimeout);
			}
			if (StartTurnTime != 0L) {
				output.WriteRawTag(48);
				output.WriteInt64(StartTurnTime);
			}
			if (TurnIndex != 0) {
				output.WriteRawTag(56);
				output.WriteInt32(TurnIndex);
			}
			if (InvitedBy != 0) {
				output.WriteRawTag(64);
				output.WriteInt32(InvitedBy);
			}
			if (DifferentPlayer != false) {
				output.WriteRawTag(80);
				output.WriteBool(DifferentPlayer);
			}
			if (playerClock_ != null) {
				output.WriteRawTag(90);
				output.WriteMessage(PlayerClock);
			}
			userData_.WriteTo(output, _repeated_userData_codec);
			interruptionData_.WriteTo(output, _repeated_interruptionData_codec);
			if (PauseTime != 0) {
				output.WriteRawTag(112);
				output.WriteInt32(PauseTime);
			}
			// Unknown fields go last, after all known fields, whatever their original position in
			// the input.
			if (_unknownFields != null) {
				_unknownFields.WriteTo(output);
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public int CalculateSize() {
			// Each known field costs one tag byte plus its encoded value; for example GameId = 300
			// is a two-byte varint, so it adds 1 + 2 = 3.
			int size = 0;
			if (GameId != 0L) {
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(GameId);
			}
			if (State.Length != 0) {
				size += 1 + pb::CodedOutputStream.ComputeBytesSize(State);
			}
			size += players_.CalculateSize(_repeated_players_codec);
			size += nextPlayerIds_.CalculateSize(_repeated_nextPlayerIds_codec);
			if (TurnTimeout != 0) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(TurnTimeout);
			}
			if (StartTurnTime != 0L) {
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(StartTurnTime);
			}
			if (TurnIndex != 0) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(TurnIndex);
			}
			if (InvitedBy != 0) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(InvitedBy);
			}
			if (DifferentPlayer != false) {
				// A bool is one tag byte plus one value byte.
				size += 1 + 1;
			}
			if (playerClock_ != null) {
				// ComputeMessageSize includes the length prefix as well as the clock's own bytes.
				size += 1 + pb::CodedOutputStream.ComputeMessageSize(PlayerClock);
			}
			size += userData_.CalculateSize(_repeated_userData_codec);
			size += interruptionData_.CalculateSize(_repeated_interruptionData_codec);
			if (PauseTime != 0) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(PauseTime);
			}
			if (_unknownFields != null) {
				size += _unknownFields.CalculateSize();
			}
			return size;
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public void MergeFrom(ActionRequiredRequest other) {
			// Merging null is a no-op instead of an error.
			if (other == null) {
				return;
			}
			// Scalars from other overwrite this message's values only when non-default, so a merge
			// can never reset a value back to zero or empty.
			if (other.GameId != 0L) {
				GameId = other.GameId;
			}
			if (other.State.Length != 0) {
				State = other.State;
			}
			// Repeated fields are appended, not replaced: merging a message with 2 players into
			// one with 3 leaves 5.
			players_.Add(other.players_);
			nextPlayerIds_.Add(other.nextPlayerIds_);
			if (other.TurnTimeout != 0) {
				TurnTimeout = other.TurnTimeout;
			}
			if (other.StartTurnTime != 0L) {
				StartTurnTime = other.StartTurnTime;
			}
			if (other.TurnIndex != 0) {
				TurnIndex = other.TurnIndex;
			}
			if (other.InvitedBy != 0) {
				InvitedBy = other.InvitedBy;
			}
			if (other.DifferentPlayer != false) {
				DifferentPlayer = other.DifferentPlayer;
			}
			// The clock is merged field by field into the existing one, creating an empty clock
			// first if this message has none.
			if (other.playerClock_ != null) {
				if (playerClock_ == null) {
					playerClock_ = new global::com.zenmerix.async.GameClock();
				}
				PlayerClock.MergeFrom(other.PlayerClock);
			}
			userData_.Add(other.userData_);
			interruptionData_.Add(other.interruptionData_);
			if (other.PauseTime != 0) {
				PauseTime = other.PauseTime;
			}
			// Combines both unknown-field sets; the result stays null only when both are null.
			_unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			// ReadTag returns 0 at the end of the input, which ends the loop; every other tag is
			// either handled below or kept as an unknown field.
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						// Tags not listed below are stored instead of discarded, so WriteTo can
						// emit them again.
						_unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
						break;
					case 8: {
						GameId = input.ReadInt64();
						break;
					}
					case 18: {
						State = input.ReadBytes();
						break;
					}
					case 26: {
						players_.AddEntriesFrom(input, _repeated_players_codec);
						break;
					}
					// Accepts field 4 in both packed (34) and unpacked (32) form; AddEntriesFrom
					// reads a whole packed block or a single value depending on the tag.
					case 34:
					case 32: {
						nextPlayerIds_.AddEntriesFrom(input, _repeated_nextPlayerIds_codec);
						break;
					}
					case 40: {
						TurnTimeout = input.ReadInt32();
						break;
					}
					case 48: {
						StartTurnTime = input.ReadInt64();
						break;
					}
					case 56: {
						TurnIndex = input.ReadInt32();
						break;
					}
					case 64: {
						InvitedBy = input.ReadInt32();
						break;
					}
					case 80: {
						DifferentPlayer = input.ReadBool();
						break;
					}
					case 90: {
						// An existing clock is reused, so a second occurrence of tag 90 merges
						// into the first rather than replacing it.
						if (playerClock_ == null) {
							playerClock_ = new global::com.zenmerix.async.GameClock();
						}
						input.ReadMessage(playerClock_);
						break;
					}
					case 98: {
						userData_.AddEntriesFrom(input, _repeated_userData_codec);
						break;
					}
					case 106: {
						interruptionData_.AddEntriesFrom(input, _repeated_interruptionData_codec);
						break;
					}
					case 112: {
						PauseTime = input.ReadInt32();
						break;
					}
				}
			}
		}

	}

}
