/*
 * Holds one client event message and converts it to and from the protobuf wire format. The message
 * carries a byte token, an unsigned device id, a module enum, a transaction byte string, a retry
 * count, a signed 64-bit timestamp and an optional nested game event. Serialization runs from
 * WriteTo into InternalWriteTo, which writes each field only when it differs from its default, and
 * CalculateSize has to count exactly the same bytes. Parsing runs from MergeFrom(CodedInputStream)
 * or the static Parser into InternalMergeFrom, which dispatches on each wire tag and keeps tags it
 * does not handle in _unknownFields so they are written back out. Equals, GetHashCode, Clone and
 * MergeFrom(other) all cover the same seven fields plus the unknown set.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ZalmeNo.Internal.Proto.Cylarel {
  public sealed class PClientWebEvent : pb::IMessage<PClientWebEvent>, pb::IBufferMessage {
    /// <summary>
    /// Shared parser whose factory yields an empty instance that parsing then fills through
    /// InternalMergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<PClientWebEvent> _parser = new pb::MessageParser<PClientWebEvent>(() => new PClientWebEvent());
    /// <summary>
    /// Holds fields read with tags this class does not handle. It stays null until the first such
    /// field arrives, and it is written after all known fields so a round trip keeps data this
    /// schema does not describe.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<PClientWebEvent> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Takes entry 2 of the CylarelWebReflection file descriptor's message types. The index must
      // line up with this message's position there, or reflection-based code such as ToString will
      // describe the wrong type.
      get { return global::ZalmeNo.Internal.Proto.Cylarel.CylarelWebReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PClientWebEvent() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PClientWebEvent(PClientWebEvent other) : this() {
      token_ = other.token_;
      deviceId_ = other.deviceId_;
      module_ = other.module_;
      trx_ = other.trx_;
      retryCount_ = other.retryCount_;
      timestamp_ = other.timestamp_;
      // The nested event is cloned deeply, so later edits to the copy's Event do not reach the
      // original. The ByteString fields above are immutable and the rest are value types, so
      // sharing them is fine.
      event_ = other.event_ != null ? other.event_.Clone() : null;
      // Unknown fields are copied as well, so the clone serializes to the same bytes as the
      // source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PClientWebEvent Clone() {
      return new PClientWebEvent(this);
    }

    /// <summary>Field number for the "token" field.</summary>
    public const int TokenFieldNumber = 1;
    /// <summary>
    /// Empty is the default, and proto3 treats empty as absent, so an empty token is never written,
    /// never hashed and never merged over another value.
    /// </summary>
    private pb::ByteString token_ = pb::ByteString.Empty;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pb::ByteString Token {
      get { return token_; }
      set {
        // Null is rejected with an ArgumentNullException; assign ByteString.Empty to clear the
        // field instead.
        token_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "device_id" field.</summary>
    public const int DeviceIdFieldNumber = 2;
    private ulong deviceId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ulong DeviceId {
      get { return deviceId_; }
      set {
        deviceId_ = value;
      }
    }

    /// <summary>Field number for the "module" field.</summary>
    public const int ModuleFieldNumber = 4;
    /// <summary>
    /// Zero is the enum's default and means the field is left off the wire.
    /// </summary>
    private global::ZalmeNo.Internal.Proto.Cylarel.PModule module_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::ZalmeNo.Internal.Proto.Cylarel.PModule Module {
      get { return module_; }
      set {
        module_ = value;
      }
    }

    /// <summary>Field number for the "trx" field.</summary>
    public const int TrxFieldNumber = 5;
    private pb::ByteString trx_ = pb::ByteString.Empty;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pb::ByteString Trx {
      get { return trx_; }
      set {
        trx_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "retry_count" field.</summary>
    public const int RetryCountFieldNumber = 6;
    private int retryCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int RetryCount {
      get { return retryCount_; }
      set {
        retryCount_ = value;
      }
    }

    /// <summary>Field number for the "timestamp" field.</summary>
    public const int TimestampFieldNumber = 7;
    private long timestamp_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public long Timestamp {
      get { return timestamp_; }
      set {
        timestamp_ = value;
      }
    }

    /// <summary>Field number for the "event" field.</summary>
    public const int EventFieldNumber = 40;
    /// <summary>
    /// Unlike the scalar fields, presence here is tracked by reference: null means no event, and
    /// the setter accepts null to clear it.
    /// </summary>
    private global::ZalmeNo.Internal.Proto.Cylarel.PGameEvent event_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::ZalmeNo.Internal.Proto.Cylarel.PGameEvent Event {
      get { return event_; }
      set {
        event_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as PClientWebEvent);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(PClientWebEvent other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // ByteString equality compares contents, not references, so two messages parsed from the
      // same bytes compare equal.
      if (Token != other.Token) return false;
      if (DeviceId != other.DeviceId) return false;
      if (Module != other.Module) return false;
      if (Trx != other.Trx) return false;
      if (RetryCount != other.RetryCount) return false;
      if (Timestamp != other.Timestamp) return false;
      // object.Equals treats two null events as equal; otherwise it defers to the nested message's
      // own field comparison.
      if (!object.Equals(Event, other.Event)) return false;
      // Unknown fields take part in equality, so two messages that differ only in data this schema
      // does not recognise are unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only non-default fields. This keeps the hash consistent with
      // Equals, because a default field contributes nothing and also equals its counterpart.
      int hash = 1;
      if (Token.Length != 0) hash ^= Token.GetHashCode();
      if (DeviceId != 0UL) hash ^= DeviceId.GetHashCode();
      if (Module != 0) hash ^= Module.GetHashCode();
      if (Trx.Length != 0) hash ^= Trx.GetHashCode();
      if (RetryCount != 0) hash ^= RetryCount.GetHashCode();
      if (Timestamp != 0L) hash ^= Timestamp.GetHashCode();
      if (event_ != null) hash ^= Event.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Renders the message as JSON for logs and debugging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Routes the stream's buffer into InternalWriteTo through the IBufferMessage path.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Each tag byte is (field number << 3) | wire type. Token is field 1 with length-delimited
      // type 2, giving 8 + 2 = 10. The varint fields follow the same rule: DeviceId field 2 gives
      // 16, Module 4 gives 32, RetryCount 6 gives 48 and Timestamp 7 gives 56, while Trx field 5
      // length-delimited gives 42.
      if (Token.Length != 0) {
        output.WriteRawTag(10);
        output.WriteBytes(Token);
      }
      if (DeviceId != 0UL) {
        output.WriteRawTag(16);
        output.WriteUInt64(DeviceId);
      }
      // Enums are written as their int value, so a number outside the declared names still
      // round-trips.
      if (Module != 0) {
        output.WriteRawTag(32);
        output.WriteEnum((int) Module);
      }
      if (Trx.Length != 0) {
        output.WriteRawTag(42);
        output.WriteBytes(Trx);
      }
      if (RetryCount != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(RetryCount);
      }
      if (Timestamp != 0L) {
        output.WriteRawTag(56);
        output.WriteInt64(Timestamp);
      }
      if (event_ != null) {
        // Field 40 length-delimited gives tag 322, which needs two varint bytes. The low seven
        // bits are 322 & 127 = 66, and adding the continuation bit 128 gives 194; the next byte is
        // 322 >> 7 = 2.
        output.WriteRawTag(194, 2);
        output.WriteMessage(Event);
      }
      // Unknown fields go last, after every known field.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Mirrors InternalWriteTo term for term. Each leading 1 or 2 is the tag length, and the
      // Compute call covers the length prefix plus the payload; for example, a 3-byte Token costs
      // 1 + (1 + 3) = 5. A mismatch would corrupt the length prefix whenever this message is
      // nested in another.
      int size = 0;
      if (Token.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(Token);
      }
      if (DeviceId != 0UL) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(DeviceId);
      }
      if (Module != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Module);
      }
      if (Trx.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(Trx);
      }
      if (RetryCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RetryCount);
      }
      if (Timestamp != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Timestamp);
      }
      if (event_ != null) {
        // The 2 is there because tag 322 takes two bytes.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Event);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(PClientWebEvent other) {
      // A null source leaves this message unchanged.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so merging can never reset a field here to zero or
      // empty; assign the property directly for that.
      if (other.Token.Length != 0) {
        Token = other.Token;
      }
      if (other.DeviceId != 0UL) {
        DeviceId = other.DeviceId;
      }
      if (other.Module != 0) {
        Module = other.Module;
      }
      if (other.Trx.Length != 0) {
        Trx = other.Trx;
      }
      if (other.RetryCount != 0) {
        RetryCount = other.RetryCount;
      }
      if (other.Timestamp != 0L) {
        Timestamp = other.Timestamp;
      }
      // The nested event is merged field by field into the existing one, which is created empty
      // first if absent, rather than being replaced.
      if (other.event_ != null) {
        if (event_ == null) {
          Event = new global::ZalmeNo.Internal.Proto.Cylarel.PGameEvent();
        }
        Event.MergeFrom(other.Event);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage feeds the stream into InternalMergeFrom below. Fields already set keep
      // their values unless the input carries them.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Any tag not listed is stored as an unknown field instead of failing. This includes a
          // known field number sent with a different wire type, such as field 1 as a varint (tag
          // 8).
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // Scalars are simply reassigned, so if a field appears more than once in the input,
            // the last value wins.
            Token = input.ReadBytes();
            break;
          }
          case 16: {
            DeviceId = input.ReadUInt64();
            break;
          }
          case 32: {
            // There is no range check here: an unrecognised number is cast straight into the enum.
            Module = (global::ZalmeNo.Internal.Proto.Cylarel.PModule) input.ReadEnum();
            break;
          }
          case 42: {
            Trx = input.ReadBytes();
            break;
          }
          case 48: {
            RetryCount = input.ReadInt32();
            break;
          }
          case 56: {
            Timestamp = input.ReadInt64();
            break;
          }
          // Repeated occurrences of field 40 merge into the same event instead of replacing it.
          case 322: {
            if (event_ == null) {
              Event = new global::ZalmeNo.Internal.Proto.Cylarel.PGameEvent();
            }
            input.ReadMessage(Event);
            break;
          }
        }
      }
    }
  }
}
