/*
 * Defines four protobuf message types: Impression, SpacingOptions, Filter and Busyness. Each keeps
 * its values in private fields and converts them to and from the protobuf binary wire format.
 * WriteTo and CalculateSize must count the same bytes under the same conditions, and
 * MergeFrom(CodedInputStream) reads those bytes back by switching on the wire tag. The static
 * Parser creates an empty instance and fills it through that MergeFrom. Scalar and enum fields at
 * their default (zero, empty string or the zero enum member) are never written, merged or hashed,
 * so a default value cannot be told apart from an absent one. Filter nests SpacingOptions and a
 * list of ProximityOptions and hands their encoding, copying and comparison to those types.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace Google.Maps.PlayableLocations.V3 {
	/// <summary>
	/// Holds a location name, an ImpressionType and an int GameObjectType on field numbers 1, 2 and
	/// 4. Each wire tag below is the field number shifted left by three, ORed with the wire type.
	/// So 10 is field 1 length-delimited, 16 is field 2 as a varint and 32 is field 4 as a varint.
	/// </summary>
	public sealed class Impression : pb::IMessage<Impression> {
		/// <summary>
		/// Stores input fields whose tag matches no case in MergeFrom(CodedInputStream), keeping
		/// them so they can be written back. It stays null until such a field arrives, so every
		/// direct use below checks for null first.
		/// </summary>
		private pb::UnknownFieldSet _unknownFields;

		public const int LocationNameFieldNumber = 1;
		public const int ImpressionTypeFieldNumber = 2;
		/// <summary>
		/// Zero is the Unspecified member, the proto3 default, so a new instance contributes no
		/// bytes for this field.
		/// </summary>
		private global::Google.Maps.PlayableLocations.V3.Impression.Types.ImpressionType impressionType_ = 0;
		public const int GameObjectTypeFieldNumber = 4;
		private int gameObjectType_;
		/// <summary>
		/// Starts as the empty string rather than null, so LocationName.Length can be read below
		/// without a null check.
		/// </summary>
		private string locationName_ = "";
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public Impression() {
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public Impression(Impression other) : this() {
			// The string is immutable and the other two fields are value types, so plain
			// assignment already gives an independent copy. Only the unknown fields need explicit
			// cloning.
			locationName_ = other.locationName_;
			impressionType_ = other.impressionType_;
			gameObjectType_ = other.gameObjectType_;
			_unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public static pb::MessageParser<Impression> Parser {
			get { return _parser; }
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public static pbr::MessageDescriptor Descriptor {
			// Index 6 is this message's position in the resources descriptor's message list; the
			// other types here use 7, 8 and 9. Each index must match that descriptor's declaration
			// order, or reflection and JSON formatting will see the wrong fields.
			get { return global::Google.Maps.PlayableLocations.V3.ResourcesReflection.Descriptor.MessageTypes[6]; }
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		pbr::MessageDescriptor pb::IMessage.Descriptor {
			get { return Descriptor; }
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public Impression Clone() {
			return new Impression(this);
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public string LocationName {
			get { return locationName_; }
			set {
				// CheckNotNull throws ArgumentNullException on null. This keeps the rule that
				// locationName_ is never null, which the Length checks in the methods below rely
				// on.
				locationName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public global::Google.Maps.PlayableLocations.V3.Impression.Types.ImpressionType ImpressionType {
			get { return impressionType_; }
			set {
				impressionType_ = value;
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public int GameObjectType {
			get { return gameObjectType_; }
			set {
				gameObjectType_ = value;
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public override bool Equals(object other) {
			// The as-cast turns an argument of any other type into null, which the typed overload
			// answers with false.
			return Equals(other as Impression);
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public bool Equals(Impression other) {
			if (ReferenceEquals(other, null)) {
				return false;
			}
			if (ReferenceEquals(other, this)) {
				return true;
			}
			if (LocationName != other.LocationName) return false;
			if (ImpressionType != other.ImpressionType) return false;
			if (GameObjectType != other.GameObjectType) return false;
			// Unknown fields take part in equality, so two messages that differ only in
			// unrecognised data are not equal.
			return Equals(_unknownFields, other._unknownFields);
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public override int GetHashCode() {
			// Starts at 1 and XORs in only non-default fields, the same ones WriteTo emits, so
			// equal messages hash alike. Example: an instance with only GameObjectType 5 hashes to
			// 1 ^ 5 = 4, because int.GetHashCode returns the value itself.
			int hash = 1;
			if (LocationName.Length != 0) hash ^= LocationName.GetHashCode();
			if (ImpressionType != 0) hash ^= ImpressionType.GetHashCode();
			if (GameObjectType != 0) hash ^= GameObjectType.GetHashCode();
			if (_unknownFields != null) {
				hash ^= _unknownFields.GetHashCode();
			}
			return hash;
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public override string ToString() {
			// Produces the JSON diagnostic form from JsonFormatter, not the binary encoding.
			return pb::JsonFormatter.ToDiagnosticString(this);
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public void WriteTo(pb::CodedOutputStream output) {
			// Fields are written in field-number order and only when non-default. After tag 10,
			// WriteString emits a varint length prefix followed by the UTF-8 bytes.
			if (LocationName.Length != 0) {
				output.WriteRawTag(10);
				output.WriteString(LocationName);
			}
			if (ImpressionType != 0) {
				output.WriteRawTag(16);
				output.WriteEnum((int) ImpressionType);
			}
			if (GameObjectType != 0) {
				// A negative GameObjectType is sign-extended to 64 bits, so its varint takes ten
				// bytes.
				output.WriteRawTag(32);
				output.WriteInt32(GameObjectType);
			}
			if (_unknownFields != null) {
				// Unknown fields go last, after all known ones, so a parse-and-write round trip
				// keeps data this type cannot interpret.
				_unknownFields.WriteTo(output);
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public int CalculateSize() {
			// Must mirror WriteTo exactly. Each present field costs one tag byte (every tag here
			// is below 128) plus its encoded value. Example: LocationName "abc" adds 1 + (1 length
			// byte + 3) = 5, and GameObjectType 300 adds 1 + 2 = 3, for 8 in total.
			int size = 0;
			if (LocationName.Length != 0) {
				size += 1 + pb::CodedOutputStream.ComputeStringSize(LocationName);
			}
			if (ImpressionType != 0) {
				size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ImpressionType);
			}
			if (GameObjectType != 0) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(GameObjectType);
			}
			if (_unknownFields != null) {
				size += _unknownFields.CalculateSize();
			}
			return size;
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public void MergeFrom(Impression other) {
			// A null source is ignored rather than rejected.
			if (other == null) {
				return;
			}
			// Only non-default source values overwrite, so a merge can set a field but never reset
			// it. With this holding GameObjectType 3 and other holding GameObjectType 0, the
			// result keeps 3.
			if (other.LocationName.Length != 0) {
				LocationName = other.LocationName;
			}
			if (other.ImpressionType != 0) {
				ImpressionType = other.ImpressionType;
			}
			if (other.GameObjectType != 0) {
				GameObjectType = other.GameObjectType;
			}
			// Unknown fields from both messages are combined rather than replaced.
			_unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			// ReadTag returns 0 at the end of input, which ends the loop. A scalar field that
			// appears twice keeps its last value, because each case simply assigns.
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						// Any unmatched tag is stored with its payload in _unknownFields instead
						// of causing an error. This includes a known field number arriving with a
						// different wire type.
						_unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
						break;
					case 10: {
						LocationName = input.ReadString();
						break;
					}
					case 16: {
						// The raw int is cast without a range check, so numbers outside the
						// declared members are kept as they are and written back unchanged.
						ImpressionType = (global::Google.Maps.PlayableLocations.V3.Impression.Types.ImpressionType) input.ReadEnum();
						break;
					}
					case 32: {
						GameObjectType = input.ReadInt32();
						break;
					}
				}
			}
		}

		/// <summary>
		/// Shared parser whose factory makes an empty Impression, which parsing then fills through
		/// MergeFrom(CodedInputStream).
		/// </summary>
		private static readonly pb::MessageParser<Impression> _parser = new pb::MessageParser<Impression>(() => new Impression());

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public static class Types {
			/// <summary>
			/// Unspecified (0) is the default and never reaches the wire; only Presented and
			/// Interacted produce bytes. OriginalName carries the enum names used by reflection and
			/// JSON.
			/// </summary>
			public enum ImpressionType {
				[pbr::OriginalName("IMPRESSION_TYPE_UNSPECIFIED")] Unspecified = 0,
				[pbr::OriginalName("PRESENTED")] Presented = 1,
				[pbr::OriginalName("INTERACTED")] Interacted = 2,
			}

		}
	}

	/// <summary>
	/// Holds a double MinSpacingMeters (field 1) and a PointType enum (field 2). The double uses
	/// wire type 1, fixed 64-bit, so its tag is 1 &lt;&lt; 3 | 1 = 9.
	/// </summary>
	public sealed class SpacingOptions : pb::IMessage<SpacingOptions> {
		private pb::UnknownFieldSet _unknownFields;

		public const int MinSpacingMetersFieldNumber = 1;
		private double minSpacingMeters_;
		public const int PointTypeFieldNumber = 2;
		private global::Google.Maps.PlayableLocations.V3.SpacingOptions.Types.PointType pointType_ = 0;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public SpacingOptions() {
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public SpacingOptions(SpacingOptions other) : this() {
			minSpacingMeters_ = other.minSpacingMeters_;
			pointType_ = other.pointType_;
			_unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public static pb::MessageParser<SpacingOptions> Parser {
			get { return _parser; }
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public static pbr::MessageDescriptor Descriptor {
			get { return global::Google.Maps.PlayableLocations.V3.ResourcesReflection.Descriptor.MessageTypes[7]; }
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		pbr::MessageDescriptor pb::IMessage.Descriptor {
			get { return Descriptor; }
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public SpacingOptions Clone() {
			return new SpacingOptions(this);
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public double MinSpacingMeters {
			get { return minSpacingMeters_; }
			set {
				minSpacingMeters_ = value;
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public global::Google.Maps.PlayableLocations.V3.SpacingOptions.Types.PointType PointType {
			get { return pointType_; }
			set {
				pointType_ = value;
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public override bool Equals(object other) {
			return Equals(other as SpacingOptions);
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public bool Equals(SpacingOptions other) {
			if (ReferenceEquals(other, null)) {
				return false;
			}
			if (ReferenceEquals(other, this)) {
				return true;
			}
			// Doubles are compared by bit pattern rather than with ==, so a NaN equals a NaN with
			// the same bits. GetHashCode uses the same comparer, so the two methods agree.
			if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(MinSpacingMeters, other.MinSpacingMeters)) return false;
			if (PointType != other.PointType) return false;
			return Equals(_unknownFields, other._unknownFields);
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public override int GetHashCode() {
			int hash = 1;
			if (MinSpacingMeters != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(MinSpacingMeters);
			if (PointType != 0) hash ^= PointType.GetHashCode();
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
			// Tag 9 is always followed by exactly eight little-endian bytes, whatever the value.
			if (MinSpacingMeters != 0D) {
				output.WriteRawTag(9);
				output.WriteDouble(MinSpacingMeters);
			}
			if (PointType != 0) {
				output.WriteRawTag(16);
				output.WriteEnum((int) PointType);
			}
			if (_unknownFields != null) {
				_unknownFields.WriteTo(output);
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public int CalculateSize() {
			int size = 0;
			if (MinSpacingMeters != 0D) {
				// The size is fixed at one tag byte plus eight value bytes, with no varint
				// computation. With MinSpacingMeters 50 and PointType SnappedPoint, the total is 9
				// + (1 + 1) = 11.
				size += 1 + 8;
			}
			if (PointType != 0) {
				size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) PointType);
			}
			if (_unknownFields != null) {
				size += _unknownFields.CalculateSize();
			}
			return size;
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public void MergeFrom(SpacingOptions other) {
			if (other == null) {
				return;
			}
			// As with every scalar here, a zero source value leaves the current MinSpacingMeters
			// unchanged.
			if (other.MinSpacingMeters != 0D) {
				MinSpacingMeters = other.MinSpacingMeters;
			}
			if (other.PointType != 0) {
				PointType = other.PointType;
			}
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
					// Only the fixed 64-bit form of field 1 matches here. Field 1 sent as a varint
					// (tag 8) falls to the default case and is kept as an unknown field.
					case 9: {
						MinSpacingMeters = input.ReadDouble();
						break;
					}
					case 16: {
						PointType = (global::Google.Maps.PlayableLocations.V3.SpacingOptions.Types.PointType) input.ReadEnum();
						break;
					}
				}
			}
		}

		private static readonly pb::MessageParser<SpacingOptions> _parser = new pb::MessageParser<SpacingOptions>(() => new SpacingOptions());

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public static class Types {
			/// <summary>
			/// Unspecified (0) is the default and is left out of the encoding.
			/// </summary>
			public enum PointType {
				[pbr::OriginalName("POINT_TYPE_UNSPECIFIED")] Unspecified = 0,
				[pbr::OriginalName("CENTER_POINT")] CenterPoint = 1,
				[pbr::OriginalName("SNAPPED_POINT")] SnappedPoint = 2,
			}

		}
	}

	/// <summary>
	/// Combines a location count limit, an optional nested SpacingOptions, include and exclude
	/// string lists, a ContentRating, and repeated AccessType, BiomeType and ProximityOptions
	/// entries on field numbers 1 to 8.
	/// </summary>
	public sealed class Filter : pb::IMessage<Filter> {
		private pb::UnknownFieldSet _unknownFields;

		public const int MaxLocationCountFieldNumber = 1;
		private int maxLocationCount_;
		public const int SpacingFieldNumber = 2;
		/// <summary>
		/// Null means the field is absent. It is serialised, sized, hashed and merged only when
		/// set.
		/// </summary>
		private global::Google.Maps.PlayableLocations.V3.SpacingOptions spacing_;
		/// <summary>
		/// Each codec carries its repeated field's wire tag: 26 and 34 are fields 3 and 4,
		/// length-delimited, with one tag per string.
		/// </summary>
		private static readonly pb::FieldCodec<string> _repeated_includedTypes_codec
			= pb::FieldCodec.ForString(26);
		/// <summary>
		/// The lists are readonly and their properties have no setters, so callers change the
		/// contents rather than replace the list. The copy constructor can still assign them
		/// because it runs during construction.
		/// </summary>
		private readonly pbc::RepeatedField<string> includedTypes_ = new pbc::RepeatedField<string>();
		private static readonly pb::FieldCodec<string> _repeated_excludedTypes_codec
			= pb::FieldCodec.ForString(34);
		private readonly pbc::RepeatedField<string> excludedTypes_ = new pbc::RepeatedField<string>();
		public const int IncludedTypesFieldNumber = 3;
		public const int ExcludedTypesFieldNumber = 4;
		public const int ContentRatingFieldNumber = 5;
		private global::Google.Maps.PlayableLocations.V3.ContentRating contentRating_ = 0;
		public const int AccessTypesFieldNumber = 6;
		/// <summary>
		/// Tag 50 is field 6 with wire type 2, so the enum values are written packed: one tag, a
		/// byte length, then the varints back to back.
		/// </summary>
		private static readonly pb::FieldCodec<global::Google.Maps.PlayableLocations.V3.AccessType> _repeated_accessTypes_codec
			= pb::FieldCodec.ForEnum(50, x => (int) x, x => (global::Google.Maps.PlayableLocations.V3.AccessType) x);
		private readonly pbc::RepeatedField<global::Google.Maps.PlayableLocations.V3.AccessType> accessTypes_ = new pbc::RepeatedField<global::Google.Maps.PlayableLocations.V3.AccessType>();
		public const int BiomeTypesFieldNumber = 7;
		/// <summary>
		/// Tag 58 packs field 7 the same way.
		/// </summary>
		private static readonly pb::FieldCodec<global::Google.Maps.PlayableLocations.V3.BiomeTypeProto.Types.BiomeType> _repeated_biomeTypes_codec
			= pb::FieldCodec.ForEnum(58, x => (int) x, x => (global::Google.Maps.PlayableLocations.V3.BiomeTypeProto.Types.BiomeType) x);
		private readonly pbc::RepeatedField<global::Google.Maps.PlayableLocations.V3.BiomeTypeProto.Types.BiomeType> biomeTypes_ = new pbc::RepeatedField<global::Google.Maps.PlayableLocations.V3.BiomeTypeProto.Types.BiomeType>();
		public const int ProximityOptionsFieldNumber = 8;
		/// <summary>
		/// Each ProximityOptions element is written under its own tag 66 as a length-delimited
		/// message and parsed with that type's Parser.
		/// </summary>
		private static readonly pb::FieldCodec<global::Google.Maps.PlayableLocations.V3.ProximityOptions> _repeated_proximityOptions_codec
			= pb::FieldCodec.ForMessage(66, global::Google.Maps.PlayableLocations.V3.ProximityOptions.Parser);
		private readonly pbc::RepeatedField<global::Google.Maps.PlayableLocations.V3.ProximityOptions> proximityOptions_ = new pbc::RepeatedField<global::Google.Maps.PlayableLocations.V3.ProximityOptions>();
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public Filter() {
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public Filter(Filter other) : this() {
			maxLocationCount_ = other.maxLocationCount_;
			// The nested message and every list are cloned, so the copy and the original can be
			// changed independently. A null Spacing stays null.
			spacing_ = other.spacing_ != null ? other.spacing_.Clone() : null;
			includedTypes_ = other.includedTypes_.Clone();
			excludedTypes_ = other.excludedTypes_.Clone();
			contentRating_ = other.contentRating_;
			accessTypes_ = other.accessTypes_.Clone();
			biomeTypes_ = other.biomeTypes_.Clone();
			proximityOptions_ = other.proximityOptions_.Clone();
			_unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public static pb::MessageParser<Filter> Parser {
			get { return _parser; }
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public static pbr::MessageDescriptor Descriptor {
			get { return global::Google.Maps.PlayableLocations.V3.ResourcesReflection.Descriptor.MessageTypes[8]; }
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		pbr::MessageDescriptor pb::IMessage.Descriptor {
			get { return Descriptor; }
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public Filter Clone() {
			return new Filter(this);
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public int MaxLocationCount {
			get { return maxLocationCount_; }
			set {
				maxLocationCount_ = value;
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public global::Google.Maps.PlayableLocations.V3.SpacingOptions Spacing {
			get { return spacing_; }
			set {
				// Null is accepted and clears the field.
				spacing_ = value;
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public pbc::RepeatedField<string> IncludedTypes {
			get { return includedTypes_; }
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public pbc::RepeatedField<string> ExcludedTypes {
			get { return excludedTypes_; }
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public global::Google.Maps.PlayableLocations.V3.ContentRating ContentRating {
			get { return contentRating_; }
			set {
				contentRating_ = value;
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public pbc::RepeatedField<global::Google.Maps.PlayableLocations.V3.AccessType> AccessTypes {
			get { return accessTypes_; }
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public pbc::RepeatedField<global::Google.Maps.PlayableLocations.V3.BiomeTypeProto.Types.BiomeType> BiomeTypes {
			get { return biomeTypes_; }
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public pbc::RepeatedField<global::Google.Maps.PlayableLocations.V3.ProximityOptions> ProximityOptions {
			get { return proximityOptions_; }
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public override bool Equals(object other) {
			return Equals(other as Filter);
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public bool Equals(Filter other) {
			if (ReferenceEquals(other, null)) {
				return false;
			}
			if (ReferenceEquals(other, this)) {
				return true;
			}
			if (MaxLocationCount != other.MaxLocationCount) return false;
			// object.Equals handles null on either side and otherwise calls SpacingOptions.Equals.
			if (!object.Equals(Spacing, other.Spacing)) return false;
			// Lists compare element by element in order, so the same values in a different order
			// are not equal.
			if(!includedTypes_.Equals(other.includedTypes_)) return false;
			if(!excludedTypes_.Equals(other.excludedTypes_)) return false;
			if (ContentRating != other.ContentRating) return false;
			if(!accessTypes_.Equals(other.accessTypes_)) return false;
			if(!biomeTypes_.Equals(other.biomeTypes_)) return false;
			if(!proximityOptions_.Equals(other.proximityOptions_)) return false;
			return Equals(_unknownFields, other._unknownFields);
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public override int GetHashCode() {
			int hash = 1;
			if (MaxLocationCount != 0) hash ^= MaxLocationCount.GetHashCode();
			if (spacing_ != null) hash ^= Spacing.GetHashCode();
			// Lists are hashed even when empty, unlike scalars. This stays consistent with Equals
			// because equal messages have equal lists.
			hash ^= includedTypes_.GetHashCode();
			hash ^= excludedTypes_.GetHashCode();
			if (ContentRating != 0) hash ^= ContentRating.GetHashCode();
			hash ^= accessTypes_.GetHashCode();
			hash ^= biomeTypes_.GetHashCode();
			hash ^= proximityOptions_.GetHashCode();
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
			if (MaxLocationCount != 0) {
				output.WriteRawTag(8);
				output.WriteInt32(MaxLocationCount);
			}
			if (spacing_ != null) {
				output.WriteRawTag(18);
				output.WriteMessage(Spacing);
			}
			// Each list writes through its codec and emits nothing when it is empty.
			includedTypes_.WriteTo(output, _repeated_includedTypes_codec);
			excludedTypes_.WriteTo(output, _repeated_excludedTypes_codec);
			if (ContentRating != 0) {
				output.WriteRawTag(40);
				output.WriteEnum((int) ContentRating);
			}
			accessTypes_.WriteTo(output, _repeated_accessTypes_codec);
			biomeTypes_.WriteTo(output, _repeated_biomeTypes_codec);
			proximityOptions_.WriteTo(output, _repeated_proximityOptions_codec);
			if (_unknownFields != null) {
				_unknownFields.WriteTo(output);
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public int CalculateSize() {
			int size = 0;
			if (MaxLocationCount != 0) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(MaxLocationCount);
			}
			if (spacing_ != null) {
				// A nested message costs its tag byte plus ComputeMessageSize, which includes the
				// length prefix in front of the Spacing bytes.
				size += 1 + pb::CodedOutputStream.ComputeMessageSize(Spacing);
			}
			// List sizes come from the same codecs WriteTo uses, which keeps the computed size
			// equal to the bytes actually written.
			size += includedTypes_.CalculateSize(_repeated_includedTypes_codec);
			size += excludedTypes_.CalculateSize(_repeated_excludedTypes_codec);
			if (ContentRating != 0) {
				size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ContentRating);
			}
			size += accessTypes_.CalculateSize(_repeated_accessTypes_codec);
			size += biomeTypes_.CalculateSize(_repeated_biomeTypes_codec);
			size += proximityOptions_.CalculateSize(_repeated_proximityOptions_codec);
			if (_unknownFields != null) {
				size += _unknownFields.CalculateSize();
			}
			return size;
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public void MergeFrom(Filter other) {
			if (other == null) {
				return;
			}
			if (other.MaxLocationCount != 0) {
				MaxLocationCount = other.MaxLocationCount;
			}
			// The nested message is merged field by field, not replaced. An absent local Spacing
			// is first created empty so the merge has a target.
			if (other.spacing_ != null) {
				if (spacing_ == null) {
					spacing_ = new global::Google.Maps.PlayableLocations.V3.SpacingOptions();
				}
				Spacing.MergeFrom(other.Spacing);
			}
			// Lists are appended and duplicates are kept: merging {"a"} into {"a"} gives {"a",
			// "a"}.
			includedTypes_.Add(other.includedTypes_);
			excludedTypes_.Add(other.excludedTypes_);
			if (other.ContentRating != 0) {
				ContentRating = other.ContentRating;
			}
			accessTypes_.Add(other.accessTypes_);
			biomeTypes_.Add(other.biomeTypes_);
			proximityOptions_.Add(other.proximityOptions_);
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
						MaxLocationCount = input.ReadInt32();
						break;
					}
					case 18: {
						// A repeated occurrence of field 2 in the input merges into the Spacing
						// already read instead of discarding it.
						if (spacing_ == null) {
							spacing_ = new global::Google.Maps.PlayableLocations.V3.SpacingOptions();
						}
						input.ReadMessage(spacing_);
						break;
					}
					case 26: {
						includedTypes_.AddEntriesFrom(input, _repeated_includedTypes_codec);
						break;
					}
					case 34: {
						excludedTypes_.AddEntriesFrom(input, _repeated_excludedTypes_codec);
						break;
					}
					case 40: {
						ContentRating = (global::Google.Maps.PlayableLocations.V3.ContentRating) input.ReadEnum();
						break;
					}
					// Field 6 is accepted both packed (tag 50, length-delimited) and as a single
					// varint value (tag 48). AddEntriesFrom reads either form into the same list.
					case 50:
					case 48: {
						accessTypes_.AddEntriesFrom(input, _repeated_accessTypes_codec);
						break;
					}
					// Field 7 is accepted in the same two forms, tag 58 packed and tag 56 as a
					// single varint.
					case 58:
					case 56: {
						biomeTypes_.AddEntriesFrom(input, _repeated_biomeTypes_codec);
						break;
					}
					// Each tag-66 record is parsed into a new ProximityOptions and appended to the
					// list.
					case 66: {
						proximityOptions_.AddEntriesFrom(input, _repeated_proximityOptions_codec);
						break;
					}
				}
			}
		}

		private static readonly pb::MessageParser<Filter> _parser = new pb::MessageParser<Filter>(() => new Filter());
	}

	/// <summary>
	/// Wraps a single BusynessModifier on field 1, encoded with tag 8 as a varint. An instance
	/// holding ModifierUnspecified and no unknown fields serialises to zero bytes.
	/// </summary>
	public sealed class Busyness : pb::IMessage<Busyness> {
		private pb::UnknownFieldSet _unknownFields;

		public const int Busyness_FieldNumber = 1;
		private global::Google.Maps.PlayableLocations.V3.Busyness.Types.BusynessModifier busyness_ = 0;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public Busyness() {
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public Busyness(Busyness other) : this() {
			busyness_ = other.busyness_;
			_unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public static pb::MessageParser<Busyness> Parser {
			get { return _parser; }
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public static pbr::MessageDescriptor Descriptor {
			get { return global::Google.Maps.PlayableLocations.V3.ResourcesReflection.Descriptor.MessageTypes[9]; }
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		pbr::MessageDescriptor pb::IMessage.Descriptor {
			get { return Descriptor; }
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public Busyness Clone() {
			return new Busyness(this);
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public global::Google.Maps.PlayableLocations.V3.Busyness.Types.BusynessModifier Busyness_ {
			get { return busyness_; }
			set {
				busyness_ = value;
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public override bool Equals(object other) {
			return Equals(other as Busyness);
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public bool Equals(Busyness other) {
			if (ReferenceEquals(other, null)) {
				return false;
			}
			if (ReferenceEquals(other, this)) {
				return true;
			}
			if (Busyness_ != other.Busyness_) return false;
			return Equals(_unknownFields, other._unknownFields);
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public override int GetHashCode() {
			int hash = 1;
			// Only a non-default modifier changes the hash, matching the condition WriteTo uses.
			if (Busyness_ != 0) hash ^= Busyness_.GetHashCode();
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
			if (Busyness_ != 0) {
				output.WriteRawTag(8);
				output.WriteEnum((int) Busyness_);
			}
			if (_unknownFields != null) {
				_unknownFields.WriteTo(output);
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public int CalculateSize() {
			int size = 0;
			if (Busyness_ != 0) {
				// Example: LessBusyBetter (2) costs 1 tag byte plus 1 varint byte, so 2 bytes,
				// written as 0x08 0x02.
				size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Busyness_);
			}
			if (_unknownFields != null) {
				size += _unknownFields.CalculateSize();
			}
			return size;
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public void MergeFrom(Busyness other) {
			if (other == null) {
				return;
			}
			// ModifierUnspecified in the source never overwrites a modifier that is already set.
			if (other.Busyness_ != 0) {
				Busyness_ = other.Busyness_;
			}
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
						// The value is cast without a range check, so numbers beyond the declared
						// members survive a read and write.
						Busyness_ = (global::Google.Maps.PlayableLocations.V3.Busyness.Types.BusynessModifier) input.ReadEnum();
						break;
					}
				}
			}
		}

		private static readonly pb::MessageParser<Busyness> _parser = new pb::MessageParser<Busyness>(() => new Busyness());

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public static class Types {
			/// <summary>
			/// ModifierUnspecified (0) is the default and is never written. The other two members
			/// each encode as a single value byte after the tag.
			/// </summary>
			public enum BusynessModifier {
				[pbr::OriginalName("MODIFIER_UNSPECIFIED")] ModifierUnspecified = 0,
				[pbr::OriginalName("MORE_BUSY_BETTER")] MoreBusyBetter = 1,
				[pbr::OriginalName("LESS_BUSY_BETTER")] LessBusyBetter = 2,
			}

		}
	}
}
