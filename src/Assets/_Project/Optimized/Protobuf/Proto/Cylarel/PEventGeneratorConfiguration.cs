/*
 * Holds one protobuf message of configuration values and converts it to and from the protobuf wire
 * format. The values are a name, a repeated list of PEventPrizePoolConfiguration messages, an
 * optional nested PEventGeneratorConfigurationPilot, a PModule enum, a double, a bool and several
 * unsigned integers. Parsing goes through Parser or MergeFrom(CodedInputStream) into
 * InternalMergeFrom. Writing goes through WriteTo into InternalWriteTo, whose byte count
 * CalculateSize has to reproduce exactly. Scalars at zero, false or empty and a null Pilot are
 * treated as absent and are skipped when writing, hashing and merging, while unrecognized tags are
 * kept in _unknownFields and written back after the known fields.
 */
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace ZalmeNo.Internal.Proto.Cylarel {

    #region Messages
    public sealed class PEventGeneratorConfiguration : pb::IMessage<PEventGeneratorConfiguration>
        , pb::IBufferMessage
        ,     global::System.IEquatable<PEventGeneratorConfiguration>, pb::IDeepCloneable<PEventGeneratorConfiguration> {
        /// <summary>
        /// Shared parser whose factory makes a fresh empty instance for each parse, which is then
        /// filled from the input.
        /// </summary>
        private static readonly pb::MessageParser<PEventGeneratorConfiguration> _parser = new pb::MessageParser<PEventGeneratorConfiguration>(() => new PEventGeneratorConfiguration());
        /// <summary>
        /// Null until an unrecognized tag is read or merged in; each member here either tests it
        /// for null or hands it to an UnknownFieldSet helper or to object.Equals.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public static pb::MessageParser<PEventGeneratorConfiguration> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
            // Picks entry 24 of the shared file descriptor's message list, so this index has to
            // match this message's position there.
            get { return global::ZalmeNo.Internal.Proto.Cylarel.CylarelEventsReflection.Descriptor.MessageTypes[24]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        /// <summary>Field number for the "name" field.</summary>
        public const int NameFieldNumber = 1;
        /// <summary>
        /// Starts as the empty string, and the Name setter rejects null, so name_ is never null and
        /// the Name.Length checks below need no null test.
        /// </summary>
        private string name_ = "";

        /// <summary>Field number for the "prize_pools" field.</summary>
        public const int PrizePoolsFieldNumber = 2;
        /// <summary>
        /// Tag 18 is field 2 with wire type 2 (2 &lt;&lt; 3 | 2); each prize pool is its own
        /// length-prefixed entry, and the element parser builds each one when reading.
        /// </summary>
        private static readonly pb::FieldCodec<global::ZalmeNo.Internal.Proto.Cylarel.PEventPrizePoolConfiguration> _repeated_prizePools_codec
            = pb::FieldCodec.ForMessage(18, global::ZalmeNo.Internal.Proto.Cylarel.PEventPrizePoolConfiguration.Parser);
        /// <summary>
        /// Readonly and exposed without a setter, so callers edit the list in place; only the copy
        /// constructor assigns a different list.
        /// </summary>
        private readonly pbc::RepeatedField<global::ZalmeNo.Internal.Proto.Cylarel.PEventPrizePoolConfiguration> prizePools_ = new pbc::RepeatedField<global::ZalmeNo.Internal.Proto.Cylarel.PEventPrizePoolConfiguration>();

        /// <summary>Field number for the "prize_pool_hours" field.</summary>
        public const int PrizePoolHoursFieldNumber = 3;
        private ulong prizePoolHours_;

        /// <summary>Field number for the "drop_account" field.</summary>
        public const int DropAccountFieldNumber = 4;
        private double dropAccount_;

        /// <summary>Field number for the "lucky_account" field.</summary>
        public const int LuckyAccountFieldNumber = 5;
        private uint luckyAccount_;

        /// <summary>Field number for the "module" field.</summary>
        public const int ModuleFieldNumber = 6;
        /// <summary>
        /// Starts at enum value 0, which the writer treats as absent; any int can be stored because
        /// a C# enum cast does not restrict values to the named members.
        /// </summary>
        private global::ZalmeNo.Internal.Proto.Cylarel.PModule module_ = 0;

        /// <summary>Field number for the "pilot" field.</summary>
        public const int PilotFieldNumber = 10;
        /// <summary>
        /// Null means no Pilot is set; every method that touches it checks for null first or
        /// creates an empty one before using it.
        /// </summary>
        private global::ZalmeNo.Internal.Proto.Cylarel.PEventGeneratorConfigurationPilot pilot_;

        /// <summary>Field number for the "pilot_boost" field.</summary>
        public const int PilotBoostFieldNumber = 14;
        private bool pilotBoost_;

        /// <summary>Field number for the "min_start_kf" field.</summary>
        public const int MinStartKfFieldNumber = 20;
        /// <summary>
        /// Fields 20 to 24 have tags above 127, so each of their tags takes two varint bytes on the
        /// wire.
        /// </summary>
        private uint minStartKf_;

        /// <summary>Field number for the "max_start_kf" field.</summary>
        public const int MaxStartKfFieldNumber = 21;
        private uint maxStartKf_;

        /// <summary>Field number for the "min_delay_time" field.</summary>
        public const int MinDelayTimeFieldNumber = 22;
        private uint minDelayTime_;

        /// <summary>Field number for the "max_delay_time" field.</summary>
        public const int MaxDelayTimeFieldNumber = 23;
        private uint maxDelayTime_;

        /// <summary>Field number for the "time_before_end" field.</summary>
        public const int TimeBeforeEndFieldNumber = 24;
        private uint timeBeforeEnd_;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public PEventGeneratorConfiguration() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public PEventGeneratorConfiguration(PEventGeneratorConfiguration other) : this() {
            name_ = other.name_;
            // Clones the list instead of sharing it, so adding or removing entries in the copy
            // leaves the source list unchanged.
            prizePools_ = other.prizePools_.Clone();
            prizePoolHours_ = other.prizePoolHours_;
            dropAccount_ = other.dropAccount_;
            luckyAccount_ = other.luckyAccount_;
            module_ = other.module_;
            // Pilot is cloned only when present, so the copy gets its own nested message and a
            // null Pilot stays null.
            pilot_ = other.pilot_ != null ? other.pilot_.Clone() : null;
            pilotBoost_ = other.pilotBoost_;
            minStartKf_ = other.minStartKf_;
            maxStartKf_ = other.maxStartKf_;
            minDelayTime_ = other.minDelayTime_;
            maxDelayTime_ = other.maxDelayTime_;
            timeBeforeEnd_ = other.timeBeforeEnd_;
            // Unknown fields are cloned as well, so the copy writes out the same unrecognized data
            // as the source.
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public PEventGeneratorConfiguration Clone() {
            return new PEventGeneratorConfiguration(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public string Name {
            get { return name_; }
            set {
                // CheckNotNull throws ArgumentNullException for null, so an unset name is always
                // the empty string instead.
                name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public pbc::RepeatedField<global::ZalmeNo.Internal.Proto.Cylarel.PEventPrizePoolConfiguration> PrizePools {
            get { return prizePools_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public ulong PrizePoolHours {
            get { return prizePoolHours_; }
            set {
                prizePoolHours_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public double DropAccount {
            get { return dropAccount_; }
            set {
                dropAccount_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public uint LuckyAccount {
            get { return luckyAccount_; }
            set {
                luckyAccount_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public global::ZalmeNo.Internal.Proto.Cylarel.PModule Module {
            get { return module_; }
            set {
                module_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public global::ZalmeNo.Internal.Proto.Cylarel.PEventGeneratorConfigurationPilot Pilot {
            get { return pilot_; }
            set {
                // Setting null clears the field; nothing is written, hashed or merged for it after
                // that.
                pilot_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public bool PilotBoost {
            get { return pilotBoost_; }
            set {
                pilotBoost_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public uint MinStartKf {
            get { return minStartKf_; }
            set {
                minStartKf_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public uint MaxStartKf {
            get { return maxStartKf_; }
            set {
                maxStartKf_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public uint MinDelayTime {
            get { return minDelayTime_; }
            set {
                minDelayTime_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public uint MaxDelayTime {
            get { return maxDelayTime_; }
            set {
                maxDelayTime_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public uint TimeBeforeEnd {
            get { return timeBeforeEnd_; }
            set {
                timeBeforeEnd_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override bool Equals(object other) {
            return Equals(other as PEventGeneratorConfiguration);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public bool Equals(PEventGeneratorConfiguration other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            if (Name != other.Name) return false;
            if(!prizePools_.Equals(other.prizePools_)) return false;
            if (PrizePoolHours != other.PrizePoolHours) return false;
            // DropAccount is compared by its bit pattern, so two NaN values with the same bits
            // count as equal, which == alone would not give.
            if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(DropAccount, other.DropAccount)) return false;
            if (LuckyAccount != other.LuckyAccount) return false;
            if (Module != other.Module) return false;
            // object.Equals treats two nulls as equal and a null against a set Pilot as unequal,
            // then falls back to the Pilot's own Equals.
            if (!object.Equals(Pilot, other.Pilot)) return false;
            if (PilotBoost != other.PilotBoost) return false;
            if (MinStartKf != other.MinStartKf) return false;
            if (MaxStartKf != other.MaxStartKf) return false;
            if (MinDelayTime != other.MinDelayTime) return false;
            if (MaxDelayTime != other.MaxDelayTime) return false;
            if (TimeBeforeEnd != other.TimeBeforeEnd) return false;
            // Unknown fields take part too, so otherwise identical messages with different
            // unrecognized data are not equal.
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override int GetHashCode() {
            // Starts at 1 and XORs in only non-default fields, so messages that compare equal hash
            // equally; with LuckyAccount = 7 as the only set scalar and an empty list, the result
            // is 1 ^ 7 = 6 before the list hash is applied.
            int hash = 1;
            if (Name.Length != 0) hash ^= Name.GetHashCode();
            hash ^= prizePools_.GetHashCode();
            if (PrizePoolHours != 0UL) hash ^= PrizePoolHours.GetHashCode();
            // Uses the same bitwise comparer as Equals, so the hash agrees with Equals for NaN
            // values.
            if (DropAccount != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(DropAccount);
            if (LuckyAccount != 0) hash ^= LuckyAccount.GetHashCode();
            if (Module != 0) hash ^= Module.GetHashCode();
            if (pilot_ != null) hash ^= Pilot.GetHashCode();
            if (PilotBoost != false) hash ^= PilotBoost.GetHashCode();
            if (MinStartKf != 0) hash ^= MinStartKf.GetHashCode();
            if (MaxStartKf != 0) hash ^= MaxStartKf.GetHashCode();
            if (MinDelayTime != 0) hash ^= MinDelayTime.GetHashCode();
            if (MaxDelayTime != 0) hash ^= MaxDelayTime.GetHashCode();
            if (TimeBeforeEnd != 0) hash ^= TimeBeforeEnd.GetHashCode();
            if (_unknownFields != null) {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override string ToString() {
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output) {
            output.WriteRawMessage(this);
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
            // Tag 10 is field 1, length-delimited (1 << 3 | 2); the string is written as a length
            // prefix followed by its UTF-8 bytes.
            if (Name.Length != 0) {
                output.WriteRawTag(10);
                output.WriteString(Name);
            }
            // Each prize pool goes out as tag 18 plus a length-prefixed message, in list order; an
            // empty list writes nothing.
            prizePools_.WriteTo(ref output, _repeated_prizePools_codec);
            if (PrizePoolHours != 0UL) {
                // Tag 24 is field 3 as a varint (3 << 3 | 0).
                output.WriteRawTag(24);
                output.WriteUInt64(PrizePoolHours);
            }
            if (DropAccount != 0D) {
                // Tag 33 is field 4 with wire type 1 (4 << 3 | 1), a fixed 8-byte little-endian
                // double, which is why CalculateSize adds 1 + 8.
                output.WriteRawTag(33);
                output.WriteDouble(DropAccount);
            }
            if (LuckyAccount != 0) {
                // Tag 40 is field 5 as a varint (5 << 3 | 0).
                output.WriteRawTag(40);
                output.WriteUInt32(LuckyAccount);
            }
            if (Module != 0) {
                output.WriteRawTag(48);
                // Tag 48 is field 6 as a varint; the enum goes out as its int value, so a negative
                // value takes 10 bytes.
                output.WriteEnum((int) Module);
            }
            if (pilot_ != null) {
                // Tag 82 is field 10, length-delimited (10 << 3 | 2); WriteMessage writes Pilot's
                // size first, then its fields.
                output.WriteRawTag(82);
                output.WriteMessage(Pilot);
            }
            if (PilotBoost != false) {
                // Tag 112 is field 14 as a varint (14 << 3 | 0); only true is written, as a single
                // byte.
                output.WriteRawTag(112);
                output.WriteBool(PilotBoost);
            }
            if (MinStartKf != 0) {
                // Field 20 gives tag 160 (20 << 3 | 0), which needs two varint bytes: low seven
                // bits with the continuation bit set (160), then 160 >> 7 = 1.
                output.WriteRawTag(160, 1);
                output.WriteUInt32(MinStartKf);
            }
            if (MaxStartKf != 0) {
                // Fields 21 to 24 follow the same pattern: tags 168, 176, 184 and 192 each encode
                // as that byte followed by 1.
                output.WriteRawTag(168, 1);
                output.WriteUInt32(MaxStartKf);
            }
            if (MinDelayTime != 0) {
                output.WriteRawTag(176, 1);
                output.WriteUInt32(MinDelayTime);
            }
            if (MaxDelayTime != 0) {
                output.WriteRawTag(184, 1);
                output.WriteUInt32(MaxDelayTime);
            }
            if (TimeBeforeEnd != 0) {
                output.WriteRawTag(192, 1);
                output.WriteUInt32(TimeBeforeEnd);
            }
            if (_unknownFields != null) {
                // Unknown fields go last, after all known fields in field-number order.
                _unknownFields.WriteTo(ref output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public int CalculateSize() {
            int size = 0;
            if (Name.Length != 0) {
                // One tag byte plus the string's length prefix and UTF-8 bytes, so Name = "abc"
                // costs 1 + 1 + 3 = 5 bytes.
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
            }
            size += prizePools_.CalculateSize(_repeated_prizePools_codec);
            if (PrizePoolHours != 0UL) {
                size += 1 + pb::CodedOutputStream.ComputeUInt64Size(PrizePoolHours);
            }
            if (DropAccount != 0D) {
                // A double is always 8 bytes on the wire, so no size computation is needed here.
                size += 1 + 8;
            }
            if (LuckyAccount != 0) {
                size += 1 + pb::CodedOutputStream.ComputeUInt32Size(LuckyAccount);
            }
            if (Module != 0) {
                // ComputeEnumSize sizes the value as an int32, so a negative enum value costs 10
                // bytes.
                size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Module);
            }
            if (pilot_ != null) {
                // ComputeMessageSize counts Pilot's length prefix plus its body, which it gets
                // from Pilot's own CalculateSize.
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Pilot);
            }
            if (PilotBoost != false) {
                // One tag byte plus one byte for true.
                size += 1 + 1;
            }
            if (MinStartKf != 0) {
                // These fields add 2 rather than 1 because their tags take two bytes; MinStartKf =
                // 200 costs 2 + 2 = 4 bytes.
                size += 2 + pb::CodedOutputStream.ComputeUInt32Size(MinStartKf);
            }
            if (MaxStartKf != 0) {
                size += 2 + pb::CodedOutputStream.ComputeUInt32Size(MaxStartKf);
            }
            if (MinDelayTime != 0) {
                size += 2 + pb::CodedOutputStream.ComputeUInt32Size(MinDelayTime);
            }
            if (MaxDelayTime != 0) {
                size += 2 + pb::CodedOutputStream.ComputeUInt32Size(MaxDelayTime);
            }
            if (TimeBeforeEnd != 0) {
                size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TimeBeforeEnd);
            }
            if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void MergeFrom(PEventGeneratorConfiguration other) {
            if (other == null) {
                return;
            }
            // Scalars are copied only when the other side is non-default, so a merge can set them
            // but never clear them; an empty Name in other leaves this Name as it was.
            if (other.Name.Length != 0) {
                Name = other.Name;
            }
            // Prize pools are appended: merging a list of two into a list of one leaves three
            // entries.
            prizePools_.Add(other.prizePools_);
            if (other.PrizePoolHours != 0UL) {
                PrizePoolHours = other.PrizePoolHours;
            }
            if (other.DropAccount != 0D) {
                DropAccount = other.DropAccount;
            }
            if (other.LuckyAccount != 0) {
                LuckyAccount = other.LuckyAccount;
            }
            if (other.Module != 0) {
                Module = other.Module;
            }
            if (other.pilot_ != null) {
                // A missing Pilot is created empty first so that other's Pilot is merged field by
                // field rather than assigned, keeping any Pilot fields only this side had set.
                if (pilot_ == null) {
                    Pilot = new global::ZalmeNo.Internal.Proto.Cylarel.PEventGeneratorConfigurationPilot();
                }
                Pilot.MergeFrom(other.Pilot);
            }
            if (other.PilotBoost != false) {
                PilotBoost = other.PilotBoost;
            }
            if (other.MinStartKf != 0) {
                MinStartKf = other.MinStartKf;
            }
            if (other.MaxStartKf != 0) {
                MaxStartKf = other.MaxStartKf;
            }
            if (other.MinDelayTime != 0) {
                MinDelayTime = other.MinDelayTime;
            }
            if (other.MaxDelayTime != 0) {
                MaxDelayTime = other.MaxDelayTime;
            }
            if (other.TimeBeforeEnd != 0) {
                TimeBeforeEnd = other.TimeBeforeEnd;
            }
            // Unknown fields from both sides are combined rather than replaced.
            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
            input.ReadRawMessage(this);
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
            uint tag;
            // ReadTag returns 0 at the end of the input or the current length limit, which ends
            // the loop.
            while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
                default:
                    // Any other tag is stored with its value so WriteTo can emit it again
                    // unchanged.
                    _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    break;
                case 10: {
                    // Goes through the Name setter; if field 1 appears again, the later name
                    // replaces the earlier one.
                    Name = input.ReadString();
                    break;
                }
                case 18: {
                    // Appends one prize pool message for each occurrence of tag 18.
                    prizePools_.AddEntriesFrom(ref input, _repeated_prizePools_codec);
                    break;
                }
                case 24: {
                    PrizePoolHours = input.ReadUInt64();
                    break;
                }
                case 33: {
                    // Matches only the fixed 64-bit encoding of field 4 that InternalWriteTo
                    // produces.
                    DropAccount = input.ReadDouble();
                    break;
                }
                case 40: {
                    LuckyAccount = input.ReadUInt32();
                    break;
                }
                case 48: {
                    // The raw int is cast to PModule without checking it against the named values.
                    Module = (global::ZalmeNo.Internal.Proto.Cylarel.PModule) input.ReadEnum();
                    break;
                }
                case 82: {
                    // A repeated field 10 is merged into the existing Pilot instead of replacing
                    // it, the same way MergeFrom(PEventGeneratorConfiguration) treats Pilot.
                    if (pilot_ == null) {
                        Pilot = new global::ZalmeNo.Internal.Proto.Cylarel.PEventGeneratorConfigurationPilot();
                    }
                    input.ReadMessage(Pilot);
                    break;
                }
                case 112: {
                    PilotBoost = input.ReadBool();
                    break;
                }
                // ReadTag returns the decoded tag, so the two-byte tag written as 160, 1 arrives
                // here as 160; the cases for 168 through 192 work the same way.
                case 160: {
                    MinStartKf = input.ReadUInt32();
                    break;
                }
                case 168: {
                    MaxStartKf = input.ReadUInt32();
                    break;
                }
                case 176: {
                    MinDelayTime = input.ReadUInt32();
                    break;
                }
                case 184: {
                    MaxDelayTime = input.ReadUInt32();
                    break;
                }
                case 192: {
                    TimeBeforeEnd = input.ReadUInt32();
                    break;
                }
            }
            }
        }

    }

    #endregion

}

#endregion Designer generated code
