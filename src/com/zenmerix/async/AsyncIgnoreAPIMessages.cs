/*
 * Defines five protobuf message classes for the ignore list. They are an empty list request, a
 * request carrying an AsyncIgnoreList, a request pairing an Operation enum with an AsyncIgnore,
 * and two requests that each wrap one added Player or one removed AsyncIgnore. Each class uses the
 * same cycle: properties set the fields, WriteTo emits each non-default field after its tag byte
 * and then any retained unknown fields, and CalculateSize counts the same bytes WriteTo writes.
 * MergeFrom(CodedInputStream) reads tags until the input ends, routes known tags into fields and
 * keeps every other tag in _unknownFields, so data this code does not model survives a
 * read-and-write round trip. Each descriptor is taken by position from
 * AsyncReflection.Descriptor.MessageTypes.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.zenmerix.async {

#region Messages
/// <summary>
/// AsyncIgnoreListRequest declares no fields of its own, so its whole wire content is whatever
/// unknown fields it has read, and two instances compare equal exactly when those sets compare
/// equal.
/// </summary>
public sealed class AsyncIgnoreListRequest : pb::IMessage<AsyncIgnoreListRequest> {
  /// <summary>
  /// Keeps fields read from input that no switch case handles; it stays null until the first such
  /// field arrives, and every method here checks for null before using it.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<AsyncIgnoreListRequest> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // The descriptor is found by position in AsyncReflection's message type list, so index 83 has
    // to match this message's place in that list; the other classes use 84 to 87 the same way.
    get { return global::com.zenmerix.async.AsyncReflection.Descriptor.MessageTypes[83]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public AsyncIgnoreListRequest() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public AsyncIgnoreListRequest(AsyncIgnoreListRequest other) : this() {
    // With no declared fields, copying means carrying over only the unknown-field set; a null set
    // in other stays null here.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public AsyncIgnoreListRequest Clone() {
    return new AsyncIgnoreListRequest(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    // The as cast yields null for a different type or for null, and the typed Equals then returns
    // false.
    return Equals(other as AsyncIgnoreListRequest);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(AsyncIgnoreListRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // The static object.Equals treats two null sets as equal, so two freshly built instances
    // compare equal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    // The hash starts at 1 and XORs in each present part, so an instance with nothing set hashes
    // to 1.
    int hash = 1;
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    // ToDiagnosticString renders the message as JSON text for logging and debugging.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (_unknownFields != null) {
      // Size is only the unknown fields' bytes, so an empty message has size 0 and writes nothing.
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(AsyncIgnoreListRequest other) {
    if (other == null) {
      return;
    }
    // UnknownFieldSet.MergeFrom returns the combined set, so the result is assigned back to
    // _unknownFields.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 once the input is used up, which ends the loop; since this class has no
    // known tags, every field read goes to _unknownFields.
    while ((tag = input.ReadTag()) != 0) {
      _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
    }
  }

  /// <summary>
  /// The parser calls this factory for a fresh empty instance on each parse, then merges the input
  /// into it.
  /// </summary>
  private static readonly pb::MessageParser<AsyncIgnoreListRequest> _parser = new pb::MessageParser<AsyncIgnoreListRequest>(() => new AsyncIgnoreListRequest());
}

/// <summary>
/// Wraps one optional AsyncIgnoreList under field number 1; a null Ignores means the field is
/// absent and is not written.
/// </summary>
public sealed class AsyncIgnoreListContentRequest : pb::IMessage<AsyncIgnoreListContentRequest> {
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<AsyncIgnoreListContentRequest> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::com.zenmerix.async.AsyncReflection.Descriptor.MessageTypes[84]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public AsyncIgnoreListContentRequest() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public AsyncIgnoreListContentRequest(AsyncIgnoreListContentRequest other) : this() {
    // A null nested list stays null; otherwise the copy takes AsyncIgnoreList.Clone's result
    // instead of the same reference.
    ignores_ = other.ignores_ != null ? other.ignores_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public AsyncIgnoreListContentRequest Clone() {
    return new AsyncIgnoreListContentRequest(this);
  }

  /// <summary>Field number for the "ignores" field.</summary>
  public const int IgnoresFieldNumber = 1;
  /// <summary>
  /// The setter takes any value, null included, with no check; setting null drops the field from
  /// WriteTo and CalculateSize.
  /// </summary>
  private com.zenmerix.async.AsyncIgnoreList ignores_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public com.zenmerix.async.AsyncIgnoreList Ignores {
    get { return ignores_; }
    set {
      ignores_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as AsyncIgnoreListContentRequest);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(AsyncIgnoreListContentRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals defers to AsyncIgnoreList's own Equals when both are non-null and counts two
    // nulls as equal.
    if (!object.Equals(Ignores, other.Ignores)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    // The nested hash is mixed in only when the field is set, matching Equals, which treats an
    // absent list as distinct from a present one.
    if (ignores_ != null) hash ^= Ignores.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (ignores_ != null) {
      // Tag 10 is field number 1 shifted left three bits ORed with wire type 2, length-delimited:
      // (1 << 3) | 2 = 10.
      output.WriteRawTag(10);
      // WriteMessage writes the nested message's length as a varint followed by its bytes.
      output.WriteMessage(Ignores);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (ignores_ != null) {
      // One byte for tag 10, plus ComputeMessageSize, which counts the length prefix and the body;
      // a 5-byte nested list gives 1 + 1 + 5 = 7.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Ignores);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(AsyncIgnoreListContentRequest other) {
    if (other == null) {
      return;
    }
    // A set field in other is merged into this one rather than replacing it, and an empty
    // AsyncIgnoreList is created first when this side has none.
    if (other.ignores_ != null) {
      if (ignores_ == null) {
        ignores_ = new com.zenmerix.async.AsyncIgnoreList();
      }
      Ignores.MergeFrom(other.Ignores);
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      // Any tag without a case, including a known field number sent with an unexpected wire type,
      // falls to default and is kept as an unknown field.
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          // If field 1 appears more than once in the input, later occurrences merge into the same
          // instance instead of replacing it.
          if (ignores_ == null) {
            ignores_ = new com.zenmerix.async.AsyncIgnoreList();
          }
          input.ReadMessage(ignores_);
          break;
        }
      }
    }
  }

  private static readonly pb::MessageParser<AsyncIgnoreListContentRequest> _parser = new pb::MessageParser<AsyncIgnoreListContentRequest>(() => new AsyncIgnoreListContentRequest());
}

/// <summary>
/// Pairs an Operation (field 1, an enum) with an optional AsyncIgnore (field 2); Noop and null are
/// the unset states and are never written.
/// </summary>
public sealed class AsyncIgnoreManagementRequest : pb::IMessage<AsyncIgnoreManagementRequest> {
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<AsyncIgnoreManagementRequest> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::com.zenmerix.async.AsyncReflection.Descriptor.MessageTypes[85]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public AsyncIgnoreManagementRequest() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public AsyncIgnoreManagementRequest(AsyncIgnoreManagementRequest other) : this() {
    // The enum is a value type, so plain assignment copies it; the nested AsyncIgnore goes through
    // its own Clone.
    operation_ = other.operation_;
    ignore_ = other.ignore_ != null ? other.ignore_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public AsyncIgnoreManagementRequest Clone() {
    return new AsyncIgnoreManagementRequest(this);
  }

  /// <summary>Field number for the "operation" field.</summary>
  public const int OperationFieldNumber = 1;
  /// <summary>
  /// Starts at Noop, which is 0, the protobuf default for an enum, so an untouched request carries
  /// no operation on the wire.
  /// </summary>
  private global::com.zenmerix.async.AsyncIgnoreManagementRequest.Types.Operation operation_ = global::com.zenmerix.async.AsyncIgnoreManagementRequest.Types.Operation.Noop;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::com.zenmerix.async.AsyncIgnoreManagementRequest.Types.Operation Operation {
    get { return operation_; }
    set {
      operation_ = value;
    }
  }

  /// <summary>Field number for the "ignore" field.</summary>
  public const int IgnoreFieldNumber = 2;
  private com.zenmerix.async.AsyncIgnore ignore_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public com.zenmerix.async.AsyncIgnore Ignore {
    get { return ignore_; }
    set {
      ignore_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as AsyncIgnoreManagementRequest);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(AsyncIgnoreManagementRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Operation is compared first, then the nested AsyncIgnore through object.Equals, then the
    // unknown fields; any difference returns false.
    if (Operation != other.Operation) return false;
    if (!object.Equals(Ignore, other.Ignore)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    // Noop adds nothing to the hash, just as it adds nothing to the output, so a default Operation
    // and an absent one hash the same.
    if (Operation != global::com.zenmerix.async.AsyncIgnoreManagementRequest.Types.Operation.Noop) hash ^= Operation.GetHashCode();
    if (ignore_ != null) hash ^= Ignore.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (Operation != global::com.zenmerix.async.AsyncIgnoreManagementRequest.Types.Operation.Noop) {
      // Tag 8 is field 1 with wire type 0, varint: (1 << 3) | 0 = 8.
      output.WriteRawTag(8);
      // The enum goes out as its integer value, so Add writes 1 and Remove writes 2.
      output.WriteEnum((int) Operation);
    }
    if (ignore_ != null) {
      // Tag 18 is field 2 with wire type 2, length-delimited: (2 << 3) | 2 = 18.
      output.WriteRawTag(18);
      output.WriteMessage(Ignore);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (Operation != global::com.zenmerix.async.AsyncIgnoreManagementRequest.Types.Operation.Noop) {
      // For Remove (2): one tag byte plus a one-byte varint gives 2 bytes; an Add request with no
      // Ignore has a total size of 2.
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Operation);
    }
    if (ignore_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Ignore);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(AsyncIgnoreManagementRequest other) {
    if (other == null) {
      return;
    }
    // A Noop in other counts as unset and leaves this Operation alone, so merging can change
    // Operation to Add or Remove but never back to Noop.
    if (other.Operation != global::com.zenmerix.async.AsyncIgnoreManagementRequest.Types.Operation.Noop) {
      Operation = other.Operation;
    }
    if (other.ignore_ != null) {
      if (ignore_ == null) {
        ignore_ = new com.zenmerix.async.AsyncIgnore();
      }
      // As with the list field, the other AsyncIgnore is merged into an existing or newly created
      // instance rather than assigned.
      Ignore.MergeFrom(other.Ignore);
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          // The cast keeps whatever integer was read, including values outside 0 to 2, and a later
          // occurrence of tag 8 overwrites an earlier one.
          operation_ = (global::com.zenmerix.async.AsyncIgnoreManagementRequest.Types.Operation) input.ReadEnum();
          break;
        }
        case 18: {
          // Repeated occurrences of tag 18 merge into the one AsyncIgnore instance.
          if (ignore_ == null) {
            ignore_ = new com.zenmerix.async.AsyncIgnore();
          }
          input.ReadMessage(ignore_);
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the AsyncIgnoreManagementRequest message type.</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Types {
    /// <summary>
    /// Noop (0) is the default and means no change is requested; OriginalName keeps the upper-case
    /// names that the JSON formatting shows.
    /// </summary>
    public enum Operation {
      [pbr::OriginalName("NOOP")] Noop = 0,
      [pbr::OriginalName("ADD")] Add = 1,
      [pbr::OriginalName("REMOVE")] Remove = 2,
    }

  }
  #endregion

  /// <summary>
  /// Each parse starts from a new instance whose Operation is Noop and whose Ignore is null.
  /// </summary>
  private static readonly pb::MessageParser<AsyncIgnoreManagementRequest> _parser = new pb::MessageParser<AsyncIgnoreManagementRequest>(() => new AsyncIgnoreManagementRequest());
}

/// <summary>
/// Carries one optional com.zenmerix.Player under field number 1, whereas AsyncIgnoreRemovedRequest
/// carries an AsyncIgnore; a null AddedIgnore is left out of the output.
/// </summary>
public sealed class AsyncIgnoreAddedRequest : pb::IMessage<AsyncIgnoreAddedRequest> {
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<AsyncIgnoreAddedRequest> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::com.zenmerix.async.AsyncReflection.Descriptor.MessageTypes[86]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public AsyncIgnoreAddedRequest() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public AsyncIgnoreAddedRequest(AsyncIgnoreAddedRequest other) : this() {
    // A null Player stays null; otherwise Player.Clone supplies the value held by the copy.
    addedIgnore_ = other.addedIgnore_ != null ? other.addedIgnore_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public AsyncIgnoreAddedRequest Clone() {
    return new AsyncIgnoreAddedRequest(this);
  }

  /// <summary>Field number for the "added_ignore" field.</summary>
  public const int AddedIgnoreFieldNumber = 1;
  /// <summary>
  /// No check on assignment; null marks the field as absent for WriteTo, CalculateSize, Equals and
  /// GetHashCode.
  /// </summary>
  private com.zenmerix.Player addedIgnore_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public com.zenmerix.Player AddedIgnore {
    get { return addedIgnore_; }
    set {
      addedIgnore_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as AsyncIgnoreAddedRequest);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(AsyncIgnoreAddedRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (!object.Equals(AddedIgnore, other.AddedIgnore)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    if (addedIgnore_ != null) hash ^= AddedIgnore.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (addedIgnore_ != null) {
      // Same tag as the other single-message fields: field 1, length-delimited, (1 << 3) | 2 = 10.
      output.WriteRawTag(10);
      output.WriteMessage(AddedIgnore);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (addedIgnore_ != null) {
      // One tag byte plus the Player's length prefix and body; a 20-byte Player gives 1 + 1 + 20 =
      // 22.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(AddedIgnore);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(AsyncIgnoreAddedRequest other) {
    if (other == null) {
      return;
    }
    // A set Player in other is merged into this one, with an empty Player created first when
    // needed, instead of being assigned by reference.
    if (other.addedIgnore_ != null) {
      if (addedIgnore_ == null) {
        addedIgnore_ = new com.zenmerix.Player();
      }
      AddedIgnore.MergeFrom(other.AddedIgnore);
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          // A Player is created on the first tag 10, and any later tag 10 merges into it.
          if (addedIgnore_ == null) {
            addedIgnore_ = new com.zenmerix.Player();
          }
          input.ReadMessage(addedIgnore_);
          break;
        }
      }
    }
  }

  private static readonly pb::MessageParser<AsyncIgnoreAddedRequest> _parser = new pb::MessageParser<AsyncIgnoreAddedRequest>(() => new AsyncIgnoreAddedRequest());
}

/// <summary>
/// Carries one optional AsyncIgnore under field number 1, using the same layout and null rules as
/// AsyncIgnoreAddedRequest but with an AsyncIgnore in place of a Player.
/// </summary>
public sealed class AsyncIgnoreRemovedRequest : pb::IMessage<AsyncIgnoreRemovedRequest> {
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<AsyncIgnoreRemovedRequest> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::com.zenmerix.async.AsyncReflection.Descriptor.MessageTypes[87]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public AsyncIgnoreRemovedRequest() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public AsyncIgnoreRemovedRequest(AsyncIgnoreRemovedRequest other) : this() {
    // A null AsyncIgnore stays null; otherwise AsyncIgnore.Clone supplies the copy's value.
    removedIgnore_ = other.removedIgnore_ != null ? other.removedIgnore_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public AsyncIgnoreRemovedRequest Clone() {
    return new AsyncIgnoreRemovedRequest(this);
  }

  /// <summary>Field number for the "removed_ignore" field.</summary>
  public const int RemovedIgnoreFieldNumber = 1;
  /// <summary>
  /// Null means absent: it is skipped when writing and sizing, and counts as equal only to another
  /// null.
  /// </summary>
  private com.zenmerix.async.AsyncIgnore removedIgnore_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public com.zenmerix.async.AsyncIgnore RemovedIgnore {
    get { return removedIgnore_; }
    set {
      removedIgnore_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as AsyncIgnoreRemovedRequest);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(AsyncIgnoreRemovedRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Unknown fields also take part, so two requests with equal RemovedIgnore values but different
    // retained unknown data are not equal.
    if (!object.Equals(RemovedIgnore, other.RemovedIgnore)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    if (removedIgnore_ != null) hash ^= RemovedIgnore.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (removedIgnore_ != null) {
      output.WriteRawTag(10);
      // WriteMessage adds the varint length before the AsyncIgnore bytes so that a reader knows
      // where the nested message ends.
      output.WriteMessage(RemovedIgnore);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (removedIgnore_ != null) {
      // Must match WriteTo exactly: the tag byte plus the length-prefixed AsyncIgnore, with
      // nothing counted when it is null.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(RemovedIgnore);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(AsyncIgnoreRemovedRequest other) {
    if (other == null) {
      return;
    }
    // Merging leaves an existing RemovedIgnore in place and folds other's fields into it; a null
    // in other changes nothing here.
    if (other.removedIgnore_ != null) {
      if (removedIgnore_ == null) {
        removedIgnore_ = new com.zenmerix.async.AsyncIgnore();
      }
      RemovedIgnore.MergeFrom(other.RemovedIgnore);
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          if (removedIgnore_ == null) {
            removedIgnore_ = new com.zenmerix.async.AsyncIgnore();
          }
          // ReadMessage reads the length prefix and fills the existing instance from that many
          // bytes.
          input.ReadMessage(removedIgnore_);
          break;
        }
      }
    }
  }

  /// <summary>
  /// Like the other parsers, this one starts each parse from an empty request with RemovedIgnore
  /// null.
  /// </summary>
  private static readonly pb::MessageParser<AsyncIgnoreRemovedRequest> _parser = new pb::MessageParser<AsyncIgnoreRemovedRequest>(() => new AsyncIgnoreRemovedRequest());
}

#endregion

}

#endregion Designer generated code
