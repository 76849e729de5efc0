#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Google.Maps.Proto {

  /// <summary>
  /// Represents a batch of logged events.
  /// </summary>
  public sealed class LogRequest : pb::IMessage<LogRequest> {
    /// <summary>
    /// A single static parser shared by all callers; its factory lambda builds an empty LogRequest
    /// for each parse, which the library then fills by calling MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<LogRequest> _parser = new pb::MessageParser<LogRequest>(() => new LogRequest());
    /// <summary>
    /// Holds fields whose tags this class does not recognise. It stays null until MergeFrom meets
    /// such a tag, and WriteTo, CalculateSize, Equals and GetHashCode all include it, so
    /// unrecognised data survives a parse-and-write round trip.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// DebuggerNonUserCode on each member lets the debugger step over this code when only user code
    /// is being debugged.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<LogRequest> Parser { get { return _parser; } }

    /// <summary>
    /// Static descriptor for reflection-based tools such as the JSON formatter, reachable without
    /// an instance.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Finds this message's descriptor by position, at index 1 of the message list in the
      // file-level reflection descriptor, so the index is tied to the order in which messages are
      // listed there.
      get { return global::Google.Maps.Proto.ClientanalyticsReflection.Descriptor.MessageTypes[1]; }
    }

    /// <summary>
    /// Explicit IMessage member that forwards to the static Descriptor, so code that holds the
    /// message only as pb::IMessage gets the same descriptor object.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Leaves every field at its default: both timestamps and the dropped count at 0, ClientInfo
    /// null, an empty event list and the one-of case None. This is also the state a parse starts
    /// from.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public LogRequest() {
    }

    /// <summary>
    /// Copy constructor behind Clone. It chains to this() first, so the event list and the one-of
    /// case already hold their defaults before the copying below.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public LogRequest(LogRequest other) : this() {
      // Plain value copies for the 64-bit scalars; long is a value type, so nothing is shared
      // between the two messages.
      requestTimeMs_ = other.requestTimeMs_;
      requestUptimeMs_ = other.requestUptimeMs_;
      // A null nested message stays null. Otherwise it is copied through its own Clone call rather
      // than by assigning the reference.
      clientInfo_ = other.clientInfo_ != null ? other.clientInfo_.Clone() : null;
      // The list is copied with Clone instead of sharing other's list, so adding or removing
      // events on one message leaves the other message's list unchanged.
      logEvent_ = other.logEvent_.Clone();
      logEventDroppedCount_ = other.logEventDroppedCount_;
      // Only a set case copies a value. For None nothing happens and the copy keeps the None from
      // the field initialiser. Going through the LogSourceVal setter also sets logSourceCase_,
      // which keeps value and case in step.
      switch (other.LogSourceCase) {
        case LogSourceOneofCase.LogSourceVal:
          LogSourceVal = other.LogSourceVal;
          break;
      }

      // Copies the unknown-field set as well, so extra fields picked up during parsing are also
      // carried by the copy.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public LogRequest Clone() {
      // Clone delegates entirely to the copy constructor, so a new field must be copied there to
      // appear in clones.
      return new LogRequest(this);
    }

    /// <summary>Field number for the "request_time_ms" field.</summary>
    public const int RequestTimeMsFieldNumber = 4;
    /// <summary>
    /// Backing value for wire field 4, a signed 64-bit varint. Zero counts as absent: WriteTo does
    /// not write it and MergeFrom does not copy it.
    /// </summary>
    private long requestTimeMs_;

    /// <summary>Field number for the "request_uptime_ms" field.</summary>
    public const int RequestUptimeMsFieldNumber = 8;
    /// <summary>
    /// Backing value for wire field 8, under the same zero-as-absent rule. For example, with the
    /// value 0, WriteTo emits nothing for field 8 and a parser on the other side reads 0 again.
    /// </summary>
    private long requestUptimeMs_;

    /// <summary>Field number for the "client_info" field.</summary>
    public const int ClientInfoFieldNumber = 1;
    /// <summary>
    /// Nested message for wire field 1, where null means absent. Both MergeFrom overloads create an
    /// instance on demand before merging into it.
    /// </summary>
    private global::Google.Maps.Proto.ClientInfo clientInfo_;

    /// <summary>Field number for the "log_source_val" field.</summary>
    public const int LogSourceValFieldNumber = 2;

    /// <summary>Field number for the "log_event" field.</summary>
    public const int LogEventFieldNumber = 3;
    /// <summary>
    /// Codec for the repeated message field. Tag 26 is the field number shifted left three bits
    /// plus wire type 2 (length-delimited), that is 3 * 8 + 2 = 26. Each element is read with
    /// LogEvent.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::Google.Maps.Proto.LogEvent> _repeated_logEvent_codec
        = pb::FieldCodec.ForMessage(26, global::Google.Maps.Proto.LogEvent.Parser);
    /// <summary>
    /// Backing list for field 3. It is readonly and created at construction, so it is never null,
    /// and callers change its contents rather than replacing it.
    /// </summary>
    private readonly pbc::RepeatedField<global::Google.Maps.Proto.LogEvent> logEvent_ = new pbc::RepeatedField<global::Google.Maps.Proto.LogEvent>();

    /// <summary>Field number for the "log_event_dropped_count" field.</summary>
    public const int LogEventDroppedCountFieldNumber = 14;
    /// <summary>
    /// Backing value for wire field 14, whose tag is 14 * 8 + 0 = 112 for a varint. Zero again
    /// counts as absent.
    /// </summary>
    private long logEventDroppedCount_;

    /// <summary>
    /// Boxed storage for whichever one-of member is set, meaningful only when logSourceCase_ says
    /// so. It may hold a boxed LogSource from the setter or a boxed int from MergeFrom; the getter
    /// can unbox either because the enum's underlying type is int.
    /// </summary>
    private object logSource_;
    /// <summary>Enum of possible cases for the "log_source" oneof.</summary>
    public enum LogSourceOneofCase {
      /// <summary>
      /// None means no one-of member is set; it is the case after construction and after
      /// ClearLogSource.
      /// </summary>
      None = 0,
      /// <summary>
      /// The case value equals the member's field number, 2. GetHashCode XORs this number into the
      /// hash.
      /// </summary>
      LogSourceVal = 2,
    }
    /// <summary>
    /// Records which one-of member logSource_ holds. The two fields must change together, or the
    /// getter would unbox a stale value, or a null one, which throws.
    /// </summary>
    private LogSourceOneofCase logSourceCase_ = LogSourceOneofCase.None;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public LogSourceOneofCase LogSourceCase {
      // Callers should check this before reading LogSourceVal, because that getter returns Store
      // both when nothing is set and when Store was set explicitly.
      get { return logSourceCase_; }
    }

    /// <summary>
    /// Empties the one-of so that field 2 is neither written nor counted, and LogSourceVal reads as
    /// Store again.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void ClearLogSource() {
      // Resetting the case and dropping the boxed value together means no later read can unbox a
      // leftover object.
      logSourceCase_ = LogSourceOneofCase.None;
      logSource_ = null;
    }

    /// <summary>
    /// Signed 64-bit value for field 4.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long RequestTimeMs {
      // Returns the raw field; 0 may mean never set or explicitly zero, because the wire form
      // cannot tell these apart.
      get { return requestTimeMs_; }
      set {
        // No range check is made. A negative value is accepted but costs ten varint bytes on the
        // wire, as CalculateSize counts.
        requestTimeMs_ = value;
      }
    }

    /// <summary>
    /// Signed 64-bit value for field 8.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long RequestUptimeMs {
      // Same zero-as-unset reading as RequestTimeMs, because WriteTo skips 0.
      get { return requestUptimeMs_; }
      set {
        // Any long is stored as given; negatives are encoded as ten-byte varints.
        requestUptimeMs_ = value;
      }
    }

    /// <summary>
    /// Optional nested message for field 1.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Google.Maps.Proto.ClientInfo ClientInfo {
      // Returns the stored reference, or null when the field is absent.
      get { return clientInfo_; }
      set {
        // Stores the reference without copying it, so later changes to the passed instance show
        // through this message. Assigning null makes the field absent, and WriteTo then skips tag
        // 10.
        clientInfo_ = value;
      }
    }

    /// <summary>
    /// Typed access to the one-of member with field number 2.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Google.Maps.Proto.LogRequest.Types.LogSource LogSourceVal {
      // When the case is anything but LogSourceVal this returns Store (value 0), so an unset
      // one-of and one set to Store read the same here. Otherwise it unboxes logSource_.
      get { return logSourceCase_ == LogSourceOneofCase.LogSourceVal ? (global::Google.Maps.Proto.LogRequest.Types.LogSource) logSource_ : global::Google.Maps.Proto.LogRequest.Types.LogSource.Store; }
      set {
        // Even assigning Store marks the field present. WriteTo then emits tag 16 (2 * 8 + 0)
        // followed by a zero byte, two bytes in all, matching CalculateSize's 1 + 1.
        logSource_ = value;
        logSourceCase_ = LogSourceOneofCase.LogSourceVal;
      }
    }

    /// <summary>
    /// Repeated field 3, exposed as a live list.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<global::Google.Maps.Proto.LogEvent> LogEvent {
      // There is no setter: callers edit the list in place. For example, LogEvent.Add(e) appends
      // an element that WriteTo will serialise under tag 26.
      get { return logEvent_; }
    }

    /// <summary>
    /// Count of dropped events, carried as field 14.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long LogEventDroppedCount {
      // Reads 0 both when unset and when explicitly zero.
      get { return logEventDroppedCount_; }
      set {
        // Stored as given; zero is omitted on the wire.
        logEventDroppedCount_ = value;
      }
    }

    /// <summary>
    /// Object overload used by collections and object.Equals.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      // The as-cast turns any argument that is not a LogRequest, including null, into null, which
      // the typed overload rejects.
      return Equals(other as LogRequest);
    }

    /// <summary>
    /// Field-by-field comparison covering every field, the one-of case and the unknown fields.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(LogRequest other) {
      // Comparing with null is always unequal.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // The same instance is equal without checking any field.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Scalar fields compare by value, so an unset field and one set to 0 are equal.
      if (RequestTimeMs != other.RequestTimeMs) return false;
      if (RequestUptimeMs != other.RequestUptimeMs) return false;
      // The static object.Equals handles null on either side: two nulls are equal and one null is
      // not. Otherwise ClientInfo's own Equals decides.
      if (!object.Equals(ClientInfo, other.ClientInfo)) return false;
      // Compares through the getter, which yields Store for an unset one-of. An unset value and an
      // explicit Store pass here and are told apart only by the case check further down.
      if (LogSourceVal != other.LogSourceVal) return false;
      // Compares the two event lists element by element, in order.
      if(!logEvent_.Equals(other.logEvent_)) return false;
      if (LogEventDroppedCount != other.LogEventDroppedCount) return false;
      // Example: A has case None and B has LogSourceVal set to Store. The value check above sees
      // Store == Store, but this check sees None != LogSourceVal and returns false.
      if (LogSourceCase != other.LogSourceCase) return false;
      // The static Equals again, so two messages without unknown fields (both null) count as equal
      // here.
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Hash consistent with Equals, built by XOR over the same fields.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // Starts from 1 and XORs in each field's hash. Fields left at 0 or null are skipped, which
      // matches Equals treating those defaults as equal.
      int hash = 1;
      if (RequestTimeMs != 0L) hash ^= RequestTimeMs.GetHashCode();
      if (RequestUptimeMs != 0L) hash ^= RequestUptimeMs.GetHashCode();
      if (clientInfo_ != null) hash ^= ClientInfo.GetHashCode();
      // The value contributes only when the case is set. The case number is also XORed in below (0
      // for None, 2 for LogSourceVal), so an unset one-of and an explicit Store feed different
      // inputs into the hash.
      if (logSourceCase_ == LogSourceOneofCase.LogSourceVal) hash ^= LogSourceVal.GetHashCode();
      // The list hash is always included, even for an empty list, because the list is never null.
      hash ^= logEvent_.GetHashCode();
      if (LogEventDroppedCount != 0L) hash ^= LogEventDroppedCount.GetHashCode();
      hash ^= (int) logSourceCase_;
      // Unknown fields affect the hash only when present, just as they affect Equals.
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    /// <summary>
    /// Text form for debugging and logs.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      // ToDiagnosticString renders the message as JSON.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Serialises the set fields in ascending field-number order (1, 2, 3, 4, 8, 14), whatever
    /// order the members are declared in above.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 10 is 1 * 8 + 2, a length-delimited field. WriteMessage writes the nested size first
      // and then the nested bytes.
      if (clientInfo_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ClientInfo);
      }
      // Written only when the case is set, so an unset one-of leaves no bytes. Tag 16 is 2 * 8 +
      // 0, a varint, and Unknown (-1) is sign-extended to ten bytes.
      if (logSourceCase_ == LogSourceOneofCase.LogSourceVal) {
        output.WriteRawTag(16);
        output.WriteEnum((int) LogSourceVal);
      }
      // Writes each element under tag 26 with its own length prefix. An empty list writes nothing.
      logEvent_.WriteTo(output, _repeated_logEvent_codec);
      // Tag 32 is 4 * 8 + 0; a zero timestamp is skipped entirely.
      if (RequestTimeMs != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(RequestTimeMs);
      }
      // Tag 64 is 8 * 8 + 0, under the same zero test.
      if (RequestUptimeMs != 0L) {
        output.WriteRawTag(64);
        output.WriteInt64(RequestUptimeMs);
      }
      // Tag 112 is 14 * 8 + 0, under the same zero test.
      if (LogEventDroppedCount != 0L) {
        output.WriteRawTag(112);
        output.WriteInt64(LogEventDroppedCount);
      }
      // Unknown fields go last, after all known fields, so their original position among the known
      // fields is not preserved.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    /// <summary>
    /// Predicts WriteTo's byte count using the same tests, so the two must change together or
    /// output buffers would be sized wrongly.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      // Every known tag here is below 128, so each tag takes one varint byte; hence the 1 + in
      // each term.
      int size = 0;
      if (RequestTimeMs != 0L) {
        // Example: RequestTimeMs = 1000 needs two varint bytes (seven payload bits per byte, and
        // 1000 < 16384), so this adds 1 + 2 = 3. A negative value adds 1 + 10 = 11.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RequestTimeMs);
      }
      if (RequestUptimeMs != 0L) {
        // Same rule as the timestamp above; for example, 100 adds 1 + 1 = 2.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RequestUptimeMs);
      }
      if (clientInfo_ != null) {
        // ComputeMessageSize counts the nested size plus the varint length prefix that
        // WriteMessage writes in front of it.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ClientInfo);
      }
      if (logSourceCase_ == LogSourceOneofCase.LogSourceVal) {
        // Example: Store adds 1 + 1 = 2, BatchedLogRequest (357, above 127) adds 1 + 2 = 3, and
        // Unknown (-1) adds 1 + 10 = 11.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) LogSourceVal);
      }
      // The codec includes each element's tag and length prefix; an empty list adds 0.
      size += logEvent_.CalculateSize(_repeated_logEvent_codec);
      if (LogEventDroppedCount != 0L) {
        // Zero adds nothing, mirroring WriteTo.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(LogEventDroppedCount);
      }
      if (_unknownFields != null) {
        // Adds the exact size of the unknown fields that WriteTo will append.
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Merges another message into this one using protocol buffer merge rules, field by field.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(LogRequest other) {
      // Merging null does nothing.
      if (other == null) {
        return;
      }
      // A nonzero scalar in other overwrites this one; a zero leaves it untouched, so merging can
      // never reset a field to 0. Example: if this has 5, merging 0 keeps 5 and merging 7 gives 7.
      if (other.RequestTimeMs != 0L) {
        RequestTimeMs = other.RequestTimeMs;
      }
      if (other.RequestUptimeMs != 0L) {
        RequestUptimeMs = other.RequestUptimeMs;
      }
      // The nested message merges recursively instead of being replaced. An empty instance is
      // created first when this side has none, so the result is other's contents merged into a
      // blank message.
      if (other.clientInfo_ != null) {
        if (clientInfo_ == null) {
          ClientInfo = new global::Google.Maps.Proto.ClientInfo();
        }
        ClientInfo.MergeFrom(other.ClientInfo);
      }
      // Other's events are added after the existing ones. Duplicates are not detected, and there
      // is no copy step here.
      logEvent_.Add(other.logEvent_);
      // Same nonzero-only overwrite rule as the timestamps.
      if (other.LogEventDroppedCount != 0L) {
        LogEventDroppedCount = other.LogEventDroppedCount;
      }
      // A set case in other replaces this message's one-of value, even when that value is Store.
      // An unset case in other leaves this message's value unchanged.
      switch (other.LogSourceCase) {
        case LogSourceOneofCase.LogSourceVal:
          LogSourceVal = other.LogSourceVal;
          break;
      }

      // Combines both unknown-field sets, so neither side's extra data is lost.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Reads fields from a coded stream into this instance, merging into any values already
    /// present.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadTag returns 0 at the end of the input, which ends the loop.
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags are stored, not dropped. This includes a known field number sent
            // with another wire type: field 4 sent length-delimited arrives as 4 * 8 + 2 = 34 and
            // lands here.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            if (clientInfo_ == null) {
              // Created on first use, so the nested message exists before ReadMessage fills it.
              ClientInfo = new global::Google.Maps.Proto.ClientInfo();
            }
            // A second tag-10 record merges into the same instance, so a nested message split
            // across records is combined.
            input.ReadMessage(ClientInfo);
            break;
          }
          case 16: {
            // Stores the raw int from ReadEnum, so a number with no named LogSource member is
            // still kept and written back unchanged by WriteTo.
            logSource_ = input.ReadEnum();
            // Set together with logSource_ so the getter unboxes the value just read.
            logSourceCase_ = LogSourceOneofCase.LogSourceVal;
            break;
          }
          case 26: {
            // Appends the elements read from this record. Several tag-26 records accumulate in
            // arrival order, after any events already in the list.
            logEvent_.AddEntriesFrom(input, _repeated_logEvent_codec);
            break;
          }
          case 32: {
            // For scalar tags a later occurrence overwrites an earlier one, so the last value on
            // the wire wins.
            RequestTimeMs = input.ReadInt64();
            break;
          }
          case 64: {
            // Same last-wins rule as field 4.
            RequestUptimeMs = input.ReadInt64();
            break;
          }
          case 112: {
            // Same last-wins rule, for field 14.
            LogEventDroppedCount = input.ReadInt64();
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the LogRequest message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// The app, service or library a log request comes from.
      /// </summary>
      public enum LogSource {
        /// <summary>
        /// Store is the zero value, which LogSourceVal returns whenever the one-of is unset. Each
        /// OriginalName attribute links the C# member to its schema name, which JSON formatting and
        /// parsing use.
        /// </summary>
        [pbr::OriginalName("STORE")] Store = 0,
        /// <summary>
        /// The only negative member. WriteEnum sign-extends it to a ten-byte varint, so set as
        /// LogSourceVal it takes 11 bytes including the tag.
        /// </summary>
        [pbr::OriginalName("UNKNOWN")] Unknown = -1,
        /// <summary>
        /// Members are not declared in numeric order. Only the assigned number goes on the wire, so
        /// moving a declaration changes no encoded data, while changing a number does.
        /// </summary>
        [pbr::OriginalName("BATCHED_LOG_REQUEST")] BatchedLogRequest = 357,
        [pbr::OriginalName("WEB_STORE")] WebStore = 65,
        [pbr::OriginalName("WORK_STORE")] WorkStore = 132,
        [pbr::OriginalName("WORK_STORE_APP")] WorkStoreApp = 261,
        [pbr::OriginalName("EDU_STORE")] EduStore = 15,
        [pbr::OriginalName("MUSIC")] Music = 1,
        [pbr::OriginalName("BOOKS")] Books = 2,
        [pbr::OriginalName("VIDEO")] Video = 3,
        [pbr::OriginalName("MOVIES")] Movies = 74,
        [pbr::OriginalName("MAGAZINES")] Magazines = 4,
        [pbr::OriginalName("GAMES")] Games = 5,
        /// <summary>
        /// Member names are kept exactly as the schema gives them, converted to C# casing.
        /// </summary>
        [pbr::OriginalName("LB_A")] LbA = 6,
        [pbr::OriginalName("ANDROID_IDE")] AndroidIde = 7,
        [pbr::OriginalName("LB_P")] LbP = 8,
        [pbr::OriginalName("LB_S")] LbS = 9,
        [pbr::OriginalName("GMS_CORE")] GmsCore = 10,
        [pbr::OriginalName("APP_USAGE_1P")] AppUsage1P = 11,
        [pbr::OriginalName("ICING")] Icing = 12,
        [pbr::OriginalName("HERREVAD")] Herrevad = 13,
        [pbr::OriginalName("GOOGLE_TV")] GoogleTv = 14,
        [pbr::OriginalName("GMS_CORE_PEOPLE")] GmsCorePeople = 16,
        [pbr::OriginalName("LE")] Le = 17,
        [pbr::OriginalName("GOOGLE_ANALYTICS")] GoogleAnalytics = 18,
        [pbr::OriginalName("LB_D")] LbD = 19,
        [pbr::OriginalName("ANDROID_GSA")] AndroidGsa = 20,
        [pbr::OriginalName("LB_T")] LbT = 21,
        [pbr::OriginalName("PERSONAL_LOGGER")] PersonalLogger = 22,
        [pbr::OriginalName("PERSONAL_BROWSER_LOGGER")] PersonalBrowserLogger = 37,
        [pbr::OriginalName("GMS_CORE_WALLET_MERCHANT_ERROR")] GmsCoreWalletMerchantError = 23,
        [pbr::OriginalName("LB_C")] LbC = 24,
        [pbr::OriginalName("LB_IA")] LbIa = 52,
        [pbr::OriginalName("LB_CB")] LbCb = 237,
        [pbr::OriginalName("LB_DM")] LbDm = 268,
        [pbr::OriginalName("CL_C")] ClC = 493,
        [pbr::OriginalName("CL_DM")] ClDm = 494,
        [pbr::OriginalName("ANDROID_AUTH")] AndroidAuth = 25,
        [pbr::OriginalName("ANDROID_CAMERA")] AndroidCamera = 26,
        [pbr::OriginalName("CW")] Cw = 27,
        [pbr::OriginalName("CW_COUNTERS")] CwCounters = 243,
        [pbr::OriginalName("GEL")] Gel = 28,
        [pbr::OriginalName("DNA_PROBER")] DnaProber = 29,
        [pbr::OriginalName("UDR")] Udr = 30,
        [pbr::OriginalName("GMS_CORE_WALLET")] GmsCoreWallet = 31,
        [pbr::OriginalName("SOCIAL")] Social = 32,
        [pbr::OriginalName("INSTORE_WALLET")] InstoreWallet = 33,
        [pbr::OriginalName("NOVA")] Nova = 34,
        [pbr::OriginalName("LB_CA")] LbCa = 35,
        [pbr::OriginalName("LATIN_IME")] LatinIme = 36,
        [pbr::OriginalName("NEWS_WEATHER")] NewsWeather = 38,
        [pbr::OriginalName("NEWS_WEATHER_ANDROID_PRIMES")] NewsWeatherAndroidPrimes = 458,
        [pbr::OriginalName("NEWS_WEATHER_IOS_PRIMES")] NewsWeatherIosPrimes = 459,
        [pbr::OriginalName("HANGOUT")] Hangout = 39,
        [pbr::OriginalName("HANGOUT_LOG_REQUEST")] HangoutLogRequest = 50,
        [pbr::OriginalName("COPRESENCE")] Copresence = 40,
        [pbr::OriginalName("SOCIAL_AFFINITY")] SocialAffinity = 41,
        [pbr::OriginalName("SOCIAL_AFFINITY_PHOTOS")] SocialAffinityPhotos = 465,
        [pbr::OriginalName("SOCIAL_AFFINITY_GMAIL")] SocialAffinityGmail = 515,
        [pbr::OriginalName("SOCIAL_AFFINITY_INBOX")] SocialAffinityInbox = 516,
        [pbr::OriginalName("SOCIAL_AFFINITY_APDL")] SocialAffinityApdl = 707,
        [pbr::OriginalName("PEOPLE_AUTOCOMPLETE")] PeopleAutocomplete = 574,
        [pbr::OriginalName("SENDKIT")] Sendkit = 624,
        [pbr::OriginalName("PEOPLE_AUTOCOMPLETE_CLIENT")] PeopleAutocompleteClient = 625,
        [pbr::OriginalName("PHOTOS")] Photos = 42,
        [pbr::OriginalName("GCM")] Gcm = 43,
        [pbr::OriginalName("GOKART")] Gokart = 44,
        [pbr::OriginalName("FINDR")] Findr = 45,
        [pbr::OriginalName("ANDROID_MESSAGING")] AndroidMessaging = 46,
        [pbr::OriginalName("BUGLE_COUNTERS")] BugleCounters = 323,
        [pbr::OriginalName("SOCIAL_WEB")] SocialWeb = 47,
        [pbr::OriginalName("BACKDROP")] Backdrop = 48,
        [pbr::OriginalName("TELEMATICS")] Telematics = 49,
        [pbr::OriginalName("GVC_HARVESTER")] GvcHarvester = 51,
        [pbr::OriginalName("CAR")] Car = 53,
        [pbr::OriginalName("PIXEL_PERFECT")] PixelPerfect = 54,
        [pbr::OriginalName("DRIVE")] Drive = 55,
        [pbr::OriginalName("DOCS")] Docs = 56,
        [pbr::OriginalName("SHEETS")] Sheets = 57,
        [pbr::OriginalName("SLIDES")] Slides = 58,
        [pbr::OriginalName("IME")] Ime = 59,
        [pbr::OriginalName("WARP")] Warp = 60,
        [pbr::OriginalName("NFC_PROGRAMMER")] NfcProgrammer = 61,
        [pbr::OriginalName("NETSTATS")] Netstats = 62,
        [pbr::OriginalName("NEWSSTAND")] Newsstand = 63,
        [pbr::OriginalName("KIDS_COMMUNICATOR")] KidsCommunicator = 64,
        [pbr::OriginalName("WIFI_ASSISTANT")] WifiAssistant = 66,
        [pbr::OriginalName("WIFI_ASSISTANT_PRIMES")] WifiAssistantPrimes = 326,
        [pbr::OriginalName("WIFI_ASSISTANT_COUNTERS")] WifiAssistantCounters = 709,
        [pbr::OriginalName("CAST_SENDER_SDK")] CastSenderSdk = 67,
        [pbr::OriginalName("CRONET_SOCIAL")] CronetSocial = 68,
        [pbr::OriginalName("PHENOTYPE")] Phenotype = 69,
        [pbr::OriginalName("PHENOTYPE_COUNTERS")] PhenotypeCounters = 70,
        [pbr::OriginalName("CHROME_INFRA")] ChromeInfra = 71,
        [pbr::OriginalName("JUSTSPEAK")] Justspeak = 72,
        [pbr::OriginalName("PERF_PROFILE")] PerfProfile = 73,
        [pbr::OriginalName("KATNISS")] Katniss = 75,
        [pbr::OriginalName("SOCIAL_APPINVITE")] SocialAppinvite = 76,
        [pbr::OriginalName("GMM_COUNTERS")] GmmCounters = 77,
        [pbr::OriginalName("BOND_ONEGOOGLE")] BondOnegoogle = 78,
        [pbr::OriginalName("MAPS_API")] MapsApi = 79,
        [pbr::OriginalName("CRONET_ANDROID_YT")] CronetAndroidYt = 196,
        [pbr::OriginalName("CRONET_ANDROID_GSA")] CronetAndroidGsa = 80,
        [pbr::OriginalName("GOOGLE_FIT_WEARABLE")] GoogleFitWearable = 81,
        [pbr::OriginalName("FITNESS_ANDROID")] FitnessAndroid = 169,
        [pbr::OriginalName("FITNESS_GMS_CORE")] FitnessGmsCore = 170,
        [pbr::OriginalName("GOOGLE_EXPRESS")] GoogleExpress = 82,
        [pbr::OriginalName("GOOGLE_EXPRESS_COUNTERS")] GoogleExpressCounters = 671,
        [pbr::OriginalName("GOOGLE_EXPRESS_DEV")] GoogleExpressDev = 215,
        [pbr::OriginalName("GOOGLE_EXPRESS_COURIER_ANDROID_PRIMES")] GoogleExpressCourierAndroidPrimes = 228,
        [pbr::OriginalName("GOOGLE_EXPRESS_ANDROID_PRIMES")] GoogleExpressAndroidPrimes = 229,
        [pbr::OriginalName("GOOGLE_EXPRESS_IOS_PRIMES")] GoogleExpressIosPrimes = 374,
        [pbr::OriginalName("GOOGLE_EXPRESS_STOREOMS_ANDROID_PRIMES")] GoogleExpressStoreomsAndroidPrimes = 240,
        [pbr::OriginalName("SENSE")] Sense = 83,
        [pbr::OriginalName("ANDROID_BACKUP")] AndroidBackup = 84,
        [pbr::OriginalName("VR")] Vr = 85,
        [pbr::OriginalName("IME_COUNTERS")] ImeCounters = 86,
        [pbr::OriginalName("SETUP_WIZARD")] SetupWizard = 87,
        [pbr::OriginalName("EMERGENCY_ASSIST")] EmergencyAssist = 88,
        [pbr::OriginalName("TRON")] Tron = 89,
        [pbr::OriginalName("TRON_COUNTERS")] TronCounters = 90,
        [pbr::OriginalName("BATTERY_STATS")] BatteryStats = 91,
        [pbr::OriginalName("DISK_STATS")] DiskStats = 92,
        [pbr::OriginalName("GRAPHICS_STATS")] GraphicsStats = 107,
        [pbr::OriginalName("PROC_STATS")] ProcStats = 93,
        [pbr::OriginalName("DROP_BOX")] DropBox = 131,
        [pbr::OriginalName("FINGERPRINT_STATS")] FingerprintStats = 181,
        [pbr::OriginalName("NOTIFICATION_STATS")] NotificationStats = 182,
        [pbr::OriginalName("SETTINGS_STATS")] SettingsStats = 390,
        [pbr::OriginalName("STORAGED")] Storaged = 539,
        [pbr::OriginalName("TAP_AND_PAY_GCORE")] TapAndPayGcore = 94,
        [pbr::OriginalName("A11YLOGGER")] A11Ylogger = 95,
        [pbr::OriginalName("GCM_COUNTERS")] GcmCounters = 96,
        [pbr::OriginalName("PLACES_NO_GLS_CONSENT")] PlacesNoGlsConsent = 97,
        [pbr::OriginalName("TACHYON_LOG_REQUEST")] TachyonLogRequest = 98,
        [pbr::OriginalName("TACHYON_COUNTERS")] TachyonCounters = 99,
        [pbr::OriginalName("DUO_CRONET")] DuoCronet = 396,
        [pbr::OriginalName("VISION")] Vision = 100,
        [pbr::OriginalName("SOCIAL_USER_LOCATION")] SocialUserLocation = 101,
        [pbr::OriginalName("LAUNCHPAD_TOYS")] LaunchpadToys = 102,
        [pbr::OriginalName("METALOG_COUNTERS")] MetalogCounters = 103,
        [pbr::OriginalName("MOBILESDK_CLIENT")] MobilesdkClient = 104,
        [pbr::OriginalName("ANDROID_VERIFY_APPS")] AndroidVerifyApps = 105,
        [pbr::OriginalName("ADSHIELD")] Adshield = 106,
        [pbr::OriginalName("SHERLOG")] Sherlog = 108,
        [pbr::OriginalName("LE_ULR_COUNTERS")] LeUlrCounters = 109,
        [pbr::OriginalName("GMM_UE3")] GmmUe3 = 110,
        [pbr::OriginalName("CALENDAR")] Calendar = 111,
        [pbr::OriginalName("ENDER")] Ender = 112,
        [pbr::OriginalName("FAMILY_COMPASS")] FamilyCompass = 113,
        [pbr::OriginalName("TRANSOM")] Transom = 114,
        [pbr::OriginalName("TRANSOM_COUNTERS")] TransomCounters = 115,
        [pbr::OriginalName("LB_AS")] LbAs = 116,
        [pbr::OriginalName("LB_CFG")] LbCfg = 117,
        [pbr::OriginalName("IOS_GSA")] IosGsa = 118,
        [pbr::OriginalName("TAP_AND_PAY_APP")] TapAndPayApp = 119,
        [pbr::OriginalName("TAP_AND_PAY_APP_COUNTERS")] TapAndPayAppCounters = 265,
        [pbr::OriginalName("FLYDROID")] Flydroid = 120,
        [pbr::OriginalName("CPANEL_APP")] CpanelApp = 121,
        [pbr::OriginalName("ANDROID_SNET_GCORE")] AndroidSnetGcore = 122,
        [pbr::OriginalName("ANDROID_SNET_IDLE")] AndroidSnetIdle = 123,
        [pbr::OriginalName("ANDROID_SNET_JAR")] AndroidSnetJar = 124,
        [pbr::OriginalName("CONTEXT_MANAGER")] ContextManager = 125,
        [pbr::OriginalName("CLASSROOM")] Classroom = 126,
        [pbr::OriginalName("TAILORMADE")] Tailormade = 127,
        [pbr::OriginalName("KEEP")] Keep = 128,
        [pbr::OriginalName("GMM_BRIIM_COUNTERS")] GmmBriimCounters = 129,
        [pbr::OriginalName("CHROMECAST_APP_LOG")] ChromecastAppLog = 130,
        [pbr::OriginalName("ADWORDS_MOBILE")] AdwordsMobile = 133,
        [pbr::OriginalName("ADWORDS_MOBILE_ANDROID_PRIMES")] AdwordsMobileAndroidPrimes = 224,
        [pbr::OriginalName("ADWORDS_MOBILE_IOS_PRIMES")] AdwordsMobileIosPrimes = 546,
        [pbr::OriginalName("LEANBACK_EVENT")] LeanbackEvent = 134,
        [pbr::OriginalName("ANDROID_GMAIL")] AndroidGmail = 135,
        [pbr::OriginalName("SAMPLE_SHM")] SampleShm = 136,
        [pbr::OriginalName("GPLUS_ANDROID_PRIMES")] GplusAndroidPrimes = 140,
        /// <summary>
        /// Shares 140 with the member above. PreferredAlias = false marks this name as the one not
        /// chosen when the library turns 140 back into a name; both names parse to 140.
        /// </summary>
        [pbr::OriginalName("GPLUS_ANDROID_SYSTEM_HEALTH", PreferredAlias = false)] GplusAndroidSystemHealth = 140,
        [pbr::OriginalName("GMAIL_ANDROID_PRIMES")] GmailAndroidPrimes = 150,
        /// <summary>
        /// Another alias sharing a number with its neighbour (150). In C# both members are the same
        /// constant, so a switch cannot list both as separate case labels.
        /// </summary>
        [pbr::OriginalName("GMAIL_ANDROID_SYSTEM_HEALTH", PreferredAlias = false)] GmailAndroidSystemHealth = 150,
        [pbr::OriginalName("CALENDAR_ANDROID_PRIMES")] CalendarAndroidPrimes = 151,
        /// <summary>
        /// Alias of 151. Comparing either member against LogSourceVal gives the same result,
        /// because only the number is stored.
        /// </summary>
        [pbr::OriginalName("CALENDAR_ANDROID_SYSTEM_HEALTH", PreferredAlias = false)] CalendarAndroidSystemHealth = 151,
        [pbr::OriginalName("DOCS_ANDROID_PRIMES")] DocsAndroidPrimes = 152,
        /// <summary>
        /// Alias of 152, likewise not preferred for output.
        /// </summary>
        [pbr::OriginalName("DOCS_ANDROID_SYSTEM_HEALTH", PreferredAlias = false)] DocsAndroidSystemHealth = 152,
        [pbr::OriginalName("YT_MAIN_APP_ANDROID_PRIMES")] YtMainAppAndroidPrimes = 154,
        [pbr::OriginalName("YT_KIDS_ANDROID_PRIMES")] YtKidsAndroidPrimes = 155,
        [pbr::OriginalName("YT_GAMING_ANDROID_PRIMES")] YtGamingAndroidPrimes = 156,
        [pbr::OriginalName("YT_MUSIC_ANDROID_PRIMES")] YtMusicAndroidPrimes = 157,
        [pbr::OriginalName("YT_LITE_ANDROID_PRIMES")] YtLiteAndroidPrimes = 158,
        [pbr::OriginalName("YT_CREATOR_ANDROID_PRIMES")] YtCreatorAndroidPrimes = 171,
        [pbr::OriginalName("YT_UNPLUGGED_ANDROID_PRIMES")] YtUnpluggedAndroidPrimes = 589,
        [pbr::OriginalName("JAM_ANDROID_PRIMES")] JamAndroidPrimes = 159,
        [pbr::OriginalName("JAM_KIOSK_ANDROID_PRIMES")] JamKioskAndroidPrimes = 160,
        [pbr::OriginalName("PHOTOS_ANDROID_PRIMES")] PhotosAndroidPrimes = 165,
        [pbr::OriginalName("DRIVE_ANDROID_PRIMES")] DriveAndroidPrimes = 166,
        [pbr::OriginalName("SHEETS_ANDROID_PRIMES")] SheetsAndroidPrimes = 167,
        [pbr::OriginalName("SLIDES_ANDROID_PRIMES")] SlidesAndroidPrimes = 168,
        [pbr::OriginalName("SNAPSEED_ANDROID_PRIMES")] SnapseedAndroidPrimes = 178,
        [pbr::OriginalName("HANGOUTS_ANDROID_PRIMES")] HangoutsAndroidPrimes = 179,
        [pbr::OriginalName("INBOX_ANDROID_PRIMES")] InboxAndroidPrimes = 180,
        [pbr::OriginalName("INBOX_IOS_PRIMES")] InboxIosPrimes = 262,
        [pbr::OriginalName("SDP_IOS_PRIMES")] SdpIosPrimes = 287,
        [pbr::OriginalName("GMSCORE_ANDROID_PRIMES")] GmscoreAndroidPrimes = 193,
        [pbr::OriginalName("PLAY_MUSIC_ANDROID_WEAR_PRIMES")] PlayMusicAndroidWearPrimes = 200,
        [pbr::OriginalName("PLAY_MUSIC_ANDROID_WEAR_STANDALONE_PRIMES")] PlayMusicAndroidWearStandalonePrimes = 419,
        [pbr::OriginalName("GEARHEAD_ANDROID_PRIMES")] GearheadAndroidPrimes = 201,
        [pbr::OriginalName("INSTORE_CONSUMER_PRIMES")] InstoreConsumerPrimes = 207,
        [pbr::OriginalName("SAMPLE_IOS_PRIMES")] SampleIosPrimes = 202,
        [pbr::OriginalName("CPANEL_ANDROID_PRIMES")] CpanelAndroidPrimes = 213,
        [pbr::OriginalName("HUDDLE_ANDROID_PRIMES")] HuddleAndroidPrimes = 214,
        [pbr::OriginalName("AWX_ANDROID_PRIMES")] AwxAndroidPrimes = 222,
        [pbr::OriginalName("GHS_ANDROID_PRIMES")] GhsAndroidPrimes = 223,
        [pbr::OriginalName("TAP_AND_PAY_ANDROID_PRIMES")] TapAndPayAndroidPrimes = 227,
        [pbr::OriginalName("WALLET_APP_ANDROID_PRIMES")] WalletAppAndroidPrimes = 232,
        [pbr::OriginalName("WALLET_APP_IOS_PRIMES")] WalletAppIosPrimes = 233,
        [pbr::OriginalName("ANALYTICS_ANDROID_PRIMES")] AnalyticsAndroidPrimes = 235,
        [pbr::OriginalName("ANALYTICS_IOS_PRIMES")] AnalyticsIosPrimes = 538,
        [pbr::OriginalName("SPACES_ANDROID_PRIMES")] SpacesAndroidPrimes = 236,
        [pbr::OriginalName("SPACES_IOS_PRIMES")] SpacesIosPrimes = 276,
        [pbr::OriginalName("SOCIETY_ANDROID_PRIMES")] SocietyAndroidPrimes = 238,
        [pbr::OriginalName("GMM_BRIIM_PRIMES")] GmmBriimPrimes = 239,
        [pbr::OriginalName("CW_PRIMES")] CwPrimes = 242,
        [pbr::OriginalName("CW_IOS_PRIMES")] CwIosPrimes = 699,
        [pbr::OriginalName("FAMILYLINK_ANDROID_PRIMES")] FamilylinkAndroidPrimes = 244,
        [pbr::OriginalName("FAMILYLINK_IOS_PRIMES")] FamilylinkIosPrimes = 291,
        [pbr::OriginalName("WH_PRIMES")] WhPrimes = 248,
        [pbr::OriginalName("NOVA_ANDROID_PRIMES")] NovaAndroidPrimes = 249,
        [pbr::OriginalName("PHOTOS_DRAPER_ANDROID_PRIMES")] PhotosDraperAndroidPrimes = 253,
        [pbr::OriginalName("GMM_PRIMES")] GmmPrimes = 254,
        [pbr::OriginalName("TRANSLATE_ANDROID_PRIMES")] TranslateAndroidPrimes = 255,
        [pbr::OriginalName("TRANSLATE_IOS_PRIMES")] TranslateIosPrimes = 256,
        [pbr::OriginalName("FREIGHTER_ANDROID_PRIMES")] FreighterAndroidPrimes = 259,
        /// <summary>
        /// Alias of 259, declared far from the member it shares a number with; aliases need not be
        /// adjacent.
        /// </summary>
        [pbr::OriginalName("FLYDROID_ANDROID_PRIMES", PreferredAlias = false)] FlydroidAndroidPrimes = 259,
        [pbr::OriginalName("CONSUMERIQ_PRIMES")] ConsumeriqPrimes = 260,
        [pbr::OriginalName("GMB_ANDROID_PRIMES")] GmbAndroidPrimes = 263,
        [pbr::OriginalName("CLOUDDPC_PRIMES")] ClouddpcPrimes = 304,
        [pbr::OriginalName("CLOUDDPC_ARC_PRIMES")] ClouddpcArcPrimes = 305,
        [pbr::OriginalName("ICORE")] Icore = 137,
        [pbr::OriginalName("PANCETTA_MOBILE_HOST")] PancettaMobileHost = 138,
        [pbr::OriginalName("PANCETTA_MOBILE_HOST_COUNTERS")] PancettaMobileHostCounters = 139,
        [pbr::OriginalName("CROSSDEVICENOTIFICATION")] Crossdevicenotification = 141,
        [pbr::OriginalName("CROSSDEVICENOTIFICATION_DEV")] CrossdevicenotificationDev = 142,
        [pbr::OriginalName("MAPS_API_COUNTERS")] MapsApiCounters = 143,
        [pbr::OriginalName("GPU")] Gpu = 144,
        [pbr::OriginalName("ON_THE_GO")] OnTheGo = 145,
        [pbr::OriginalName("ON_THE_GO_COUNTERS")] OnTheGoCounters = 146,
        [pbr::OriginalName("ON_THE_GO_ANDROID_PRIMES")] OnTheGoAndroidPrimes = 330,
        [pbr::OriginalName("ON_THE_GO_IOS_PRIMES")] OnTheGoIosPrimes = 368,
        [pbr::OriginalName("GMS_CORE_PEOPLE_AUTOCOMPLETE")] GmsCorePeopleAutocomplete = 147,
        [pbr::OriginalName("FLYDROID_COUNTERS")] FlydroidCounters = 148,
        [pbr::OriginalName("FIREBALL")] Fireball = 149,
        [pbr::OriginalName("FIREBALL_COUNTERS")] FireballCounters = 257,
        [pbr::OriginalName("CRONET_FIREBALL")] CronetFireball = 303,
        [pbr::OriginalName("FIREBALL_PRIMES")] FireballPrimes = 266,
        [pbr::OriginalName("FIREBALL_IOS_PRIMES")] FireballIosPrimes = 313,
        [pbr::OriginalName("GOOGLE_HANDWRITING_INPUT_ANDROID_PRIMES")] GoogleHandwritingInputAndroidPrimes = 314,
        [pbr::OriginalName("PYROCLASM")] Pyroclasm = 153,
        [pbr::OriginalName("ANDROID_GSA_COUNTERS")] AndroidGsaCounters = 161,
        [pbr::OriginalName("JAM_IMPRESSIONS")] JamImpressions = 162,
        [pbr::OriginalName("JAM_KIOSK_IMPRESSIONS")] JamKioskImpressions = 163,
        [pbr::OriginalName("PAYMENTS_OCR")] PaymentsOcr = 164,
        [pbr::OriginalName("UNICORN_FAMILY_MANAGEMENT")] UnicornFamilyManagement = 172,
        [pbr::OriginalName("AUDITOR")] Auditor = 173,
        [pbr::OriginalName("NQLOOKUP")] Nqlookup = 174,
        [pbr::OriginalName("ANDROID_GSA_HIGH_PRIORITY_EVENTS")] AndroidGsaHighPriorityEvents = 175,
        [pbr::OriginalName("ANDROID_DIALER")] AndroidDialer = 176,
        [pbr::OriginalName("CLEARCUT_DEMO")] ClearcutDemo = 177,
        [pbr::OriginalName("APPMANAGER")] Appmanager = 183,
        [pbr::OriginalName("SMARTLOCK_COUNTERS")] SmartlockCounters = 184,
        [pbr::OriginalName("EXPEDITIONS_GUIDE")] ExpeditionsGuide = 185,
        [pbr::OriginalName("FUSE")] Fuse = 186,
        [pbr::OriginalName("PIXEL_PERFECT_CLIENT_STATE_LOGGER")] PixelPerfectClientStateLogger = 187,
        [pbr::OriginalName("PLATFORM_STATS_COUNTERS")] PlatformStatsCounters = 188,
        [pbr::OriginalName("DRIVE_VIEWER")] DriveViewer = 189,
        [pbr::OriginalName("PDF_VIEWER")] PdfViewer = 190,
        [pbr::OriginalName("BIGTOP")] Bigtop = 191,
        [pbr::OriginalName("VOICE")] Voice = 192,
        [pbr::OriginalName("MYFIBER")] Myfiber = 194,
        [pbr::OriginalName("RECORDED_PAGES")] RecordedPages = 195,
        [pbr::OriginalName("MOB_DOG")] MobDog = 197,
        [pbr::OriginalName("WALLET_APP")] WalletApp = 198,
        [pbr::OriginalName("GBOARD")] Gboard = 199,
        [pbr::OriginalName("CRONET_GMM")] CronetGmm = 203,
        [pbr::OriginalName("TRUSTED_FACE")] TrustedFace = 204,
        [pbr::OriginalName("MATCHSTICK")] Matchstick = 205,
        [pbr::OriginalName("MATCHSTICK_COUNTERS")] MatchstickCounters = 372,
        [pbr::OriginalName("APP_CATALOG")] AppCatalog = 206,
        [pbr::OriginalName("BLUETOOTH")] Bluetooth = 208,
        [pbr::OriginalName("WIFI")] Wifi = 209,
        [pbr::OriginalName("TELECOM")] Telecom = 210,
        [pbr::OriginalName("TELEPHONY")] Telephony = 211,
        [pbr::OriginalName("IDENTITY_FRONTEND")] IdentityFrontend = 212,
        [pbr::OriginalName("IDENTITY_FRONTEND_EXTENDED")] IdentityFrontendExtended = 558,
        [pbr::OriginalName("SESAME")] Sesame = 216,
        [pbr::OriginalName("GOOGLE_KEYBOARD_CONTENT")] GoogleKeyboardContent = 217,
        [pbr::OriginalName("MADDEN")] Madden = 218,
        [pbr::OriginalName("INK")] Ink = 219,
        [pbr::OriginalName("ANDROID_CONTACTS")] AndroidContacts = 220,
        [pbr::OriginalName("GOOGLE_KEYBOARD_COUNTERS")] GoogleKeyboardCounters = 221,
        [pbr::OriginalName("CLEARCUT_PROBER")] ClearcutProber = 225,
        [pbr::OriginalName("PLAY_CONSOLE_APP")] PlayConsoleApp = 226,
        [pbr::OriginalName("PLAY_CONSOLE_APP_PRIMES")] PlayConsoleAppPrimes = 264,
        [pbr::OriginalName("PLAY_CONSOLE_APP_FEATURE_ANALYTICS")] PlayConsoleAppFeatureAnalytics = 507,
        [pbr::OriginalName("SPECTRUM")] Spectrum = 230,
        [pbr::OriginalName("SPECTRUM_COUNTERS")] SpectrumCounters = 231,
        [pbr::OriginalName("SPECTRUM_ANDROID_PRIMES")] SpectrumAndroidPrimes = 267,
        [pbr::OriginalName("IOS_SPOTLIGHT_SEARCH_LIBRARY")] IosSpotlightSearchLibrary = 234,
        [pbr::OriginalName("BOQ_WEB")] BoqWeb = 241,
        [pbr::OriginalName("ORCHESTRATION_CLIENT")] OrchestrationClient = 245,
        [pbr::OriginalName("ORCHESTRATION_CLIENT_DEV")] OrchestrationClientDev = 246,
        [pbr::OriginalName("GOOGLE_NOW_LAUNCHER")] GoogleNowLauncher = 247,
        [pbr::OriginalName("SCOOBY_SPAM_REPORT_LOG")] ScoobySpamReportLog = 250,
        [pbr::OriginalName("IOS_GROWTH")] IosGrowth = 251,
        [pbr::OriginalName("APPS_NOTIFY")] AppsNotify = 252,
        [pbr::OriginalName("SMARTKEY_APP")] SmartkeyApp = 269,
        [pbr::OriginalName("CLINICAL_STUDIES")] ClinicalStudies = 270,
        [pbr::OriginalName("FITNESS_ANDROID_PRIMES")] FitnessAndroidPrimes = 271,
        [pbr::OriginalName("IMPROV_APPS")] ImprovApps = 272,
        [pbr::OriginalName("FAMILYLINK")] Familylink = 273,
        [pbr::OriginalName("FAMILYLINK_COUNTERS")] FamilylinkCounters = 274,
        [pbr::OriginalName("SOCIETY")] Society = 275,
        [pbr::OriginalName("DIALER_ANDROID_PRIMES")] DialerAndroidPrimes = 277,
        [pbr::OriginalName("YOUTUBE_DIRECTOR_APP")] YoutubeDirectorApp = 278,
        [pbr::OriginalName("TACHYON_ANDROID_PRIMES")] TachyonAndroidPrimes = 279,
        [pbr::OriginalName("TACHYON_IOS_PRIMES")] TachyonIosPrimes = 645,
        [pbr::OriginalName("DRIVE_FS")] DriveFs = 280,
        [pbr::OriginalName("YT_MAIN")] YtMain = 281,
        [pbr::OriginalName("WING_MARKETPLACE_ANDROID_PRIMES")] WingMarketplaceAndroidPrimes = 282,
        [pbr::OriginalName("DYNAMITE")] Dynamite = 283,
        [pbr::OriginalName("CORP_ANDROID_FOOD")] CorpAndroidFood = 284,
        [pbr::OriginalName("ANDROID_MESSAGING_PRIMES")] AndroidMessagingPrimes = 285,
        [pbr::OriginalName("GPLUS_IOS_PRIMES")] GplusIosPrimes = 286,
        [pbr::OriginalName("CHROMECAST_ANDROID_APP_PRIMES")] ChromecastAndroidAppPrimes = 288,
        [pbr::OriginalName("CAST_IOS_PRIMES")] CastIosPrimes = 344,
        [pbr::OriginalName("APPSTREAMING")] Appstreaming = 289,
        [pbr::OriginalName("GMB_ANDROID")] GmbAndroid = 290,
        [pbr::OriginalName("VOICE_IOS_PRIMES")] VoiceIosPrimes = 292,
        [pbr::OriginalName("VOICE_ANDROID_PRIMES")] VoiceAndroidPrimes = 293,
        [pbr::OriginalName("PAISA")] Paisa = 294,
        [pbr::OriginalName("NAZDEEK_USER_ANDROID_PRIMES")] NazdeekUserAndroidPrimes = 315,
        [pbr::OriginalName("NAZDEEK_CAB_ANDROID_PRIMES")] NazdeekCabAndroidPrimes = 316,
        [pbr::OriginalName("NAZDEEK_CAFE_ANDROID_PRIMES")] NazdeekCafeAndroidPrimes = 317,
        [pbr::OriginalName("GMB_IOS")] GmbIos = 295,
        [pbr::OriginalName("GMB_IOS_PRIMES")] GmbIosPrimes = 325,
        [pbr::OriginalName("SCOOBY_EVENTS")] ScoobyEvents = 296,
        [pbr::OriginalName("SNAPSEED_IOS_PRIMES")] SnapseedIosPrimes = 297,
        [pbr::OriginalName("YOUTUBE_DIRECTOR_IOS_PRIMES")] YoutubeDirectorIosPrimes = 298,
        [pbr::OriginalName("WALLPAPER_PICKER")] WallpaperPicker = 299,
        [pbr::OriginalName("WALLPAPER_PICKER_ANDROID_PRIMES")] WallpaperPickerAndroidPrimes = 466,
        [pbr::OriginalName("CHIME")] Chime = 300,
        [pbr::OriginalName("BEACON_GCORE")] BeaconGcore = 301,
        [pbr::OriginalName("ANDROID_STUDIO")] AndroidStudio = 302,
        [pbr::OriginalName("DOCS_OFFLINE")] DocsOffline = 306,
        [pbr::OriginalName("FREIGHTER")] Freighter = 307,
        [pbr::OriginalName("DOCS_IOS_PRIMES")] DocsIosPrimes = 308,
        [pbr::OriginalName("SLIDES_IOS_PRIMES")] SlidesIosPrimes = 309,
        [pbr::OriginalName("SHEETS_IOS_PRIMES")] SheetsIosPrimes = 310,
        [pbr::OriginalName("IPCONNECTIVITY")] Ipconnectivity = 311,
        [pbr::OriginalName("CURATOR")] Curator = 312,
        [pbr::OriginalName("CURATOR_ANDROID_PRIMES")] CuratorAndroidPrimes = 318,
        [pbr::OriginalName("FITNESS_ANDROID_WEAR_PRIMES")] FitnessAndroidWearPrimes = 319,
        [pbr::OriginalName("ANDROID_MIGRATE")] AndroidMigrate = 320,
        [pbr::OriginalName("PAISA_USER_ANDROID_PRIMES")] PaisaUserAndroidPrimes = 321,
        [pbr::OriginalName("PAISA_MERCHANT_ANDROID_PRIMES")] PaisaMerchantAndroidPrimes = 322,
        [pbr::OriginalName("CLIENT_LOGGING_PROD")] ClientLoggingProd = 327,
        /// <summary>
        /// Alias of 327. A value parsed from the wire cannot record which of the two names the
        /// sender used.
        /// </summary>
        [pbr::OriginalName("CLIENT_LOGGING_DEMO", PreferredAlias = false)] ClientLoggingDemo = 327,
        [pbr::OriginalName("LIVE_CHANNELS_ANDROID_PRIMES")] LiveChannelsAndroidPrimes = 328,
        [pbr::OriginalName("PAISA_USER_IOS_PRIMES")] PaisaUserIosPrimes = 329,
        [pbr::OriginalName("VESPA_IOS_PRIMES")] VespaIosPrimes = 331,
        [pbr::OriginalName("PLAY_GAMES_PRIMES")] PlayGamesPrimes = 332,
        [pbr::OriginalName("GMSCORE_API_COUNTERS")] GmscoreApiCounters = 333,
        [pbr::OriginalName("EARTH")] Earth = 334,
        [pbr::OriginalName("EARTH_COUNTERS")] EarthCounters = 405,
        [pbr::OriginalName("CALENDAR_CLIENT")] CalendarClient = 335,
        [pbr::OriginalName("SV_ANDROID_PRIMES")] SvAndroidPrimes = 336,
        [pbr::OriginalName("PHOTOS_IOS_PRIMES")] PhotosIosPrimes = 337,
        [pbr::OriginalName("GARAGE_ANDROID_PRIMES")] GarageAndroidPrimes = 338,
        [pbr::OriginalName("GARAGE_IOS_PRIMES")] GarageIosPrimes = 339,
        [pbr::OriginalName("SOCIAL_GOOD_DONATION_WIDGET")] SocialGoodDonationWidget = 340,
        [pbr::OriginalName("SANDCLOCK")] Sandclock = 341,
        [pbr::OriginalName("IMAGERY_VIEWER")] ImageryViewer = 342,
        [pbr::OriginalName("ADWORDS_EXPRESS_ANDROID_PRIMES")] AdwordsExpressAndroidPrimes = 343,
        [pbr::OriginalName("IMPROV_POSTIT")] ImprovPostit = 345,
        [pbr::OriginalName("IMPROV_SHARPIE")] ImprovSharpie = 346,
        [pbr::OriginalName("DRAPER_IOS_PRIMES")] DraperIosPrimes = 347,
        [pbr::OriginalName("SMARTCAM")] Smartcam = 348,
        [pbr::OriginalName("DASHER_USERHUB")] DasherUserhub = 349,
        [pbr::OriginalName("ANDROID_CONTACTS_PRIMES")] AndroidContactsPrimes = 350,
        [pbr::OriginalName("ZAGAT_BURGUNDY_IOS_PRIMES")] ZagatBurgundyIosPrimes = 351,
        [pbr::OriginalName("ZAGAT_BURGUNDY_ANDROID_PRIMES")] ZagatBurgundyAndroidPrimes = 352,
        [pbr::OriginalName("CALENDAR_IOS_PRIMES")] CalendarIosPrimes = 353,
        [pbr::OriginalName("SV_IOS_PRIMES")] SvIosPrimes = 354,
        [pbr::OriginalName("SMART_SETUP")] SmartSetup = 355,
        [pbr::OriginalName("BOOND_ANDROID_PRIMES")] BoondAndroidPrimes = 356,
        [pbr::OriginalName("KONG_ANDROID_PRIMES")] KongAndroidPrimes = 358,
        [pbr::OriginalName("CLASSROOM_IOS_PRIMES")] ClassroomIosPrimes = 359,
        [pbr::OriginalName("WESTINGHOUSE_COUNTERS")] WestinghouseCounters = 360,
        [pbr::OriginalName("WALLET_SDK_GCORE")] WalletSdkGcore = 361,
        [pbr::OriginalName("ANDROID_IME_ANDROID_PRIMES")] AndroidImeAndroidPrimes = 362,
        [pbr::OriginalName("MEETINGS_ANDROID_PRIMES")] MeetingsAndroidPrimes = 363,
        [pbr::OriginalName("MEETINGS_IOS_PRIMES")] MeetingsIosPrimes = 364,
        [pbr::OriginalName("WEB_CONTACTS")] WebContacts = 365,
        [pbr::OriginalName("ADS_INTEGRITY_OPS")] AdsIntegrityOps = 366,
        [pbr::OriginalName("TOPAZ")] Topaz = 367,
        [pbr::OriginalName("CLASSROOM_ANDROID_PRIMES")] ClassroomAndroidPrimes = 369,
        [pbr::OriginalName("THUNDERBIRD")] Thunderbird = 370,
        [pbr::OriginalName("PULPFICTION")] Pulpfiction = 371,
        [pbr::OriginalName("ONEGOOGLE")] Onegoogle = 373,
        [pbr::OriginalName("TRANSLATE")] Translate = 375,
        [pbr::OriginalName("LIFESCIENCE_FRONTENDS")] LifescienceFrontends = 376,
        [pbr::OriginalName("WALLPAPER_PICKER_COUNTERS")] WallpaperPickerCounters = 377,
        [pbr::OriginalName("MAGICTETHER_COUNTERS")] MagictetherCounters = 378,
        [pbr::OriginalName("SOCIETY_COUNTERS")] SocietyCounters = 379,
        [pbr::OriginalName("UNICOMM_P")] UnicommP = 380,
        [pbr::OriginalName("UNICOMM_S")] UnicommS = 381,
        [pbr::OriginalName("HALLWAY")] Hallway = 382,
        [pbr::OriginalName("SPACES")] Spaces = 383,
        [pbr::OriginalName("TOOLKIT_QUICKSTART")] ToolkitQuickstart = 384,
        [pbr::OriginalName("CHAUFFEUR_ANDROID_PRIMES")] ChauffeurAndroidPrimes = 385,
        [pbr::OriginalName("CHAUFFEUR_IOS_PRIMES")] ChauffeurIosPrimes = 386,
        [pbr::OriginalName("FIDO")] Fido = 387,
        [pbr::OriginalName("MOBDOG_ANDROID_PRIMES")] MobdogAndroidPrimes = 388,
        [pbr::OriginalName("MOBDOG_IOS_PRIMES")] MobdogIosPrimes = 389,
        [pbr::OriginalName("AWX_IOS_PRIMES")] AwxIosPrimes = 391,
        [pbr::OriginalName("GHS_IOS_PRIMES")] GhsIosPrimes = 392,
        [pbr::OriginalName("BOOKS_IOS_PRIMES")] BooksIosPrimes = 393,
        [pbr::OriginalName("LINKS")] Links = 394,
        [pbr::OriginalName("KATNIP_IOS_PRIMES")] KatnipIosPrimes = 395,
        [pbr::OriginalName("BOOKS_ANDROID_PRIMES")] BooksAndroidPrimes = 397,
        [pbr::OriginalName("DYNAMITE_ANDROID_PRIMES")] DynamiteAndroidPrimes = 398,
        [pbr::OriginalName("DYNAMITE_IOS_PRIMES")] DynamiteIosPrimes = 399,
        [pbr::OriginalName("SIDELOADED_MUSIC")] SideloadedMusic = 400,
        [pbr::OriginalName("CORP_ANDROID_DORY")] CorpAndroidDory = 401,
        [pbr::OriginalName("CORP_ANDROID_JETSET")] CorpAndroidJetset = 402,
        [pbr::OriginalName("VR_SDK_IOS_PRIMES")] VrSdkIosPrimes = 403,
        [pbr::OriginalName("VR_SDK_ANDROID_PRIMES")] VrSdkAndroidPrimes = 404,
        [pbr::OriginalName("PHOTOS_SCANNER")] PhotosScanner = 406,
        [pbr::OriginalName("BG_IN_OGB")] BgInOgb = 407,
        [pbr::OriginalName("BLOGGER")] Blogger = 408,
        [pbr::OriginalName("CORP_IOS_FOOD")] CorpIosFood = 409,
        [pbr::OriginalName("BEACON_GCORE_TEST")] BeaconGcoreTest = 410,
        [pbr::OriginalName("LINKS_IOS_PRIMES")] LinksIosPrimes = 411,
        [pbr::OriginalName("CHAUFFEUR")] Chauffeur = 412,
        [pbr::OriginalName("SNAPSEED")] Snapseed = 413,
        [pbr::OriginalName("EARTH_ANDROID_PRIMES")] EarthAndroidPrimes = 414,
        [pbr::OriginalName("CORP_ANDROID_AIUTO")] CorpAndroidAiuto = 415,
        [pbr::OriginalName("GFTV_MOBILE_PRIMES")] GftvMobilePrimes = 416,
        [pbr::OriginalName("GMAIL_IOS")] GmailIos = 417,
        [pbr::OriginalName("TOPAZ_ANDROID_PRIMES")] TopazAndroidPrimes = 418,
        [pbr::OriginalName("SOCIAL_COUNTERS")] SocialCounters = 420,
        [pbr::OriginalName("CORP_ANDROID_MOMA")] CorpAndroidMoma = 421,
        [pbr::OriginalName("MEETINGS_LOG_REQUEST")] MeetingsLogRequest = 422,
        [pbr::OriginalName("GDEAL")] Gdeal = 423,
        [pbr::OriginalName("GOOGLETTS")] Googletts = 424,
        [pbr::OriginalName("SEARCHLITE_ANDROID_PRIMES")] SearchliteAndroidPrimes = 425,
        [pbr::OriginalName("NEARBY_AUTH")] NearbyAuth = 426,
        [pbr::OriginalName("CORP_ANDROID_ASSISTANT")] CorpAndroidAssistant = 427,
        [pbr::OriginalName("DMAGENT_ANDROID_PRIMES")] DmagentAndroidPrimes = 428,
        [pbr::OriginalName("CORP_ANDROID_GBUS")] CorpAndroidGbus = 429,
        [pbr::OriginalName("YOUTUBE_UNPLUGGED_IOS_PRIMES")] YoutubeUnpluggedIosPrimes = 430,
        [pbr::OriginalName("LEANBACK_LAUNCHER_PRIMES")] LeanbackLauncherPrimes = 431,
        [pbr::OriginalName("DROIDGUARD")] Droidguard = 432,
        [pbr::OriginalName("CORP_IOS_DORY")] CorpIosDory = 433,
        [pbr::OriginalName("PLAY_MUSIC_ANDROID_APP_PRIMES")] PlayMusicAndroidAppPrimes = 434,
        [pbr::OriginalName("GPOST_ANDROID_PRIMES")] GpostAndroidPrimes = 436,
        [pbr::OriginalName("GPOST_CLIENT_LOGS")] GpostClientLogs = 437,
        [pbr::OriginalName("DPANEL")] Dpanel = 438,
        [pbr::OriginalName("ADSENSE_ANDROID_PRIMES")] AdsenseAndroidPrimes = 439,
        [pbr::OriginalName("PDM_COUNTERS")] PdmCounters = 440,
        [pbr::OriginalName("EMERGENCY_ASSIST_PRIMES")] EmergencyAssistPrimes = 441,
        [pbr::OriginalName("APPS_TELEPATH")] AppsTelepath = 442,
        [pbr::OriginalName("METALOG")] Metalog = 443,
        [pbr::OriginalName("TELECOM_PLATFORM_STATS")] TelecomPlatformStats = 444,
        [pbr::OriginalName("WIFI_PLATFORM_STATS")] WifiPlatformStats = 445,
        [pbr::OriginalName("GMA_SDK")] GmaSdk = 446,
        [pbr::OriginalName("GMA_SDK_COUNTERS")] GmaSdkCounters = 447,
        [pbr::OriginalName("ANDROID_CREATIVE_PREVIEW_PRIMES")] AndroidCreativePreviewPrimes = 448,
        [pbr::OriginalName("TELEPHONY_PLATFORM_STATS")] TelephonyPlatformStats = 449,
        [pbr::OriginalName("TESTDRIVE_PRIMES")] TestdrivePrimes = 450,
        [pbr::OriginalName("CARRIER_SERVICES")] CarrierServices = 451,
        [pbr::OriginalName("CLOUD_CONSOLE_ANDROID_PRIMES")] CloudConsoleAndroidPrimes = 452,
        [pbr::OriginalName("STREET_VIEW")] StreetView = 453,
        [pbr::OriginalName("STAX")] Stax = 454,
        [pbr::OriginalName("NEWSSTAND_ANDROID_PRIMES")] NewsstandAndroidPrimes = 455,
        [pbr::OriginalName("NEWSSTAND_IOS_PRIMES")] NewsstandIosPrimes = 651,
        [pbr::OriginalName("PAISA_USER")] PaisaUser = 456,
        [pbr::OriginalName("CARRIER_SERVICES_ANDROID_PRIMES")] CarrierServicesAndroidPrimes = 457,
        [pbr::OriginalName("IPCONNECTIVITY_PLATFORM_STATS")] IpconnectivityPlatformStats = 460,
        [pbr::OriginalName("FIREPERF_AUTOPUSH")] FireperfAutopush = 461,
        [pbr::OriginalName("FIREPERF")] Fireperf = 462,
        [pbr::OriginalName("ZAGAT_IOS_AUTHENTICATED")] ZagatIosAuthenticated = 463,
        [pbr::OriginalName("ULR")] Ulr = 464,
        [pbr::OriginalName("PLAY_MOVIES_ANDROID_PRIMES")] PlayMoviesAndroidPrimes = 467,
        [pbr::OriginalName("SMART_LOCK_IOS")] SmartLockIos = 468,
        [pbr::OriginalName("ZAGAT_IOS_PSEUDONYMOUS")] ZagatIosPseudonymous = 469,
        [pbr::OriginalName("TRAVEL_BOOKING")] TravelBooking = 470,
        [pbr::OriginalName("WESTINGHOUSE_ODYSSEY")] WestinghouseOdyssey = 471,
        [pbr::OriginalName("GMM_WEARABLE_PRIMES")] GmmWearablePrimes = 472,
        [pbr::OriginalName("HUDDLE_ANDROID")] HuddleAndroid = 473,
        [pbr::OriginalName("DL_FONTS")] DlFonts = 474,
        [pbr::OriginalName("KEEP_ANDROID_PRIMES")] KeepAndroidPrimes = 475,
        [pbr::OriginalName("CORP_ANDROID_CAMPUS")] CorpAndroidCampus = 476,
        [pbr::OriginalName("TANGO_CORE")] TangoCore = 477,
        [pbr::OriginalName("ROMANESCO_GCORE")] RomanescoGcore = 478,
        [pbr::OriginalName("APPS_TELEPATH_ANDROID_PRIMES")] AppsTelepathAndroidPrimes = 479,
        [pbr::OriginalName("PIGEON_EXPERIMENTAL")] PigeonExperimental = 480,
        [pbr::OriginalName("SPEAKEASY_BARKEEP_CLIENT")] SpeakeasyBarkeepClient = 481,
        [pbr::OriginalName("BASELINE_ANDROID_PRIMES")] BaselineAndroidPrimes = 482,
        [pbr::OriginalName("TANGO_CORE_COUNTERS")] TangoCoreCounters = 483,
        [pbr::OriginalName("PHENOTYPE_DEMO")] PhenotypeDemo = 484,
        [pbr::OriginalName("YETI")] Yeti = 485,
        [pbr::OriginalName("YETI_STREAMZ")] YetiStreamz = 642,
        [pbr::OriginalName("TVPRESENCE_ANDROID_PRIMES")] TvpresenceAndroidPrimes = 486,
        [pbr::OriginalName("LINKS_ANDROID_PRIMES")] LinksAndroidPrimes = 487,
        [pbr::OriginalName("ALBERT")] Albert = 488,
        [pbr::OriginalName("TOPAZ_APP")] TopazApp = 489,
        [pbr::OriginalName("ICENTRAL_ANDROID_PRIMES")] IcentralAndroidPrimes = 490,
        [pbr::OriginalName("BISTO_ANDROID_PRIMES")] BistoAndroidPrimes = 491,
        [pbr::OriginalName("GDEAL_QA")] GdealQa = 492,
        [pbr::OriginalName("ATV_REMOTE_PRIMES")] AtvRemotePrimes = 495,
        [pbr::OriginalName("ATV_REMOTE_SERVICE_PRIMES")] AtvRemoteServicePrimes = 496,
        [pbr::OriginalName("BRELLA")] Brella = 497,
        [pbr::OriginalName("ANDROID_GROWTH")] AndroidGrowth = 498,
        [pbr::OriginalName("GHS_CLIENT_LOGS")] GhsClientLogs = 499,
        [pbr::OriginalName("GOR_ANDROID_PRIMES")] GorAndroidPrimes = 500,
        [pbr::OriginalName("NETREC")] Netrec = 501,
        [pbr::OriginalName("NETREC_COUNTERS")] NetrecCounters = 502,
        [pbr::OriginalName("DASHER_ADMINCONSOLE")] DasherAdminconsole = 503,
        [pbr::OriginalName("SESAME_CAMERA_LAUNCH")] SesameCameraLaunch = 504,
        [pbr::OriginalName("GOOGLE_RED_ANDROID_PRIMES")] GoogleRedAndroidPrimes = 505,
        [pbr::OriginalName("SEARCHLITE")] Searchlite = 506,
        [pbr::OriginalName("CONTACTS_ASSISTANTS")] ContactsAssistants = 508,
        [pbr::OriginalName("CONCORD")] Concord = 509,
        [pbr::OriginalName("CALENDAR_IOS_COUNTERS")] CalendarIosCounters = 510,
        [pbr::OriginalName("POCKETWATCH_ANDROID_WEAR_PRIMES")] PocketwatchAndroidWearPrimes = 511,
        [pbr::OriginalName("MYALO_ANDROID_PRIMES")] MyaloAndroidPrimes = 512,
        [pbr::OriginalName("ACTIVITY_RECOGNITION")] ActivityRecognition = 513,
        [pbr::OriginalName("VR_STREAMING_COUNTERS")] VrStreamingCounters = 514,
        [pbr::OriginalName("TOPAZ_IOS_PRIMES")] TopazIosPrimes = 517,
        [pbr::OriginalName("NEWS_EVENT")] NewsEvent = 518,
        [pbr::OriginalName("CHROMOTING")] Chromoting = 519,
        [pbr::OriginalName("CHROMOTING_COUNTERS")] ChromotingCounters = 520,
        [pbr::OriginalName("GMM_WEARABLE_COUNTERS")] GmmWearableCounters = 521,
        [pbr::OriginalName("VR_STREAMING_ANDROID_PRIMES")] VrStreamingAndroidPrimes = 522,
        [pbr::OriginalName("REACHABILITY_GCORE")] ReachabilityGcore = 523,
        [pbr::OriginalName("DMAGENT_IOS")] DmagentIos = 524,
        [pbr::OriginalName("DMAGENT_IOS_PRIMES")] DmagentIosPrimes = 525,
        [pbr::OriginalName("SESAME_UNLOCK_PRIMES")] SesameUnlockPrimes = 526,
        [pbr::OriginalName("SESAME_TRUST_API_PRIMES")] SesameTrustApiPrimes = 527,
        [pbr::OriginalName("GSTORE")] Gstore = 528,
        [pbr::OriginalName("OPA_IOS")] OpaIos = 529,
        [pbr::OriginalName("VRCORE_ANDROID_PRIMES")] VrcoreAndroidPrimes = 530,
        [pbr::OriginalName("MOMA")] Moma = 531,
        [pbr::OriginalName("SESAME_UNLOCK_COUNTERS")] SesameUnlockCounters = 532,
        [pbr::OriginalName("LB_COUNTERS")] LbCounters = 533,
        [pbr::OriginalName("DAYDREAM_HOME")] DaydreamHome = 534,
        [pbr::OriginalName("INK_ANDROID_PRIMES")] InkAndroidPrimes = 535,
        [pbr::OriginalName("INK_IOS_PRIMES")] InkIosPrimes = 536,
        [pbr::OriginalName("ASSISTANTKIT_IOS")] AssistantkitIos = 537,
        [pbr::OriginalName("CORP_IOS_LATIOS_PRIMES")] CorpIosLatiosPrimes = 540,
        [pbr::OriginalName("MEDIA_STATS")] MediaStats = 541,
        [pbr::OriginalName("CRONET_ANDROID_PHOTOS")] CronetAndroidPhotos = 543,
        [pbr::OriginalName("GWS_JS")] GwsJs = 544,
        [pbr::OriginalName("GWS_JS_AUTH_EXPERIMENT")] GwsJsAuthExperiment = 619,
        [pbr::OriginalName("CALCULATOR_ANDROID_PRIMES")] CalculatorAndroidPrimes = 545,
        [pbr::OriginalName("GOOGLE_MEETS")] GoogleMeets = 547,
        [pbr::OriginalName("ENTERPRISE_ENROLLMENT_COUNTERS")] EnterpriseEnrollmentCounters = 548,
        [pbr::OriginalName("GNSS")] Gnss = 549,
        [pbr::OriginalName("VIMES")] Vimes = 550,
        [pbr::OriginalName("CAMERA_ANDROID_PRIMES")] CameraAndroidPrimes = 551,
        [pbr::OriginalName("ANDROID_WEBVIEW")] AndroidWebview = 552,
        [pbr::OriginalName("NEARBY")] Nearby = 553,
        [pbr::OriginalName("PREDICT_ON_DEVICE")] PredictOnDevice = 554,
        [pbr::OriginalName("OAUTH_INTEGRATIONS")] OauthIntegrations = 555,
        [pbr::OriginalName("IMPROV_ANDROID_PRIMES")] ImprovAndroidPrimes = 556,
        [pbr::OriginalName("GOOGLETTS_ANDROID_PRIMES")] GooglettsAndroidPrimes = 557,
        [pbr::OriginalName("GNSS_PLATFORM_STATS")] GnssPlatformStats = 559,
        [pbr::OriginalName("ACTIONS_ON_GOOGLE")] ActionsOnGoogle = 560,
        [pbr::OriginalName("GBOARD_ANDROID_PRIMES")] GboardAndroidPrimes = 561,
        [pbr::OriginalName("NAKSHA_ANDROID_PRIMES")] NakshaAndroidPrimes = 562,
        [pbr::OriginalName("PAISA_COUNTERS")] PaisaCounters = 563,
        [pbr::OriginalName("CONSTELLATION")] Constellation = 564,
        [pbr::OriginalName("ZANDRIA")] Zandria = 565,
        [pbr::OriginalName("CORP_IOS_LATIOS")] CorpIosLatios = 566,
        [pbr::OriginalName("DAYDREAM_HOME_ANDROID_PRIMES")] DaydreamHomeAndroidPrimes = 567,
        [pbr::OriginalName("VISUAL_SEMANTIC_LIFT")] VisualSemanticLift = 568,
        [pbr::OriginalName("TRAVEL_VACATIONS")] TravelVacations = 569,
        [pbr::OriginalName("DAYDREAM_KEYBOARD_ANDROID_PRIMES")] DaydreamKeyboardAndroidPrimes = 570,
        [pbr::OriginalName("SMS_SYNC_COUNTERS")] SmsSyncCounters = 571,
        [pbr::OriginalName("CORP_IOS_FOOD_PRIMES")] CorpIosFoodPrimes = 572,
        [pbr::OriginalName("MOMA_COUNTERS")] MomaCounters = 573,
        [pbr::OriginalName("BASELINE_IOS_PRIMES")] BaselineIosPrimes = 575,
        [pbr::OriginalName("CLEARCUT_LOG_LOSS")] ClearcutLogLoss = 576,
        [pbr::OriginalName("BIRDSONG")] Birdsong = 577,
        [pbr::OriginalName("OPA_IOS_PRIMES")] OpaIosPrimes = 578,
        [pbr::OriginalName("PSEUDONYMOUS_ID_COUNTERS")] PseudonymousIdCounters = 579,
        [pbr::OriginalName("PROXY_COMPANION_ANDROID_PRIMES")] ProxyCompanionAndroidPrimes = 580,
        [pbr::OriginalName("IMAGES")] Images = 581,
        [pbr::OriginalName("GREENTEA")] Greentea = 582,
        [pbr::OriginalName("AUTOFILL_WITH_GOOGLE")] AutofillWithGoogle = 583,
        [pbr::OriginalName("ZEBEDEE_ANDROID_PRIMES")] ZebedeeAndroidPrimes = 584,
        [pbr::OriginalName("GBOARD_IOS_PRIMES")] GboardIosPrimes = 585,
        [pbr::OriginalName("KEEP_IOS_PRIMES")] KeepIosPrimes = 586,
        [pbr::OriginalName("ROYALMINT_ANDROID_PRIMES")] RoyalmintAndroidPrimes = 587,
        [pbr::OriginalName("DRIVE_IOS_PRIMES")] DriveIosPrimes = 588,
        [pbr::OriginalName("REVEAL")] Reveal = 590,
        [pbr::OriginalName("TRENDS_CLIENT")] TrendsClient = 591,
        [pbr::OriginalName("FILESGO_ANDROID_PRIMES")] FilesgoAndroidPrimes = 593,
        [pbr::OriginalName("PIXEL_HW_INFO")] PixelHwInfo = 594,
        [pbr::OriginalName("HEALTH_COUNTERS")] HealthCounters = 595,
        [pbr::OriginalName("WEB_SEARCH")] WebSearch = 596,
        [pbr::OriginalName("LITTLEHUG_PEOPLE")] LittlehugPeople = 597,
        [pbr::OriginalName("MYGLASS_ANDROID_PRIMES")] MyglassAndroidPrimes = 598,
        [pbr::OriginalName("TURBO")] Turbo = 599,
        [pbr::OriginalName("ANDROID_OTA")] AndroidOta = 600,
        [pbr::OriginalName("SENSE_AMBIENTMUSIC")] SenseAmbientmusic = 601,
        [pbr::OriginalName("SENSE_DND")] SenseDnd = 602,
        [pbr::OriginalName("LIBASSISTANT")] Libassistant = 603,
        [pbr::OriginalName("STREAMZ")] Streamz = 604,
        [pbr::OriginalName("EUICC")] Euicc = 605,
        [pbr::OriginalName("MEDICAL_SCRIBE")] MedicalScribe = 606,
        [pbr::OriginalName("CALENDAR_IOS")] CalendarIos = 607,
        [pbr::OriginalName("AUDIT")] Audit = 608,
        [pbr::OriginalName("EASEL_SERVICE_ANDROID_PRIMES")] EaselServiceAndroidPrimes = 609,
        [pbr::OriginalName("WHISTLEPUNK_ANDROID_PRIMES")] WhistlepunkAndroidPrimes = 610,
        [pbr::OriginalName("WHISTLEPUNK_IOS_PRIMES")] WhistlepunkIosPrimes = 611,
        [pbr::OriginalName("EDGE_PCAP")] EdgePcap = 612,
        [pbr::OriginalName("ICING_COUNTERS")] IcingCounters = 613,
        [pbr::OriginalName("BEACON_TOOLS_ANDROID_PRIMES")] BeaconToolsAndroidPrimes = 614,
        [pbr::OriginalName("BEACON_TOOLS_IOS_PRIMES")] BeaconToolsIosPrimes = 615,
        [pbr::OriginalName("SCOOBY_EVENT_LOG")] ScoobyEventLog = 616,
        [pbr::OriginalName("EARTH_IOS_PRIMES")] EarthIosPrimes = 617,
        [pbr::OriginalName("YETI_CLIENT")] YetiClient = 618,
        [pbr::OriginalName("GROWTH_CATALOG_IOS_PRIMES")] GrowthCatalogIosPrimes = 621,
        [pbr::OriginalName("ANDROID_SPEECH_SERVICES")] AndroidSpeechServices = 622,
        [pbr::OriginalName("KIDS_SUPERVISION")] KidsSupervision = 623,
        [pbr::OriginalName("ADWORDS_FLUTTER_ANDROID_PRIMES")] AdwordsFlutterAndroidPrimes = 626,
        [pbr::OriginalName("ADWORDS_FLUTTER_IOS_PRIMES")] AdwordsFlutterIosPrimes = 627,
        [pbr::OriginalName("HIRE_IOS_PRIMES")] HireIosPrimes = 628,
        [pbr::OriginalName("RUNWAY")] Runway = 629,
        [pbr::OriginalName("VR_SOCIAL")] VrSocial = 630,
        [pbr::OriginalName("TASKS_ANDROID_PRIMES")] TasksAndroidPrimes = 631,
        [pbr::OriginalName("WEAR_CHAMELEON")] WearChameleon = 632,
        [pbr::OriginalName("ZEBEDEE_COUNTERS")] ZebedeeCounters = 633,
        [pbr::OriginalName("CARRIER_SETTINGS")] CarrierSettings = 634,
        [pbr::OriginalName("ONEGOOGLE_MOBILE")] OnegoogleMobile = 635,
        [pbr::OriginalName("ANDROID_SMART_SHARE")] AndroidSmartShare = 636,
        [pbr::OriginalName("HIRE_ANDROID_PRIMES")] HireAndroidPrimes = 637,
        [pbr::OriginalName("VR_COMMS")] VrComms = 638,
        [pbr::OriginalName("G_SUITE_COMPANION")] GSuiteCompanion = 639,
        [pbr::OriginalName("GMSCORE_BACKEND_COUNTERS")] GmscoreBackendCounters = 640,
        [pbr::OriginalName("MUSTARD_ANDROID_PRIMES")] MustardAndroidPrimes = 641,
        [pbr::OriginalName("TV_LAUNCHER_ANDROID_PRIMES")] TvLauncherAndroidPrimes = 643,
        [pbr::OriginalName("TV_RECOMMENDATIONS_ANDROID_PRIMES")] TvRecommendationsAndroidPrimes = 644,
        [pbr::OriginalName("APPS_ASSISTANT")] AppsAssistant = 646,
        [pbr::OriginalName("CHROME_WEB_STORE")] ChromeWebStore = 647,
        [pbr::OriginalName("SEARCH_CONSOLE")] SearchConsole = 648,
        [pbr::OriginalName("ZEBEDEE")] Zebedee = 649,
        [pbr::OriginalName("OPA_TV")] OpaTv = 650,
        [pbr::OriginalName("TASKS")] Tasks = 652,
        [pbr::OriginalName("APPS_SEARCH")] AppsSearch = 653,
        [pbr::OriginalName("CLEARCUT_TEST")] ClearcutTest = 654,
        [pbr::OriginalName("ASSISTANTLITE")] Assistantlite = 655,
        [pbr::OriginalName("ASSISTANTLITE_ANDROID_PRIMES")] AssistantliteAndroidPrimes = 656,
        [pbr::OriginalName("MUSK")] Musk = 657,
        [pbr::OriginalName("TV_LAUNCHER")] TvLauncher = 658,
        [pbr::OriginalName("FOOD_ORDERING")] FoodOrdering = 659,
        [pbr::OriginalName("TALKBACK")] Talkback = 660,
        [pbr::OriginalName("LONGFEI_ANDROID_PRIMES")] LongfeiAndroidPrimes = 661,
        [pbr::OriginalName("GMSCORE_NOTIFICATION_COUNTERS")] GmscoreNotificationCounters = 662,
        [pbr::OriginalName("SAVE")] Save = 663,
        [pbr::OriginalName("MECHAHAMSTER_IOS_PRIMES")] MechahamsterIosPrimes = 664,
        [pbr::OriginalName("GRPC_INTEROP_ANDROID_PRIMES")] GrpcInteropAndroidPrimes = 665,
        [pbr::OriginalName("KLOPFKLOPF")] Klopfklopf = 666,
        [pbr::OriginalName("GRPC_INTEROP_IOS_PRIMES")] GrpcInteropIosPrimes = 667,
        [pbr::OriginalName("CRONET_WESTINGHOUSE")] CronetWestinghouse = 668,
        [pbr::OriginalName("CHROMESYNC")] Chromesync = 669,
        [pbr::OriginalName("NETSTATS_GMS_PREV14")] NetstatsGmsPrev14 = 670,
        [pbr::OriginalName("CORP_ANDROID_MOMA_CLEARCUT")] CorpAndroidMomaClearcut = 672,
        [pbr::OriginalName("PIXEL_AMBIENT_SERVICES_PRIMES")] PixelAmbientServicesPrimes = 673,
        [pbr::OriginalName("SETTINGS_INTELLIGENCE")] SettingsIntelligence = 674,
        [pbr::OriginalName("FIREPERF_INTERNAL_LOW")] FireperfInternalLow = 675,
        [pbr::OriginalName("FIREPERF_INTERNAL_HIGH")] FireperfInternalHigh = 676,
        [pbr::OriginalName("EXPEDITIONS_ANDROID_PRIMES")] ExpeditionsAndroidPrimes = 677,
        [pbr::OriginalName("LAUNCHER_STATS")] LauncherStats = 678,
        [pbr::OriginalName("YETI_GUESTORC")] YetiGuestorc = 679,
        [pbr::OriginalName("MOTION_STILLS")] MotionStills = 680,
        [pbr::OriginalName("ASSISTANT_CLIENT_COUNTERS")] AssistantClientCounters = 681,
        [pbr::OriginalName("EXPEDITIONS_IOS_PRIMES")] ExpeditionsIosPrimes = 682,
        [pbr::OriginalName("GOOGLEASSISTANT_ANDROID_PRIMES")] GoogleassistantAndroidPrimes = 683,
        [pbr::OriginalName("CAMERAKIT")] Camerakit = 684,
        [pbr::OriginalName("ANDROID_ONBOARD_WEB")] AndroidOnboardWeb = 685,
        [pbr::OriginalName("GCONNECT_TURNOUT")] GconnectTurnout = 686,
        [pbr::OriginalName("VR180_ANDROID_PRIMES")] Vr180AndroidPrimes = 687,
        [pbr::OriginalName("VR180_IOS_PRIMES")] Vr180IosPrimes = 688,
        [pbr::OriginalName("LONGFEI_COUNTERS")] LongfeiCounters = 689,
        [pbr::OriginalName("CONNECTIVITY_MONITOR_ANDROID_PRIMES")] ConnectivityMonitorAndroidPrimes = 690,
        [pbr::OriginalName("GPP_UI")] GppUi = 691,
        [pbr::OriginalName("PRIMES_INTERNAL_ANDROID_PRIMES")] PrimesInternalAndroidPrimes = 692,
        [pbr::OriginalName("YETI_PTS")] YetiPts = 693,
        [pbr::OriginalName("FACT_CHECK_EXPLORER")] FactCheckExplorer = 694,
        [pbr::OriginalName("ASSISTANT_HQ_WEB")] AssistantHqWeb = 695,
        [pbr::OriginalName("YETI_TLS_PROXY")] YetiTlsProxy = 696,
        [pbr::OriginalName("GMAIL_DD")] GmailDd = 697,
        [pbr::OriginalName("KHAZANA_ANDROID_PRIMES")] KhazanaAndroidPrimes = 698,
        [pbr::OriginalName("ARCORE")] Arcore = 700,
        [pbr::OriginalName("GOOGLE_WIFI_ANDROID_PRIMES")] GoogleWifiAndroidPrimes = 701,
        [pbr::OriginalName("PROXIMITY_AUTH_COUNTERS")] ProximityAuthCounters = 702,
        [pbr::OriginalName("WEAR_KEYBOARD_ANDROID_PRIMES")] WearKeyboardAndroidPrimes = 703,
        [pbr::OriginalName("SEARCH_ON_BOQ")] SearchOnBoq = 704,
        [pbr::OriginalName("SCONE_ANDROID_PRIMES")] SconeAndroidPrimes = 705,
        [pbr::OriginalName("MOBILE_DATA_PLAN")] MobileDataPlan = 706,
        [pbr::OriginalName("VENUS")] Venus = 708,
        [pbr::OriginalName("IPA_GCORE")] IpaGcore = 710,
        [pbr::OriginalName("TETHERING_ENTITLEMENT")] TetheringEntitlement = 711,
        [pbr::OriginalName("SEMANTIC_LOCATION_COUNTERS")] SemanticLocationCounters = 712,
        [pbr::OriginalName("TURBO_ANDROID_PRIMES")] TurboAndroidPrimes = 713,
        [pbr::OriginalName("USER_LOCATION_REPORTING")] UserLocationReporting = 714,
        [pbr::OriginalName("FIREBASE_ML_SDK")] FirebaseMlSdk = 715,
        [pbr::OriginalName("GOR_CLEARCUT")] GorClearcut = 716,
        [pbr::OriginalName("WFC_ACTIVATION")] WfcActivation = 717,
        [pbr::OriginalName("TASKS_IOS_PRIMES")] TasksIosPrimes = 718,
        [pbr::OriginalName("WING_OPENSKY_ANDROID_PRIMES")] WingOpenskyAndroidPrimes = 719,
        [pbr::OriginalName("CARRIER_SETUP")] CarrierSetup = 720,
        /// <summary>
        /// The last declared member. Numbers beyond the named members still parse and round-trip
        /// through the raw int kept in logSource_.
        /// </summary>
        [pbr::OriginalName("ASSISTANT_SHELL")] AssistantShell = 721,
      }

    }
    #endregion

  }

}

#endregion Designer generated code
