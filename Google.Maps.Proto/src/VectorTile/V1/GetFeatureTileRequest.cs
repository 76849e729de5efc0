using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Google.Maps.VectorTile.V1 {
    #region Messages

    /// <summary>
    /// Request to get the newest version of the feature tile.
    /// </summary>
    public sealed partial class GetFeatureTileRequest : pb::IMessage<GetFeatureTileRequest> {
        /// <summary>
        /// One shared parser for all threads; each parse starts from a fresh empty request made by
        /// this factory, so fields not on the wire keep their defaults.
        /// </summary>
        private static readonly
          pb::MessageParser<GetFeatureTileRequest> _parser =
          new pb::MessageParser<GetFeatureTileRequest>(
          () => new GetFeatureTileRequest());
        /// <summary>
        /// Holds fields with tag numbers this class does not know, so a message read and written
        /// again keeps them. Stays null until the first unknown field arrives.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public GetFeatureTileRequest() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public GetFeatureTileRequest(GetFeatureTileRequest other) : this() {
            // Strings are immutable, so sharing the reference with the source is enough for a
            // copy.
            name_ = other.name_;
            clientTileVersionId_ = other.clientTileVersionId_;
            languageCode_ = other.languageCode_;
            regionCode_ = other.regionCode_;
            // The nested client info is cloned rather than shared, so changing the copy's client
            // info never changes the source.
            clientInfo_ = other.clientInfo_ != null ? other.clientInfo_.Clone() : null;
            enableModeledVolumes_ = other.enableModeledVolumes_;
            enableFeatureNames_ = other.enableFeatureNames_;
            enablePoliticalFeatures_ = other.enablePoliticalFeatures_;
            enableUnclippedBuildings_ = other.enableUnclippedBuildings_;
            enableDetailedHighwayTypes_ = other.enableDetailedHighwayTypes_;
            enablePrivateRoads_ = other.enablePrivateRoads_;
            // Unknown fields are cloned too; a null set stays null in the copy.
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<GetFeatureTileRequest> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pr::MessageDescriptor Descriptor {
            // Index 15 is this message's position in the file descriptor's message list; it must
            // change if messages are added or reordered before it in the schema.
            get { return global::Google.Maps.VectorTile.V1.VectortileReflection.Descriptor.MessageTypes[15]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public GetFeatureTileRequest Clone() {
            // Deep copy through the copy constructor, so the clone owns its own client info and
            // unknown fields.
            return new GetFeatureTileRequest(this);
        }

        /// <summary>Field number for the "name" field.</summary>
        public const int NameFieldNumber = 1;
        private string name_ = "";
        /// <summary>
        /// Resource name for the requested tile, as specified by
        /// GetFeatureTileMetadata.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Name {
            get { return name_; }
            set {
                // Null is rejected; an absent string field is the empty string, and serialization
                // skips empty strings.
                name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        /// <summary>Field number for the "client_tile_version_id" field.</summary>
        public const int ClientTileVersionIdFieldNumber = 2;
        private string clientTileVersionId_ = "";
        /// <summary>
        /// If this is the most recent version of this tile, then
        /// GeFeatureTileResponse will be empty if this field is set.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string ClientTileVersionId {
            get { return clientTileVersionId_; }
            set {
                // An empty value is never written, so the server cannot tell empty from unset.
                clientTileVersionId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        /// <summary>Field number for the "language_code" field.</summary>
        public const int LanguageCodeFieldNumber = 3;
        private string languageCode_ = "";
        /// <summary>
        /// BCP-47 lanaguge code for the language the client would like the labels
        /// in this tile to be in if they are available in someway.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string LanguageCode {
            get { return languageCode_; }
            set {
                // Same null rule as Name; empty means unset.
                languageCode_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        /// <summary>Field number for the "region_code" field.</summary>
        public const int RegionCodeFieldNumber = 4;
        private string regionCode_ = "";
        /// <summary>
        /// BCP-47 regional code for the region the client would like the political
        /// boundaries to be returned. This useful for seeing what a political map
        /// would look like for other countries other than the one the device is
        /// located in.
        ///
        /// If left blank, the correct boundary will be returned based on what
        /// line-of-control recognized by the country the user is located in.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string RegionCode {
            get { return regionCode_; }
            set {
                // Empty means unset, which selects the default boundaries described above.
                regionCode_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        /// <summary>Field number for the "client_info" field.</summary>
        public const int ClientInfoFieldNumber = 5;
        /// <summary>
        /// Null means absent and nothing is written; assigning null clears it.
        /// </summary>
        private global::Google.Maps.VectorTile.V1.ClientInfo clientInfo_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Google.Maps.VectorTile.V1.ClientInfo ClientInfo {
            get { return clientInfo_; }
            set {
                clientInfo_ = value;
            }
        }

        /// <summary>Field number for the "enable_modeled_volumes" field.</summary>
        public const int EnableModeledVolumesFieldNumber = 6;
        /// <summary>
        /// False is the default and is never written, so an unset flag and false are the same on
        /// the wire.
        /// </summary>
        private bool enableModeledVolumes_;
        /// <summary>
        /// Whether to enable modeled building volumes.
        ///
        /// If this is set, mesh volumes will be returned for ALL 3D buildings.
        /// By setting this to true, you acknowledge that mesh volumes models can
        /// only be displayed on the supported SDKs. Please see the SDK
        /// terms of service for more details.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool EnableModeledVolumes {
            get { return enableModeledVolumes_; }
            set {
                enableModeledVolumes_ = value;
            }
        }

        /// <summary>Field number for the "enable_feature_names" field.</summary>
        public const int EnableFeatureNamesFieldNumber = 7;
        private bool enableFeatureNames_;
        /// <summary>
        /// If enabled, all human-readable strings related features will be retrieved.
        /// This includes both categories and names. The language code will be decided
        /// by either the region code or the language code.
        ///
        /// If disabled, only categories will be sent rather than names. This is useful
        /// when your application already provides names or when you have your own local
        /// name lookup.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool EnableFeatureNames {
            get { return enableFeatureNames_; }
            set {
                enableFeatureNames_ = value;
            }
        }

        /// <summary>Field number for the "enable_political_features" field.</summary>
        public const int EnablePoliticalFeaturesFieldNumber = 8;
        private bool enablePoliticalFeatures_;
        /// <summary>
        /// Whether to include *additional* political features, such as
        /// administrative areas, in this request. If disabled, these features may
        /// still appear in jobs requested with other feature flags.
        ///
        /// NOTE: If disabled, the responses will still include basic country
        /// geometry to permit root element identification. Any additional country
        /// information, such as postal codes, however, force the feature to be
        /// enabled.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool EnablePoliticalFeatures {
            get { return enablePoliticalFeatures_; }
            set {
                enablePoliticalFeatures_ = value;
            }
        }

        /// <summary>Field number for the "enable_unclipped_buildings" field.</summary>
        public const int EnableUnclippedBuildingsFieldNumber = 9;
        private bool enableUnclippedBuildings_;
        /// <summary>
        /// Whether to unclip all building features at job resolution/zoom. Since
        /// many datasets are supplied at lower resolution, enabling this can reveal
        /// interesting (but imprecise) details at only a moderate reduction of
        /// accuracy.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool EnableUnclippedBuildings {
            get { return enableUnclippedBuildings_; }
            set {
                enableUnclippedBuildings_ = value;
            }
        }

        /// <summary>Field number for the "enable_detailed_highway_types" field.</summary>
        public const int EnableDetailedHighwayTypesFieldNumber = 10;
        private bool enableDetailedHighwayTypes_;
        /// <summary>
        /// Enables extra highway details to be sent in this request. This is off by
        /// default as it can significantly increase the size of the payload.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool EnableDetailedHighwayTypes {
            get { return enableDetailedHighwayTypes_; }
            set {
                enableDetailedHighwayTypes_ = value;
            }
        }

        /// <summary>Field number for the "enable_private_roads" field.</summary>
        public const int EnablePrivateRoadsFieldNumber = 12;
        /// <summary>
        /// Field number 12 is used here and 11 is not, so the wire tag is 96 rather than 88.
        /// </summary>
        private bool enablePrivateRoads_;
        /// <summary>
        /// Whether to include road segments which are marked as private.
        ///
        /// If disabled (default behavior), a variety of approaches will be used to
        /// avoid personal roads such as personal driveways and alleyways.
        ///
        /// If enabled, private roads will be included in the resulting tile.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool EnablePrivateRoads {
            get { return enablePrivateRoads_; }
            set {
                enablePrivateRoads_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
            // Anything that is not a GetFeatureTileRequest, including null, compares unequal
            // through the typed overload.
            return Equals(other as GetFeatureTileRequest);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(GetFeatureTileRequest other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            // String comparison is ordinal and case sensitive, so region codes such as "US" and
            // "us" are different requests.
            if (Name != other.Name) return false;
            if (ClientTileVersionId != other.ClientTileVersionId) return false;
            if (LanguageCode != other.LanguageCode) return false;
            if (RegionCode != other.RegionCode) return false;
            // object.Equals treats two null client infos as equal and null against non-null as
            // unequal.
            if (!object.Equals(ClientInfo, other.ClientInfo)) return false;
            if (EnableModeledVolumes != other.EnableModeledVolumes) return false;
            if (EnableFeatureNames != other.EnableFeatureNames) return false;
            if (EnablePoliticalFeatures != other.EnablePoliticalFeatures) return false;
            if (EnableUnclippedBuildings != other.EnableUnclippedBuildings) return false;
            if (EnableDetailedHighwayTypes != other.EnableDetailedHighwayTypes) return false;
            if (EnablePrivateRoads != other.EnablePrivateRoads) return false;
            // Unknown fields take part in equality, so two requests with the same known fields can
            // still differ.
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
            // Default values are skipped so that an unset field and an explicitly default field
            // hash the same, matching Equals.
            int hash = 1;
            if (Name.Length != 0) hash ^= Name.GetHashCode();
            if (ClientTileVersionId.Length != 0) hash ^= ClientTileVersionId.GetHashCode();
            if (LanguageCode.Length != 0) hash ^= LanguageCode.GetHashCode();
            if (RegionCode.Length != 0) hash ^= RegionCode.GetHashCode();
            if (clientInfo_ != null) hash ^= ClientInfo.GetHashCode();
            if (EnableModeledVolumes != false) hash ^= EnableModeledVolumes.GetHashCode();
            if (EnableFeatureNames != false) hash ^= EnableFeatureNames.GetHashCode();
            if (EnablePoliticalFeatures != false) hash ^= EnablePoliticalFeatures.GetHashCode();
            if (EnableUnclippedBuildings != false) hash ^= EnableUnclippedBuildings.GetHashCode();
            if (EnableDetailedHighwayTypes != false) hash ^= EnableDetailedHighwayTypes.GetHashCode();
            if (EnablePrivateRoads != false) hash ^= EnablePrivateRoads.GetHashCode();
            if (_unknownFields != null) {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
            // JSON text for logs and debugging; not meant as a wire format.
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        /// <summary>
        /// Each tag is (field number &lt;&lt; 3) | wire type. For example Name is field 1,
        /// length-delimited type 2, giving 10, and EnablePrivateRoads is field 12, varint type 0,
        /// giving 96. Fields go out in field number order, and default values are left out.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            if (Name.Length != 0) {
                output.WriteRawTag(10);
                output.WriteString(Name);
            }
            if (ClientTileVersionId.Length != 0) {
                output.WriteRawTag(18);
                output.WriteString(ClientTileVersionId);
            }
            if (LanguageCode.Length != 0) {
                output.WriteRawTag(26);
                output.WriteString(LanguageCode);
            }
            if (RegionCode.Length != 0) {
                output.WriteRawTag(34);
                output.WriteString(RegionCode);
            }
            if (clientInfo_ != null) {
                output.WriteRawTag(42);
                // Written with a length prefix, so the nested size must be computable before
                // writing.
                output.WriteMessage(ClientInfo);
            }
            if (EnableModeledVolumes != false) {
                output.WriteRawTag(48);
                output.WriteBool(EnableModeledVolumes);
            }
            if (EnableFeatureNames != false) {
                output.WriteRawTag(56);
                output.WriteBool(EnableFeatureNames);
            }
            if (EnablePoliticalFeatures != false) {
                output.WriteRawTag(64);
                output.WriteBool(EnablePoliticalFeatures);
            }
            if (EnableUnclippedBuildings != false) {
                output.WriteRawTag(72);
                output.WriteBool(EnableUnclippedBuildings);
            }
            if (EnableDetailedHighwayTypes != false) {
                output.WriteRawTag(80);
                output.WriteBool(EnableDetailedHighwayTypes);
            }
            if (EnablePrivateRoads != false) {
                output.WriteRawTag(96);
                output.WriteBool(EnablePrivateRoads);
            }
            if (_unknownFields != null) {
                // Unknown fields go last, after the known fields, in the order they were read.
                _unknownFields.WriteTo(output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            if (Name.Length != 0) {
                // One byte for the tag: every field number here is under 16, so its tag fits in a
                // single varint byte.
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
            }
            if (ClientTileVersionId.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(ClientTileVersionId);
            }
            if (LanguageCode.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(LanguageCode);
            }
            if (RegionCode.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(RegionCode);
            }
            if (clientInfo_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(ClientInfo);
            }
            if (EnableModeledVolumes != false) {
                // One tag byte plus one byte for a bool varint, which is always 0 or 1.
                size += 1 + 1;
            }
            if (EnableFeatureNames != false) {
                size += 1 + 1;
            }
            if (EnablePoliticalFeatures != false) {
                size += 1 + 1;
            }
            if (EnableUnclippedBuildings != false) {
                size += 1 + 1;
            }
            if (EnableDetailedHighwayTypes != false) {
                size += 1 + 1;
            }
            if (EnablePrivateRoads != false) {
                size += 1 + 1;
            }
            if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(GetFeatureTileRequest other) {
            if (other == null) {
                // Merging null is a no-op rather than an error.
                return;
            }
            if (other.Name.Length != 0) {
                Name = other.Name;
            }
            if (other.ClientTileVersionId.Length != 0) {
                ClientTileVersionId = other.ClientTileVersionId;
            }
            if (other.LanguageCode.Length != 0) {
                LanguageCode = other.LanguageCode;
            }
            if (other.RegionCode.Length != 0) {
                RegionCode = other.RegionCode;
            }
            // Client info is merged field by field, not replaced. A fresh instance is made only
            // when this side has none, so other's object is never shared.
            if (other.clientInfo_ != null) {
                if (clientInfo_ == null) {
                    ClientInfo = new global::Google.Maps.VectorTile.V1.ClientInfo();
                }
                ClientInfo.MergeFrom(other.ClientInfo);
            }
            if (other.EnableModeledVolumes != false) {
                EnableModeledVolumes = other.EnableModeledVolumes;
            }
            if (other.EnableFeatureNames != false) {
                EnableFeatureNames = other.EnableFeatureNames;
            }
            if (other.EnablePoliticalFeatures != false) {
                EnablePoliticalFeatures = other.EnablePoliticalFeatures;
            }
            if (other.EnableUnclippedBuildings != false) {
                EnableUnclippedBuildings = other.EnableUnclippedBuildings;
            }
            if (other.EnableDetailedHighwayTypes != false) {
                EnableDetailedHighwayTypes = other.EnableDetailedHighwayTypes;
            }
            if (other.EnablePrivateRoads != false) {
                EnablePrivateRoads = other.EnablePrivateRoads;
            }
            // Unknown fields from both sides are combined, not replaced.
            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                  default:
                    // Unrecognised tags, including fields from newer schemas, are kept so they can
                    // be written again.
                    _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                    break;
                  case 10: {
                      Name = input.ReadString();
                      break;
                  }
                  case 18: {
                      ClientTileVersionId = input.ReadString();
                      break;
                  }
                  case 26: {
                      LanguageCode = input.ReadString();
                      break;
                  }
                  case 34: {
                      RegionCode = input.ReadString();
                      break;
                  }
                  case 42: {
                      // A repeated client info tag merges into the existing object instead of
                      // replacing it, as protobuf rules require for message fields.
                      if (clientInfo_ == null) {
                          ClientInfo = new global::Google.Maps.VectorTile.V1.ClientInfo();
                      }
                      input.ReadMessage(ClientInfo);
                      break;
                  }
                  case 48: {
                      EnableModeledVolumes = input.ReadBool();
                      break;
                  }
                  case 56: {
                      EnableFeatureNames = input.ReadBool();
                      break;
                  }
                  case 64: {
                      EnablePoliticalFeatures = input.ReadBool();
                      break;
                  }
                  case 72: {
                      EnableUnclippedBuildings = input.ReadBool();
                      break;
                  }
                  case 80: {
                      EnableDetailedHighwayTypes = input.ReadBool();
                      break;
                  }
                  case 96: {
                      EnablePrivateRoads = input.ReadBool();
                      break;
                  }
                }
            }
        }

    }

    #endregion
}
