using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Google.Maps.Feature;
using Google.Maps.Unity.Intersections;
using UnityEngine;
using UnityEngine.Events;

namespace Google.Maps.Event
{
    /// <summary>
    /// Exposes collections of events users can subscribe to in order to receive custom callbacks during Map execution.
    /// </summary>
    /// <remarks>
    ///     <see cref="Events" /> contains event collections called
    ///     <see cref="Event.ExtrudedStructureEvents" /> (WillCreate/DidCreate for buildings),
    ///     <see cref="Event.SegmentEvents" /> (WillCreate/DidCreate for roads),
    ///     <see cref="Event.RegionEvents" /> (WillCreate/DidCreate for regions),
    ///     <see cref="Event.AreaWaterEvents" /> (WillCreate/DidCreate for lakes),
    ///     <see cref="Event.LineWaterEvents" /> (WillCreate/DidCreate for waterways), and
    ///     <see cref="Event.MapEvents" />. These event collections contain the events that are exposed.
    /// </remarks>
    [Serializable]
    [SuppressMessage("Microsoft.Design", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "We need to expose these objects for the Unity 'prefab' editor to modify.")]
    public sealed class Events
    {
        // Wires up the buildings/extruded structures' event callbacks.
        [SerializeField]
        private ExtrudedStructureEvents _ExtrudedStructureEvents = new ExtrudedStructureEvents();
        /// <summary>
        /// Gets the collection of events related to extruded structures. (AKA buildings or "structures").
        /// </summary>
        /// <value>The collection of events related to extruded structures.</value>
        /// <remarks>Allows you to subscribe to the <see cref="ExtrudedStructureEvents.WillCreate" /> and
        /// <see cref="ExtrudedStructureEvents.DidCreate" /> events.</remarks>
        public ExtrudedStructureEvents ExtrudedStructureEvents
        {
            // Returns the instance created with the field, so listeners added in code and those
            // assigned in the Inspector share one object.
            get
            {
                return _ExtrudedStructureEvents;
            }
        }

        // Wires up the buildings/modeled structures' event callbacks.
        [SerializeField]
        private ModeledStructureEvents _ModeledStructureEvents = new ModeledStructureEvents();
        /// <summary>
        /// Gets the collection of events related to modeled structures. (AKA 3d models).
        /// </summary>
        /// <value>The collection of events related to modeled structures.</value>
        /// <remarks>Allows you to subscribe to the <see cref="ModeledStructureEvents.WillCreate" /> and
        /// <see cref="ModeledStructureEvents.DidCreate" /> events.</remarks>
        public ModeledStructureEvents ModeledStructureEvents
        {
            // None of these collections has a setter, so scripts cannot replace a collection and
            // lose the listeners saved with it.
            get
            {
                return _ModeledStructureEvents;
            }
        }

        // Wires up the road/segment's event callbacks.
        [SerializeField]
        private SegmentEvents _SegmentEvents = new SegmentEvents();
        /// <summary>
        /// Gets the collection of events related to segments. (AKA roads or "streets").
        /// </summary>
        /// <value>The collection of events related to segments.</value>
        /// <remarks>Allows you to subscribe to the <see cref="SegmentEvents.WillCreate" /> and
        /// <see cref="SegmentEvents.DidCreate" /> events.</remarks>
        public SegmentEvents SegmentEvents
        {
            get
            {
                return _SegmentEvents;
            }
        }

        // Wires up the road/intersection's event callbacks.
        [SerializeField]
        private IntersectionEvents _IntersectionEvents = new IntersectionEvents();
        /// <summary>
        /// Gets the collection of events related to intersections. (Intersections of 3 or more
        /// roads).
        /// </summary>
        /// <value>The collection of events related to intersections.</value>
        /// <remarks>Allows you to subscribe to the
        /// <see cref="IntersectionEvents.WillCreate" /> and
        /// <see cref="IntersectionEvents.DidCreate" /> events.</remarks>
        public IntersectionEvents IntersectionEvents
        {
            // For intersections, DidCreateIntersectionArgs declares SegmentStyle as the style
            // type.
            get
            {
                return _IntersectionEvents;
            }
        }

        // Wires up the region's event callbacks.
        [SerializeField]
        private RegionEvents _RegionEvents = new RegionEvents();
        /// <summary>
        /// Gets the collection of events related to region surfaces.
        /// </summary>
        /// <value>The collection of events related to region surfaces.</value>
        /// <remarks>Allows you to subscribe to the <see cref="RegionEvents.WillCreate" /> and
        /// <see cref="RegionEvents.DidCreate" /> events.</remarks>
        public RegionEvents RegionEvents
        {
            get
            {
                return _RegionEvents;
            }
        }

        // Wires up the land/lake's event callbacks.
        [SerializeField]
        private AreaWaterEvents _AreaWaterEvents = new AreaWaterEvents();
        /// <summary>
        /// Gets the collection of events related to area water. (AKA lakes or land water).
        /// </summary>
        /// <value>The collection of events related to area water.</value>
        /// <remarks>Allows you to subscribe to the <see cref="AreaWaterEvents.WillCreate" /> and
        /// <see cref="AreaWaterEvents.DidCreate" /> events.</remarks>
        public AreaWaterEvents AreaWaterEvents
        {
            get
            {
                return _AreaWaterEvents;
            }
        }

        // Wires up the water way's event callbacks.
        [SerializeField]
        private LineWaterEvents _LineWaterEvents = new LineWaterEvents();
        /// <summary>
        /// Gets the collection of events related to line water. (AKA waterways or
        /// "rivers").
        /// </summary>
        /// <value>The collection of events related to line water.</value>
        /// <remarks>Allows you to subscribe to the <see cref="LineWaterEvents.WillCreate" /> and
        /// <see cref="LineWaterEvents.DidCreate" /> events.</remarks>
        public LineWaterEvents LineWaterEvents
        {
            get
            {
                return _LineWaterEvents;
            }
        }

        /// <summary>
        /// Serialized like the other collections, so DidModify listeners set in the Inspector are
        /// kept.
        /// </summary>
        [SerializeField]
        private RoadLatticeEvents _RoadLatticeEvents = new RoadLatticeEvents();

        /// <summary>
        /// Gets the collection of events related to road lattices.
        /// </summary>
        /// <returns>
        /// The collection of events related to road lattices.
        /// </returns>
        /// <remarks>
        /// Allows you to subscribe to the <see cref="Event.RoadLatticeEvents.DidModify"/> event.
        /// </remarks>
        public RoadLatticeEvents RoadLatticeEvents
        {
            get { return _RoadLatticeEvents; }
        }

        // Wires up the map's event callbacks.
        [SerializeField]
        private MapEvents _MapEvents = new MapEvents();
        /// <summary>
        /// Gets the collection of events related to the map as a whole.
        /// </summary>
        /// <value>The collection of events related to the map as a whole.</value>
        /// <remarks>Allows you to subscribe to the <see cref="MapEvents.WillCreate" /> and
        /// <see cref="MapEvents.DidCreate" /> events.</remarks>
        public MapEvents MapEvents
        {
            get
            {
                return _MapEvents;
            }
        }

        // Wires up the map features' event callbacks.
        [SerializeField]
        private MapFeatureEvents _MapFeatureEvents = new MapFeatureEvents();
        /// <summary>
        /// Gets the collection of events related to map features.
        /// </summary>
        /// <value>The collection of events related to map features.</value>
        internal MapFeatureEvents MapFeatureEvents
        {
            // Internal, so only code in this assembly can reach these events.
            get
            {
                return _MapFeatureEvents;
            }
        }

        // Wires up the terrain's event callbacks.
        [SerializeField]
        private TerrainEvents _TerrainEvents = new TerrainEvents();
        /// <summary>
        /// Gets the collection of events related to terrain. (AKA land or ground).
        /// </summary>
        /// <value>The collection of events related to terrain.</value>
        /// <remarks>Allows you to subscribe to the <see cref="TerrainEvents.WillCreate" /> and
        /// <see cref="TerrainEvents.DidCreate" /> events.</remarks>
        public TerrainEvents TerrainEvents
        {
            get
            {
                return _TerrainEvents;
            }
        }

        // Wires up the floating origin event callbacks.
        [SerializeField]
        private FloatingOriginEvents _FloatingOriginEvents = new FloatingOriginEvents();
        /// <summary>
        /// Gets the collection of events related to the floating origin.
        /// </summary>
        /// <value>The collection of events related to the floating origin.</value>
        /// <remarks>Allows you to subscribe to the <see cref="FloatingOriginMoveEvent" /> event.</remarks>
        public FloatingOriginEvents FloatingOriginEvents
        {
            // FloatingOriginEvents is not marked Serializable and Move is readonly, so Unity does
            // not save this field. Move listeners can only be added in code.
            get
            {
                return _FloatingOriginEvents;
            }
        }
    } // class Events

    /// <summary>
    /// An event for listening to events related to <see cref="ExtrudedStructure" />s.
    /// </summary>
    [Serializable]
    public class WillCreateExtrudedStructureEvent : ListenerCountingUnityEvent<WillCreateExtrudedStructureArgs>
    {
    }

    /// <summary>
    /// An event for listening to events related to <see cref="ExtrudedStructure" />s.
    /// </summary>
    [Serializable]
    public class DidCreateExtrudedStructureEvent : ListenerCountingUnityEvent<DidCreateExtrudedStructureArgs>
    {
    }

    /// <summary>
    /// A public class containing all events that the callee can subscribe to in terms of extruded structures events.
    /// </summary>
    [Serializable]
    [SuppressMessage("Microsoft.Design", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "We need to expose the WillCreate and DidCreate events for the Unity 'prefab' editor to modify.")]
    [SuppressMessage("Design", "CA1034:NestedTypesShouldNotBeVisible", Justification = "We need nested types for the Unity 'prefab' editor to modify.")]
    public sealed class ExtrudedStructureEvents
    {
        /// <summary>
        /// This event is called every time a building is about to be generated,
        /// allowing one to customize the <c>Style</c> (accessing the <see cref="Feature.Datasource.ExtrudedStructureDatasource" />)
        /// or modify the <c>Prefab</c> via the <see cref="Style.Prefab" /> Attribute.
        /// </summary>
        public WillCreateExtrudedStructureEvent WillCreate = new WillCreateExtrudedStructureEvent();

        /// <summary>
        /// This event is called every time a building was generated,
        /// allowing one to further customize <c>MapFeature</c> related objects.
        /// </summary>
        public DidCreateExtrudedStructureEvent DidCreate = new DidCreateExtrudedStructureEvent();
    }

    /// <summary>
    /// An event for listening to events related to large origin shifts.
    /// </summary>
    [Serializable]
    public class FloatingOriginMoveEvent : UnityEvent<FloatingOriginMoveArgs> { }

    /// <summary>
    /// A public class containing all events that the callee can subscribe to in terms of floating origin move events.
    /// </summary>
    [SuppressMessage("Design", "CA1034:NestedTypesShouldNotBeVisible", Justification = "We need nested types for the Unity 'prefab' editor to modify.")]
    public sealed class FloatingOriginEvents
    {
        /// <summary>
        /// This event is called every time we move the floating origin on behalf of the caller.
        /// </summary>
        public readonly FloatingOriginMoveEvent Move = new FloatingOriginMoveEvent();
    }

    /// <summary>
    /// Provides event args for floating origin move events.
    /// </summary>
    public class FloatingOriginMoveArgs
    {
        /// <summary>
        /// The scene hierarchy move amount of the floating origin.
        /// </summary>
        public Vector3 Offset;

        /// <summary>
        /// Initializes a new instance of the <see cref="FloatingOriginMoveArgs" /> class.
        /// </summary>
        /// <param name="offset">The scene hierarchy move amount of the floating origin.</param>
        public FloatingOriginMoveArgs(Vector3 offset)
        {
            // Offset is a public field on one shared args object, so each handler sees whatever an
            // earlier handler left in it.
            Offset = offset;
        }
    }

    /// <summary>
    /// An event for listening to events related to <see cref="IntersectionFeature" />.
    /// </summary>
    [Serializable]
    public class WillCreateIntersectionEvent : ListenerCountingUnityEvent<WillCreateIntersectionArgs>
    {
    }

    /// <summary>
    /// An event for listening to <see cref="IntersectionFeature" /> created events.
    /// </summary>
    [Serializable]
    public class DidCreateIntersectionEvent : ListenerCountingUnityEvent<DidCreateIntersectionArgs>
    {
    }

    /// <summary>
    /// A public class containing all events that the callee can subscribe to in terms of
    /// Intersection events.
    /// </summary>
    [Serializable]
    [SuppressMessage(
        "Microsoft.Design", 
        "CA2227:CollectionPropertiesShouldBeReadOnly", 
        Justification = "We need to expose the WillCreate and DidCreate events for the Unity 'prefab' editor to modify.")]
    [SuppressMessage(
        "Design", 
        "CA1034:NestedTypesShouldNotBeVisible", 
        Justification = "We need nested types for the Unity 'prefab' editor to modify.")]
    public sealed class IntersectionEvents
    {
        /// <summary>
        /// This event is called every time a intersection is about to be generated, allowing
        /// one to customize the <c>Style</c> (accessing the
        /// <see cref="Feature.Datasource.IntersectionDatasource" />) and modify the
        /// <c>Prefab</c> via the <see cref="Style.Prefab" /> attribute.
        /// </summary>
        public WillCreateIntersectionEvent WillCreate = new WillCreateIntersectionEvent();

        /// <summary>
        /// This event is called every time a intersection was generated, allowing one to
        /// further customize <c>MapFeature</c> related objects.
        /// </summary>
        public DidCreateIntersectionEvent DidCreate = new DidCreateIntersectionEvent();
    }

    /// <summary>
    /// An event variant that listeners can be added to.
    /// </summary>
    /// <remarks>
    ///     <para>This event expands on the <see cref="UnityEvent{T0}"/> by tracking the
    ///     number of non-persistent (and thus, non-Editor) listeners.  This is useful in
    ///     releases where the Editor is no longer available (such as Runtime).</para>
    ///     <para>This event only tracks non-persistent listeners, persistent listeners can
    ///     be queried using the base class accessor <see cref="UnityEventBase.GetPersistentEventCount"/>.
    ///     </para>
    /// </remarks>
    /// <typeparam name="T">The <see cref="EventArgs"/> type accepted.</typeparam>
    public class ListenerCountingUnityEvent<T> : UnityEvent<T>
    {
        /// <summary>
        /// Counts the number of non-persistent listeners added to this event.
        /// </summary>
        /// <remarks>
        /// Used to determine if there are any consumers of this event.
        /// </remarks>
        private int NonPersistentListenerCount = 0;

        /// <summary>
        /// The non-persistent listeners added through this type.
        /// </summary>
        private readonly List<UnityAction<T>> NonPersistentListeners = new List<UnityAction<T>>();

        /// <summary>
        /// Creates a new instance of ListenerCountingUnityEvent{T0}.
        /// </summary>
        public ListenerCountingUnityEvent() : base()
        {
        }

        /// <summary>
        /// Adds the supplied listener to the unity event, incrementing this
        /// event's <see cref="NonPersistentListenerCount"/>.
        /// </summary>
        /// <param name="call">The <see cref="UnityAction{T0}"/> that will be invoked
        /// when this event is fired.</param>
        public void AddListener(UnityAction<T> call)
        {
            // This hides UnityEvent.AddListener rather than overriding it. The count rises only
            // when the call goes through this type; adding through a UnityEvent<T> reference is
            // not counted.
            base.AddListener(call);
            NonPersistentListeners.Add(call);
            NonPersistentListenerCount++;
        }

        /// <summary>
        /// Removes the supplied listener from the unity event, decrementing this
        /// event's <see cref="NonPersistentListenerCount"/>.
        /// </summary>
        /// <param name="call">The <see cref="UnityAction{T0}"/> to remove from this event.</param>
        public void RemoveListener(UnityAction<T> call)
        {
            base.RemoveListener(call);
            // Decrements only by the matching listeners that were added through this type.
            NonPersistentListenerCount -= NonPersistentListeners.RemoveAll(c => c == call);
        }

        /// <summary>
        /// Determines the number of listeners added to this event.
        /// </summary>
        /// <returns>The total number of Editor ("Persistent") and non-Editor ("Runtime")
        /// listeners attached to this event.</returns>
        internal int GetTotalListenerCount()
        {
            // Sums runtime and Inspector listeners. Two listeners added in code plus one Inspector
            // entry give 3, and 0 means nothing is attached.
            return NonPersistentListenerCount + base.GetPersistentEventCount();
        }
    }
}
