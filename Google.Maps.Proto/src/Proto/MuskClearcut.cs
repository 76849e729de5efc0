/*
 * Holds a protobuf message that bundles per-frame render metrics, per-tile load metrics,
 * per-session load summaries and device and application strings, with three nested message types
 * and a Platform enum under Types. Each message class follows the same cycle:
 * MergeFrom(CodedInputStream) reads tags until the input ends and routes each tag to a field or to
 * _unknownFields. WriteTo emits only non-default fields in ascending field-number order, then the
 * unknown fields, and CalculateSize mirrors WriteTo byte for byte so a caller can size a buffer
 * first. Equals and GetHashCode cover every field plus the unknown fields, and the copy
 * constructor gives each copy its own repeated lists.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Google.Maps.Proto {

  /// <summary>
  /// Top-level message; the nested types under Types are reached only through its repeated fields,
  /// so parsing always starts here.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class MuskClearcut : pb::IMessage<MuskClearcut> {
    /// <summary>
    /// Shared parser whose factory builds a fresh empty instance for each parse;
    /// MergeFrom(CodedInputStream) then fills that instance, so a parse never reuses an existing
    /// object.
    /// </summary>
    private static readonly pb::MessageParser<MuskClearcut> _parser = new pb::MessageParser<MuskClearcut>(() => new MuskClearcut());
    /// <summary>
    /// Holds fields read under tags this class doesn't recognise. It stays null until the first
    /// such tag appears, and WriteTo emits it after the known fields, so unrecognised data survives
    /// a parse-and-write round trip.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<MuskClearcut> Parser { get { return _parser; } }

    /// <summary>
    /// Looks the schema up by position: this message is entry 0 of the message types held by
    /// MuskClearcutReflection. The nested types below use NestedTypes[0], [1] and [2] of this
    /// descriptor, and each index must match that type's position there.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Google.Maps.Proto.MuskClearcutReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public MuskClearcut() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public MuskClearcut(MuskClearcut other) : this() {
      frameInformation_ = other.frameInformation_.Clone();
      loadInformation_ = other.loadInformation_.Clone();
      timeToFirstGameObjectMs_ = other.timeToFirstGameObjectMs_.Clone();
      timeToFirstLoadCompleteMs_ = other.timeToFirstLoadCompleteMs_.Clone();
      sessionInformation_ = other.sessionInformation_.Clone();
      pseudonymousId_ = other.pseudonymousId_;
      applicationId_ = other.applicationId_;
      applicationVersion_ = other.applicationVersion_;
      platform_ = other.platform_;
      operatingSystem_ = other.operatingSystem_;
      clientVersion_ = other.clientVersion_;
      deviceModel_ = other.deviceModel_;
      FeatureUsage = other.featureUsage_ != null ? other.FeatureUsage.Clone() : null;
      // Unknown fields are cloned as well, so the copy re-serializes the same extra data as the
      // source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public MuskClearcut Clone() {
      return new MuskClearcut(this);
    }

    /// <summary>Field number for the "frameInformation" field.</summary>
    public const int FrameInformationFieldNumber = 1;
    /// <summary>
    /// Metrics after each frame render:
    /// </summary>
    private static readonly pb::FieldCodec<global::Google.Maps.Proto.MuskClearcut.Types.FrameInformation> _repeated_frameInformation_codec
        = pb::FieldCodec.ForMessage(10, global::Google.Maps.Proto.MuskClearcut.Types.FrameInformation.Parser);
    /// <summary>
    /// Repeated fields are readonly and have no setter, so callers change their contents through
    /// the returned list and the list itself is never replaced. The copy constructor and MergeFrom
    /// also work on its contents. Its codec uses tag 10, which is field 1 × 8 + wire type 2
    /// (length-delimited), because each element is an embedded message.
    /// </summary>
    private readonly pbc::RepeatedField<global::Google.Maps.Proto.MuskClearcut.Types.FrameInformation> frameInformation_ = new pbc::RepeatedField<global::Google.Maps.Proto.MuskClearcut.Types.FrameInformation>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<global::Google.Maps.Proto.MuskClearcut.Types.FrameInformation> FrameInformation {
      get { return frameInformation_; }
    }

    /// <summary>Field number for the "loadInformation" field.</summary>
    public const int LoadInformationFieldNumber = 2;
    /// <summary>
    /// Metrics after loading a tile onto the map.
    /// Obsoleted: Replaced by session information. Do not use.
    /// </summary>
    private static readonly pb::FieldCodec<global::Google.Maps.Proto.MuskClearcut.Types.LoadInformation> _repeated_loadInformation_codec
        = pb::FieldCodec.ForMessage(18, global::Google.Maps.Proto.MuskClearcut.Types.LoadInformation.Parser);
    private readonly pbc::RepeatedField<global::Google.Maps.Proto.MuskClearcut.Types.LoadInformation> loadInformation_ = new pbc::RepeatedField<global::Google.Maps.Proto.MuskClearcut.Types.LoadInformation>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.ObsoleteAttribute]
    public pbc::RepeatedField<global::Google.Maps.Proto.MuskClearcut.Types.LoadInformation> LoadInformation {
      get { return loadInformation_; }
    }

    /// <summary>Field number for the "timeToFirstGameObjectMs" field.</summary>
    public const int TimeToFirstGameObjectMsFieldNumber = 11;
    /// <summary>
    /// Tag 90 is field 11 × 8 + 2, so the codec writes all values as one packed, length-delimited
    /// block. MergeFrom(CodedInputStream) also accepts tag 88, the unpacked form with one varint
    /// per tag.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_timeToFirstGameObjectMs_codec
        = pb::FieldCodec.ForInt32(90);
    private readonly pbc::RepeatedField<int> timeToFirstGameObjectMs_ = new pbc::RepeatedField<int>();
    /// <summary>
    /// Time taken from the start of visualisation to the first game object
    /// being rendered. Obsoleted: Replaced by session information.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.ObsoleteAttribute]
    public pbc::RepeatedField<int> TimeToFirstGameObjectMs {
      get { return timeToFirstGameObjectMs_; }
    }

    /// <summary>Field number for the "timeToFirstLoadCompleteMs" field.</summary>
    public const int TimeToFirstLoadCompleteMsFieldNumber = 12;
    /// <summary>
    /// Uses the same packing as field 11: tag 98 = 12 × 8 + 2, and tag 96 is also accepted on read
    /// for input with one value per tag.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_timeToFirstLoadCompleteMs_codec
        = pb::FieldCodec.ForInt32(98);
    private readonly pbc::RepeatedField<int> timeToFirstLoadCompleteMs_ = new pbc::RepeatedField<int>();
    /// <summary>
    /// Time taken from the start of visualisation to the point where no more
    /// loading is happening. Obsoleted: Replaced by session information.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.ObsoleteAttribute]
    public pbc::RepeatedField<int> TimeToFirstLoadCompleteMs {
      get { return timeToFirstLoadCompleteMs_; }
    }

    /// <summary>Field number for the "sessionInformation" field.</summary>
    public const int SessionInformationFieldNumber = 13;
    /// <summary>
    /// Tag 106 = 13 × 8 + 2; each SessionInformation element is written as its own length-delimited
    /// entry under this tag.
    /// </summary>
    private static readonly pb::FieldCodec<global::Google.Maps.Proto.MuskClearcut.Types.SessionInformation> _repeated_sessionInformation_codec
        = pb::FieldCodec.ForMessage(106, global::Google.Maps.Proto.MuskClearcut.Types.SessionInformation.Parser);
    private readonly pbc::RepeatedField<global::Google.Maps.Proto.MuskClearcut.Types.SessionInformation> sessionInformation_ = new pbc::RepeatedField<global::Google.Maps.Proto.MuskClearcut.Types.SessionInformation>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<global::Google.Maps.Proto.MuskClearcut.Types.SessionInformation> SessionInformation {
      get { return sessionInformation_; }
    }

    /// <summary>Field number for the "pseudonymousId" field.</summary>
    public const int PseudonymousIdFieldNumber = 3;
    /// <summary>
    /// Strings start empty rather than null. Empty is the proto3 default, so it counts as unset and
    /// is never written, hashed or merged over another value.
    /// </summary>
    private string pseudonymousId_ = "";
    /// <summary>
    /// The anonymized unique identifier.
    /// It's required and using an empty string by default.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string PseudonymousId {
      get { return pseudonymousId_; }
      set {
        // A null value is rejected with an ArgumentNullException. This keeps the field non-null,
        // so the Length checks in WriteTo, CalculateSize, GetHashCode and MergeFrom never
        // dereference null; assign an empty string to clear it.
        pseudonymousId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "applicationId" field.</summary>
    public const int ApplicationIdFieldNumber = 4;
    private string applicationId_ = "";
    /// <summary>
    /// The application ID.
    /// It's required and using an empty string by default.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string ApplicationId {
      get { return applicationId_; }
      set {
        applicationId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "applicationVersion" field.</summary>
    public const int ApplicationVersionFieldNumber = 5;
    private string applicationVersion_ = "";
    /// <summary>
    /// Application version string.
    /// It's required and using an empty string by default.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string ApplicationVersion {
      get { return applicationVersion_; }
      set {
        applicationVersion_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "platform" field.</summary>
    public const int PlatformFieldNumber = 6;
    /// <summary>
    /// Defaults to Unspecified (0), which, like an empty string, counts as unset and is left out of
    /// the encoding.
    /// </summary>
    private global::Google.Maps.Proto.MuskClearcut.Types.Platform platform_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Google.Maps.Proto.MuskClearcut.Types.Platform Platform {
      get { return platform_; }
      set {
        // No range check is made: any int cast to Platform is stored and serialized as is,
        // including numbers the enum doesn't name.
        platform_ = value;
      }
    }

    /// <summary>Field number for the "operatingSystem" field.</summary>
    public const int OperatingSystemFieldNumber = 7;
    private string operatingSystem_ = "";
    /// <summary>
    /// The operating system on the device, eg, "Android 2.3.3".
    /// It's required and using an empty string by default.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string OperatingSystem {
      get { return operatingSystem_; }
      set {
        operatingSystem_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "clientVersion" field.</summary>
    public const int ClientVersionFieldNumber = 8;
    private string clientVersion_ = "";
    /// <summary>
    /// The current maps SDK version.
    /// It's required and using an empty string by default.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string ClientVersion {
      get { return clientVersion_; }
      set {
        clientVersion_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "deviceModel" field.</summary>
    public const int DeviceModelFieldNumber = 9;
    private string deviceModel_ = "";
    /// <summary>
    /// Name of the device model.
    /// It's required and using an empty string by default.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string DeviceModel {
      get { return deviceModel_; }
      set {
        deviceModel_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "featureUsage" field.</summary>
    public const int FeatureUsageFieldNumber = 10;
    /// <summary>
    /// Null means the sub-message is absent. It is written, hashed and merged only when non-null,
    /// and both MergeFrom overloads create it on demand.
    /// </summary>
    private global::Google.Maps.Proto.FeatureUsage featureUsage_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Google.Maps.Proto.FeatureUsage FeatureUsage {
      get { return featureUsage_; }
      set {
        featureUsage_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      // The as cast turns any object that isn't a MuskClearcut into null, which the typed overload
      // reports as unequal.
      return Equals(other as MuskClearcut);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(MuskClearcut other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField.Equals compares elements in order, so the same values in a different order
      // make the messages unequal.
      if(!frameInformation_.Equals(other.frameInformation_)) return false;
      if(!loadInformation_.Equals(other.loadInformation_)) return false;
      if(!timeToFirstGameObjectMs_.Equals(other.timeToFirstGameObjectMs_)) return false;
      if(!timeToFirstLoadCompleteMs_.Equals(other.timeToFirstLoadCompleteMs_)) return false;
      if(!sessionInformation_.Equals(other.sessionInformation_)) return false;
      if (PseudonymousId != other.PseudonymousId) return false;
      if (ApplicationId != other.ApplicationId) return false;
      if (ApplicationVersion != other.ApplicationVersion) return false;
      if (Platform != other.Platform) return false;
      if (OperatingSystem != other.OperatingSystem) return false;
      if (ClientVersion != other.ClientVersion) return false;
      if (DeviceModel != other.DeviceModel) return false;
      // object.Equals handles one or both sides being null, so two messages that both lack
      // FeatureUsage compare equal.
      if (!object.Equals(FeatureUsage, other.FeatureUsage)) return false;
      // With two arguments this call resolves to the static object.Equals. Two null unknown-field
      // sets are therefore equal, while null against a non-empty set is not.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= frameInformation_.GetHashCode();
      hash ^= loadInformation_.GetHashCode();
      hash ^= timeToFirstGameObjectMs_.GetHashCode();
      hash ^= timeToFirstLoadCompleteMs_.GetHashCode();
      hash ^= sessionInformation_.GetHashCode();
      // A zero-length string adds nothing, consistent with its being treated as unset everywhere
      // else.
      if (PseudonymousId.Length != 0) hash ^= PseudonymousId.GetHashCode();
      if (ApplicationId.Length != 0) hash ^= ApplicationId.GetHashCode();
      if (ApplicationVersion.Length != 0) hash ^= ApplicationVersion.GetHashCode();
      if (Platform != 0) hash ^= Platform.GetHashCode();
      if (OperatingSystem.Length != 0) hash ^= OperatingSystem.GetHashCode();
      if (ClientVersion.Length != 0) hash ^= ClientVersion.GetHashCode();
      if (DeviceModel.Length != 0) hash ^= DeviceModel.GetHashCode();
      if (featureUsage_ != null) hash ^= FeatureUsage.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      // Renders the message as JSON text through the protobuf JsonFormatter; this output is
      // separate from the binary form WriteTo produces.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      frameInformation_.WriteTo(output, _repeated_frameInformation_codec);
      loadInformation_.WriteTo(output, _repeated_loadInformation_codec);
      if (PseudonymousId.Length != 0) {
        // Tag 26 is field 3 × 8 + wire type 2, the length-delimited form used for strings. Tags
        // 34, 42, 58, 66 and 74 below follow the same rule for fields 4, 5, 7, 8 and 9.
        output.WriteRawTag(26);
        output.WriteString(PseudonymousId);
      }
      if (ApplicationId.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(ApplicationId);
      }
      if (ApplicationVersion.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(ApplicationVersion);
      }
      if (Platform != 0) {
        // Tag 48 is field 6 × 8 + wire type 0, a varint, and the enum goes out as its int value.
        output.WriteRawTag(48);
        output.WriteEnum((int) Platform);
      }
      if (OperatingSystem.Length != 0) {
        output.WriteRawTag(58);
        output.WriteString(OperatingSystem);
      }
      if (ClientVersion.Length != 0) {
        output.WriteRawTag(66);
        output.WriteString(ClientVersion);
      }
      if (DeviceModel.Length != 0) {
        output.WriteRawTag(74);
        output.WriteString(DeviceModel);
      }
      if (featureUsage_ != null) {
        // Tag 82 = 10 × 8 + 2; WriteMessage emits the sub-message's length prefix followed by its
        // bytes.
        output.WriteRawTag(82);
        output.WriteMessage(FeatureUsage);
      }
      // A repeated field writes nothing when empty; otherwise its codec emits the tag and values
      // in the packed or per-element form it was built with.
      timeToFirstGameObjectMs_.WriteTo(output, _repeated_timeToFirstGameObjectMs_codec);
      timeToFirstLoadCompleteMs_.WriteTo(output, _repeated_timeToFirstLoadCompleteMs_codec);
      sessionInformation_.WriteTo(output, _repeated_sessionInformation_codec);
      // Unknown fields always come after every known field, so a re-serialized message carries
      // them at the end rather than at their original positions.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      size += frameInformation_.CalculateSize(_repeated_frameInformation_codec);
      size += loadInformation_.CalculateSize(_repeated_loadInformation_codec);
      size += timeToFirstGameObjectMs_.CalculateSize(_repeated_timeToFirstGameObjectMs_codec);
      size += timeToFirstLoadCompleteMs_.CalculateSize(_repeated_timeToFirstLoadCompleteMs_codec);
      size += sessionInformation_.CalculateSize(_repeated_sessionInformation_codec);
      if (PseudonymousId.Length != 0) {
        // The leading 1 is the tag byte: every field number here is below 16, so each tag, at most
        // 106, fits in one varint byte. ComputeStringSize adds the length prefix to the UTF-8 byte
        // count; for "abc" that is 1 + 3 = 4, so this branch adds 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(PseudonymousId);
      }
      if (ApplicationId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ApplicationId);
      }
      if (ApplicationVersion.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ApplicationVersion);
      }
      if (Platform != 0) {
        // ComputeEnumSize returns the varint size of the int value; Windows (3) takes one byte, so
        // this branch adds 2.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Platform);
      }
      if (OperatingSystem.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(OperatingSystem);
      }
      if (ClientVersion.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ClientVersion);
      }
      if (DeviceModel.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DeviceModel);
      }
      if (featureUsage_ != null) {
        // ComputeMessageSize counts the sub-message's own CalculateSize plus the length prefix
        // written before it.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(FeatureUsage);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(MuskClearcut other) {
      if (other == null) {
        return;
      }
      // Appends rather than replaces: merging a message with 2 frames into one with 3 gives 5,
      // with the original 3 first.
      frameInformation_.Add(other.frameInformation_);
      loadInformation_.Add(other.loadInformation_);
      timeToFirstGameObjectMs_.Add(other.timeToFirstGameObjectMs_);
      timeToFirstLoadCompleteMs_.Add(other.timeToFirstLoadCompleteMs_);
      sessionInformation_.Add(other.sessionInformation_);
      // Assigns through the property setter; other.PseudonymousId is never null, so the setter's
      // null check always passes here.
      if (other.PseudonymousId.Length != 0) {
        PseudonymousId = other.PseudonymousId;
      }
      if (other.ApplicationId.Length != 0) {
        ApplicationId = other.ApplicationId;
      }
      if (other.ApplicationVersion.Length != 0) {
        ApplicationVersion = other.ApplicationVersion;
      }
      if (other.Platform != 0) {
        Platform = other.Platform;
      }
      if (other.OperatingSystem.Length != 0) {
        OperatingSystem = other.OperatingSystem;
      }
      if (other.ClientVersion.Length != 0) {
        ClientVersion = other.ClientVersion;
      }
      if (other.DeviceModel.Length != 0) {
        DeviceModel = other.DeviceModel;
      }
      // FeatureUsage is merged field by field, not replaced: if this message has none, an empty
      // one is created first and then filled from other's.
      if (other.featureUsage_ != null) {
        if (featureUsage_ == null) {
          featureUsage_ = new global::Google.Maps.Proto.FeatureUsage();
        }
        FeatureUsage.MergeFrom(other.FeatureUsage);
      }
      // Combines both messages' unknown fields; UnknownFieldSet.MergeFrom returns the set to keep,
      // so the result must be assigned back.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // An unrecognised tag is stored with its data in _unknownFields rather than dropped, and
          // WriteTo emits it again later.
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            frameInformation_.AddEntriesFrom(input, _repeated_frameInformation_codec);
            break;
          }
          case 18: {
            loadInformation_.AddEntriesFrom(input, _repeated_loadInformation_codec);
            break;
          }
          case 26: {
            // ReadString decodes a UTF-8, length-prefixed string and returns a non-null value, so
            // the setter accepts it.
            PseudonymousId = input.ReadString();
            break;
          }
          case 34: {
            ApplicationId = input.ReadString();
            break;
          }
          case 42: {
            ApplicationVersion = input.ReadString();
            break;
          }
          case 48: {
            // Assigns the field directly through a cast, so enum numbers without a named member
            // are kept as their int value rather than rejected.
            platform_ = (global::Google.Maps.Proto.MuskClearcut.Types.Platform) input.ReadEnum();
            break;
          }
          case 58: {
            OperatingSystem = input.ReadString();
            break;
          }
          case 66: {
            ClientVersion = input.ReadString();
            break;
          }
          case 74: {
            DeviceModel = input.ReadString();
            break;
          }
          // If tag 82 appears more than once, later occurrences merge into the FeatureUsage
          // already held instead of replacing it, because ReadMessage fills the existing instance.
          case 82: {
            if (featureUsage_ == null) {
              featureUsage_ = new global::Google.Maps.Proto.FeatureUsage();
            }
            input.ReadMessage(featureUsage_);
            break;
          }
          // Both encodings of field 11 are accepted: 90 is the packed form (wire type 2, many
          // values behind one length) and 88 the unpacked form (wire type 0, one varint per tag).
          // AddEntriesFrom tells them apart by the tag.
          case 90:
          case 88: {
            timeToFirstGameObjectMs_.AddEntriesFrom(input, _repeated_timeToFirstGameObjectMs_codec);
            break;
          }
          // Field 12 is read the same way: 98 is the packed form and 96 carries one value per tag.
          case 98:
          case 96: {
            timeToFirstLoadCompleteMs_.AddEntriesFrom(input, _repeated_timeToFirstLoadCompleteMs_codec);
            break;
          }
          case 106: {
            sessionInformation_.AddEntriesFrom(input, _repeated_sessionInformation_codec);
            break;
          }
        }
      }
    }

    /// <summary>Container for nested types declared in the MuskClearcut message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// OriginalName gives each value the schema name that reflection and the JSON formatter use.
      /// Zero (Unspecified) is the value an unset field reads as.
      /// </summary>
      public enum Platform {
        [pbr::OriginalName("PLATFORM_UNSPECIFIED")] Unspecified = 0,
        [pbr::OriginalName("EDITOR")] Editor = 1,
        [pbr::OriginalName("MAC_OS")] MacOs = 2,
        [pbr::OriginalName("WINDOWS")] Windows = 3,
        [pbr::OriginalName("LINUX")] Linux = 4,
        [pbr::OriginalName("ANDROID")] Android = 5,
        [pbr::OriginalName("IOS")] Ios = 6,
        [pbr::OriginalName("WEB_GL")] WebGl = 7,
      }

      /// <summary>
      /// Metrics for one rendered frame, stored as elements of the outer FrameInformation list. It
      /// uses the same read, write and merge cycle as the outer message, and every field is an
      /// int32 varint, with cpuUsageMhz repeated.
      /// </summary>
      public sealed class FrameInformation : pb::IMessage<FrameInformation> {
        private static readonly pb::MessageParser<FrameInformation> _parser = new pb::MessageParser<FrameInformation>(() => new FrameInformation());
        private pb::UnknownFieldSet _unknownFields;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pb::MessageParser<FrameInformation> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pbr::MessageDescriptor Descriptor {
          // Index 0 among the outer descriptor's nested types; it must match this type's position
          // there.
          get { return global::Google.Maps.Proto.MuskClearcut.Descriptor.NestedTypes[0]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public FrameInformation() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public FrameInformation(FrameInformation other) : this() {
          frameTimeMs_ = other.frameTimeMs_;
          cpuUsageMhz_ = other.cpuUsageMhz_.Clone();
          ramUsageMb_ = other.ramUsageMb_;
          visibleVertexCount_ = other.visibleVertexCount_;
          gameObjectCount_ = other.gameObjectCount_;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public FrameInformation Clone() {
          return new FrameInformation(this);
        }

        /// <summary>Field number for the "frameTimeMs" field.</summary>
        public const int FrameTimeMsFieldNumber = 1;
        private int frameTimeMs_;
        /// <summary>
        /// Measures time taken to update and render a frame
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int FrameTimeMs {
          get { return frameTimeMs_; }
          set {
            frameTimeMs_ = value;
          }
        }

        /// <summary>Field number for the "cpuUsageMhz" field.</summary>
        public const int CpuUsageMhzFieldNumber = 2;
        /// <summary>
        /// Tag 18 = field 2 × 8 + 2, the packed form; on read, tag 16 (one varint per tag) is also
        /// accepted.
        /// </summary>
        private static readonly pb::FieldCodec<int> _repeated_cpuUsageMhz_codec
            = pb::FieldCodec.ForInt32(18);
        private readonly pbc::RepeatedField<int> cpuUsageMhz_ = new pbc::RepeatedField<int>();
        /// <summary>
        /// Records logic CPU frequency of each core of the device.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ObsoleteAttribute]
        public pbc::RepeatedField<int> CpuUsageMhz {
          get { return cpuUsageMhz_; }
        }

        /// <summary>Field number for the "ramUsageMb" field.</summary>
        public const int RamUsageMbFieldNumber = 3;
        private int ramUsageMb_;
        /// <summary>
        /// Used RAM
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ObsoleteAttribute]
        public int RamUsageMb {
          get { return ramUsageMb_; }
          set {
            ramUsageMb_ = value;
          }
        }

        /// <summary>Field number for the "visibleVertexCount" field.</summary>
        public const int VisibleVertexCountFieldNumber = 4;
        private int visibleVertexCount_;
        /// <summary>
        /// Visible vertex count
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ObsoleteAttribute]
        public int VisibleVertexCount {
          get { return visibleVertexCount_; }
          set {
            visibleVertexCount_ = value;
          }
        }

        /// <summary>Field number for the "gameObjectCount" field.</summary>
        public const int GameObjectCountFieldNumber = 5;
        private int gameObjectCount_;
        /// <summary>
        /// Game Object count
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int GameObjectCount {
          get { return gameObjectCount_; }
          set {
            gameObjectCount_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override bool Equals(object other) {
          return Equals(other as FrameInformation);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool Equals(FrameInformation other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          if (FrameTimeMs != other.FrameTimeMs) return false;
          if(!cpuUsageMhz_.Equals(other.cpuUsageMhz_)) return false;
          if (RamUsageMb != other.RamUsageMb) return false;
          if (VisibleVertexCount != other.VisibleVertexCount) return false;
          if (GameObjectCount != other.GameObjectCount) return false;
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetHashCode() {
          int hash = 1;
          if (FrameTimeMs != 0) hash ^= FrameTimeMs.GetHashCode();
          hash ^= cpuUsageMhz_.GetHashCode();
          if (RamUsageMb != 0) hash ^= RamUsageMb.GetHashCode();
          if (VisibleVertexCount != 0) hash ^= VisibleVertexCount.GetHashCode();
          if (GameObjectCount != 0) hash ^= GameObjectCount.GetHashCode();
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
          // Tag 8 is field 1 × 8 + wire type 0. A zero frame time cannot be told apart from unset
          // and is never written; tags 24, 32 and 40 follow the same rule for fields 3, 4 and 5.
          if (FrameTimeMs != 0) {
            output.WriteRawTag(8);
            output.WriteInt32(FrameTimeMs);
          }
          // Written between fields 1 and 3 to keep ascending field-number order.
          cpuUsageMhz_.WriteTo(output, _repeated_cpuUsageMhz_codec);
          if (RamUsageMb != 0) {
            output.WriteRawTag(24);
            output.WriteInt32(RamUsageMb);
          }
          if (VisibleVertexCount != 0) {
            output.WriteRawTag(32);
            output.WriteInt32(VisibleVertexCount);
          }
          if (GameObjectCount != 0) {
            output.WriteRawTag(40);
            output.WriteInt32(GameObjectCount);
          }
          if (_unknownFields != null) {
            _unknownFields.WriteTo(output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CalculateSize() {
          int size = 0;
          if (FrameTimeMs != 0) {
            // ComputeInt32Size counts varint bytes: 16 fits in one byte, so the field adds 2,
            // while 300 needs two bytes and adds 3. A negative value takes ten bytes.
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(FrameTimeMs);
          }
          size += cpuUsageMhz_.CalculateSize(_repeated_cpuUsageMhz_codec);
          if (RamUsageMb != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(RamUsageMb);
          }
          if (VisibleVertexCount != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(VisibleVertexCount);
          }
          if (GameObjectCount != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(GameObjectCount);
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(FrameInformation other) {
          if (other == null) {
            return;
          }
          if (other.FrameTimeMs != 0) {
            FrameTimeMs = other.FrameTimeMs;
          }
          cpuUsageMhz_.Add(other.cpuUsageMhz_);
          if (other.RamUsageMb != 0) {
            RamUsageMb = other.RamUsageMb;
          }
          if (other.VisibleVertexCount != 0) {
            VisibleVertexCount = other.VisibleVertexCount;
          }
          if (other.GameObjectCount != 0) {
            GameObjectCount = other.GameObjectCount;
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
                FrameTimeMs = input.ReadInt32();
                break;
              }
              // 18 is the packed form and 16 the unpacked one; AddEntriesFrom reads either into
              // the same list.
              case 18:
              case 16: {
                cpuUsageMhz_.AddEntriesFrom(input, _repeated_cpuUsageMhz_codec);
                break;
              }
              case 24: {
                RamUsageMb = input.ReadInt32();
                break;
              }
              case 32: {
                VisibleVertexCount = input.ReadInt32();
                break;
              }
              case 40: {
                GameObjectCount = input.ReadInt32();
                break;
              }
            }
          }
        }
      }

      /// <summary>
      /// Per-tile load figures held in three int32 varint fields, with the same read, write and
      /// merge cycle. It has no repeated fields, so its copy constructor copies plain values only.
      /// </summary>
      public sealed class LoadInformation : pb::IMessage<LoadInformation> {
        private static readonly pb::MessageParser<LoadInformation> _parser = new pb::MessageParser<LoadInformation>(() => new LoadInformation());
        private pb::UnknownFieldSet _unknownFields;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pb::MessageParser<LoadInformation> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pbr::MessageDescriptor Descriptor {
          // Index 1 among the outer descriptor's nested types.
          get { return global::Google.Maps.Proto.MuskClearcut.Descriptor.NestedTypes[1]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public LoadInformation() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public LoadInformation(LoadInformation other) : this() {
          networkLoadTimeMs_ = other.networkLoadTimeMs_;
          localLoadTimeMs_ = other.localLoadTimeMs_;
          loadMapFeaturesCount_ = other.loadMapFeaturesCount_;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public LoadInformation Clone() {
          return new LoadInformation(this);
        }

        /// <summary>Field number for the "networkLoadTimeMs" field.</summary>
        public const int NetworkLoadTimeMsFieldNumber = 1;
        private int networkLoadTimeMs_;
        /// <summary>
        /// Time it took to load from network (ie, download)
        /// Obsoleted: Replaced by session information. Do not use.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ObsoleteAttribute]
        public int NetworkLoadTimeMs {
          get { return networkLoadTimeMs_; }
          set {
            networkLoadTimeMs_ = value;
          }
        }

        /// <summary>Field number for the "localLoadTimeMs" field.</summary>
        public const int LocalLoadTimeMsFieldNumber = 2;
        private int localLoadTimeMs_;
        /// <summary>
        /// Time it took to load from local cache
        /// Obsoleted: Replaced by session information. Do not use.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ObsoleteAttribute]
        public int LocalLoadTimeMs {
          get { return localLoadTimeMs_; }
          set {
            localLoadTimeMs_ = value;
          }
        }

        /// <summary>Field number for the "loadMapFeaturesCount" field.</summary>
        public const int LoadMapFeaturesCountFieldNumber = 3;
        private int loadMapFeaturesCount_;
        /// <summary>
        /// Number of map features loaded.
        /// Obsoleted: Replaced by session information. Do not use.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ObsoleteAttribute]
        public int LoadMapFeaturesCount {
          get { return loadMapFeaturesCount_; }
          set {
            loadMapFeaturesCount_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override bool Equals(object other) {
          return Equals(other as LoadInformation);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool Equals(LoadInformation other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          if (NetworkLoadTimeMs != other.NetworkLoadTimeMs) return false;
          if (LocalLoadTimeMs != other.LocalLoadTimeMs) return false;
          if (LoadMapFeaturesCount != other.LoadMapFeaturesCount) return false;
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetHashCode() {
          int hash = 1;
          if (NetworkLoadTimeMs != 0) hash ^= NetworkLoadTimeMs.GetHashCode();
          if (LocalLoadTimeMs != 0) hash ^= LocalLoadTimeMs.GetHashCode();
          if (LoadMapFeaturesCount != 0) hash ^= LoadMapFeaturesCount.GetHashCode();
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
          // Tags 8, 16 and 24 are fields 1, 2 and 3 with wire type 0, each written only when
          // non-zero.
          if (NetworkLoadTimeMs != 0) {
            output.WriteRawTag(8);
            output.WriteInt32(NetworkLoadTimeMs);
          }
          if (LocalLoadTimeMs != 0) {
            output.WriteRawTag(16);
            output.WriteInt32(LocalLoadTimeMs);
          }
          if (LoadMapFeaturesCount != 0) {
            output.WriteRawTag(24);
            output.WriteInt32(LoadMapFeaturesCount);
          }
          if (_unknownFields != null) {
            _unknownFields.WriteTo(output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CalculateSize() {
          int size = 0;
          if (NetworkLoadTimeMs != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(NetworkLoadTimeMs);
          }
          if (LocalLoadTimeMs != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(LocalLoadTimeMs);
          }
          if (LoadMapFeaturesCount != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(LoadMapFeaturesCount);
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(LoadInformation other) {
          if (other == null) {
            return;
          }
          if (other.NetworkLoadTimeMs != 0) {
            NetworkLoadTimeMs = other.NetworkLoadTimeMs;
          }
          if (other.LocalLoadTimeMs != 0) {
            LocalLoadTimeMs = other.LocalLoadTimeMs;
          }
          if (other.LoadMapFeaturesCount != 0) {
            LoadMapFeaturesCount = other.LoadMapFeaturesCount;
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
                NetworkLoadTimeMs = input.ReadInt32();
                break;
              }
              case 16: {
                LocalLoadTimeMs = input.ReadInt32();
                break;
              }
              case 24: {
                LoadMapFeaturesCount = input.ReadInt32();
                break;
              }
            }
          }
        }
      }

      /// <summary>
      /// Load summary for a whole session: tile counts, first-object and load-complete times,
      /// per-tile network times and a failure count, handled with the same cycle as the other
      /// nested types.
      /// </summary>
      public sealed class SessionInformation : pb::IMessage<SessionInformation> {
        private static readonly pb::MessageParser<SessionInformation> _parser = new pb::MessageParser<SessionInformation>(() => new SessionInformation());
        private pb::UnknownFieldSet _unknownFields;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pb::MessageParser<SessionInformation> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pbr::MessageDescriptor Descriptor {
          // Index 2 among the outer descriptor's nested types.
          get { return global::Google.Maps.Proto.MuskClearcut.Descriptor.NestedTypes[2]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public SessionInformation() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public SessionInformation(SessionInformation other) : this() {
          tilesLoadedFromNetworkCount_ = other.tilesLoadedFromNetworkCount_;
          tilesLoadedFromLocalCacheCount_ = other.tilesLoadedFromLocalCacheCount_;
          timeToFirstGameObjectMs_ = other.timeToFirstGameObjectMs_;
          timeToFirstLoadCompleteMs_ = other.timeToFirstLoadCompleteMs_;
          // Only the per-tile time list needs Clone; the counts and times are ints copied by
          // value.
          networkLoadTimeMs_ = other.networkLoadTimeMs_.Clone();
          networkFailuresCount_ = other.networkFailuresCount_;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public SessionInformation Clone() {
          return new SessionInformation(this);
        }

        /// <summary>Field number for the "tilesLoadedFromNetworkCount" field.</summary>
        public const int TilesLoadedFromNetworkCountFieldNumber = 1;
        private int tilesLoadedFromNetworkCount_;
        /// <summary>
        /// the number of tiles loaded from network for the total session
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int TilesLoadedFromNetworkCount {
          get { return tilesLoadedFromNetworkCount_; }
          set {
            tilesLoadedFromNetworkCount_ = value;
          }
        }

        /// <summary>Field number for the "tilesLoadedFromLocalCacheCount" field.</summary>
        public const int TilesLoadedFromLocalCacheCountFieldNumber = 2;
        private int tilesLoadedFromLocalCacheCount_;
        /// <summary>
        /// the number of tiles loaded from local cache for the total session
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int TilesLoadedFromLocalCacheCount {
          get { return tilesLoadedFromLocalCacheCount_; }
          set {
            tilesLoadedFromLocalCacheCount_ = value;
          }
        }

        /// <summary>Field number for the "timeToFirstGameObjectMs" field.</summary>
        public const int TimeToFirstGameObjectMsFieldNumber = 3;
        private int timeToFirstGameObjectMs_;
        /// <summary>
        /// Time taken from the start of visualisation to the first game object
        /// being rendered.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int TimeToFirstGameObjectMs {
          get { return timeToFirstGameObjectMs_; }
          set {
            timeToFirstGameObjectMs_ = value;
          }
        }

        /// <summary>Field number for the "timeToFirstLoadCompleteMs" field.</summary>
        public const int TimeToFirstLoadCompleteMsFieldNumber = 4;
        private int timeToFirstLoadCompleteMs_;
        /// <summary>
        /// Time taken from the start of visualisation to the point where no more
        /// loading is happening.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int TimeToFirstLoadCompleteMs {
          get { return timeToFirstLoadCompleteMs_; }
          set {
            timeToFirstLoadCompleteMs_ = value;
          }
        }

        /// <summary>Field number for the "networkLoadTimeMs" field.</summary>
        public const int NetworkLoadTimeMsFieldNumber = 5;
        /// <summary>
        /// Tag 42 = field 5 × 8 + 2, the packed form; MergeFrom also accepts 40, which carries one
        /// varint per tag.
        /// </summary>
        private static readonly pb::FieldCodec<int> _repeated_networkLoadTimeMs_codec
            = pb::FieldCodec.ForInt32(42);
        private readonly pbc::RepeatedField<int> networkLoadTimeMs_ = new pbc::RepeatedField<int>();
        /// <summary>
        /// Time it took to load from network (ie, download), in milliseconds
        /// for each tile loaded from the network.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public pbc::RepeatedField<int> NetworkLoadTimeMs {
          get { return networkLoadTimeMs_; }
        }

        /// <summary>Field number for the "networkFailuresCount" field.</summary>
        public const int NetworkFailuresCountFieldNumber = 6;
        private int networkFailuresCount_;
        /// <summary>
        /// the number of failures encountered while downloading
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int NetworkFailuresCount {
          get { return networkFailuresCount_; }
          set {
            networkFailuresCount_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override bool Equals(object other) {
          return Equals(other as SessionInformation);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool Equals(SessionInformation other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          if (TilesLoadedFromNetworkCount != other.TilesLoadedFromNetworkCount) return false;
          if (TilesLoadedFromLocalCacheCount != other.TilesLoadedFromLocalCacheCount) return false;
          if (TimeToFirstGameObjectMs != other.TimeToFirstGameObjectMs) return false;
          if (TimeToFirstLoadCompleteMs != other.TimeToFirstLoadCompleteMs) return false;
          if(!networkLoadTimeMs_.Equals(other.networkLoadTimeMs_)) return false;
          if (NetworkFailuresCount != other.NetworkFailuresCount) return false;
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetHashCode() {
          int hash = 1;
          if (TilesLoadedFromNetworkCount != 0) hash ^= TilesLoadedFromNetworkCount.GetHashCode();
          if (TilesLoadedFromLocalCacheCount != 0) hash ^= TilesLoadedFromLocalCacheCount.GetHashCode();
          if (TimeToFirstGameObjectMs != 0) hash ^= TimeToFirstGameObjectMs.GetHashCode();
          if (TimeToFirstLoadCompleteMs != 0) hash ^= TimeToFirstLoadCompleteMs.GetHashCode();
          // The list is always mixed into the hash, even when empty, and equal lists give equal
          // hashes.
          hash ^= networkLoadTimeMs_.GetHashCode();
          if (NetworkFailuresCount != 0) hash ^= NetworkFailuresCount.GetHashCode();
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
          if (TilesLoadedFromNetworkCount != 0) {
            output.WriteRawTag(8);
            output.WriteInt32(TilesLoadedFromNetworkCount);
          }
          if (TilesLoadedFromLocalCacheCount != 0) {
            output.WriteRawTag(16);
            output.WriteInt32(TilesLoadedFromLocalCacheCount);
          }
          if (TimeToFirstGameObjectMs != 0) {
            output.WriteRawTag(24);
            output.WriteInt32(TimeToFirstGameObjectMs);
          }
          if (TimeToFirstLoadCompleteMs != 0) {
            output.WriteRawTag(32);
            output.WriteInt32(TimeToFirstLoadCompleteMs);
          }
          // Written between fields 4 and 6 to keep ascending field order; it writes nothing when
          // the list is empty.
          networkLoadTimeMs_.WriteTo(output, _repeated_networkLoadTimeMs_codec);
          if (NetworkFailuresCount != 0) {
            output.WriteRawTag(48);
            output.WriteInt32(NetworkFailuresCount);
          }
          if (_unknownFields != null) {
            _unknownFields.WriteTo(output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CalculateSize() {
          int size = 0;
          if (TilesLoadedFromNetworkCount != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(TilesLoadedFromNetworkCount);
          }
          if (TilesLoadedFromLocalCacheCount != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(TilesLoadedFromLocalCacheCount);
          }
          if (TimeToFirstGameObjectMs != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(TimeToFirstGameObjectMs);
          }
          if (TimeToFirstLoadCompleteMs != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(TimeToFirstLoadCompleteMs);
          }
          size += networkLoadTimeMs_.CalculateSize(_repeated_networkLoadTimeMs_codec);
          if (NetworkFailuresCount != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(NetworkFailuresCount);
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        /// <summary>
        /// Scalars follow the same non-zero-overwrites rule as the other types, and the per-tile
        /// list is appended to.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(SessionInformation other) {
          if (other == null) {
            return;
          }
          if (other.TilesLoadedFromNetworkCount != 0) {
            TilesLoadedFromNetworkCount = other.TilesLoadedFromNetworkCount;
          }
          if (other.TilesLoadedFromLocalCacheCount != 0) {
            TilesLoadedFromLocalCacheCount = other.TilesLoadedFromLocalCacheCount;
          }
          if (other.TimeToFirstGameObjectMs != 0) {
            TimeToFirstGameObjectMs = other.TimeToFirstGameObjectMs;
          }
          if (other.TimeToFirstLoadCompleteMs != 0) {
            TimeToFirstLoadCompleteMs = other.TimeToFirstLoadCompleteMs;
          }
          // Times are appended while counts are overwritten, not added: merging a session with 3
          // network tiles into one with 5 leaves TilesLoadedFromNetworkCount at 3, not 8.
          networkLoadTimeMs_.Add(other.networkLoadTimeMs_);
          if (other.NetworkFailuresCount != 0) {
            NetworkFailuresCount = other.NetworkFailuresCount;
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
                TilesLoadedFromNetworkCount = input.ReadInt32();
                break;
              }
              case 16: {
                TilesLoadedFromLocalCacheCount = input.ReadInt32();
                break;
              }
              case 24: {
                TimeToFirstGameObjectMs = input.ReadInt32();
                break;
              }
              case 32: {
                TimeToFirstLoadCompleteMs = input.ReadInt32();
                break;
              }
              // 42 is the packed form and 40 the one-value-per-tag form; both feed the same list.
              case 42:
              case 40: {
                networkLoadTimeMs_.AddEntriesFrom(input, _repeated_networkLoadTimeMs_codec);
                break;
              }
              case 48: {
                NetworkFailuresCount = input.ReadInt32();
                break;
              }
            }
          }
        }
      }

    }

  }
}

#endregion Designer generated code
