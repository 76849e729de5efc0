/*
 * Protocol Buffers message classes for a usage record: FeatureUsage holds two option submessages,
 * three flags, two fencing-rule integers, two registration counters and three repeated lists, and
 * the nested Types classes define those option, element and counter messages. Every class follows
 * one pattern: a static Parser builds an empty instance and fills it through
 * MergeFrom(CodedInputStream), which switches on wire tags; WriteTo emits set fields in ascending
 * field-number order and CalculateSize predicts the same byte count. Fields holding their default
 * (zero, false, null, empty list) are neither written nor copied over existing values by
 * MergeFrom. Unrecognized tags are kept in _unknownFields and written back after the known fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Google.Maps.Proto {

  #region Messages
  /// <summary>
  /// Top-level message with twelve fields: submessage fields stay null until set, parsed or merged,
  /// while the three repeated lists are created with the object and exposed without setters.
  /// </summary>
  public sealed class FeatureUsage : pb::IMessage<FeatureUsage> {
    /// <summary>
    /// Shared by all threads and parses; its factory hands out a fresh empty FeatureUsage for each
    /// parse, which is then filled through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<FeatureUsage> _parser = new pb::MessageParser<FeatureUsage>(() => new FeatureUsage());
    /// <summary>
    /// Stays null until an unrecognized tag is read or merged in; WriteTo, CalculateSize, Equals
    /// and GetHashCode each treat null as "no unknown data".
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public FeatureUsage() {
    }

    /// <summary>
    /// Copy constructor used by Clone: the result shares no mutable objects with the source that
    /// this class owns, because submessages and lists are cloned and only value fields are copied
    /// directly.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public FeatureUsage(FeatureUsage other) : this() {
      // A null submessage stays null in the copy, so "not set" survives cloning; otherwise Clone
      // gives an independent instance, so editing the copy's options leaves the source untouched.
      terrainOptions_ = other.terrainOptions_ != null ? other.terrainOptions_.Clone() : null;
      mixedZoomOptions_ = other.mixedZoomOptions_ != null ? other.mixedZoomOptions_.Clone() : null;
      politicalBoundariesEnabled_ = other.politicalBoundariesEnabled_;
      roadLatticeEnabled_ = other.roadLatticeEnabled_;
      // The list gets its own RepeatedField through Clone, so adding or removing entries on the
      // copy does not change the source's list.
      findPathInvocations_ = other.findPathInvocations_.Clone();
      snapToNodeInvocations_ = other.snapToNodeInvocations_.Clone();
      registerFencingRule_ = other.registerFencingRule_;
      unregisterFencingRule_ = other.unregisterFencingRule_;
      willCreateCounter_ = other.willCreateCounter_ != null ? other.willCreateCounter_.Clone() : null;
      didCreateCounter_ = other.didCreateCounter_ != null ? other.didCreateCounter_.Clone() : null;
      loadCalls_ = other.loadCalls_.Clone();
      intersectionsEnabled_ = other.intersectionsEnabled_;
      // UnknownFieldSet.Clone accepts null, so a source with no unknown data yields a copy with no
      // unknown data.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    /// <summary>
    /// Entry point for parsing bytes or streams into FeatureUsage; each call returns a new instance
    /// rather than reusing one.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<FeatureUsage> Parser { get { return _parser; } }

    /// <summary>
    /// Index 1 selects the second message type in the MuskClearcutReflection file descriptor; the
    /// nested classes below read their own descriptors from this one by position.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Google.Maps.Proto.MuskClearcutReflection.Descriptor.MessageTypes[1]; }
    }

    /// <summary>
    /// Explicit interface member so code holding only an IMessage gets the same static descriptor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Deep copy through the copy constructor; cheaper ways to share data would let later edits
    /// leak between instances.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public FeatureUsage Clone() {
      return new FeatureUsage(this);
    }

    /// <summary>Field number for the "terrain_options" field.</summary>
    public const int TerrainOptionsFieldNumber = 1;
    /// <summary>
    /// Null means the field is absent: WriteTo skips it, Equals compares it as null, and
    /// MergeFrom(CodedInputStream) creates it on first sight of tag 10.
    /// </summary>
    private global::Google.Maps.Proto.FeatureUsage.Types.TerrainOptions terrainOptions_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Google.Maps.Proto.FeatureUsage.Types.TerrainOptions TerrainOptions {
      get { return terrainOptions_; }
      set {
        // Assigning null clears the field; assigning an instance stores that reference, so later
        // edits to the assigned object show through this message.
        terrainOptions_ = value;
      }
    }

    /// <summary>Field number for the "mixed_zoom_options" field.</summary>
    public const int MixedZoomOptionsFieldNumber = 2;
    /// <summary>
    /// Same presence rule as terrainOptions_: null is "not set" and is created lazily when tag 18
    /// arrives or another message with the field is merged in.
    /// </summary>
    private global::Google.Maps.Proto.FeatureUsage.Types.MixedZoomOptions mixedZoomOptions_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Google.Maps.Proto.FeatureUsage.Types.MixedZoomOptions MixedZoomOptions {
      get { return mixedZoomOptions_; }
      set {
        mixedZoomOptions_ = value;
      }
    }

    /// <summary>Field number for the "political_boundaries_enabled" field.</summary>
    public const int PoliticalBoundariesEnabledFieldNumber = 3;
    /// <summary>
    /// False is the default and is never written to the wire, so a parsed message cannot tell
    /// "false" from "absent".
    /// </summary>
    private bool politicalBoundariesEnabled_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool PoliticalBoundariesEnabled {
      get { return politicalBoundariesEnabled_; }
      set {
        politicalBoundariesEnabled_ = value;
      }
    }

    /// <summary>Field number for the "road_lattice_enabled" field.</summary>
    public const int RoadLatticeEnabledFieldNumber = 4;
    /// <summary>
    /// Like the other flags, only true is serialized (tag 32), and merging cannot turn true back to
    /// false.
    /// </summary>
    private bool roadLatticeEnabled_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool RoadLatticeEnabled {
      get { return roadLatticeEnabled_; }
      set {
        roadLatticeEnabled_ = value;
      }
    }

    /// <summary>Field number for the "find_path_invocations" field.</summary>
    public const int FindPathInvocationsFieldNumber = 5;
    /// <summary>
    /// Tag 42 is field 5 shifted left by three with wire type 2 (length-delimited); ForMessage
    /// writes each element as its own tagged, length-prefixed record.
    /// </summary>
    private static readonly pb::FieldCodec<global::Google.Maps.Proto.FeatureUsage.Types.FindPathInvocation> _repeated_findPathInvocations_codec
        = pb::FieldCodec.ForMessage(42, global::Google.Maps.Proto.FeatureUsage.Types.FindPathInvocation.Parser);
    /// <summary>
    /// Readonly and initialized here, so the property never returns null; callers add and remove
    /// entries on the list itself instead of replacing it.
    /// </summary>
    private readonly pbc::RepeatedField<global::Google.Maps.Proto.FeatureUsage.Types.FindPathInvocation> findPathInvocations_ = new pbc::RepeatedField<global::Google.Maps.Proto.FeatureUsage.Types.FindPathInvocation>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Google.Maps.Proto.FeatureUsage.Types.FindPathInvocation> FindPathInvocations {
      get { return findPathInvocations_; }
    }

    /// <summary>Field number for the "snap_to_node_invocations" field.</summary>
    public const int SnapToNodeInvocationsFieldNumber = 6;
    /// <summary>
    /// Tag 50 is field 6 with wire type 2, giving each snap invocation its own length-prefixed
    /// record.
    /// </summary>
    private static readonly pb::FieldCodec<global::Google.Maps.Proto.FeatureUsage.Types.SnapToNodeInvocation> _repeated_snapToNodeInvocations_codec
        = pb::FieldCodec.ForMessage(50, global::Google.Maps.Proto.FeatureUsage.Types.SnapToNodeInvocation.Parser);
    private readonly pbc::RepeatedField<global::Google.Maps.Proto.FeatureUsage.Types.SnapToNodeInvocation> snapToNodeInvocations_ = new pbc::RepeatedField<global::Google.Maps.Proto.FeatureUsage.Types.SnapToNodeInvocation>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Google.Maps.Proto.FeatureUsage.Types.SnapToNodeInvocation> SnapToNodeInvocations {
      get { return snapToNodeInvocations_; }
    }

    /// <summary>Field number for the "register_fencing_rule" field.</summary>
    public const int RegisterFencingRuleFieldNumber = 7;
    /// <summary>
    /// Zero counts as unset: it is skipped on write and in MergeFrom, so a value of 0 cannot
    /// overwrite a non-zero one through merging.
    /// </summary>
    private int registerFencingRule_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RegisterFencingRule {
      get { return registerFencingRule_; }
      set {
        registerFencingRule_ = value;
      }
    }

    /// <summary>Field number for the "unregister_fencing_rule" field.</summary>
    public const int UnregisterFencingRuleFieldNumber = 8;
    private int unregisterFencingRule_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UnregisterFencingRule {
      get { return unregisterFencingRule_; }
      set {
        unregisterFencingRule_ = value;
      }
    }

    /// <summary>Field number for the "will_create_counter" field.</summary>
    public const int WillCreateCounterFieldNumber = 9;
    /// <summary>
    /// willCreateCounter_ and didCreateCounter_ share the FeatureEventRegistrationCounter type but
    /// sit under different tags (74 and 82), so they never mix on the wire.
    /// </summary>
    private global::Google.Maps.Proto.FeatureUsage.Types.FeatureEventRegistrationCounter willCreateCounter_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Google.Maps.Proto.FeatureUsage.Types.FeatureEventRegistrationCounter WillCreateCounter {
      get { return willCreateCounter_; }
      set {
        willCreateCounter_ = value;
      }
    }

    /// <summary>Field number for the "did_create_counter" field.</summary>
    public const int DidCreateCounterFieldNumber = 10;
    private global::Google.Maps.Proto.FeatureUsage.Types.FeatureEventRegistrationCounter didCreateCounter_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Google.Maps.Proto.FeatureUsage.Types.FeatureEventRegistrationCounter DidCreateCounter {
      get { return didCreateCounter_; }
      set {
        didCreateCounter_ = value;
      }
    }

    /// <summary>Field number for the "load_calls" field.</summary>
    public const int LoadCallsFieldNumber = 11;
    /// <summary>
    /// Tag 90 is field 11 with wire type 2; each LoadRegionCall is written as a separate
    /// length-prefixed entry in list order.
    /// </summary>
    private static readonly pb::FieldCodec<global::Google.Maps.Proto.FeatureUsage.Types.LoadRegionCall> _repeated_loadCalls_codec
        = pb::FieldCodec.ForMessage(90, global::Google.Maps.Proto.FeatureUsage.Types.LoadRegionCall.Parser);
    private readonly pbc::RepeatedField<global::Google.Maps.Proto.FeatureUsage.Types.LoadRegionCall> loadCalls_ = new pbc::RepeatedField<global::Google.Maps.Proto.FeatureUsage.Types.LoadRegionCall>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Google.Maps.Proto.FeatureUsage.Types.LoadRegionCall> LoadCalls {
      get { return loadCalls_; }
    }

    /// <summary>Field number for the "intersections_enabled" field.</summary>
    public const int IntersectionsEnabledFieldNumber = 12;
    /// <summary>
    /// Field 12 uses tag 96 (12 shifted left by three, wire type 0), still a single byte because
    /// field numbers up to 15 fit in one tag byte.
    /// </summary>
    private bool intersectionsEnabled_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IntersectionsEnabled {
      get { return intersectionsEnabled_; }
      set {
        intersectionsEnabled_ = value;
      }
    }

    /// <summary>
    /// The cast with as yields null for any object that is not a FeatureUsage, and the typed
    /// overload returns false for null.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as FeatureUsage);
    }

    /// <summary>
    /// Value equality across all twelve fields plus unknown data; the reference check returns early
    /// for the same instance, and the first differing field ends the comparison.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(FeatureUsage other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and one null as unequal, so an absent submessage
      // differs from an empty but present one.
      if (!object.Equals(TerrainOptions, other.TerrainOptions)) return false;
      if (!object.Equals(MixedZoomOptions, other.MixedZoomOptions)) return false;
      if (PoliticalBoundariesEnabled != other.PoliticalBoundariesEnabled) return false;
      if (RoadLatticeEnabled != other.RoadLatticeEnabled) return false;
      // RepeatedField equality compares length and then elements in order, so the same invocations
      // in a different order are not equal.
      if(!findPathInvocations_.Equals(other.findPathInvocations_)) return false;
      if(!snapToNodeInvocations_.Equals(other.snapToNodeInvocations_)) return false;
      if (RegisterFencingRule != other.RegisterFencingRule) return false;
      if (UnregisterFencingRule != other.UnregisterFencingRule) return false;
      if (!object.Equals(WillCreateCounter, other.WillCreateCounter)) return false;
      if (!object.Equals(DidCreateCounter, other.DidCreateCounter)) return false;
      if(!loadCalls_.Equals(other.loadCalls_)) return false;
      if (IntersectionsEnabled != other.IntersectionsEnabled) return false;
      // Unknown fields take part, so two messages that differ only in unrecognized data compare
      // unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// XOR of the hashes of non-default fields seeded with 1, so messages that Equals accepts yield
    /// the same hash; field order does not affect the result because XOR is commutative.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (terrainOptions_ != null) hash ^= TerrainOptions.GetHashCode();
      if (mixedZoomOptions_ != null) hash ^= MixedZoomOptions.GetHashCode();
      // Only set flags contribute; an unset flag leaves the hash as it was, matching how the field
      // is skipped on the wire.
      if (PoliticalBoundariesEnabled != false) hash ^= PoliticalBoundariesEnabled.GetHashCode();
      if (RoadLatticeEnabled != false) hash ^= RoadLatticeEnabled.GetHashCode();
      // Lists are hashed unconditionally; an empty list still contributes its own hash, which is
      // identical for any two empty lists.
      hash ^= findPathInvocations_.GetHashCode();
      hash ^= snapToNodeInvocations_.GetHashCode();
      if (RegisterFencingRule != 0) hash ^= RegisterFencingRule.GetHashCode();
      if (UnregisterFencingRule != 0) hash ^= UnregisterFencingRule.GetHashCode();
      if (willCreateCounter_ != null) hash ^= WillCreateCounter.GetHashCode();
      if (didCreateCounter_ != null) hash ^= DidCreateCounter.GetHashCode();
      hash ^= loadCalls_.GetHashCode();
      if (IntersectionsEnabled != false) hash ^= IntersectionsEnabled.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes only set fields, in ascending field-number order, then any unknown fields; the byte
    /// count produced must match CalculateSize because enclosing messages write that number as the
    /// length prefix.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (terrainOptions_ != null) {
        // Tag 10 is field 1 with wire type 2; WriteMessage then writes the submessage's size
        // followed by its body.
        output.WriteRawTag(10);
        output.WriteMessage(TerrainOptions);
      }
      if (mixedZoomOptions_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(MixedZoomOptions);
      }
      if (PoliticalBoundariesEnabled != false) {
        // Tag 24 is field 3 with wire type 0 (varint); the bool itself is a single byte 1.
        output.WriteRawTag(24);
        output.WriteBool(PoliticalBoundariesEnabled);
      }
      if (RoadLatticeEnabled != false) {
        output.WriteRawTag(32);
        output.WriteBool(RoadLatticeEnabled);
      }
      // The codec supplies tag 42 for each element; an empty list writes nothing at all.
      findPathInvocations_.WriteTo(output, _repeated_findPathInvocations_codec);
      snapToNodeInvocations_.WriteTo(output, _repeated_snapToNodeInvocations_codec);
      if (RegisterFencingRule != 0) {
        // Tag 56 is field 7, varint; a negative value is sign-extended and costs ten bytes on the
        // wire.
        output.WriteRawTag(56);
        output.WriteInt32(RegisterFencingRule);
      }
      if (UnregisterFencingRule != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(UnregisterFencingRule);
      }
      if (willCreateCounter_ != null) {
        // Tag 74 is field 9 with wire type 2, and tag 82 below is field 10 with the same wire
        // type.
        output.WriteRawTag(74);
        output.WriteMessage(WillCreateCounter);
      }
      if (didCreateCounter_ != null) {
        output.WriteRawTag(82);
        output.WriteMessage(DidCreateCounter);
      }
      loadCalls_.WriteTo(output, _repeated_loadCalls_codec);
      if (IntersectionsEnabled != false) {
        // Tag 96 is field 12, varint, matching the case that MergeFrom(CodedInputStream) reads.
        output.WriteRawTag(96);
        output.WriteBool(IntersectionsEnabled);
      }
      if (_unknownFields != null) {
        // Unknown fields go last, after all known ones, so a parse then write round trip keeps
        // unrecognized data but may move it behind the known fields.
        _unknownFields.WriteTo(output);
      }
    }

    /// <summary>
    /// Sums tag byte plus payload for each field that WriteTo would write, using the same
    /// default-skipping conditions so the two stay in step.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (terrainOptions_ != null) {
        // One byte for tag 10 plus ComputeMessageSize, which counts the varint length prefix and
        // the submessage's own CalculateSize result.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TerrainOptions);
      }
      if (mixedZoomOptions_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MixedZoomOptions);
      }
      if (PoliticalBoundariesEnabled != false) {
        // One tag byte plus one byte for the encoded true; false is never written and adds
        // nothing.
        size += 1 + 1;
      }
      if (RoadLatticeEnabled != false) {
        size += 1 + 1;
      }
      // The list computes each element's tag, length prefix and body through the codec; an empty
      // list adds 0.
      size += findPathInvocations_.CalculateSize(_repeated_findPathInvocations_codec);
      size += snapToNodeInvocations_.CalculateSize(_repeated_snapToNodeInvocations_codec);
      if (RegisterFencingRule != 0) {
        // Worked example: RegisterFencingRule = 300 needs a two-byte varint, so 1 + 2 = 3 bytes; a
        // value of -1 needs ten bytes, giving 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RegisterFencingRule);
      }
      if (UnregisterFencingRule != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UnregisterFencingRule);
      }
      if (willCreateCounter_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(WillCreateCounter);
      }
      if (didCreateCounter_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DidCreateCounter);
      }
      size += loadCalls_.CalculateSize(_repeated_loadCalls_codec);
      if (IntersectionsEnabled != false) {
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        // Unknown data is counted at its stored size, matching what _unknownFields.WriteTo emits.
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Merges another message into this one: set scalars overwrite, submessages merge field by
    /// field, and lists append; null input is ignored.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(FeatureUsage other) {
      if (other == null) {
        return;
      }
      // The submessage is created only when the other side has one, then merged recursively, so
      // fields set here but unset in other survive the merge.
      if (other.terrainOptions_ != null) {
        if (terrainOptions_ == null) {
          TerrainOptions = new global::Google.Maps.Proto.FeatureUsage.Types.TerrainOptions();
        }
        TerrainOptions.MergeFrom(other.TerrainOptions);
      }
      if (other.mixedZoomOptions_ != null) {
        if (mixedZoomOptions_ == null) {
          MixedZoomOptions = new global::Google.Maps.Proto.FeatureUsage.Types.MixedZoomOptions();
        }
        MixedZoomOptions.MergeFrom(other.MixedZoomOptions);
      }
      // Only a true value is copied, so merging an unset flag over a set one leaves it true.
      if (other.PoliticalBoundariesEnabled != false) {
        PoliticalBoundariesEnabled = other.PoliticalBoundariesEnabled;
      }
      if (other.RoadLatticeEnabled != false) {
        RoadLatticeEnabled = other.RoadLatticeEnabled;
      }
      // Entries from other are appended after the existing ones; nothing is deduplicated, so
      // merging a message into itself doubles the list.
      findPathInvocations_.Add(other.findPathInvocations_);
      snapToNodeInvocations_.Add(other.snapToNodeInvocations_);
      // Zero in other is treated as absent and leaves this value unchanged, so merging
      // {RegisterFencingRule = 0} over 5 keeps 5.
      if (other.RegisterFencingRule != 0) {
        RegisterFencingRule = other.RegisterFencingRule;
      }
      if (other.UnregisterFencingRule != 0) {
        UnregisterFencingRule = other.UnregisterFencingRule;
      }
      // Counters merge field by field as well, so the counter's own merge rule (overwrite non-zero
      // values, not add them) applies here.
      if (other.willCreateCounter_ != null) {
        if (willCreateCounter_ == null) {
          WillCreateCounter = new global::Google.Maps.Proto.FeatureUsage.Types.FeatureEventRegistrationCounter();
        }
        WillCreateCounter.MergeFrom(other.WillCreateCounter);
      }
      if (other.didCreateCounter_ != null) {
        if (didCreateCounter_ == null) {
          DidCreateCounter = new global::Google.Maps.Proto.FeatureUsage.Types.FeatureEventRegistrationCounter();
        }
        DidCreateCounter.MergeFrom(other.DidCreateCounter);
      }
      // Load calls are appended in order after the existing ones, keeping the call sequence of
      // both messages.
      loadCalls_.Add(other.loadCalls_);
      if (other.IntersectionsEnabled != false) {
        IntersectionsEnabled = other.IntersectionsEnabled;
      }
      // Combines both unknown sets, allocating one only when other carries unknown data.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0, which happens at end of input or at the end of the
    /// length limit set when this message is read as a submessage.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not listed below, including a known field number arriving with an unexpected
            // wire type, is stored in _unknownFields so it survives a later WriteTo.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // Repeated occurrences of tag 10 merge into the same instance rather than replacing
            // it, which matches protobuf's rule for a message field seen twice.
            if (terrainOptions_ == null) {
              TerrainOptions = new global::Google.Maps.Proto.FeatureUsage.Types.TerrainOptions();
            }
            input.ReadMessage(TerrainOptions);
            break;
          }
          case 18: {
            if (mixedZoomOptions_ == null) {
              MixedZoomOptions = new global::Google.Maps.Proto.FeatureUsage.Types.MixedZoomOptions();
            }
            input.ReadMessage(MixedZoomOptions);
            break;
          }
          case 24: {
            // For scalar fields the last occurrence in the stream wins, as each read simply
            // assigns.
            PoliticalBoundariesEnabled = input.ReadBool();
            break;
          }
          case 32: {
            RoadLatticeEnabled = input.ReadBool();
            break;
          }
          case 42: {
            // Each tag-42 record adds one FindPathInvocation parsed with the element type's
            // Parser, appended after any entries already present.
            findPathInvocations_.AddEntriesFrom(input, _repeated_findPathInvocations_codec);
            break;
          }
          case 50: {
            snapToNodeInvocations_.AddEntriesFrom(input, _repeated_snapToNodeInvocations_codec);
            break;
          }
          case 56: {
            // The varint read here is narrowed to a 32-bit int, the same type that WriteInt32
            // produced.
            RegisterFencingRule = input.ReadInt32();
            break;
          }
          case 64: {
            UnregisterFencingRule = input.ReadInt32();
            break;
          }
          case 74: {
            if (willCreateCounter_ == null) {
              WillCreateCounter = new global::Google.Maps.Proto.FeatureUsage.Types.FeatureEventRegistrationCounter();
            }
            input.ReadMessage(WillCreateCounter);
            break;
          }
          case 82: {
            if (didCreateCounter_ == null) {
              DidCreateCounter = new global::Google.Maps.Proto.FeatureUsage.Types.FeatureEventRegistrationCounter();
            }
            input.ReadMessage(DidCreateCounter);
            break;
          }
          case 90: {
            // Each tag-90 record adds one LoadRegionCall in stream order, so the recorded call
            // sequence is preserved.
            loadCalls_.AddEntriesFrom(input, _repeated_loadCalls_codec);
            break;
          }
          case 96: {
            IntersectionsEnabled = input.ReadBool();
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the FeatureUsage message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static class Types {
      /// <summary>
      /// Options that were provided when the terrain feature was loaded.
      /// </summary>
      public sealed class TerrainOptions : pb::IMessage<TerrainOptions> {
        /// <summary>
        /// Parser for the terrain options submessage; the parent reads it through ReadMessage into
        /// an existing instance instead.
        /// </summary>
        private static readonly pb::MessageParser<TerrainOptions> _parser = new pb::MessageParser<TerrainOptions>(() => new TerrainOptions());
        /// <summary>
        /// Holds unrecognized tags found inside the terrain options body, kept separate from the
        /// parent's unknown data.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public TerrainOptions() {
        }

        /// <summary>
        /// Copies the single int by value and clones unknown data, so the copy is fully
        /// independent.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public TerrainOptions(TerrainOptions other) : this() {
          terrainMaxResolutionPixels_ = other.terrainMaxResolutionPixels_;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<TerrainOptions> Parser { get { return _parser; } }

        /// <summary>
        /// Index 0 of the parent's nested types, matching this class's position first in the Types
        /// container.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
          get { return global::Google.Maps.Proto.FeatureUsage.Descriptor.NestedTypes[0]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public TerrainOptions Clone() {
          return new TerrainOptions(this);
        }

        /// <summary>Field number for the "terrain_max_resolution_pixels" field.</summary>
        public const int TerrainMaxResolutionPixelsFieldNumber = 1;
        /// <summary>
        /// Zero means unset: it is not written, not merged over a non-zero value, and adds nothing
        /// to the hash.
        /// </summary>
        private int terrainMaxResolutionPixels_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int TerrainMaxResolutionPixels {
          get { return terrainMaxResolutionPixels_; }
          set {
            terrainMaxResolutionPixels_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
          return Equals(other as TerrainOptions);
        }

        /// <summary>
        /// Equal when the resolution value and unknown data match; a null argument is unequal and
        /// the same reference is equal.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(TerrainOptions other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          if (TerrainMaxResolutionPixels != other.TerrainMaxResolutionPixels) return false;
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
          int hash = 1;
          // A zero resolution leaves the seed of 1 unchanged, so an empty TerrainOptions hashes to
          // 1 when it has no unknown data.
          if (TerrainMaxResolutionPixels != 0) hash ^= TerrainMaxResolutionPixels.GetHashCode();
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        /// <summary>
        /// Tag 8 is field 1 with wire type 0 (varint); a zero value produces an empty body, which
        /// the parent still writes with a zero length prefix.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
          if (TerrainMaxResolutionPixels != 0) {
            output.WriteRawTag(8);
            output.WriteInt32(TerrainMaxResolutionPixels);
          }
          if (_unknownFields != null) {
            _unknownFields.WriteTo(output);
          }
        }

        /// <summary>
        /// Worked example: TerrainMaxResolutionPixels = 1024 encodes as a two-byte varint, so the
        /// size is 1 + 2 = 3; at 100 it is 1 + 1 = 2.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          int size = 0;
          if (TerrainMaxResolutionPixels != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(TerrainMaxResolutionPixels);
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        /// <summary>
        /// A non-zero value in other overwrites this one; zero leaves it, so merging cannot reset
        /// the resolution.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(TerrainOptions other) {
          if (other == null) {
            return;
          }
          if (other.TerrainMaxResolutionPixels != 0) {
            TerrainMaxResolutionPixels = other.TerrainMaxResolutionPixels;
          }
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        /// <summary>
        /// Parses the body up to its length limit; any tag other than 8 goes to _unknownFields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
              default:
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                break;
              case 8: {
                TerrainMaxResolutionPixels = input.ReadInt32();
                break;
              }
            }
          }
        }

      }

      /// <summary>
      /// Three int32 settings message used as field 2 of FeatureUsage; zero in any field is treated
      /// as unset on write and merge.
      /// </summary>
      public sealed class MixedZoomOptions : pb::IMessage<MixedZoomOptions> {
        /// <summary>
        /// Parser for the mixed zoom submessage; the parent fills it through ReadMessage on an
        /// existing instance.
        /// </summary>
        private static readonly pb::MessageParser<MixedZoomOptions> _parser = new pb::MessageParser<MixedZoomOptions>(() => new MixedZoomOptions());
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public MixedZoomOptions() {
        }

        /// <summary>
        /// Copies the three ints by value and clones unknown data, giving an independent copy.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public MixedZoomOptions(MixedZoomOptions other) : this() {
          foregroundZoomLevel_ = other.foregroundZoomLevel_;
          foregroundDistanceMeters_ = other.foregroundDistanceMeters_;
          falloffDistanceMeters_ = other.falloffDistanceMeters_;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<MixedZoomOptions> Parser { get { return _parser; } }

        /// <summary>
        /// Index 1 of the parent's nested types, the second class in the Types container.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
          get { return global::Google.Maps.Proto.FeatureUsage.Descriptor.NestedTypes[1]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public MixedZoomOptions Clone() {
          return new MixedZoomOptions(this);
        }

        /// <summary>Field number for the "foreground_zoom_level" field.</summary>
        public const int ForegroundZoomLevelFieldNumber = 1;
        /// <summary>
        /// Stored as a plain int32; zero is indistinguishable from absent once serialized.
        /// </summary>
        private int foregroundZoomLevel_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int ForegroundZoomLevel {
          get { return foregroundZoomLevel_; }
          set {
            foregroundZoomLevel_ = value;
          }
        }

        /// <summary>Field number for the "foreground_distance_meters" field.</summary>
        public const int ForegroundDistanceMetersFieldNumber = 2;
        /// <summary>
        /// Also an int32 with zero as unset; values are whole numbers only.
        /// </summary>
        private int foregroundDistanceMeters_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int ForegroundDistanceMeters {
          get { return foregroundDistanceMeters_; }
          set {
            foregroundDistanceMeters_ = value;
          }
        }

        /// <summary>Field number for the "falloff_distance_meters" field.</summary>
        public const int FalloffDistanceMetersFieldNumber = 3;
        /// <summary>
        /// Same rule as the other two fields: zero is skipped on write and never merged over a
        /// non-zero value.
        /// </summary>
        private int falloffDistanceMeters_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int FalloffDistanceMeters {
          get { return falloffDistanceMeters_; }
          set {
            falloffDistanceMeters_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
          return Equals(other as MixedZoomOptions);
        }

        /// <summary>
        /// Compares the three ints in declaration order and then unknown data; any difference
        /// returns false.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(MixedZoomOptions other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          if (ForegroundZoomLevel != other.ForegroundZoomLevel) return false;
          if (ForegroundDistanceMeters != other.ForegroundDistanceMeters) return false;
          if (FalloffDistanceMeters != other.FalloffDistanceMeters) return false;
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
          int hash = 1;
          // Worked example: with only ForegroundZoomLevel = 3 set, the hash is 1 XOR 3 = 2, as an
          // int's hash is its value.
          if (ForegroundZoomLevel != 0) hash ^= ForegroundZoomLevel.GetHashCode();
          if (ForegroundDistanceMeters != 0) hash ^= ForegroundDistanceMeters.GetHashCode();
          if (FalloffDistanceMeters != 0) hash ^= FalloffDistanceMeters.GetHashCode();
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        /// <summary>
        /// Tags 8, 16 and 24 are fields 1, 2 and 3 with wire type 0, written only when non-zero.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
          if (ForegroundZoomLevel != 0) {
            output.WriteRawTag(8);
            output.WriteInt32(ForegroundZoomLevel);
          }
          if (ForegroundDistanceMeters != 0) {
            output.WriteRawTag(16);
            output.WriteInt32(ForegroundDistanceMeters);
          }
          if (FalloffDistanceMeters != 0) {
            output.WriteRawTag(24);
            output.WriteInt32(FalloffDistanceMeters);
          }
          if (_unknownFields != null) {
            _unknownFields.WriteTo(output);
          }
        }

        /// <summary>
        /// Worked example: {ForegroundZoomLevel = 17, ForegroundDistanceMeters = 500,
        /// FalloffDistanceMeters = 0} sizes to (1 + 1) + (1 + 2) = 5 bytes.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          int size = 0;
          if (ForegroundZoomLevel != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(ForegroundZoomLevel);
          }
          if (ForegroundDistanceMeters != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(ForegroundDistanceMeters);
          }
          if (FalloffDistanceMeters != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(FalloffDistanceMeters);
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        /// <summary>
        /// Each field merges independently: this {5, 100, 0} merged with other {0, 0, 50} becomes
        /// {5, 100, 50}.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(MixedZoomOptions other) {
          if (other == null) {
            return;
          }
          if (other.ForegroundZoomLevel != 0) {
            ForegroundZoomLevel = other.ForegroundZoomLevel;
          }
          if (other.ForegroundDistanceMeters != 0) {
            ForegroundDistanceMeters = other.ForegroundDistanceMeters;
          }
          if (other.FalloffDistanceMeters != 0) {
            FalloffDistanceMeters = other.FalloffDistanceMeters;
          }
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        /// <summary>
        /// Reads tags 8, 16 and 24 into the three fields, last occurrence winning; all other tags
        /// go to _unknownFields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
              default:
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                break;
              case 8: {
                ForegroundZoomLevel = input.ReadInt32();
                break;
              }
              case 16: {
                ForegroundDistanceMeters = input.ReadInt32();
                break;
              }
              case 24: {
                FalloffDistanceMeters = input.ReadInt32();
                break;
              }
            }
          }
        }

      }

      /// <summary>
      /// Information about a particular invocation of the path finding module.
      /// </summary>
      public sealed class FindPathInvocation : pb::IMessage<FindPathInvocation> {
        /// <summary>
        /// Parser handed to the parent's tag-42 codec, so each list element is built by this
        /// factory.
        /// </summary>
        private static readonly pb::MessageParser<FindPathInvocation> _parser = new pb::MessageParser<FindPathInvocation>(() => new FindPathInvocation());
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public FindPathInvocation() {
        }

        /// <summary>
        /// Both ints are copied by value, so list clones hold independent invocation records.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public FindPathInvocation(FindPathInvocation other) : this() {
          processingTimeMs_ = other.processingTimeMs_;
          resultNodeCount_ = other.resultNodeCount_;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<FindPathInvocation> Parser { get { return _parser; } }

        /// <summary>
        /// Index 2 of the parent's nested types, the third class in the Types container.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
          get { return global::Google.Maps.Proto.FeatureUsage.Descriptor.NestedTypes[2]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public FindPathInvocation Clone() {
          return new FindPathInvocation(this);
        }

        /// <summary>Field number for the "processing_time_ms" field.</summary>
        public const int ProcessingTimeMsFieldNumber = 1;
        /// <summary>
        /// An int32 count of milliseconds; zero is treated as unset and not written.
        /// </summary>
        private int processingTimeMs_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int ProcessingTimeMs {
          get { return processingTimeMs_; }
          set {
            processingTimeMs_ = value;
          }
        }

        /// <summary>Field number for the "result_node_count" field.</summary>
        public const int ResultNodeCountFieldNumber = 2;
        /// <summary>
        /// Zero here is skipped on the wire as well, so a result with no nodes looks the same as an
        /// unset count.
        /// </summary>
        private int resultNodeCount_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int ResultNodeCount {
          get { return resultNodeCount_; }
          set {
            resultNodeCount_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
          return Equals(other as FindPathInvocation);
        }

        /// <summary>
        /// Equal when both ints and unknown data match; used by RepeatedField equality when
        /// comparing invocation lists.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(FindPathInvocation other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          if (ProcessingTimeMs != other.ProcessingTimeMs) return false;
          if (ResultNodeCount != other.ResultNodeCount) return false;
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
          int hash = 1;
          // Each non-zero field is XORed into the seed; for {ProcessingTimeMs = 12,
          // ResultNodeCount = 12} the two cancel, leaving 1.
          if (ProcessingTimeMs != 0) hash ^= ProcessingTimeMs.GetHashCode();
          if (ResultNodeCount != 0) hash ^= ResultNodeCount.GetHashCode();
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        /// <summary>
        /// Tag 8 then tag 16, each written only when the value is non-zero.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
          if (ProcessingTimeMs != 0) {
            output.WriteRawTag(8);
            output.WriteInt32(ProcessingTimeMs);
          }
          if (ResultNodeCount != 0) {
            output.WriteRawTag(16);
            output.WriteInt32(ResultNodeCount);
          }
          if (_unknownFields != null) {
            _unknownFields.WriteTo(output);
          }
        }

        /// <summary>
        /// Worked example: {ProcessingTimeMs = 250, ResultNodeCount = 3} sizes to (1 + 2) + (1 + 1)
        /// = 5 bytes.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          int size = 0;
          if (ProcessingTimeMs != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(ProcessingTimeMs);
          }
          if (ResultNodeCount != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(ResultNodeCount);
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        /// <summary>
        /// Non-zero values in other replace these; zero values leave them as they are.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(FindPathInvocation other) {
          if (other == null) {
            return;
          }
          if (other.ProcessingTimeMs != 0) {
            ProcessingTimeMs = other.ProcessingTimeMs;
          }
          if (other.ResultNodeCount != 0) {
            ResultNodeCount = other.ResultNodeCount;
          }
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        /// <summary>
        /// Tag 8 fills the time and tag 16 the node count; anything else is kept as unknown data.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
              default:
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                break;
              case 8: {
                ProcessingTimeMs = input.ReadInt32();
                break;
              }
              case 16: {
                ResultNodeCount = input.ReadInt32();
                break;
              }
            }
          }
        }

      }

      /// <summary>
      /// Information about a particular invocation of the road snap module.
      /// </summary>
      public sealed class SnapToNodeInvocation : pb::IMessage<SnapToNodeInvocation> {
        /// <summary>
        /// Parser handed to the parent's tag-50 codec, which builds one element per record.
        /// </summary>
        private static readonly pb::MessageParser<SnapToNodeInvocation> _parser = new pb::MessageParser<SnapToNodeInvocation>(() => new SnapToNodeInvocation());
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public SnapToNodeInvocation() {
        }

        /// <summary>
        /// Copies the single int by value plus cloned unknown data.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public SnapToNodeInvocation(SnapToNodeInvocation other) : this() {
          processingTimeMs_ = other.processingTimeMs_;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<SnapToNodeInvocation> Parser { get { return _parser; } }

        /// <summary>
        /// Index 3 of the parent's nested types, the fourth class in the Types container.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
          get { return global::Google.Maps.Proto.FeatureUsage.Descriptor.NestedTypes[3]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public SnapToNodeInvocation Clone() {
          return new SnapToNodeInvocation(this);
        }

        /// <summary>Field number for the "processing_time_ms" field.</summary>
        public const int ProcessingTimeMsFieldNumber = 1;
        /// <summary>
        /// The only known field; zero is treated as unset, so an all-zero element writes an empty
        /// body.
        /// </summary>
        private int processingTimeMs_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int ProcessingTimeMs {
          get { return processingTimeMs_; }
          set {
            processingTimeMs_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
          return Equals(other as SnapToNodeInvocation);
        }

        /// <summary>
        /// Equal when the time and unknown data match; RepeatedField equality relies on this per
        /// element.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(SnapToNodeInvocation other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          if (ProcessingTimeMs != other.ProcessingTimeMs) return false;
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
          int hash = 1;
          // A zero time leaves the seed of 1, so all default elements without unknown data share
          // hash 1.
          if (ProcessingTimeMs != 0) hash ^= ProcessingTimeMs.GetHashCode();
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        /// <summary>
        /// Tag 8 is field 1 as a varint, written only for a non-zero time.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
          if (ProcessingTimeMs != 0) {
            output.WriteRawTag(8);
            output.WriteInt32(ProcessingTimeMs);
          }
          if (_unknownFields != null) {
            _unknownFields.WriteTo(output);
          }
        }

        /// <summary>
        /// Worked example: ProcessingTimeMs = 40 fits one varint byte, so the size is 1 + 1 = 2; at
        /// 200 it becomes 1 + 2 = 3.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          int size = 0;
          if (ProcessingTimeMs != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(ProcessingTimeMs);
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        /// <summary>
        /// Overwrites the time only when other holds a non-zero value.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(SnapToNodeInvocation other) {
          if (other == null) {
            return;
          }
          if (other.ProcessingTimeMs != 0) {
            ProcessingTimeMs = other.ProcessingTimeMs;
          }
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        /// <summary>
        /// Tag 8 sets the time; every other tag is stored in _unknownFields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
              default:
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                break;
              case 8: {
                ProcessingTimeMs = input.ReadInt32();
                break;
              }
            }
          }
        }

      }

      /// <summary>
      /// Seven int32 counts in one message, used for both WillCreateCounter and DidCreateCounter of
      /// the parent.
      /// </summary>
      public sealed class FeatureEventRegistrationCounter : pb::IMessage<FeatureEventRegistrationCounter> {
        /// <summary>
        /// Parser for the counter message; the parent itself creates counters and reads them
        /// through ReadMessage.
        /// </summary>
        private static readonly pb::MessageParser<FeatureEventRegistrationCounter> _parser = new pb::MessageParser<FeatureEventRegistrationCounter>(() => new FeatureEventRegistrationCounter());
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public FeatureEventRegistrationCounter() {
        }

        /// <summary>
        /// Copies all seven counts by value and clones unknown data.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public FeatureEventRegistrationCounter(FeatureEventRegistrationCounter other) : this() {
          extrudedStructureCount_ = other.extrudedStructureCount_;
          modeledStructureCount_ = other.modeledStructureCount_;
          segmentCount_ = other.segmentCount_;
          geometricRegionCount_ = other.geometricRegionCount_;
          areaWaterCount_ = other.areaWaterCount_;
          lineWaterCount_ = other.lineWaterCount_;
          intersectionCount_ = other.intersectionCount_;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<FeatureEventRegistrationCounter> Parser { get { return _parser; } }

        /// <summary>
        /// Index 4 of the parent's nested types, the fifth class in the Types container.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
          get { return global::Google.Maps.Proto.FeatureUsage.Descriptor.NestedTypes[4]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public FeatureEventRegistrationCounter Clone() {
          return new FeatureEventRegistrationCounter(this);
        }

        /// <summary>Field number for the "extruded_structure_count" field.</summary>
        public const int ExtrudedStructureCountFieldNumber = 1;
        /// <summary>
        /// Like the other six counts, zero means unset and is skipped on the wire.
        /// </summary>
        private int extrudedStructureCount_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int ExtrudedStructureCount {
          get { return extrudedStructureCount_; }
          set {
            extrudedStructureCount_ = value;
          }
        }

        /// <summary>Field number for the "modeled_structure_count" field.</summary>
        public const int ModeledStructureCountFieldNumber = 2;
        private int modeledStructureCount_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int ModeledStructureCount {
          get { return modeledStructureCount_; }
          set {
            modeledStructureCount_ = value;
          }
        }

        /// <summary>Field number for the "segment_count" field.</summary>
        public const int SegmentCountFieldNumber = 3;
        private int segmentCount_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int SegmentCount {
          get { return segmentCount_; }
          set {
            segmentCount_ = value;
          }
        }

        /// <summary>Field number for the "geometric_region_count" field.</summary>
        public const int GeometricRegionCountFieldNumber = 4;
        private int geometricRegionCount_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int GeometricRegionCount {
          get { return geometricRegionCount_; }
          set {
            geometricRegionCount_ = value;
          }
        }

        /// <summary>Field number for the "area_water_count" field.</summary>
        public const int AreaWaterCountFieldNumber = 5;
        private int areaWaterCount_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int AreaWaterCount {
          get { return areaWaterCount_; }
          set {
            areaWaterCount_ = value;
          }
        }

        /// <summary>Field number for the "line_water_count" field.</summary>
        public const int LineWaterCountFieldNumber = 6;
        private int lineWaterCount_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int LineWaterCount {
          get { return lineWaterCount_; }
          set {
            lineWaterCount_ = value;
          }
        }

        /// <summary>Field number for the "intersection_count" field.</summary>
        public const int IntersectionCountFieldNumber = 7;
        /// <summary>
        /// Field 7, encoded with tag 56, the last known field of the counter.
        /// </summary>
        private int intersectionCount_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int IntersectionCount {
          get { return intersectionCount_; }
          set {
            intersectionCount_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
          return Equals(other as FeatureEventRegistrationCounter);
        }

        /// <summary>
        /// Compares the seven counts in declaration order, then unknown data; the first mismatch
        /// returns false.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(FeatureEventRegistrationCounter other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          if (ExtrudedStructureCount != other.ExtrudedStructureCount) return false;
          if (ModeledStructureCount != other.ModeledStructureCount) return false;
          if (SegmentCount != other.SegmentCount) return false;
          if (GeometricRegionCount != other.GeometricRegionCount) return false;
          if (AreaWaterCount != other.AreaWaterCount) return false;
          if (LineWaterCount != other.LineWaterCount) return false;
          if (IntersectionCount != other.IntersectionCount) return false;
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
          // XOR of non-zero counts from seed 1; equal counts in two fields cancel, so the hash
          // distinguishes messages only loosely.
          int hash = 1;
          if (ExtrudedStructureCount != 0) hash ^= ExtrudedStructureCount.GetHashCode();
          if (ModeledStructureCount != 0) hash ^= ModeledStructureCount.GetHashCode();
          if (SegmentCount != 0) hash ^= SegmentCount.GetHashCode();
          if (GeometricRegionCount != 0) hash ^= GeometricRegionCount.GetHashCode();
          if (AreaWaterCount != 0) hash ^= AreaWaterCount.GetHashCode();
          if (LineWaterCount != 0) hash ^= LineWaterCount.GetHashCode();
          if (IntersectionCount != 0) hash ^= IntersectionCount.GetHashCode();
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        /// <summary>
        /// Tags 8 through 56 step by 8 because each is field number n shifted left by three with
        /// wire type 0, so field 4 uses 32.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
          if (ExtrudedStructureCount != 0) {
            output.WriteRawTag(8);
            output.WriteInt32(ExtrudedStructureCount);
          }
          if (ModeledStructureCount != 0) {
            output.WriteRawTag(16);
            output.WriteInt32(ModeledStructureCount);
          }
          if (SegmentCount != 0) {
            output.WriteRawTag(24);
            output.WriteInt32(SegmentCount);
          }
          if (GeometricRegionCount != 0) {
            output.WriteRawTag(32);
            output.WriteInt32(GeometricRegionCount);
          }
          if (AreaWaterCount != 0) {
            output.WriteRawTag(40);
            output.WriteInt32(AreaWaterCount);
          }
          if (LineWaterCount != 0) {
            output.WriteRawTag(48);
            output.WriteInt32(LineWaterCount);
          }
          if (IntersectionCount != 0) {
            output.WriteRawTag(56);
            output.WriteInt32(IntersectionCount);
          }
          if (_unknownFields != null) {
            _unknownFields.WriteTo(output);
          }
        }

        /// <summary>
        /// Worked example: SegmentCount = 130 and IntersectionCount = 5 size to (1 + 2) + (1 + 1) =
        /// 5 bytes, the other five zero counts adding nothing.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          int size = 0;
          if (ExtrudedStructureCount != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(ExtrudedStructureCount);
          }
          if (ModeledStructureCount != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(ModeledStructureCount);
          }
          if (SegmentCount != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(SegmentCount);
          }
          if (GeometricRegionCount != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(GeometricRegionCount);
          }
          if (AreaWaterCount != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(AreaWaterCount);
          }
          if (LineWaterCount != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(LineWaterCount);
          }
          if (IntersectionCount != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(IntersectionCount);
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        /// <summary>
        /// Merging does not add counts: a non-zero count in other replaces this one, so
        /// {SegmentCount = 4} merged with {SegmentCount = 6} gives 6, not 10.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(FeatureEventRegistrationCounter other) {
          if (other == null) {
            return;
          }
          if (other.ExtrudedStructureCount != 0) {
            ExtrudedStructureCount = other.ExtrudedStructureCount;
          }
          if (other.ModeledStructureCount != 0) {
            ModeledStructureCount = other.ModeledStructureCount;
          }
          if (other.SegmentCount != 0) {
            SegmentCount = other.SegmentCount;
          }
          if (other.GeometricRegionCount != 0) {
            GeometricRegionCount = other.GeometricRegionCount;
          }
          if (other.AreaWaterCount != 0) {
            AreaWaterCount = other.AreaWaterCount;
          }
          if (other.LineWaterCount != 0) {
            LineWaterCount = other.LineWaterCount;
          }
          if (other.IntersectionCount != 0) {
            IntersectionCount = other.IntersectionCount;
          }
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        /// <summary>
        /// Each known tag assigns its count, last occurrence winning; unlisted tags go to
        /// _unknownFields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
              default:
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                break;
              case 8: {
                ExtrudedStructureCount = input.ReadInt32();
                break;
              }
              case 16: {
                ModeledStructureCount = input.ReadInt32();
                break;
              }
              case 24: {
                SegmentCount = input.ReadInt32();
                break;
              }
              case 32: {
                GeometricRegionCount = input.ReadInt32();
                break;
              }
              case 40: {
                AreaWaterCount = input.ReadInt32();
                break;
              }
              case 48: {
                LineWaterCount = input.ReadInt32();
                break;
              }
              case 56: {
                IntersectionCount = input.ReadInt32();
                break;
              }
            }
          }
        }

      }

      /// <summary>
      /// A single call to a load or unload function on the live view.
      /// </summary>
      public sealed class LoadRegionCall : pb::IMessage<LoadRegionCall> {
        /// <summary>
        /// Parser handed to the parent's tag-90 codec, building one LoadRegionCall per record.
        /// </summary>
        private static readonly pb::MessageParser<LoadRegionCall> _parser = new pb::MessageParser<LoadRegionCall>(() => new LoadRegionCall());
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public LoadRegionCall() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public LoadRegionCall(LoadRegionCall other) : this() {
          // The enum list is cloned so the copy can be appended to without touching the source.
          callType_ = other.callType_.Clone();
          timeSinceLastLoadOrUnloadMs_ = other.timeSinceLastLoadOrUnloadMs_;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<LoadRegionCall> Parser { get { return _parser; } }

        /// <summary>
        /// Index 5 of the parent's nested types, the sixth and last class in the Types container.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
          get { return global::Google.Maps.Proto.FeatureUsage.Descriptor.NestedTypes[5]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public LoadRegionCall Clone() {
          return new LoadRegionCall(this);
        }

        #region Nested types
        /// <summary>
        /// Container for nested types declared in the LoadRegionCall message type.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static class Types {
          /// <summary>
          /// Wire values are the numbers shown, with Unknown = 0 as the default; a number outside
          /// this list is still kept, because the codec converts by plain casts.
          /// </summary>
          public enum CallType {
            [pbr::OriginalName("UNKNOWN")] Unknown = 0,
            [pbr::OriginalName("LOAD")] Load = 1,
            [pbr::OriginalName("UNLOAD")] Unload = 2,
            [pbr::OriginalName("UNLOAD_OUTSIDE")] UnloadOutside = 3,
            [pbr::OriginalName("ADD_RECTANGULAR_BOUNDS")] AddRectangularBounds = 4,
            [pbr::OriginalName("ADD_CIRCULAR_BOUNDS")] AddCircularBounds = 5,
            [pbr::OriginalName("SET_LOADING_POINT")] SetLoadingPoint = 6,
            [pbr::OriginalName("ADD_VIEWPORT")] AddViewport = 7,
            [pbr::OriginalName("EXPAND")] Expand = 8,
            [pbr::OriginalName("CLEAR")] Clear = 9,
          }

        }
        #endregion

        /// <summary>Field number for the "call_type" field.</summary>
        public const int CallTypeFieldNumber = 1;
        /// <summary>
        /// Tag 10 is field 1 with wire type 2, so the list is written packed: one tag, one length,
        /// then each value as a varint.
        /// </summary>
        private static readonly pb::FieldCodec<global::Google.Maps.Proto.FeatureUsage.Types.LoadRegionCall.Types.CallType> _repeated_callType_codec
            = pb::FieldCodec.ForEnum(10, x => (int) x, x => (global::Google.Maps.Proto.FeatureUsage.Types.LoadRegionCall.Types.CallType) x);
        /// <summary>
        /// Readonly and initialized here, so the list is never null; entries are appended by
        /// parsing, merging or direct Add calls.
        /// </summary>
        private readonly pbc::RepeatedField<global::Google.Maps.Proto.FeatureUsage.Types.LoadRegionCall.Types.CallType> callType_ = new pbc::RepeatedField<global::Google.Maps.Proto.FeatureUsage.Types.LoadRegionCall.Types.CallType>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Google.Maps.Proto.FeatureUsage.Types.LoadRegionCall.Types.CallType> CallType {
          get { return callType_; }
        }

        /// <summary>Field number for the "time_since_last_load_or_unload_ms" field.</summary>
        public const int TimeSinceLastLoadOrUnloadMsFieldNumber = 2;
        /// <summary>
        /// An int32 count of milliseconds; zero is treated as unset and is not written.
        /// </summary>
        private int timeSinceLastLoadOrUnloadMs_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int TimeSinceLastLoadOrUnloadMs {
          get { return timeSinceLastLoadOrUnloadMs_; }
          set {
            timeSinceLastLoadOrUnloadMs_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
          return Equals(other as LoadRegionCall);
        }

        /// <summary>
        /// Equal when the call-type lists match in order and length, the time matches, and unknown
        /// data matches.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(LoadRegionCall other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          if(!callType_.Equals(other.callType_)) return false;
          if (TimeSinceLastLoadOrUnloadMs != other.TimeSinceLastLoadOrUnloadMs) return false;
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
          int hash = 1;
          // The list hash is always XORed in, even when the list is empty.
          hash ^= callType_.GetHashCode();
          if (TimeSinceLastLoadOrUnloadMs != 0) hash ^= TimeSinceLastLoadOrUnloadMs.GetHashCode();
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        /// <summary>
        /// Worked example: CallType [Load, Unload] and no time writes tag 10, length 2, then bytes
        /// 1 and 2, four bytes in total; the time follows under tag 16 when non-zero.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
          callType_.WriteTo(output, _repeated_callType_codec);
          if (TimeSinceLastLoadOrUnloadMs != 0) {
            output.WriteRawTag(16);
            output.WriteInt32(TimeSinceLastLoadOrUnloadMs);
          }
          if (_unknownFields != null) {
            _unknownFields.WriteTo(output);
          }
        }

        /// <summary>
        /// An empty list adds 0; for a non-empty list the packed size is tag plus length prefix
        /// plus each value's varint size.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          int size = 0;
          size += callType_.CalculateSize(_repeated_callType_codec);
          if (TimeSinceLastLoadOrUnloadMs != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(TimeSinceLastLoadOrUnloadMs);
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        /// <summary>
        /// Call types from other are appended, so [Load] merged with [Unload] becomes [Load,
        /// Unload]; the time is replaced only when other's is non-zero.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(LoadRegionCall other) {
          if (other == null) {
            return;
          }
          callType_.Add(other.callType_);
          if (other.TimeSinceLastLoadOrUnloadMs != 0) {
            TimeSinceLastLoadOrUnloadMs = other.TimeSinceLastLoadOrUnloadMs;
          }
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        /// <summary>
        /// Reads the packed or unpacked call-type encoding and the time; other tags go to
        /// _unknownFields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
              default:
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                break;
              // Tag 10 carries a packed block of values and tag 8 a single unpacked value;
              // AddEntriesFrom handles both, so input written either way parses into the same
              // list.
              case 10:
              case 8: {
                callType_.AddEntriesFrom(input, _repeated_callType_codec);
                break;
              }
              case 16: {
                TimeSinceLastLoadOrUnloadMs = input.ReadInt32();
                break;
              }
            }
          }
        }

      }

    }
    #endregion

  }
  #endregion

}

#endregion Designer generated code
