/*
 * Holds a tile message with a name, optional coordinates, a list of features, a list of provider
 * records, a status and a version string, and converts it to and from the protobuf binary format.
 * Reading goes through Parser or MergeFrom(CodedInputStream), which dispatches on each tag;
 * writing relies on CalculateSize and WriteTo agreeing field by field. Fields at their default
 * (empty string, zero status, null coordinates) are skipped on write and in hashing, so a default
 * value and an absent field look the same. Unrecognized tags are kept in _unknownFields and
 * written back out, so they survive a read-write round trip.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Google.Maps.VectorTile.V1 {

  /// <summary>
  /// Holds a vector map tile.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class FeatureTile : pb::IMessage<FeatureTile> {
    /// <summary>
    /// The factory gives the parser an empty instance, which MergeFrom then fills from the input.
    /// </summary>
    private static readonly pb::MessageParser<FeatureTile> _parser = new pb::MessageParser<FeatureTile>(() => new FeatureTile());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<FeatureTile> Parser { get { return _parser; } }

    /// <summary>Field number for the "name" field.</summary>
    public const int NameFieldNumber = 1;
    private string name_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string Name {
      get { return name_; }
      set {
        // Null is rejected with an exception; an absent name is the empty string, never null.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "coordinates" field.</summary>
    public const int CoordinatesFieldNumber = 2;
    private global::Google.Maps.VectorTile.V1.TileCoordinates coordinates_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Google.Maps.VectorTile.V1.TileCoordinates Coordinates {
      get { return coordinates_; }
      set {
        // Null is allowed and means the field is absent, so WriteTo and CalculateSize skip it.
        coordinates_ = value;
      }
    }

    /// <summary>Field number for the "features" field.</summary>
    public const int FeaturesFieldNumber = 3;
    /// <summary>
    /// The codec's tag 26 is field 3 shifted left by three bits, plus wire type 2 for
    /// length-delimited: 3*8+2 = 26.
    /// </summary>
    private static readonly pb::FieldCodec<global::Google.Maps.VectorTile.V1.Feature> _repeated_features_codec
        = pb::FieldCodec.ForMessage(26, global::Google.Maps.VectorTile.V1.Feature.Parser);
    private readonly pbc::RepeatedField<global::Google.Maps.VectorTile.V1.Feature> features_ = new pbc::RepeatedField<global::Google.Maps.VectorTile.V1.Feature>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<global::Google.Maps.VectorTile.V1.Feature> Features {
      get { return features_; }
    }

    /// <summary>Field number for the "providers" field.</summary>
    public const int ProvidersFieldNumber = 5;
    /// <summary>
    /// Tag 42 is field 5 with wire type 2: 5*8+2 = 42.
    /// </summary>
    private static readonly pb::FieldCodec<global::Google.Maps.VectorTile.V1.ProviderInfo> _repeated_providers_codec
        = pb::FieldCodec.ForMessage(42, global::Google.Maps.VectorTile.V1.ProviderInfo.Parser);
    private readonly pbc::RepeatedField<global::Google.Maps.VectorTile.V1.ProviderInfo> providers_ = new pbc::RepeatedField<global::Google.Maps.VectorTile.V1.ProviderInfo>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<global::Google.Maps.VectorTile.V1.ProviderInfo> Providers {
      get { return providers_; }
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 6;
    /// <summary>
    /// The default is 0, which is Ok, so an Ok status is never written to the wire.
    /// </summary>
    private global::Google.Maps.VectorTile.V1.FeatureTile.Types.Status status_ = default(global::Google.Maps.VectorTile.V1.FeatureTile.Types.Status);
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Google.Maps.VectorTile.V1.FeatureTile.Types.Status Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "version_id" field.</summary>
    public const int VersionIdFieldNumber = 9;
    private string versionId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string VersionId {
      get { return versionId_; }
      set {
        versionId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // The index selects the first message type declared in the reflection descriptor.
      get { return global::Google.Maps.VectorTile.V1.VectortileReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public FeatureTile() {
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public FeatureTile(FeatureTile other) : this() {
      name_ = other.name_;
      // Coordinates and both lists are cloned rather than shared, so editing the copy leaves the
      // source unchanged.
      Coordinates = other.coordinates_ != null ? other.Coordinates.Clone() : null;
      // A constructor may assign these readonly fields; replacing the empty lists made by this()
      // with clones avoids aliasing.
      features_ = other.features_.Clone();
      providers_ = other.providers_.Clone();
      status_ = other.status_;
      versionId_ = other.versionId_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public FeatureTile Clone() {
      return new FeatureTile(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as FeatureTile);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(FeatureTile other) {
      // A null argument, including a non-FeatureTile passed through Equals(object), compares
      // unequal.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Name != other.Name) return false;
      if (!object.Equals(Coordinates, other.Coordinates)) return false;
      // RepeatedField equality compares elements pairwise and in order, so the same features in a
      // different order are unequal.
      if(!features_.Equals(other.features_)) return false;
      if(!providers_.Equals(other.providers_)) return false;
      if (Status != other.Status) return false;
      if (VersionId != other.VersionId) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // Fields are combined with XOR, and defaults are left out, matching Equals, which treats an
      // empty name and a missing name alike.
      int hash = 1;
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (coordinates_ != null) hash ^= Coordinates.GetHashCode();
      hash ^= features_.GetHashCode();
      hash ^= providers_.GetHashCode();
      if (Status != 0) hash ^= Status.GetHashCode();
      if (VersionId.Length != 0) hash ^= VersionId.GetHashCode();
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
      // Each guard mirrors one in CalculateSize; if they differ, the computed length no longer
      // matches the bytes written.
      if (Name.Length != 0) {
        // Tag 10 is field 1, wire type 2: 1*8+2 = 10.
        output.WriteRawTag(10);
        output.WriteString(Name);
      }
      if (coordinates_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Coordinates);
      }
      // Each element is written with its own tag 26, and an empty list writes nothing.
      features_.WriteTo(output, _repeated_features_codec);
      providers_.WriteTo(output, _repeated_providers_codec);
      if (Status != 0) {
        // Tag 48 is field 6 with wire type 0 (varint): 6*8+0 = 48.
        output.WriteRawTag(48);
        output.WriteEnum((int) Status);
      }
      if (VersionId.Length != 0) {
        // Tag 74 is field 9, wire type 2: 9*8+2 = 74.
        output.WriteRawTag(74);
        output.WriteString(VersionId);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (Name.Length != 0) {
        // The added 1 is the tag byte; every tag here is below 128, so each fits in one varint
        // byte.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (coordinates_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Coordinates);
      }
      // The list's size includes a tag and length prefix for each element.
      size += features_.CalculateSize(_repeated_features_codec);
      size += providers_.CalculateSize(_repeated_providers_codec);
      if (Status != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (VersionId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(VersionId);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(FeatureTile other) {
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so merging can never reset a field back to its default.
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      if (other.coordinates_ != null) {
        // Coordinates are merged field by field into an existing object, not replaced.
        if (coordinates_ == null) {
          coordinates_ = new global::Google.Maps.VectorTile.V1.TileCoordinates();
        }
        Coordinates.MergeFrom(other.Coordinates);
      }
      // Lists are appended, not replaced, so merging a tile into itself doubles its features.
      features_.Add(other.features_);
      providers_.Add(other.providers_);
      if (other.Status != 0) {
        Status = other.Status;
      }
      if (other.VersionId.Length != 0) {
        VersionId = other.VersionId;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag not matched below, including a known field with an unexpected wire type, is
            // stored whole instead of being dropped.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // If the field appears more than once, the last value wins.
            Name = input.ReadString();
            break;
          }
          case 18: {
            if (coordinates_ == null) {
              coordinates_ = new global::Google.Maps.VectorTile.V1.TileCoordinates();
            }
            // A repeated coordinates field merges into the object already read rather than
            // starting over.
            input.ReadMessage(coordinates_);
            break;
          }
          case 26: {
            features_.AddEntriesFrom(input, _repeated_features_codec);
            break;
          }
          case 42: {
            providers_.AddEntriesFrom(input, _repeated_providers_codec);
            break;
          }
          case 48: {
            // The number is cast without a range check, so values other than 0 and 1 are kept as
            // plain numbers in the enum.
            status_ = (global::Google.Maps.VectorTile.V1.FeatureTile.Types.Status) input.ReadEnum();
            break;
          }
          case 74: {
            VersionId = input.ReadString();
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the FeatureTile message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Value 1 is non-zero, so a tile with this status always writes the status field.
      /// </summary>
      public enum Status {
        [pbr::OriginalName("STATUS_OK")]
        Ok = 0,
        [pbr::OriginalName("STATUS_OK_DATA_UNCHANGED")]
        OkDataUnchanged = 1,
      }

    }
    #endregion

  }

}

#endregion Designer generated code
