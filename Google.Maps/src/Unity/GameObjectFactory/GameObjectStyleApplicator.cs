/*
 * Applies a style's optional layer to a generated GameObject: when GameObjectLayer has a value it
 * replaces the object's layer, otherwise the current layer is kept.
 */
namespace Google.Maps.Unity.GameObjectFactory
{
    using Google.Maps.Coord;
    using UnityEngine;
    using Google.Maps.Unity.Attribution;

    // @cond HIDDEN
    internal class GameObjectStyleApplicator
    {
        public void SetLayer(GameObject gameObject, GameObjectStyle style)
        {
            if (style.GameObjectLayer.HasValue) {
                gameObject.layer = style.GameObjectLayer.Value;
            }
        }
    }
    // @endcond
}
