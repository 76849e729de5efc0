/*
 * Protocol Buffers message classes for the playable-locations API: a search response holding an
 * int-keyed map of location lists plus a Duration, two logging requests that each carry a repeated
 * list, a string and a ClientInfo, and two responses with no declared fields. Each class decodes
 * by looping over wire tags in MergeFrom(CodedInputStream), sending known tags to their fields and
 * every other tag into _unknownFields. Encoding goes through WriteTo, whose field order and skip
 * rules match CalculateSize so the computed length agrees with the bytes written.
 * MergeFrom(other), the copy constructor behind Clone, Equals and GetHashCode all walk the same
 * set of fields, and Descriptor finds each type by its position in PlayablelocationsReflection.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace Google.Maps.PlayableLocations.V3 {
  /// <summary>
  /// Response message with field 1 as a map from int to PlayableLocationList and field 9 as a
  /// Duration; no other field numbers are handled, so any other field arriving on the wire is kept
  /// in _unknownFields.
  /// </summary>
  public sealed class SearchPlayableLocationsResponse : pb::IMessage<SearchPlayableLocationsResponse>, pb::IMessage, global::System.IEquatable<SearchPlayableLocationsResponse>, pb::IDeepCloneable<SearchPlayableLocationsResponse> {
    public const int LocationsPerGameObjectTypeFieldNumber = 1;
    /// <summary>
    /// Readonly and created with the instance, so callers change the map in place through
    /// LocationsPerGameObjectType; the copy constructor is the only place that puts a different map
    /// instance here.
    /// </summary>
    private readonly pbc::MapField<int, global::Google.Maps.PlayableLocations.V3.PlayableLocationList> locationsPerGameObjectType_ =
        new pbc::MapField<int, global::Google.Maps.PlayableLocations.V3.PlayableLocationList>();

    public pbc::MapField<int, global::Google.Maps.PlayableLocations.V3.PlayableLocationList> LocationsPerGameObjectType {
      get { return locationsPerGameObjectType_; }
    }

    public const int TtlFieldNumber = 9;
    /// <summary>
    /// Null means the field is absent: WriteTo, CalculateSize and GetHashCode skip it, and both
    /// MergeFrom overloads allocate a fresh Duration before merging into it.
    /// </summary>
    private global::Google.Protobuf.WellKnownTypes.Duration ttl_;

    public global::Google.Protobuf.WellKnownTypes.Duration Ttl {
      get { return ttl_; }
      // Unlike the string setters in the request classes, this accepts null, and assigning null
      // clears the field.
      set {
        ttl_ = value;
      }
    }

    /// <summary>
    /// Holds fields whose tags this class does not recognise, so a parse-then-write round trip
    /// keeps them; it stays null until the first such field is parsed or merged in.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    public SearchPlayableLocationsResponse() {
    }

    /// <summary>
    /// Used by Clone; the map and Ttl are cloned rather than shared, so adding map entries to the
    /// copy or changing its Duration does not show on the source.
    /// </summary>
    public SearchPlayableLocationsResponse(SearchPlayableLocationsResponse other) : this() {
      locationsPerGameObjectType_ = other.locationsPerGameObjectType_.Clone();
      ttl_ = other.ttl_ != null ? other.ttl_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public static pb::MessageParser<SearchPlayableLocationsResponse> Parser { get { return _parser; } }
    private static readonly pb::MessageParser<SearchPlayableLocationsResponse> _parser = new pb::MessageParser<SearchPlayableLocationsResponse>(() => new SearchPlayableLocationsResponse());
	/// <summary>
	/// Map entries travel as length-delimited field 1 (tag 10 = 1 &lt;&lt; 3 | 2); inside each
	/// entry the key is varint field 1 (tag 8 = 1 &lt;&lt; 3 | 0) and the value is a message in
	/// field 2 (tag 18 = 2 &lt;&lt; 3 | 2). WriteTo, CalculateSize and MergeFrom share this one
	/// codec, so they agree on that layout.
	/// </summary>
	private static readonly pbc::MapField<int, PlayableLocationList>.Codec _map_locationsPerGameObjectType_codec = new pbc::MapField<int, PlayableLocationList>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForMessage(18, global::Google.Maps.PlayableLocations.V3.PlayableLocationList.Parser), 10);

    public static pbr::MessageDescriptor Descriptor {
      // Picks this message by its position in the file descriptor's MessageTypes list; each class
      // here uses its own index.
      get { return global::Google.Maps.PlayableLocations.V3.PlayablelocationsReflection.Descriptor.MessageTypes[1]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public SearchPlayableLocationsResponse Clone() {
      return new SearchPlayableLocationsResponse(this);
    }

    /// <summary>
    /// The as-cast turns an argument of any other type into null, which the typed overload answers
    /// with false.
    /// </summary>
    public override bool Equals(object other) {
      return Equals(other as SearchPlayableLocationsResponse);
    }

    public bool Equals(SearchPlayableLocationsResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // MapField equality compares entries by key and value rather than by reference, and
      // object.Equals on the next line treats two null Ttl values as equal.
      if (!LocationsPerGameObjectType.Equals(other.LocationsPerGameObjectType)) return false;
      if (!object.Equals(Ttl, other.Ttl)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      // Starts at 1 and XORs in each present field; a null Ttl adds nothing, which keeps equal
      // instances with no Ttl at the same hash.
      int hash = 1;
      hash ^= LocationsPerGameObjectType.GetHashCode();
      if (ttl_ != null) hash ^= Ttl.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes the map first, then Ttl behind raw tag 74 (field 9, wire type 2: 9 &lt;&lt; 3 | 2),
    /// then any retained unknown fields; an empty map and a null Ttl emit no bytes.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      locationsPerGameObjectType_.WriteTo(output, _map_locationsPerGameObjectType_codec);
      if (ttl_ != null) {
        output.WriteRawTag(74);
        output.WriteMessage(Ttl);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      size += locationsPerGameObjectType_.CalculateSize(_map_locationsPerGameObjectType_codec);
      if (ttl_ != null) {
        // Tag 74 fits in one varint byte, hence the 1. For a Duration with Seconds = 5 and no
        // nanos the body is 2 bytes (tag and value), ComputeMessageSize adds a 1-byte length
        // prefix for 3, and the total here is 4.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Ttl);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Merges another instance into this one: map entries from other are added, Ttl is merged field
    /// by field into an existing or new Duration, and unknown fields are combined; a null argument
    /// leaves this instance unchanged.
    /// </summary>
    public void MergeFrom(SearchPlayableLocationsResponse other) {
      if (other == null) {
        return;
      }
      locationsPerGameObjectType_.Add(other.locationsPerGameObjectType_);
      if (other.ttl_ != null) {
        if (ttl_ == null) {
          // Allocating here gives this instance its own Duration, so only other's values are
          // merged in and the two never hold the same object.
          ttl_ = new global::Google.Protobuf.WellKnownTypes.Duration();
        }
        Ttl.MergeFrom(other.Ttl);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length-limited message, which
      // ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any unrecognised tag is read and kept rather than skipped blindly, so the stream
            // stays positioned on the next tag.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // Each tag-10 occurrence carries one map entry; a message may hold many, and each pass
            // adds the entry it reads.
            locationsPerGameObjectType_.AddEntriesFrom(input, _map_locationsPerGameObjectType_codec);
            break;
          }
          case 74: {
            if (ttl_ == null) {
              ttl_ = new global::Google.Protobuf.WellKnownTypes.Duration();
            }
            // ReadMessage merges into the existing Duration, so if field 9 appears more than once
            // the occurrences are combined instead of the first being thrown away.
            input.ReadMessage(ttl_);
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Request message carrying a repeated PlayerReport list in field 1, a RequestId string in field
  /// 2 and a ClientInfo message in field 3.
  /// </summary>
  public sealed class LogPlayerReportsRequest : pb::IMessage<LogPlayerReportsRequest>, pb::IMessage, global::System.IEquatable<LogPlayerReportsRequest>, pb::IDeepCloneable<LogPlayerReportsRequest> {
    public const int PlayerReportsFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1 with wire type 2; each report is written and read as its own
    /// length-delimited element using PlayerReport.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::Google.Maps.PlayableLocations.V3.PlayerReport> _repeated_playerReports_codec
        = pb::FieldCodec.ForMessage(10, global::Google.Maps.PlayableLocations.V3.PlayerReport.Parser);
    private readonly pbc::RepeatedField<global::Google.Maps.PlayableLocations.V3.PlayerReport> playerReports_ = new pbc::RepeatedField<global::Google.Maps.PlayableLocations.V3.PlayerReport>();

    public pbc::RepeatedField<global::Google.Maps.PlayableLocations.V3.PlayerReport> PlayerReports {
      get { return playerReports_; }
    }

    public const int RequestIdFieldNumber = 2;
    /// <summary>
    /// Starts as empty rather than null; the empty string counts as the absent value, so WriteTo,
    /// CalculateSize, GetHashCode and MergeFrom all test Length != 0.
    /// </summary>
    private string requestId_ = "";

    public string RequestId {
      get { return requestId_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, so RequestId is never null and the
        // Length checks elsewhere cannot fail on it.
        requestId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int ClientInfoFieldNumber = 3;
    /// <summary>
    /// Null means absent, and the setter accepts null to clear it.
    /// </summary>
    private global::Google.Maps.Unity.ClientInfo clientInfo_;

    public global::Google.Maps.Unity.ClientInfo ClientInfo {
      get { return clientInfo_; }
      set {
        clientInfo_ = value;
      }
    }

    private pb::UnknownFieldSet _unknownFields;

    public LogPlayerReportsRequest() {
    }

    public LogPlayerReportsRequest(LogPlayerReportsRequest other) : this() {
      playerReports_ = other.playerReports_.Clone();
      // Strings are immutable, so sharing the reference is enough here, unlike clientInfo_, which
      // is cloned.
      requestId_ = other.requestId_;
      clientInfo_ = other.clientInfo_ != null ? other.clientInfo_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public static pb::MessageParser<LogPlayerReportsRequest> Parser { get { return _parser; } }
    private static readonly pb::MessageParser<LogPlayerReportsRequest> _parser = new pb::MessageParser<LogPlayerReportsRequest>(() => new LogPlayerReportsRequest());

    public static pbr::MessageDescriptor Descriptor {
      get { return global::Google.Maps.PlayableLocations.V3.PlayablelocationsReflection.Descriptor.MessageTypes[2]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public LogPlayerReportsRequest Clone() {
      return new LogPlayerReportsRequest(this);
    }

    public override bool Equals(object other) {
      return Equals(other as LogPlayerReportsRequest);
    }

    public bool Equals(LogPlayerReportsRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField equality compares element by element in order, so the same reports in a
      // different order are not equal.
      if(!playerReports_.Equals(other.playerReports_)) return false;
      if (RequestId != other.RequestId) return false;
      if (!object.Equals(ClientInfo, other.ClientInfo)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      hash ^= playerReports_.GetHashCode();
      // An empty RequestId is skipped, matching WriteTo, which also leaves it out.
      if (RequestId.Length != 0) hash ^= RequestId.GetHashCode();
      if (clientInfo_ != null) hash ^= ClientInfo.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      // Each PlayerReport is emitted with tag 10 before RequestId (tag 18 = 2 << 3 | 2) and
      // ClientInfo (tag 26 = 3 << 3 | 2); an empty list writes nothing.
      playerReports_.WriteTo(output, _repeated_playerReports_codec);
      if (RequestId.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(RequestId);
      }
      if (clientInfo_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(ClientInfo);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      size += playerReports_.CalculateSize(_repeated_playerReports_codec);
      if (RequestId.Length != 0) {
        // One byte for tag 18 plus ComputeStringSize, which counts the UTF-8 bytes and their
        // length prefix: "abc" costs 1 + 1 + 3 = 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RequestId);
      }
      if (clientInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ClientInfo);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(LogPlayerReportsRequest other) {
      if (other == null) {
        return;
      }
      // Reports from other are appended after the existing ones, so merging a request with 3
      // reports into one with 2 gives 5, the original two first.
      playerReports_.Add(other.playerReports_);
      // Only a non-empty RequestId overwrites: merging from an other with "" keeps this instance's
      // value, while "b" merged over "a" yields "b".
      if (other.RequestId.Length != 0) {
        RequestId = other.RequestId;
      }
      if (other.clientInfo_ != null) {
        if (clientInfo_ == null) {
          clientInfo_ = new global::Google.Maps.Unity.ClientInfo();
        }
        ClientInfo.MergeFrom(other.ClientInfo);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // Appends one element per occurrence of tag 10, so the list grows in the order the
            // reports appear in the input.
            playerReports_.AddEntriesFrom(input, _repeated_playerReports_codec);
            break;
          }
          case 18: {
            // Goes through the setter, so a later field-2 occurrence replaces an earlier one.
            RequestId = input.ReadString();
            break;
          }
          case 26: {
            if (clientInfo_ == null) {
              clientInfo_ = new global::Google.Maps.Unity.ClientInfo();
            }
            // Merges into any ClientInfo already read, so repeated field-3 occurrences are
            // combined into one instance.
            input.ReadMessage(clientInfo_);
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Message with no declared fields: its whole content is whatever unknown fields were parsed or
  /// merged in, so a fresh instance serializes to zero bytes.
  /// </summary>
  public sealed class LogPlayerReportsResponse : pb::IMessage<LogPlayerReportsResponse>, pb::IMessage, global::System.IEquatable<LogPlayerReportsResponse>, pb::IDeepCloneable<LogPlayerReportsResponse> {
    private pb::UnknownFieldSet _unknownFields;

    public LogPlayerReportsResponse() {
    }

    public LogPlayerReportsResponse(LogPlayerReportsResponse other) : this() {
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public static pb::MessageParser<LogPlayerReportsResponse> Parser { get { return _parser; } }
    private static readonly pb::MessageParser<LogPlayerReportsResponse> _parser = new pb::MessageParser<LogPlayerReportsResponse>(() => new LogPlayerReportsResponse());

    public static pbr::MessageDescriptor Descriptor {
      get { return global::Google.Maps.PlayableLocations.V3.PlayablelocationsReflection.Descriptor.MessageTypes[3]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public LogPlayerReportsResponse Clone() {
      return new LogPlayerReportsResponse(this);
    }

    public override bool Equals(object other) {
      return Equals(other as LogPlayerReportsResponse);
    }

    public bool Equals(LogPlayerReportsResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // With no declared fields, equality rests only on the unknown field sets; two fresh
      // instances both hold null and compare equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    /// <summary>
    /// Returns 0 unless unknown fields were captured, matching WriteTo, which then writes nothing.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(LogPlayerReportsResponse other) {
      if (other == null) {
        return;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // With no declared fields, every tag lands here and is kept for re-serialization.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
        }
      }
    }
  }

  /// <summary>
  /// Same layout and handling as LogPlayerReportsRequest, with Impression elements in field 1 in
  /// place of PlayerReport.
  /// </summary>
  public sealed class LogImpressionsRequest : pb::IMessage<LogImpressionsRequest>, pb::IMessage, global::System.IEquatable<LogImpressionsRequest>, pb::IDeepCloneable<LogImpressionsRequest> {
    public const int ImpressionsFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1 with wire type 2, so each Impression is encoded as a separate
    /// length-delimited element.
    /// </summary>
    private static readonly pb::FieldCodec<global::Google.Maps.PlayableLocations.V3.Impression> _repeated_impressions_codec
        = pb::FieldCodec.ForMessage(10, global::Google.Maps.PlayableLocations.V3.Impression.Parser);
    private readonly pbc::RepeatedField<global::Google.Maps.PlayableLocations.V3.Impression> impressions_ = new pbc::RepeatedField<global::Google.Maps.PlayableLocations.V3.Impression>();

    public pbc::RepeatedField<global::Google.Maps.PlayableLocations.V3.Impression> Impressions {
      get { return impressions_; }
    }

    public const int RequestIdFieldNumber = 2;
    /// <summary>
    /// Empty string is the absent value; only a non-empty RequestId is written, hashed or carried
    /// over by MergeFrom.
    /// </summary>
    private string requestId_ = "";

    public string RequestId {
      get { return requestId_; }
      set {
        // Rejects null with ArgumentNullException, keeping the Length checks below safe from null.
        requestId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int ClientInfoFieldNumber = 3;
    private global::Google.Maps.Unity.ClientInfo clientInfo_;

    public global::Google.Maps.Unity.ClientInfo ClientInfo {
      get { return clientInfo_; }
      set {
        clientInfo_ = value;
      }
    }

    private pb::UnknownFieldSet _unknownFields;

    public LogImpressionsRequest() {
    }

    public LogImpressionsRequest(LogImpressionsRequest other) : this() {
      impressions_ = other.impressions_.Clone();
      requestId_ = other.requestId_;
      // ClientInfo is cloned when present so the copy does not share it with the source; a null
      // stays null.
      clientInfo_ = other.clientInfo_ != null ? other.clientInfo_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public static pb::MessageParser<LogImpressionsRequest> Parser { get { return _parser; } }
    private static readonly pb::MessageParser<LogImpressionsRequest> _parser = new pb::MessageParser<LogImpressionsRequest>(() => new LogImpressionsRequest());

    public static pbr::MessageDescriptor Descriptor {
      get { return global::Google.Maps.PlayableLocations.V3.PlayablelocationsReflection.Descriptor.MessageTypes[4]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public LogImpressionsRequest Clone() {
      return new LogImpressionsRequest(this);
    }

    public override bool Equals(object other) {
      return Equals(other as LogImpressionsRequest);
    }

    public bool Equals(LogImpressionsRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Order matters: the same impressions in a different order make the requests unequal.
      if(!impressions_.Equals(other.impressions_)) return false;
      if (RequestId != other.RequestId) return false;
      if (!object.Equals(ClientInfo, other.ClientInfo)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      hash ^= impressions_.GetHashCode();
      if (RequestId.Length != 0) hash ^= RequestId.GetHashCode();
      if (clientInfo_ != null) hash ^= ClientInfo.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      // Field order on the wire is impressions, RequestId, ClientInfo, then unknown fields, the
      // same order CalculateSize adds them up in.
      impressions_.WriteTo(output, _repeated_impressions_codec);
      if (RequestId.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(RequestId);
      }
      if (clientInfo_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(ClientInfo);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      size += impressions_.CalculateSize(_repeated_impressions_codec);
      if (RequestId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RequestId);
      }
      if (clientInfo_ != null) {
        // One byte for tag 26 plus the ClientInfo body with its length prefix, as computed by
        // ComputeMessageSize.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ClientInfo);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(LogImpressionsRequest other) {
      if (other == null) {
        return;
      }
      // Appends other's impressions after this instance's own, keeping both sets in order.
      impressions_.Add(other.impressions_);
      // An empty RequestId in other is treated as unset and does not overwrite this instance's
      // value.
      if (other.RequestId.Length != 0) {
        RequestId = other.RequestId;
      }
      if (other.clientInfo_ != null) {
        if (clientInfo_ == null) {
          clientInfo_ = new global::Google.Maps.Unity.ClientInfo();
        }
        ClientInfo.MergeFrom(other.ClientInfo);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // Each tag-10 occurrence adds one Impression at the end of the list.
            impressions_.AddEntriesFrom(input, _repeated_impressions_codec);
            break;
          }
          case 18: {
            // A later field-2 occurrence replaces an earlier one.
            RequestId = input.ReadString();
            break;
          }
          case 26: {
            if (clientInfo_ == null) {
              clientInfo_ = new global::Google.Maps.Unity.ClientInfo();
            }
            // Reads into the existing ClientInfo, so several field-3 occurrences merge into one
            // instance.
            input.ReadMessage(clientInfo_);
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Field-less like LogPlayerReportsResponse; equality, hashing, size and output depend only on
  /// _unknownFields.
  /// </summary>
  public sealed class LogImpressionsResponse : pb::IMessage<LogImpressionsResponse>, pb::IMessage, global::System.IEquatable<LogImpressionsResponse>, pb::IDeepCloneable<LogImpressionsResponse> {
    private pb::UnknownFieldSet _unknownFields;

    public LogImpressionsResponse() {
    }

    /// <summary>
    /// Only the unknown fields need copying, since no declared fields exist.
    /// </summary>
    public LogImpressionsResponse(LogImpressionsResponse other) : this() {
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public static pb::MessageParser<LogImpressionsResponse> Parser { get { return _parser; } }
    private static readonly pb::MessageParser<LogImpressionsResponse> _parser = new pb::MessageParser<LogImpressionsResponse>(() => new LogImpressionsResponse());

    public static pbr::MessageDescriptor Descriptor {
      // Index 5 in the descriptor's message list, distinct from the indexes the other classes here
      // use.
      get { return global::Google.Maps.PlayableLocations.V3.PlayablelocationsReflection.Descriptor.MessageTypes[5]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public LogImpressionsResponse Clone() {
      return new LogImpressionsResponse(this);
    }

    public override bool Equals(object other) {
      return Equals(other as LogImpressionsResponse);
    }

    public bool Equals(LogImpressionsResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(LogImpressionsResponse other) {
      if (other == null) {
        return;
      }
      // Combining the two unknown sets is the whole merge; a null other returns early above.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Every tag is unknown here and is kept, so the loop only ends when ReadTag returns 0.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
        }
      }
    }
  }
}
