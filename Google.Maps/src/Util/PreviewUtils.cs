using UnityEngine;

namespace Google.Maps.Util
{
    /// <summary>
    /// Creates and destroys the SDK's objects so that this works both in play mode and in the
    /// editor's edit-time preview, where Object.Destroy may not be used.
    /// </summary>
    internal static class PreviewUtils
    {
        public static GameObject CreatePreviewableGameObject()
        {
            return new GameObject();
        }

        public static GameObject CreatePreviewableTerrainGameObject(TerrainData terrainData)
        {
            return UnityEngine.Terrain.CreateTerrainGameObject(terrainData);
        }

        public static void Destroy(Object obj)
        {
            if (Application.isPlaying)
            {
                Object.Destroy(obj);
            }
            else
            {
                Object.DestroyImmediate(obj);
            }
        }
    }
}
