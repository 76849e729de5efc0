using UnityEngine;

namespace Google.Maps.Util.Material
{
    /// <summary>
    /// Makes the default materials of the base map.
    /// </summary>
    internal static class BaseMapMaterialUtils
    {
        public static UnityEngine.Material CreateUniformColoredMaterial(Color color)
        {
            return new UnityEngine.Material(Shader.Find("Standard")) { color = color };
        }
    }
}
