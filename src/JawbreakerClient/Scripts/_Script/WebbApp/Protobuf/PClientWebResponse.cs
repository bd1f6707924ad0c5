/*
 * Holds a server reply message and converts it to and from the protobuf wire format. The reply
 * carries a transaction byte string, a status enum, a status description and four optional nested
 * messages: pilot, ping, event and billing counters. WriteTo passes through InternalWriteTo, which
 * writes each field in field-number order only when it is non-default or non-null, and
 * CalculateSize has to count the same bytes. MergeFrom(CodedInputStream) and the static Parser
 * feed InternalMergeFrom, which switches on wire tags, merges nested messages into any already
 * present and keeps unrecognised tags in _unknownFields for later output. Equals, GetHashCode,
 * Clone and MergeFrom(other) cover all seven fields and the unknown set.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ZalmeNo.Internal.Proto.Cylarel {
  public sealed class PClientWebResponse : pb::IMessage<PClientWebResponse>, pb::IBufferMessage {
    /// <summary>
    /// Shared parser whose factory yields an empty instance that InternalMergeFrom then fills.
    /// </summary>
    private static readonly pb::MessageParser<PClientWebResponse> _parser = new pb::MessageParser<PClientWebResponse>(() => new PClientWebResponse());
    /// <summary>
    /// Holds tags this class does not handle, or null if none were read. These fields are written
    /// after the known ones so a round trip preserves them.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<PClientWebResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Takes entry 1 of the CylarelWebReflection file descriptor's message types. The index must
      // match this message's position there, or reflection-based code will describe the wrong
      // type.
      get { return global::ZalmeNo.Internal.Proto.Cylarel.CylarelWebReflection.Descriptor.MessageTypes[1]; }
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
    public PClientWebResponse() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PClientWebResponse(PClientWebResponse other) : this() {
      trx_ = other.trx_;
      status_ = other.status_;
      statusDescription_ = other.statusDescription_;
      // All four nested messages are cloned deeply, so editing a nested message on the copy leaves
      // the original untouched. Trx and StatusDescription are immutable and can be shared.
      pilot_ = other.pilot_ != null ? other.pilot_.Clone() : null;
      ping_ = other.ping_ != null ? other.ping_.Clone() : null;
      event_ = other.event_ != null ? other.event_.Clone() : null;
      billingCounters_ = other.billingCounters_ != null ? other.billingCounters_.Clone() : null;
      // Unknown fields are copied too, so the clone serializes to the same bytes.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PClientWebResponse Clone() {
      return new PClientWebResponse(this);
    }

    /// <summary>Field number for the "trx" field.</summary>
    public const int TrxFieldNumber = 5;
    /// <summary>
    /// Field 5 and tag 42 match Trx in PClientWebEvent, so both messages encode the transaction
    /// bytes the same way.
    /// </summary>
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

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 6;
    /// <summary>
    /// Zero is the default status and is left off the wire, so a reader sees a missing status as 0.
    /// </summary>
    private global::ZalmeNo.Internal.Proto.Cylarel.PWebStatus status_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::ZalmeNo.Internal.Proto.Cylarel.PWebStatus Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "status_description" field.</summary>
    public const int StatusDescriptionFieldNumber = 7;
    /// <summary>
    /// The empty string is the default and is never written. The setter rejects null, so clear the
    /// field with an empty string.
    /// </summary>
    private string statusDescription_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string StatusDescription {
      get { return statusDescription_; }
      set {
        statusDescription_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "pilot" field.</summary>
    public const int PilotFieldNumber = 21;
    /// <summary>
    /// Nested messages are null when absent. Their setters accept null to clear them, and each is
    /// written only when it is non-null.
    /// </summary>
    private global::ZalmeNo.Internal.Proto.Cylarel.PPilotGameResponse pilot_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::ZalmeNo.Internal.Proto.Cylarel.PPilotGameResponse Pilot {
      get { return pilot_; }
      set {
        pilot_ = value;
      }
    }

    /// <summary>Field number for the "ping" field.</summary>
    public const int PingFieldNumber = 32;
    private global::ZalmeNo.Internal.Proto.Cylarel.PPing ping_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::ZalmeNo.Internal.Proto.Cylarel.PPing Ping {
      get { return ping_; }
      set {
        ping_ = value;
      }
    }

    /// <summary>Field number for the "event" field.</summary>
    public const int EventFieldNumber = 40;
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

    /// <summary>Field number for the "billing_counters" field.</summary>
    public const int BillingCountersFieldNumber = 100;
    private global::ZalmeNo.Internal.Proto.Cylarel.PWebBillingCounters billingCounters_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::ZalmeNo.Internal.Proto.Cylarel.PWebBillingCounters BillingCounters {
      get { return billingCounters_; }
      set {
        billingCounters_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as PClientWebResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(PClientWebResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Trx compares by content and StatusDescription by ordinal string equality.
      if (Trx != other.Trx) return false;
      if (Status != other.Status) return false;
      if (StatusDescription != other.StatusDescription) return false;
      // Each nested message compares with object.Equals, so two nulls match and two present
      // messages compare their fields.
      if (!object.Equals(Pilot, other.Pilot)) return false;
      if (!object.Equals(Ping, other.Ping)) return false;
      if (!object.Equals(Event, other.Event)) return false;
      if (!object.Equals(BillingCounters, other.BillingCounters)) return false;
      // Unknown fields count too, so messages that differ only in unrecognised data are unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only non-default or non-null fields, which keeps the hash
      // consistent with Equals.
      int hash = 1;
      if (Trx.Length != 0) hash ^= Trx.GetHashCode();
      if (Status != 0) hash ^= Status.GetHashCode();
      // Checking Length keeps an empty description out of the hash, matching how it is left off
      // the wire.
      if (StatusDescription.Length != 0) hash ^= StatusDescription.GetHashCode();
      if (pilot_ != null) hash ^= Pilot.GetHashCode();
      if (ping_ != null) hash ^= Ping.GetHashCode();
      if (event_ != null) hash ^= Event.GetHashCode();
      if (billingCounters_ != null) hash ^= BillingCounters.GetHashCode();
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
      // Tags follow (field << 3) | wire type: Trx field 5 length-delimited gives 42, Status field
      // 6 varint gives 48, and StatusDescription field 7 length-delimited gives 58.
      if (Trx.Length != 0) {
        output.WriteRawTag(42);
        output.WriteBytes(Trx);
      }
      if (Status != 0) {
        output.WriteRawTag(48);
        output.WriteEnum((int) Status);
      }
      if (StatusDescription.Length != 0) {
        output.WriteRawTag(58);
        output.WriteString(StatusDescription);
      }
      if (pilot_ != null) {
        // Pilot is field 21 length-delimited, which gives tag 170. As a varint, the low seven bits
        // are 170 & 127 = 42, and adding the continuation bit 128 gives 170; the next byte is 170
        // >> 7 = 1.
        output.WriteRawTag(170, 1);
        output.WriteMessage(Pilot);
      }
      if (ping_ != null) {
        // Ping field 32 gives tag 258, encoded as 258 & 127 = 2 plus 128 = 130, followed by 258 >>
        // 7 = 2.
        output.WriteRawTag(130, 2);
        output.WriteMessage(Ping);
      }
      if (event_ != null) {
        // Event field 40 gives tag 322, encoded as 66 + 128 = 194, followed by 322 >> 7 = 2.
        output.WriteRawTag(194, 2);
        output.WriteMessage(Event);
      }
      if (billingCounters_ != null) {
        // BillingCounters field 100 gives tag 802, encoded as 802 & 127 = 34 plus 128 = 162,
        // followed by 802 >> 7 = 6.
        output.WriteRawTag(162, 6);
        output.WriteMessage(BillingCounters);
      }
      // Unknown fields are written after every known field.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Mirrors InternalWriteTo term for term, and the two must agree or a length prefix around
      // this message goes wrong. For example, a StatusDescription of "OK" costs 1 tag byte + 1
      // length byte + 2 UTF-8 bytes = 4.
      int size = 0;
      if (Trx.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(Trx);
      }
      if (Status != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (StatusDescription.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(StatusDescription);
      }
      if (pilot_ != null) {
        // Each nested field adds 2 because tags 170, 258, 322 and 802 all lie between 128 and
        // 16383, which makes every one of them a two-byte varint.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Pilot);
      }
      if (ping_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Ping);
      }
      if (event_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Event);
      }
      if (billingCounters_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(BillingCounters);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(PClientWebResponse other) {
      // A null source leaves this message unchanged.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so a merge cannot reset Trx, Status or
      // StatusDescription to empty or zero.
      if (other.Trx.Length != 0) {
        Trx = other.Trx;
      }
      if (other.Status != 0) {
        Status = other.Status;
      }
      if (other.StatusDescription.Length != 0) {
        StatusDescription = other.StatusDescription;
      }
      // Each nested message present in the source is merged field by field into this one's, which
      // is created empty first if missing, rather than being replaced.
      if (other.pilot_ != null) {
        if (pilot_ == null) {
          Pilot = new global::ZalmeNo.Internal.Proto.Cylarel.PPilotGameResponse();
        }
        Pilot.MergeFrom(other.Pilot);
      }
      if (other.ping_ != null) {
        if (ping_ == null) {
          Ping = new global::ZalmeNo.Internal.Proto.Cylarel.PPing();
        }
        Ping.MergeFrom(other.Ping);
      }
      if (other.event_ != null) {
        if (event_ == null) {
          Event = new global::ZalmeNo.Internal.Proto.Cylarel.PGameEvent();
        }
        Event.MergeFrom(other.Event);
      }
      if (other.billingCounters_ != null) {
        if (billingCounters_ == null) {
          BillingCounters = new global::ZalmeNo.Internal.Proto.Cylarel.PWebBillingCounters();
        }
        BillingCounters.MergeFrom(other.BillingCounters);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage feeds the stream into InternalMergeFrom; fields not in the input keep their
      // current values.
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
          // Unlisted tags, including a known field number sent with another wire type, are kept as
          // unknown fields instead of raising an error.
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 42: {
            Trx = input.ReadBytes();
            break;
          }
          case 48: {
            // There is no range check: an unrecognised number is cast straight into the enum.
            Status = (global::ZalmeNo.Internal.Proto.Cylarel.PWebStatus) input.ReadEnum();
            break;
          }
          case 58: {
            // ReadString decodes UTF-8. A repeated field 7 is simply reassigned, so the last value
            // wins.
            StatusDescription = input.ReadString();
            break;
          }
          // Case values are whole decoded tag numbers, not the two wire bytes: 170, 258, 322 and
          // 802 correspond to fields 21, 32, 40 and 100.
          case 170: {
            if (pilot_ == null) {
              Pilot = new global::ZalmeNo.Internal.Proto.Cylarel.PPilotGameResponse();
            }
            // Repeated occurrences of a nested field merge into the same instance instead of
            // replacing it.
            input.ReadMessage(Pilot);
            break;
          }
          case 258: {
            if (ping_ == null) {
              Ping = new global::ZalmeNo.Internal.Proto.Cylarel.PPing();
            }
            input.ReadMessage(Ping);
            break;
          }
          case 322: {
            if (event_ == null) {
              Event = new global::ZalmeNo.Internal.Proto.Cylarel.PGameEvent();
            }
            input.ReadMessage(Event);
            break;
          }
          // Billing counters use field 100, the highest tag here, but they are parsed the same way
          // as the other nested messages.
          case 802: {
            if (billingCounters_ == null) {
              BillingCounters = new global::ZalmeNo.Internal.Proto.Cylarel.PWebBillingCounters();
            }
            input.ReadMessage(BillingCounters);
            break;
          }
        }
      }
    }
  }
}
