/*
 * Carries three game-event messages in the Protocol Buffers wire format. The first is a jackpot
 * hit with amount and place. The second is a prize with place. The third is a jackpot hit that
 * also records shop name, token, client kind, device number and module. Writing runs WriteTo →
 * CodedOutputStream.WriteRawMessage → the private InternalWriteTo, and reading runs Parser or
 * MergeFrom(CodedInputStream) → ReadRawMessage → InternalMergeFrom, so the public entry points
 * hold no field logic of their own. CalculateSize must count exactly the bytes InternalWriteTo
 * emits, because an enclosing message writes that count as the length prefix before the body.
 * Fields at their unset value (null, zero, empty, or the named unset enum member) are skipped when
 * hashing, writing, sizing and merging, and unrecognised tags are kept in _unknownFields so they
 * survive a read-then-write round trip.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ZalmeNo.Internal.Proto.Cylarel {

#region Messages
    /// <summary>
    /// Jackpot event holding a nested PEventJackpot at field 1, a signed 64-bit amount at field 2
    /// and an unsigned place at field 3. A null Jackpot means the field is absent, so it is neither
    /// written, sized nor hashed.
    /// </summary>
    public sealed class PGameEventJackpot : pb::IMessage<PGameEventJackpot>, pb::IBufferMessage {
        /// <summary>
        /// Shared parser whose factory gives each parse a new empty instance, so parsed messages
        /// never share field state with one another.
        /// </summary>
        private static readonly pb::MessageParser<PGameEventJackpot> _parser = new pb::MessageParser<PGameEventJackpot>(() => new PGameEventJackpot());
        /// <summary>
        /// Collects fields read with tags this class has no case for; stays null until one appears
        /// and is written back after the known fields, so unrecognised data is not lost when a
        /// message is read and sent on.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;
        /// <summary>
        /// Entry point for reading bytes into a fresh PGameEventJackpot through the static _parser
        /// above.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pb::MessageParser<PGameEventJackpot> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
            // Looks this type up by its position in CylarelEventsReflection's message list, so the
            // index must stay in step with that list; JsonFormatter in ToString reads field names
            // through this descriptor.
            get { return global::ZalmeNo.Internal.Proto.Cylarel.CylarelEventsReflection.Descriptor.MessageTypes[38]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          // Explicit interface member so code holding only an IMessage reaches the same descriptor
          // as the static property.
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public PGameEventJackpot() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public PGameEventJackpot(PGameEventJackpot other) : this() {
          // Deep-copies the nested jackpot so later edits to the clone's jackpot never reach the
          // source; the scalars copy by assignment, and the unknown-field set is cloned as well.
          jackpot_ = other.jackpot_ != null ? other.jackpot_.Clone() : null;
          amount_ = other.amount_;
          place_ = other.place_;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public PGameEventJackpot Clone() {
          // Returns a deep copy by way of the copy constructor.
          return new PGameEventJackpot(this);
        }

        /// <summary>Field number for the "jackpot" field.</summary>
        public const int JackpotFieldNumber = 1;
        /// <summary>
        /// Null means absent; this setter accepts null, unlike the string and bytes setters of
        /// PGameEventGlobalJackpot.
        /// </summary>
        private PEventJackpot jackpot_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public PEventJackpot Jackpot {
          get { return jackpot_; }
          set {
            jackpot_ = value;
          }
        }

        /// <summary>Field number for the "amount" field.</summary>
        public const int AmountFieldNumber = 2;
        /// <summary>
        /// Zero is the unset value and is never written, so a receiver cannot tell an explicit zero
        /// amount from a missing one.
        /// </summary>
        private long amount_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public long Amount {
          get { return amount_; }
          set {
            amount_ = value;
          }
        }

        /// <summary>Field number for the "place" field.</summary>
        public const int PlaceFieldNumber = 3;
        /// <summary>
        /// Same zero-means-unset rule as Amount: a place of 0 does not appear on the wire.
        /// </summary>
        private uint place_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public uint Place {
          get { return place_; }
          set {
            place_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other) {
          // Any non-PGameEventJackpot argument, including null, becomes null through the as-cast
          // and so compares unequal.
          return Equals(other as PGameEventJackpot);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(PGameEventJackpot other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          // object.Equals treats two null jackpots as equal, and one null against a non-null as
          // unequal; otherwise it uses PEventJackpot's own Equals.
          if (!object.Equals(Jackpot, other.Jackpot)) return false;
          if (Amount != other.Amount) return false;
          if (Place != other.Place) return false;
          // Unknown fields count toward equality, so two messages with identical known fields but
          // different unrecognised data compare unequal.
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode() {
          // Starts at 1 and XORs in the hash of each set field. For example, Amount 5 and Place 5
          // both hash to 5 and cancel out, giving 1, the same as an empty message; such collisions
          // are allowed because Equals still separates them.
          int hash = 1;
          if (jackpot_ != null) hash ^= Jackpot.GetHashCode();
          if (Amount != 0L) hash ^= Amount.GetHashCode();
          if (Place != 0) hash ^= Place.GetHashCode();
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString() {
          // Renders the message as JSON for logs and debugging.
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output) {
          // Hands off to the buffer-based writer, which calls InternalWriteTo below.
          output.WriteRawMessage(this);
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          // Tag 10 is field 1 with wire type 2 (1 << 3 | 2): a length-delimited nested message,
          // written as its byte size followed by its body.
          if (jackpot_ != null) {
            output.WriteRawTag(10);
            output.WriteMessage(Jackpot);
          }
          // Tag 16 is field 2 as a varint (2 << 3 | 0); int64 uses no zigzag encoding, so any
          // negative amount takes ten bytes.
          if (Amount != 0L) {
            output.WriteRawTag(16);
            output.WriteInt64(Amount);
          }
          // Tag 24 is field 3 as a varint (3 << 3 | 0).
          if (Place != 0) {
            output.WriteRawTag(24);
            output.WriteUInt32(Place);
          }
          // Unknown fields go last, after the known fields in ascending field-number order.
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize() {
          // Each set field costs one tag byte, since every field number here is below 16, plus its
          // payload, and ComputeMessageSize includes the nested length prefix. For example, Amount
          // 300 needs a two-byte varint, so that field adds 3.
          int size = 0;
          if (jackpot_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(Jackpot);
          }
          if (Amount != 0L) {
            size += 1 + pb::CodedOutputStream.ComputeInt64Size(Amount);
          }
          if (Place != 0) {
            size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Place);
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(PGameEventJackpot other) {
          // A null source is a no-op rather than an error.
          if (other == null) {
            return;
          }
          // A set nested jackpot is merged into the existing one field by field instead of
          // replacing it, and an empty target is created first when none exists.
          if (other.jackpot_ != null) {
            if (jackpot_ == null) {
              Jackpot = new global::ZalmeNo.Internal.Proto.Cylarel.PEventJackpot();
            }
            Jackpot.MergeFrom(other.Jackpot);
          }
          // Scalars overwrite only when the source is non-zero, so a merge can never reset a value
          // back to zero.
          if (other.Amount != 0L) {
            Amount = other.Amount;
          }
          if (other.Place != 0) {
            Place = other.Place;
          }
          // Combines both unknown-field sets; either side may be null.
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
          // Fields already set stay unless the input overwrites them, so a plain parse needs a
          // fresh instance; the Parser property provides one.
          input.ReadRawMessage(this);
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
          // ReadTag returns 0 at the end of the message or input, which ends the loop.
          while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
              default:
                // Any tag with no case, including a known field number sent with an unexpected
                // wire type, is kept as an unknown field instead of raising an error.
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                break;
              case 10: {
                // A second occurrence of field 1 merges into the jackpot already read rather than
                // replacing it, following protobuf's rule for embedded messages.
                if (jackpot_ == null) {
                  Jackpot = new global::ZalmeNo.Internal.Proto.Cylarel.PEventJackpot();
                }
                input.ReadMessage(Jackpot);
                break;
              }
              case 16: {
                // A repeated scalar simply overwrites, so the last value on the wire wins.
                Amount = input.ReadInt64();
                break;
              }
              case 24: {
                Place = input.ReadUInt32();
                break;
              }
            }
          }
        }

      }

      /// <summary>
      /// Prize event holding a nested PEventPrize at field 1 and a place at field 2; it has no
      /// amount, and otherwise copies, compares and serialises the same way as PGameEventJackpot.
      /// </summary>
      public sealed class PGameEventPrize : pb::IMessage<PGameEventPrize>, pb::IBufferMessage {
        private static readonly pb::MessageParser<PGameEventPrize> _parser = new pb::MessageParser<PGameEventPrize>(() => new PGameEventPrize());
        private pb::UnknownFieldSet _unknownFields;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pb::MessageParser<PGameEventPrize> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
            // Index 39 in the same descriptor list, directly after the jackpot event's 38; it must
            // stay in step with that list.
            get { return global::ZalmeNo.Internal.Proto.Cylarel.CylarelEventsReflection.Descriptor.MessageTypes[39]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public PGameEventPrize() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public PGameEventPrize(PGameEventPrize other) : this() {
          // Deep-copies the nested prize so the clone owns its own instance; Place copies by
          // value.
          prize_ = other.prize_ != null ? other.prize_.Clone() : null;
          place_ = other.place_;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public PGameEventPrize Clone() {
          return new PGameEventPrize(this);
        }

        /// <summary>Field number for the "prize" field.</summary>
        public const int PrizeFieldNumber = 1;
        private PEventPrize prize_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public PEventPrize Prize {
          get { return prize_; }
          set {
            prize_ = value;
          }
        }

        /// <summary>Field number for the "place" field.</summary>
        public const int PlaceFieldNumber = 2;
        /// <summary>
        /// Place is field 2 here, so its tag is 16, not the 24 used by both jackpot messages; the
        /// same place value therefore encodes to different bytes depending on the message type.
        /// </summary>
        private uint place_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public uint Place {
          get { return place_; }
          set {
            place_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other) {
          return Equals(other as PGameEventPrize);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(PGameEventPrize other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          // Two null prizes compare equal; otherwise PEventPrize's own Equals decides.
          if (!object.Equals(Prize, other.Prize)) return false;
          if (Place != other.Place) return false;
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode() {
          // XOR of set fields seeded with 1; an unset prize and a zero place leave the hash at 1.
          int hash = 1;
          if (prize_ != null) hash ^= Prize.GetHashCode();
          if (Place != 0) hash ^= Place.GetHashCode();
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output) {
          output.WriteRawMessage(this);
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          if (prize_ != null) {
            // Tag 10 again marks field 1 as a length-delimited message, here the PEventPrize.
            output.WriteRawTag(10);
            output.WriteMessage(Prize);
          }
          if (Place != 0) {
            // Tag 16 is field 2 as a varint and carries Place in this message.
            output.WriteRawTag(16);
            output.WriteUInt32(Place);
          }
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize() {
          // With Prize absent and Place 7, the size is 1 tag byte plus 1 varint byte, which makes
          // 2.
          int size = 0;
          if (prize_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(Prize);
          }
          if (Place != 0) {
            size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Place);
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(PGameEventPrize other) {
          if (other == null) {
            return;
          }
          // Merges into the existing prize instead of replacing it, creating one when the target
          // has none.
          if (other.prize_ != null) {
            if (prize_ == null) {
              Prize = new global::ZalmeNo.Internal.Proto.Cylarel.PEventPrize();
            }
            Prize.MergeFrom(other.Prize);
          }
          // A zero place in the source leaves this message's place unchanged.
          if (other.Place != 0) {
            Place = other.Place;
          }
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
          input.ReadRawMessage(this);
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
          // Loops until ReadTag reports the end of the message with 0.
          while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
              default:
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                break;
              case 10: {
                if (prize_ == null) {
                  Prize = new global::ZalmeNo.Internal.Proto.Cylarel.PEventPrize();
                }
                input.ReadMessage(Prize);
                break;
              }
              // Place arrives under tag 16 to match the write side; a place sent with tag 24 would
              // land in unknown fields.
              case 16: {
                Place = input.ReadUInt32();
                break;
              }
            }
          }
        }

      }

      /// <summary>
      /// Jackpot event that adds shop name, opaque token, client kind, device number and module at
      /// fields 4 to 8. Fields 1 to 3 use the same tags and types as PGameEventJackpot, so bytes
      /// from that type parse here with the extra fields unset, and in the other direction fields 4
      /// to 8 become unknown fields.
      /// </summary>
      public sealed class PGameEventGlobalJackpot : pb::IMessage<PGameEventGlobalJackpot>, pb::IBufferMessage {
        private static readonly pb::MessageParser<PGameEventGlobalJackpot> _parser = new pb::MessageParser<PGameEventGlobalJackpot>(() => new PGameEventGlobalJackpot());
        private pb::UnknownFieldSet _unknownFields;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pb::MessageParser<PGameEventGlobalJackpot> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
            // Index 40 in the shared descriptor list; it must stay in step with that list.
            get { return global::ZalmeNo.Internal.Proto.Cylarel.CylarelEventsReflection.Descriptor.MessageTypes[40]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public PGameEventGlobalJackpot() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public PGameEventGlobalJackpot(PGameEventGlobalJackpot other) : this() {
          // The nested jackpot is cloned so the copy owns its own instance.
          jackpot_ = other.jackpot_ != null ? other.jackpot_.Clone() : null;
          amount_ = other.amount_;
          place_ = other.place_;
          // String and ByteString are immutable, so sharing their references still gives an
          // independent copy; enums and numbers copy by value.
          shopName_ = other.shopName_;
          token_ = other.token_;
          clientId_ = other.clientId_;
          deviceId_ = other.deviceId_;
          module_ = other.module_;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public PGameEventGlobalJackpot Clone() {
          return new PGameEventGlobalJackpot(this);
        }

        /// <summary>Field number for the "jackpot" field.</summary>
        public const int JackpotFieldNumber = 1;
        private PEventJackpot jackpot_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public PEventJackpot Jackpot {
          get { return jackpot_; }
          set {
            jackpot_ = value;
          }
        }

        /// <summary>Field number for the "amount" field.</summary>
        public const int AmountFieldNumber = 2;
        private long amount_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public long Amount {
          get { return amount_; }
          set {
            amount_ = value;
          }
        }

        /// <summary>Field number for the "place" field.</summary>
        public const int PlaceFieldNumber = 3;
        private uint place_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public uint Place {
          get { return place_; }
          set {
            place_ = value;
          }
        }

        /// <summary>Field number for the "shop_name" field.</summary>
        public const int ShopNameFieldNumber = 4;
        /// <summary>
        /// Starts empty rather than null, and the setter rejects null with ArgumentNullException,
        /// so the Length checks below never meet null.
        /// </summary>
        private string shopName_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public string ShopName {
          get { return shopName_; }
          set {
            shopName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "token" field.</summary>
        public const int TokenFieldNumber = 5;
        /// <summary>
        /// Opaque bytes that start as ByteString.Empty and, like ShopName, refuse null; an empty
        /// token is not written, so it is indistinguishable from an unset one.
        /// </summary>
        private pb::ByteString token_ = pb::ByteString.Empty;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public pb::ByteString Token {
          get { return token_; }
          set {
            token_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "client_id" field.</summary>
        public const int ClientIdFieldNumber = 6;
        /// <summary>
        /// Enum field; a value equal to PClient.Unknown counts as unset and is never written,
        /// hashed or merged.
        /// </summary>
        private global::ZalmeNo.Internal.Proto.Cylarel.PClient clientId_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::ZalmeNo.Internal.Proto.Cylarel.PClient ClientId {
          get { return clientId_; }
          set {
            clientId_ = value;
          }
        }

        /// <summary>Field number for the "device_id" field.</summary>
        public const int DeviceIdFieldNumber = 7;
        /// <summary>
        /// Unsigned 64-bit varint; a value with the top bit set takes ten bytes on the wire.
        /// </summary>
        private ulong deviceId_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ulong DeviceId {
          get { return deviceId_; }
          set {
            deviceId_ = value;
          }
        }

        /// <summary>Field number for the "module" field.</summary>
        public const int ModuleFieldNumber = 8;
        /// <summary>
        /// Module counts as unset when it equals PModule.PGamesUnknownOrAll.
        /// </summary>
        private global::ZalmeNo.Internal.Proto.Cylarel.PModule module_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::ZalmeNo.Internal.Proto.Cylarel.PModule Module {
          get { return module_; }
          set {
            module_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other) {
          // Any argument that is not this type becomes null through the as-cast and compares
          // unequal.
          return Equals(other as PGameEventGlobalJackpot);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(PGameEventGlobalJackpot other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          // Two null jackpots match; otherwise PEventJackpot's Equals compares their contents.
          if (!object.Equals(Jackpot, other.Jackpot)) return false;
          if (Amount != other.Amount) return false;
          if (Place != other.Place) return false;
          // String inequality here compares characters ordinally, not references.
          if (ShopName != other.ShopName) return false;
          // ByteString's != operator compares byte contents, so equal tokens held in different
          // instances still match.
          if (Token != other.Token) return false;
          // Enum values compare by their underlying numbers, including numbers the enum does not
          // name.
          if (ClientId != other.ClientId) return false;
          if (DeviceId != other.DeviceId) return false;
          if (Module != other.Module) return false;
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode() {
          // Seeded with 1 and XORed with each set field; empty strings and tokens and the unset
          // enum members are skipped, in the same way as when writing.
          int hash = 1;
          if (jackpot_ != null) hash ^= Jackpot.GetHashCode();
          if (Amount != 0L) hash ^= Amount.GetHashCode();
          if (Place != 0) hash ^= Place.GetHashCode();
          if (ShopName.Length != 0) hash ^= ShopName.GetHashCode();
          if (Token.Length != 0) hash ^= Token.GetHashCode();
          if (ClientId != global::ZalmeNo.Internal.Proto.Cylarel.PClient.Unknown) hash ^= ClientId.GetHashCode();
          if (DeviceId != 0UL) hash ^= DeviceId.GetHashCode();
          if (Module != global::ZalmeNo.Internal.Proto.Cylarel.PModule.PGamesUnknownOrAll) hash ^= Module.GetHashCode();
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output) {
          output.WriteRawMessage(this);
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          // Fields are emitted in ascending field-number order, 1 through 8, then the unknown
          // fields.
          if (jackpot_ != null) {
            output.WriteRawTag(10);
            output.WriteMessage(Jackpot);
          }
          if (Amount != 0L) {
            output.WriteRawTag(16);
            output.WriteInt64(Amount);
          }
          if (Place != 0) {
            output.WriteRawTag(24);
            output.WriteUInt32(Place);
          }
          if (ShopName.Length != 0) {
            // Tag 34 is field 4, length-delimited (4 << 3 | 2); the string is written as its UTF-8
            // byte length followed by the bytes.
            output.WriteRawTag(34);
            output.WriteString(ShopName);
          }
          if (Token.Length != 0) {
            // Tag 42 is field 5, length-delimited (5 << 3 | 2), written as the length followed by
            // the raw token bytes.
            output.WriteRawTag(42);
            output.WriteBytes(Token);
          }
          if (ClientId != global::ZalmeNo.Internal.Proto.Cylarel.PClient.Unknown) {
            // Tag 48 is field 6 as a varint (6 << 3 | 0); the enum goes out as its int value, and
            // a negative value would take ten bytes.
            output.WriteRawTag(48);
            output.WriteEnum((int) ClientId);
          }
          if (DeviceId != 0UL) {
            // Tag 56 is field 7 as a varint (7 << 3 | 0).
            output.WriteRawTag(56);
            output.WriteUInt64(DeviceId);
          }
          if (Module != global::ZalmeNo.Internal.Proto.Cylarel.PModule.PGamesUnknownOrAll) {
            // Tag 64 is field 8 as a varint (8 << 3 | 0); it is still a single tag byte because
            // field numbers up to 15 fit in one.
            output.WriteRawTag(64);
            output.WriteEnum((int) Module);
          }
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize() {
          // Mirrors InternalWriteTo field by field. For example, ShopName "abc" costs 1 tag byte,
          // 1 length byte and 3 data bytes, 5 in all; ComputeStringSize counts UTF-8 bytes rather
          // than characters, so non-ASCII names cost more.
          int size = 0;
          if (jackpot_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(Jackpot);
          }
          if (Amount != 0L) {
            size += 1 + pb::CodedOutputStream.ComputeInt64Size(Amount);
          }
          if (Place != 0) {
            size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Place);
          }
          if (ShopName.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(ShopName);
          }
          if (Token.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeBytesSize(Token);
          }
          if (ClientId != global::ZalmeNo.Internal.Proto.Cylarel.PClient.Unknown) {
            size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ClientId);
          }
          if (DeviceId != 0UL) {
            size += 1 + pb::CodedOutputStream.ComputeUInt64Size(DeviceId);
          }
          if (Module != global::ZalmeNo.Internal.Proto.Cylarel.PModule.PGamesUnknownOrAll) {
            size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Module);
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(PGameEventGlobalJackpot other) {
          // A null source leaves this message untouched.
          if (other == null) {
            return;
          }
          // The nested jackpot is merged into, not replaced, so fields set only on this side
          // survive.
          if (other.jackpot_ != null) {
            if (jackpot_ == null) {
              Jackpot = new global::ZalmeNo.Internal.Proto.Cylarel.PEventJackpot();
            }
            Jackpot.MergeFrom(other.Jackpot);
          }
          if (other.Amount != 0L) {
            Amount = other.Amount;
          }
          if (other.Place != 0) {
            Place = other.Place;
          }
          // Empty source strings and tokens are skipped, so a merge cannot clear ShopName or
          // Token.
          if (other.ShopName.Length != 0) {
            ShopName = other.ShopName;
          }
          if (other.Token.Length != 0) {
            Token = other.Token;
          }
          // Enum fields copy only when the source is not at its unset member; Unknown or
          // PGamesUnknownOrAll in the source keeps the current value.
          if (other.ClientId != global::ZalmeNo.Internal.Proto.Cylarel.PClient.Unknown) {
            ClientId = other.ClientId;
          }
          // A zero device number in the source leaves DeviceId unchanged.
          if (other.DeviceId != 0UL) {
            DeviceId = other.DeviceId;
          }
          if (other.Module != global::ZalmeNo.Internal.Proto.Cylarel.PModule.PGamesUnknownOrAll) {
            Module = other.Module;
          }
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
          // Keeps existing field values unless the input overwrites them; start from a fresh
          // instance for a plain parse.
          input.ReadRawMessage(this);
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
          // ReadTag yields 0 at the end of input, which stops the loop.
          while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
              default:
                // Tags with no case, including known field numbers sent with an unexpected wire
                // type, are kept as unknown fields.
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                break;
              case 10: {
                // A repeated field 1 merges into the jackpot already read rather than replacing
                // it.
                if (jackpot_ == null) {
                  Jackpot = new global::ZalmeNo.Internal.Proto.Cylarel.PEventJackpot();
                }
                input.ReadMessage(Jackpot);
                break;
              }
              case 16: {
                Amount = input.ReadInt64();
                break;
              }
              case 24: {
                Place = input.ReadUInt32();
                break;
              }
              case 34: {
                // Decodes the declared number of bytes as UTF-8 and assigns them through the
                // null-checking setter.
                ShopName = input.ReadString();
                break;
              }
              case 42: {
                // Reads the length-prefixed bytes into Token; a later occurrence of tag 42
                // replaces the earlier one.
                Token = input.ReadBytes();
                break;
              }
              case 48: {
                // The raw int is cast without a range check, so a number PClient does not name is
                // kept as-is and written back unchanged.
                ClientId = (global::ZalmeNo.Internal.Proto.Cylarel.PClient) input.ReadEnum();
                break;
              }
              case 56: {
                // A repeated tag 56 overwrites the earlier device number; the last one wins.
                DeviceId = input.ReadUInt64();
                break;
              }
              case 64: {
                // Cast without a range check like ClientId, so unnamed module numbers pass through
                // a round trip unchanged.
                Module = (global::ZalmeNo.Internal.Proto.Cylarel.PModule) input.ReadEnum();
                break;
              }
            }
          }
        }

      }

#endregion

}

#endregion Designer generated code
