/*
 * Turns road Segment features into polylines of tagged vertices, one polyline for each line in the
 * segment's shape. Each vertex carries its global coordinate, whether it lies on a tile boundary,
 * and whether it came from server data or was added on the client. AddVertexAt lets intersection
 * finding splice client vertices into a polyline after construction.
 */
using Google.Maps.Feature;
using Google.Maps.Feature.Shape;
using System.Collections.Generic;

namespace Google.Maps.Unity.Intersections {
  internal sealed class RoadLatticeSegment {
    public readonly List<TaggedLocation> TaggedVertices;
    public readonly Segment Source;

    public RoadLatticeSegment(IEnumerable<TaggedLocation> taggedLocations, Segment source) {
      TaggedVertices = new List<TaggedLocation>(taggedLocations);
      Source = source;
    }

    public string PlaceId => Source.Metadata.PlaceId;

    /// <summary>
    /// Insert shifts the later vertices up by one, so callers inserting at several places work from
    /// the end toward the start.
    /// </summary>
    public void AddVertexAt(
        int index, GlobalCoordinate location, bool onBoundary, RoadLatticeNode.Source source) {
      TaggedVertices.Insert(index, new TaggedLocation(location, onBoundary, source));
    }

    public struct TaggedLocation {
      public readonly bool OnBoundary;
      public readonly RoadLatticeNode.Source Source;
      public readonly GlobalCoordinate Location;

      public TaggedLocation(
          GlobalCoordinate location, bool onBoundary, RoadLatticeNode.Source source) {
        Location = location;
        OnBoundary = onBoundary;
        Source = source;
      }

      public override string ToString() {
        return $"{Location}:{OnBoundary}";
      }
    }

    /// <summary>
    /// World-space position is the line vertex plus the shape origin, paired with the integer
    /// Mercator vertex at the same index; every vertex is tagged Server.
    /// </summary>
    private static RoadLatticeSegment FromLineMapFeature(Segment segment, int index) {
      var line = segment.Shape.Lines[index];
      var worldPlace = new TaggedLocation[line.Vertices.Length];
      for (var i = 0; i < worldPlace.Length; i++) {
        // this marks vertices specifically on tile boundaries.
        bool onBoundary = line.IsIndexedVertexOnTileBoundary(i);
        var globalCoordinate = new GlobalCoordinate(
          line.IntVertices[i], line.Vertices[i] + segment.Shape.Origin);
        worldPlace[i]
            = new TaggedLocation(
                globalCoordinate, onBoundary, RoadLatticeNode.Source.Server);
      }
      return new RoadLatticeSegment(worldPlace, segment);
    }

    /// <summary>
    /// Returns one polyline per shape line, or an empty array when the shape has no lines.
    /// </summary>
    public static RoadLatticeSegment[] FromSegmentMapFeature(Segment segment) {
      int numLines = segment.Shape.Lines.Count;
      var result = new RoadLatticeSegment[numLines];
      for (var li = 0; li < numLines; li++) {
        result[li] = FromLineMapFeature(segment, li);
      }
      return result;
    }
  }
}
