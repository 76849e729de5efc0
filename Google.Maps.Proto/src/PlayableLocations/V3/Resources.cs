/*
 * Defines two protocol buffer message classes, PlayableLocation and PlayerReport, that hold their
 * data in private backing fields and convert to and from the protobuf binary wire format. WriteTo
 * and CalculateSize walk the fields in the same order and apply the same presence tests, so the
 * size computed beforehand matches the bytes written. MergeFrom(CodedInputStream) reads tags until
 * the stream returns 0 and routes each tag to a setter or collection. Tags it does not recognise
 * go into _unknownFields, which WriteTo emits again. The copy constructor, Equals, GetHashCode and
 * both MergeFrom overloads each cover the full field set, so a new field must be added to every
 * one of them.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace Google.Maps.PlayableLocations.V3 {

  /// <summary>A playable location.</summary>
  public sealed class PlayableLocation : pb::IMessage<PlayableLocation> {
    /// <summary>
    /// Shared parser whose factory supplies a fresh, empty PlayableLocation for each parse, which
    /// MergeFrom(CodedInputStream) then fills.
    /// </summary>
    private static readonly pb::MessageParser<PlayableLocation> _parser = new pb::MessageParser<PlayableLocation>(() => new PlayableLocation());
    /// <summary>
    /// Holds wire fields whose tags this class does not handle; stays null until one is read, so
    /// every use either checks for null or goes through UnknownFieldSet helpers.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<PlayableLocation> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Picks the schema by position in the file descriptor's message list, so index 4 must match
      // PlayableLocation's place there; any other index would give reflection and JSON formatting
      // another message's schema.
      get { return global::Google.Maps.PlayableLocations.V3.ResourcesReflection.Descriptor.MessageTypes[4]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Tells which member of the location_id oneof holds a value; the numbers equal the proto field
    /// numbers of place_id and plus_code, and None means neither is set.
    /// </summary>
    public enum LocationIdOneofCase {
      None = 0,
      PlaceId = 2,
      PlusCode = 3,
    }

    /// <summary>Field number for the "name" field.</summary>
    public const int NameFieldNumber = 1;
    /// <summary>
    /// Proto3 strings default to empty rather than null, and the setter rejects null, so the
    /// Name.Length checks elsewhere never meet null.
    /// </summary>
    private string name_ = "";

    /// <summary>Field number for the "place_id" field.</summary>
    public const int PlaceIdFieldNumber = 2;

    /// <summary>Field number for the "plus_code" field.</summary>
    public const int PlusCodeFieldNumber = 3;

    /// <summary>Field number for the "types" field.</summary>
    public const int Types_FieldNumber = 4;
    /// <summary>
    /// A tag packs field number and wire type as (field &lt;&lt; 3) | type; here (4 &lt;&lt; 3) | 2
    /// = 34, a length-delimited string, written once per element.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_types_codec
        = pb::FieldCodec.ForString(34);
    private readonly pbc::RepeatedField<string> types_ = new pbc::RepeatedField<string>();

    /// <summary>Field number for the "center_point" field.</summary>
    public const int CenterPointFieldNumber = 5;
    private global::Google.Maps.Type.LatLng centerPoint_;

    /// <summary>Field number for the "snapped_point" field.</summary>
    public const int SnappedPointFieldNumber = 6;
    private global::Google.Maps.Type.LatLng snappedPoint_;

    /// <summary>Field number for the "display_names" field.</summary>
    public const int DisplayNamesFieldNumber = 7;
    /// <summary>
    /// Tag 58 = (7 &lt;&lt; 3) | 2; each DisplayName is written as a length-prefixed nested message
    /// and read back with DisplayName.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::Google.Maps.PlayableLocations.V3.DisplayName> _repeated_displayNames_codec
        = pb::FieldCodec.ForMessage(58, global::Google.Maps.PlayableLocations.V3.DisplayName.Parser);
    private readonly pbc::RepeatedField<global::Google.Maps.PlayableLocations.V3.DisplayName> displayNames_ = new pbc::RepeatedField<global::Google.Maps.PlayableLocations.V3.DisplayName>();

    /// <summary>Field number for the "addresses" field.</summary>
    public const int AddressesFieldNumber = 8;
    /// <summary>
    /// Tag 66 = (8 &lt;&lt; 3) | 2, carrying nested Address messages in the same way.
    /// </summary>
    private static readonly pb::FieldCodec<global::Google.Maps.PlayableLocations.V3.Address> _repeated_addresses_codec
        = pb::FieldCodec.ForMessage(66, global::Google.Maps.PlayableLocations.V3.Address.Parser);
    private readonly pbc::RepeatedField<global::Google.Maps.PlayableLocations.V3.Address> addresses_ = new pbc::RepeatedField<global::Google.Maps.PlayableLocations.V3.Address>();

    /// <summary>Field number for the "biome_type" field.</summary>
    public const int BiomeTypeFieldNumber = 9;
    /// <summary>
    /// Tag 74 = (9 &lt;&lt; 3) | 2 is the packed form, where all enum values share one
    /// length-prefixed block; the casts map each value to its int and back, so a number with no
    /// named member is kept as is.
    /// </summary>
    private static readonly pb::FieldCodec<global::Google.Maps.PlayableLocations.V3.BiomeTypeProto.Types.BiomeType> _repeated_biomeType_codec
        = pb::FieldCodec.ForEnum(74, x => (int) x, x => (global::Google.Maps.PlayableLocations.V3.BiomeTypeProto.Types.BiomeType) x);
    private readonly pbc::RepeatedField<global::Google.Maps.PlayableLocations.V3.BiomeTypeProto.Types.BiomeType> biomeType_ = new pbc::RepeatedField<global::Google.Maps.PlayableLocations.V3.BiomeTypeProto.Types.BiomeType>();

    /// <summary>Field number for the "nearby_types" field.</summary>
    public const int NearbyTypesFieldNumber = 11;
    /// <summary>
    /// Tag 90 = (11 &lt;&lt; 3) | 2; no field of this class uses number 10.
    /// </summary>
    private static readonly pb::FieldCodec<global::Google.Maps.PlayableLocations.V3.NearbyType> _repeated_nearbyTypes_codec
        = pb::FieldCodec.ForMessage(90, global::Google.Maps.PlayableLocations.V3.NearbyType.Parser);
    private readonly pbc::RepeatedField<global::Google.Maps.PlayableLocations.V3.NearbyType> nearbyTypes_ = new pbc::RepeatedField<global::Google.Maps.PlayableLocations.V3.NearbyType>();

    /// <summary>
    /// Shared storage for whichever oneof member is set; place_id and plus_code never hold values
    /// at the same time, and locationIdCase_ says how to read this object.
    /// </summary>
    private object locationId_;
    private LocationIdOneofCase locationIdCase_ = LocationIdOneofCase.None;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PlayableLocation() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PlayableLocation(PlayableLocation other) : this() {
      // Strings are immutable, so sharing the reference is enough; collections and nested messages
      // are cloned so the copy can change without affecting the original.
      name_ = other.name_;
      types_ = other.types_.Clone();
      centerPoint_ = other.centerPoint_ != null ? other.centerPoint_.Clone() : null;
      snappedPoint_ = other.snappedPoint_ != null ? other.snappedPoint_.Clone() : null;
      displayNames_ = other.displayNames_.Clone();
      addresses_ = other.addresses_.Clone();
      biomeType_ = other.biomeType_.Clone();
      nearbyTypes_ = other.nearbyTypes_.Clone();
      // Assigns through the setters so locationIdCase_ is set together with locationId_; when
      // other has no case, nothing is assigned and the copy stays at None.
      switch (other.LocationIdCase) {
        case LocationIdOneofCase.PlaceId:
          PlaceId = other.PlaceId;
          break;
        case LocationIdOneofCase.PlusCode:
          PlusCode = other.PlusCode;
          break;
      }

      // Unknown fields are carried over too, so the copy writes the same bytes as the original.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PlayableLocation Clone() {
      // Delegates to the copy constructor, so Clone and the constructor always produce the same
      // result.
      return new PlayableLocation(this);
    }

    /// <summary><code>string name = 1;</code></summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Name {
      get { return name_; }
      set {
        // CheckNotNull throws on null, which keeps the empty string as the only unset value.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary><code>string place_id = 2;</code></summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string PlaceId {
      // Returns empty when the oneof holds plus_code or nothing, so an unset place_id and an empty
      // one can be told apart only through LocationIdCase.
      get { return locationIdCase_ == LocationIdOneofCase.PlaceId ? (string) locationId_ : ""; }
      set {
        // Setting one oneof member replaces the other: assigning PlaceId after PlusCode makes
        // PlusCode read as empty.
        locationId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        locationIdCase_ = LocationIdOneofCase.PlaceId;
      }
    }

    /// <summary><code>string plus_code = 3;</code></summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string PlusCode {
      get { return locationIdCase_ == LocationIdOneofCase.PlusCode ? (string) locationId_ : ""; }
      set {
        locationId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        locationIdCase_ = LocationIdOneofCase.PlusCode;
      }
    }

    /// <summary><code>repeated string types = 4;</code></summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<string> Types_ {
      // No setter: callers add to or clear the list the message owns, and that list is what gets
      // serialized.
      get { return types_; }
    }

    /// <summary><code>.google.maps.type.LatLng center_point = 5;</code></summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Google.Maps.Type.LatLng CenterPoint {
      get { return centerPoint_; }
      set {
        // Null is accepted and clears the field; WriteTo and CalculateSize then leave it out.
        centerPoint_ = value;
      }
    }

    /// <summary><code>.google.maps.type.LatLng snapped_point = 6;</code></summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Google.Maps.Type.LatLng SnappedPoint {
      get { return snappedPoint_; }
      set {
        // As with CenterPoint, assigning null removes snapped_point from the encoded output.
        snappedPoint_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Google.Maps.PlayableLocations.V3.DisplayName> DisplayNames {
      get { return displayNames_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Google.Maps.PlayableLocations.V3.Address> Addresses {
      get { return addresses_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Google.Maps.PlayableLocations.V3.BiomeTypeProto.Types.BiomeType> BiomeType {
      // May hold enum numbers with no named member, since parsing casts raw ints into the enum.
      get { return biomeType_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Google.Maps.PlayableLocations.V3.NearbyType> NearbyTypes {
      get { return nearbyTypes_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LocationIdOneofCase LocationIdCase {
      get { return locationIdCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearLocationId() {
      // Clears the case and the value together, so PlaceId and PlusCode both read as empty
      // afterwards.
      locationIdCase_ = LocationIdOneofCase.None;
      locationId_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as-cast yields null for any other type, which the typed overload reports as unequal.
      return Equals(other as PlayableLocation);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(PlayableLocation other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compared through the properties, so an inactive oneof member reads as empty on both sides.
      if (Name != other.Name) return false;
      if (PlaceId != other.PlaceId) return false;
      if (PlusCode != other.PlusCode) return false;
      if(!types_.Equals(other.types_)) return false;
      if (!object.Equals(CenterPoint, other.CenterPoint)) return false;
      if (!object.Equals(SnappedPoint, other.SnappedPoint)) return false;
      if(!displayNames_.Equals(other.displayNames_)) return false;
      if(!addresses_.Equals(other.addresses_)) return false;
      if(!biomeType_.Equals(other.biomeType_)) return false;
      if(!nearbyTypes_.Equals(other.nearbyTypes_)) return false;
      // Needed beyond the PlaceId and PlusCode checks: a message with PlaceId set to "" and one
      // with no case both read PlaceId as "", and only this line tells them apart.
      if (LocationIdCase != other.LocationIdCase) return false;
      // The two-argument object.Equals treats two null unknown-field sets as equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each present field, so messages equal under Equals get
      // equal hashes, while fields left at their default add nothing.
      int hash = 1;
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (locationIdCase_ == LocationIdOneofCase.PlaceId) hash ^= PlaceId.GetHashCode();
      if (locationIdCase_ == LocationIdOneofCase.PlusCode) hash ^= PlusCode.GetHashCode();
      hash ^= types_.GetHashCode();
      if (centerPoint_ != null) hash ^= CenterPoint.GetHashCode();
      if (snappedPoint_ != null) hash ^= SnappedPoint.GetHashCode();
      hash ^= displayNames_.GetHashCode();
      hash ^= addresses_.GetHashCode();
      hash ^= biomeType_.GetHashCode();
      hash ^= nearbyTypes_.GetHashCode();
      // Mixing in the case makes the same string stored as PlaceId (case 2) and as PlusCode (case
      // 3) hash differently.
      hash ^= (int) locationIdCase_;
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON for debugging, not for wire use.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Scalars are written only when not at their default; tag 10 = (1 << 3) | 2 marks a
      // length-delimited string for field 1.
      if (Name.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Name);
      }
      // Only the active oneof member is written, with tag 18 for field 2 or tag 26 for field 3.
      if (locationIdCase_ == LocationIdOneofCase.PlaceId) {
        output.WriteRawTag(18);
        output.WriteString(PlaceId);
      }
      if (locationIdCase_ == LocationIdOneofCase.PlusCode) {
        output.WriteRawTag(26);
        output.WriteString(PlusCode);
      }
      // Repeated fields write nothing when empty, and the codec supplies each element's tag.
      types_.WriteTo(output, _repeated_types_codec);
      if (centerPoint_ != null) {
        // Tag 42 = (5 << 3) | 2; WriteMessage prefixes the nested LatLng with its length.
        output.WriteRawTag(42);
        output.WriteMessage(CenterPoint);
      }
      if (snappedPoint_ != null) {
        output.WriteRawTag(50);
        output.WriteMessage(SnappedPoint);
      }
      displayNames_.WriteTo(output, _repeated_displayNames_codec);
      addresses_.WriteTo(output, _repeated_addresses_codec);
      biomeType_.WriteTo(output, _repeated_biomeType_codec);
      nearbyTypes_.WriteTo(output, _repeated_nearbyTypes_codec);
      // Unknown fields are written after every known field.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must mirror WriteTo branch for branch. The leading 1 counts the tag byte, since every tag
      // here is below 128 and fits one varint byte; Name "abc" adds 1 + (1 length byte + 3) = 5.
      int size = 0;
      if (Name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (locationIdCase_ == LocationIdOneofCase.PlaceId) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(PlaceId);
      }
      if (locationIdCase_ == LocationIdOneofCase.PlusCode) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(PlusCode);
      }
      size += types_.CalculateSize(_repeated_types_codec);
      if (centerPoint_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CenterPoint);
      }
      if (snappedPoint_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SnappedPoint);
      }
      size += displayNames_.CalculateSize(_repeated_displayNames_codec);
      size += addresses_.CalculateSize(_repeated_addresses_codec);
      size += biomeType_.CalculateSize(_repeated_biomeType_codec);
      size += nearbyTypes_.CalculateSize(_repeated_nearbyTypes_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(PlayableLocation other) {
      // A null source is ignored rather than rejected.
      if (other == null) {
        return;
      }
      // A scalar from other replaces ours only when non-empty, so merging in an empty Name keeps
      // the current one.
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      // Repeated fields are appended, not replaced: merging types ["a"] into ["b"] gives ["b",
      // "a"].
      types_.Add(other.types_);
      // Nested messages merge field by field; a missing target is created first, so other's values
      // land in our own LatLng instead of sharing its instance.
      if (other.centerPoint_ != null) {
        if (centerPoint_ == null) {
          CenterPoint = new global::Google.Maps.Type.LatLng();
        }
        CenterPoint.MergeFrom(other.CenterPoint);
      }
      if (other.snappedPoint_ != null) {
        if (snappedPoint_ == null) {
          SnappedPoint = new global::Google.Maps.Type.LatLng();
        }
        SnappedPoint.MergeFrom(other.SnappedPoint);
      }
      displayNames_.Add(other.displayNames_);
      addresses_.Add(other.addresses_);
      biomeType_.Add(other.biomeType_);
      nearbyTypes_.Add(other.nearbyTypes_);
      // A case set in other overwrites ours, even switching from PlusCode to PlaceId; when other
      // has None, ours is kept.
      switch (other.LocationIdCase) {
        case LocationIdOneofCase.PlaceId:
          PlaceId = other.PlaceId;
          break;
        case LocationIdOneofCase.PlusCode:
          PlusCode = other.PlusCode;
          break;
      }

      // Combines both unknown-field sets, so nothing read by either message is lost.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at end of input, which ends the loop; a known field arriving with an
      // unexpected wire type has a different tag and falls to default.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unrecognised tags are stored rather than dropped, so they survive a later WriteTo.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            Name = input.ReadString();
            break;
          }
          case 18: {
            // Goes through the setter so the case switches; if both oneof members appear in the
            // input, the one read last wins.
            PlaceId = input.ReadString();
            break;
          }
          case 26: {
            PlusCode = input.ReadString();
            break;
          }
          case 34: {
            // Appends, so a field that occurs several times in the input collects all of its
            // entries.
            types_.AddEntriesFrom(input, _repeated_types_codec);
            break;
          }
          case 42: {
            // Creates the nested message only on first sight; a later tag 42 merges into the
            // existing LatLng instead of replacing it.
            if (centerPoint_ == null) {
              CenterPoint = new global::Google.Maps.Type.LatLng();
            }
            input.ReadMessage(CenterPoint);
            break;
          }
          case 50: {
            if (snappedPoint_ == null) {
              SnappedPoint = new global::Google.Maps.Type.LatLng();
            }
            input.ReadMessage(SnappedPoint);
            break;
          }
          case 58: {
            displayNames_.AddEntriesFrom(input, _repeated_displayNames_codec);
            break;
          }
          case 66: {
            addresses_.AddEntriesFrom(input, _repeated_addresses_codec);
            break;
          }
          // Both encodings of field 9 are accepted: 74 for packed blocks and 72 = (9 << 3) | 0 for
          // single varints; AddEntriesFrom reads whichever form the tag announces.
          case 74:
          case 72: {
            biomeType_.AddEntriesFrom(input, _repeated_biomeType_codec);
            break;
          }
          case 90: {
            nearbyTypes_.AddEntriesFrom(input, _repeated_nearbyTypes_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>A report submitted by a player about an issue at a playable location.</summary>
  public sealed class PlayerReport : pb::IMessage<PlayerReport> {
    /// <summary>
    /// Same role as PlayableLocation's parser: a fresh empty PlayerReport per parse.
    /// </summary>
    private static readonly pb::MessageParser<PlayerReport> _parser = new pb::MessageParser<PlayerReport>(() => new PlayerReport());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<PlayerReport> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 5 must match PlayerReport's position in the file descriptor's message list.
      get { return global::Google.Maps.PlayableLocations.V3.ResourcesReflection.Descriptor.MessageTypes[5]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static class Types {
      /// <summary>
      /// The numbers are the wire values; 3 has no named member, and a 3 read from input is still
      /// kept as a cast int.
      /// </summary>
      public enum BadLocationReason {
        [pbr::OriginalName("BAD_LOCATION_REASON_UNSPECIFIED")] Unspecified = 0,
        [pbr::OriginalName("OTHER")] Other = 1,
        [pbr::OriginalName("NOT_PEDESTRIAN_ACCESSIBLE")] NotPedestrianAccessible = 2,
        [pbr::OriginalName("NOT_OPEN_TO_PUBLIC")] NotOpenToPublic = 4,
        [pbr::OriginalName("PERMANENTLY_CLOSED")] PermanentlyClosed = 5,
        [pbr::OriginalName("TEMPORARILY_INACCESSIBLE")] TemporarilyInaccessible = 6,
      }

    }

    /// <summary>Field number for the "location_name" field.</summary>
    public const int LocationNameFieldNumber = 1;
    /// <summary>
    /// Defaults to empty and never holds null, because the setter rejects null.
    /// </summary>
    private string locationName_ = "";

    /// <summary>Field number for the "reasons" field.</summary>
    public const int ReasonsFieldNumber = 2;
    /// <summary>
    /// Tag 18 = (2 &lt;&lt; 3) | 2, the packed encoding for field 2.
    /// </summary>
    private static readonly pb::FieldCodec<global::Google.Maps.PlayableLocations.V3.PlayerReport.Types.BadLocationReason> _repeated_reasons_codec
        = pb::FieldCodec.ForEnum(18, x => (int) x, x => (global::Google.Maps.PlayableLocations.V3.PlayerReport.Types.BadLocationReason) x);
    private readonly pbc::RepeatedField<global::Google.Maps.PlayableLocations.V3.PlayerReport.Types.BadLocationReason> reasons_ = new pbc::RepeatedField<global::Google.Maps.PlayableLocations.V3.PlayerReport.Types.BadLocationReason>();

    /// <summary>Field number for the "reason_details" field.</summary>
    public const int ReasonDetailsFieldNumber = 3;
    private string reasonDetails_ = "";

    /// <summary>Field number for the "language_code" field.</summary>
    public const int LanguageCodeFieldNumber = 4;
    private string languageCode_ = "";

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PlayerReport() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PlayerReport(PlayerReport other) : this() {
      locationName_ = other.locationName_;
      // Reasons are cloned so the copy's list is independent; the strings are shared as immutable
      // values.
      reasons_ = other.reasons_.Clone();
      reasonDetails_ = other.reasonDetails_;
      languageCode_ = other.languageCode_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PlayerReport Clone() {
      return new PlayerReport(this);
    }

    /// <summary>Name of the playable location being reported.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string LocationName {
      get { return locationName_; }
      set {
        // Throws on null, which keeps the empty string as the only unset value.
        locationName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Reasons for reporting the playable location.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Google.Maps.PlayableLocations.V3.PlayerReport.Types.BadLocationReason> Reasons {
      get { return reasons_; }
    }

    /// <summary>Free form description of the issue at this location.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ReasonDetails {
      get { return reasonDetails_; }
      set {
        reasonDetails_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Language code of the report.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string LanguageCode {
      get { return languageCode_; }
      set {
        languageCode_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as PlayerReport);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(PlayerReport other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (LocationName != other.LocationName) return false;
      // Compared element by element, so the same reasons in a different order make two reports
      // unequal.
      if(!reasons_.Equals(other.reasons_)) return false;
      if (ReasonDetails != other.ReasonDetails) return false;
      if (LanguageCode != other.LanguageCode) return false;
      // Two reports without unknown fields compare equal here, because both sets are null.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Same XOR scheme as PlayableLocation: only non-default fields contribute.
      int hash = 1;
      if (LocationName.Length != 0) hash ^= LocationName.GetHashCode();
      hash ^= reasons_.GetHashCode();
      if (ReasonDetails.Length != 0) hash ^= ReasonDetails.GetHashCode();
      if (LanguageCode.Length != 0) hash ^= LanguageCode.GetHashCode();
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
      // Fields go out in field-number order: tag 10 for field 1, the reasons block, then 26 for
      // field 3 and 34 for field 4.
      if (LocationName.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(LocationName);
      }
      reasons_.WriteTo(output, _repeated_reasons_codec);
      if (ReasonDetails.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(ReasonDetails);
      }
      if (LanguageCode.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(LanguageCode);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Each string adds one tag byte plus its length prefix and UTF-8 bytes, matching WriteTo.
      int size = 0;
      if (LocationName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(LocationName);
      }
      size += reasons_.CalculateSize(_repeated_reasons_codec);
      if (ReasonDetails.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ReasonDetails);
      }
      if (LanguageCode.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(LanguageCode);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(PlayerReport other) {
      // A null source leaves this report unchanged.
      if (other == null) {
        return;
      }
      // Non-empty strings from other overwrite ours, and empty ones leave ours in place.
      if (other.LocationName.Length != 0) {
        LocationName = other.LocationName;
      }
      // Reasons from other are appended after the existing ones, so a duplicate reason appears
      // twice.
      reasons_.Add(other.reasons_);
      if (other.ReasonDetails.Length != 0) {
        ReasonDetails = other.ReasonDetails;
      }
      if (other.LanguageCode.Length != 0) {
        LanguageCode = other.LanguageCode;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unrecognised tags are kept so they are written out again later.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // A repeated occurrence of tag 10 overwrites the earlier value, so the last one read
            // wins.
            LocationName = input.ReadString();
            break;
          }
          // 18 is the packed form and 16 = (2 << 3) | 0 a single varint; both append to reasons_.
          case 18:
          case 16: {
            reasons_.AddEntriesFrom(input, _repeated_reasons_codec);
            break;
          }
          case 26: {
            ReasonDetails = input.ReadString();
            break;
          }
          case 34: {
            LanguageCode = input.ReadString();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
