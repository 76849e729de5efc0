/*
 * Represents a protobuf message of six string fields and one Platform enum, and converts it to and
 * from the protobuf binary wire format. Parsing goes through Parser, which creates an empty
 * instance and feeds the stream to MergeFrom(CodedInputStream). WriteTo writes the data and
 * CalculateSize must predict exactly the bytes WriteTo produces. Empty strings and Platform 0
 * count as unset, so they are skipped when writing, merging and hashing. Tags that no case
 * recognises are kept in _unknownFields and written back out, so a round trip keeps data this
 * class does not model.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using System;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using pb = Google.Protobuf;
using pbr = Google.Protobuf.Reflection;
using scg = System.Collections.Generic;
namespace Google.Maps.VectorTile.V1 {
#region Messages
public sealed class ClientInfo : pb::IMessage<ClientInfo>
{
    /// <summary>
    /// The factory supplies a fresh empty instance for each parse, and the stream's fields are then
    /// merged into it.
    /// </summary>
    private static readonly pb::MessageParser<ClientInfo> _parser = new pb::MessageParser<ClientInfo>(() => new ClientInfo());
    /// <summary>
    /// Holds nothing until an unrecognised tag is read or fields are merged in from another
    /// message; WriteTo, CalculateSize and GetHashCode all check it for null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pb::MessageParser<ClientInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pbr::MessageDescriptor Descriptor {
        // Picks entry 17 from the message types of VectortileReflection.Descriptor, so this index
        // has to keep pointing at the ClientInfo entry of that descriptor.
        get { return VectortileReflection.Descriptor.MessageTypes[17]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public ClientInfo() {
    }

    /// <summary>
    /// Copying the string references is enough because .NET strings are immutable, while the
    /// unknown field set is cloned so the copy and the original do not share it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    public ClientInfo(ClientInfo other) : this() {
        userId_ = other.userId_;
        applicationId_ = other.applicationId_;
        applicationVersion_ = other.applicationVersion_;
        platform_ = other.platform_;
        operatingSystem_ = other.operatingSystem_;
        apiClient_ = other.apiClient_;
        deviceModel_ = other.deviceModel_;
        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public ClientInfo Clone() {
        return new ClientInfo(this);
    }

    /// <summary>
    /// Field number 1 with the length-delimited wire type 2 gives the tag (1 &lt;&lt; 3) | 2 = 10
    /// that WriteTo writes and MergeFrom switches on; the other string fields follow the same rule,
    /// up to field 7 with tag 58.
    /// </summary>
    public const int UserIdFieldNumber = 1;
    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCode]
    public string UserId {
        get { return userId_; }
        set {
            // CheckNotNull throws on null, so every string field is never null and "" is its only
            // unset state.
            userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
    }

    public const int ApplicationIdFieldNumber = 2;
    private string applicationId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCode]
    public string ApplicationId {
        get { return applicationId_; }
        set {
            applicationId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
    }

    public const int ApplicationVersionFieldNumber = 3;
    private string applicationVersion_ = "";
    [global::System.Diagnostics.DebuggerNonUserCode]
    public string ApplicationVersion {
        get { return applicationVersion_; }
        set {
            applicationVersion_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
    }

    public const int PlatformFieldNumber = 4;
    /// <summary>
    /// Platform is a varint field, so its tag is (4 &lt;&lt; 3) | 0 = 32.
    /// </summary>
    private ClientInfo.Types.Platform platform_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public ClientInfo.Types.Platform Platform {
        get { return platform_; }
        set {
            // There is no range check, so any int can be stored here, including numbers that no
            // Platform member declares.
            platform_ = value;
        }
    }

    public const int OperatingSystemFieldNumber = 5;
    private string operatingSystem_ = "";
    [global::System.Diagnostics.DebuggerNonUserCode]
    public string OperatingSystem {
        get { return operatingSystem_; }
        set {
            operatingSystem_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
    }

    public const int ApiClientFieldNumber = 6;
    private string apiClient_ = "";
    [global::System.Diagnostics.DebuggerNonUserCode]
    public string ApiClient {
        get { return apiClient_; }
        set {
            apiClient_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
    }

    public const int DeviceModelFieldNumber = 7;
    private string deviceModel_ = "";
    [global::System.Diagnostics.DebuggerNonUserCode]
    public string DeviceModel {
        get { return deviceModel_; }
        set {
            deviceModel_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override bool Equals(object other) {
        return Equals(other as ClientInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool Equals(ClientInfo other) {
        // A null argument is never equal, and the same reference is equal without comparing
        // fields.
        if (ReferenceEquals(other, null)) {
            return false;
        }
        if (ReferenceEquals(other, this)) {
            return true;
        }
        if (UserId != other.UserId) return false;
        if (ApplicationId != other.ApplicationId) return false;
        if (ApplicationVersion != other.ApplicationVersion) return false;
        if (Platform != other.Platform) return false;
        if (OperatingSystem != other.OperatingSystem) return false;
        if (ApiClient != other.ApiClient) return false;
        if (DeviceModel != other.DeviceModel) return false;
        // Unknown fields take part in equality, so two messages with the same known fields but
        // different unrecognised data are not equal.
        return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override int GetHashCode() {
        // Starts from 1 and XORs in the hash of each non-default field only. An unset field
        // therefore adds nothing, which matches Equals treating "" and "" as equal.
        int hash = 1;
        if (UserId.Length != 0) hash ^= UserId.GetHashCode();
        if (ApplicationId.Length != 0) hash ^= ApplicationId.GetHashCode();
        if (ApplicationVersion.Length != 0) hash ^= ApplicationVersion.GetHashCode();
        if (Platform != 0) hash ^= Platform.GetHashCode();
        if (OperatingSystem.Length != 0) hash ^= OperatingSystem.GetHashCode();
        if (ApiClient.Length != 0) hash ^= ApiClient.GetHashCode();
        if (DeviceModel.Length != 0) hash ^= DeviceModel.GetHashCode();
        if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
        }
        return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override string ToString() {
        return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void WriteTo(pb::CodedOutputStream output) {
        // Each non-empty string is written as its one-byte tag, then a length prefix and the UTF-8
        // bytes, in field-number order.
        if (UserId.Length != 0) {
            output.WriteRawTag(10);
            output.WriteString(UserId);
        }
        if (ApplicationId.Length != 0) {
            output.WriteRawTag(18);
            output.WriteString(ApplicationId);
        }
        if (ApplicationVersion.Length != 0) {
            output.WriteRawTag(26);
            output.WriteString(ApplicationVersion);
        }
        if (Platform != 0) {
            output.WriteRawTag(32);
            // The enum is written as the varint of its integer value.
            output.WriteEnum((int) Platform);
        }
        if (OperatingSystem.Length != 0) {
            output.WriteRawTag(42);
            output.WriteString(OperatingSystem);
        }
        if (ApiClient.Length != 0) {
            output.WriteRawTag(50);
            output.WriteString(ApiClient);
        }
        if (DeviceModel.Length != 0) {
            output.WriteRawTag(58);
            output.WriteString(DeviceModel);
        }
        // Unknown fields go after all known fields, so on re-serialisation they come last whatever
        // their position in the input was.
        if (_unknownFields != null) {
            _unknownFields.WriteTo(output);
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public int CalculateSize() {
        // Each present field costs one tag byte, since every tag here is below 128, plus the
        // encoded value. For example, UserId "abc" costs 1 + 1 length byte + 3 bytes = 5. Platform
        // Ios (6) costs 1 + 1 = 2.
        int size = 0;
        if (UserId.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
        }
        if (ApplicationId.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(ApplicationId);
        }
        if (ApplicationVersion.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(ApplicationVersion);
        }
        if (Platform != 0) {
            // ComputeEnumSize gives the varint length of the value, so a negative value stored in
            // Platform takes 10 bytes.
            size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Platform);
        }
        if (OperatingSystem.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(OperatingSystem);
        }
        if (ApiClient.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(ApiClient);
        }
        if (DeviceModel.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(DeviceModel);
        }
        if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
        }
        return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(ClientInfo other) {
        // Merging null changes nothing.
        if (other == null) {
            return;
        }
        // Only non-default values overwrite, so a merge can never reset a field back to "" or
        // Unspecified.
        if (other.UserId.Length != 0) {
            UserId = other.UserId;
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
        if (other.ApiClient.Length != 0) {
            ApiClient = other.ApiClient;
        }
        if (other.DeviceModel.Length != 0) {
            DeviceModel = other.DeviceModel;
        }
        // Unknown fields from both messages are combined rather than replaced.
        _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(pb::CodedInputStream input) {
        uint tag;
        // ReadTag returns 0 once the input is used up, which ends the loop.
        while ((tag = input.ReadTag()) != 0) {
            switch (tag) {
                default:
                    // This also catches a known field number sent with a different wire type. For
                    // example, field 1 sent as a varint has tag 8, not 10, so it is stored as
                    // unknown instead of being read into UserId.
                    _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                    break;
                case 10: {
                    // If a field appears more than once in the input, the last occurrence wins
                    // because each one overwrites the property.
                    UserId = input.ReadString();
                    break;
                }
                case 18: {
                    ApplicationId = input.ReadString();
                    break;
                }
                case 26: {
                    ApplicationVersion = input.ReadString();
                    break;
                }
                case 32: {
                    // The integer is cast without checking, so numbers this enum does not declare
                    // are kept as they are.
                    Platform = (ClientInfo.Types.Platform) input.ReadEnum();
                    break;
                }
                case 42: {
                    OperatingSystem = input.ReadString();
                    break;
                }
                case 50: {
                    ApiClient = input.ReadString();
                    break;
                }
                case 58: {
                    DeviceModel = input.ReadString();
                    break;
                }
            }
        }
    }

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCode]
    public static class Types {
        /// <summary>
        /// The members' numbers are the wire values written by WriteTo. Unspecified (0) is the
        /// default and is never written.
        /// </summary>
        public enum Platform {
            /// <summary>
            ///Unspecified platform
            /// </summary>
            [pbr::OriginalName("PLATFORM_UNSPECIFIED")] Unspecified = 0,
            /// <summary>
            ///Unity Editor
            /// </summary>
            [pbr::OriginalName("EDITOR")] Editor = 1,
            /// <summary>
            ///macOS
            /// </summary>
            [pbr::OriginalName("MAC_OS")] MacOs = 2,
            /// <summary>
            ///Windows
            /// </summary>
            [pbr::OriginalName("WINDOWS")] Windows = 3,
            /// <summary>
            ///Linux
            /// </summary>
            [pbr::OriginalName("LINUX")] Linux = 4,
            /// <summary>
            ///Android
            /// </summary>
            [pbr::OriginalName("ANDROID")] Android = 5,
            /// <summary>
            ///iOS
            /// </summary>
            [pbr::OriginalName("IOS")] Ios = 6,
            /// <summary>
            ///WebGL
            /// </summary>
            [pbr::OriginalName("WEB_GL")] WebGl = 7,
        }
    }
    #endregion
}
#endregion
}
#endregion Designer generated code
