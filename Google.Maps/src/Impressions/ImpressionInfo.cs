/*
 * Pairs a place, built from a game-object type and a place ID, with its impression type;
 * ImpressionsManager queues these and sends them to the server in batches.
 */
using System;
using Google.Maps.PlayableLocations.V3;

namespace Google.Maps.Impressions {

  [Serializable]
  internal sealed class ImpressionInfo {
    public readonly PlaceInfo PlaceInfo;
    public readonly Impression.Types.ImpressionType Type;
    
    public ImpressionInfo(int gameObjectType, string placeId, Impression.Types.ImpressionType type) {
      PlaceInfo = new PlaceInfo(gameObjectType, placeId);
      Type = type;
    }
    
  }
}
