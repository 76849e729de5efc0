using UnityEngine;

namespace Google.Maps.Util
{
    /// <summary>
    /// Utility functions to facilitate modifying Unity Transforms.
    /// </summary>
    internal static class TransformUtils
    {
        /// <summary>
        /// Used to transform a bounding box from one coordinate system to another.
        /// Handles rotations by enclosing all transformed corners of the original box.
        /// </summary>
        /// <param name="bounds">A Bounding Box to be transformed.</param>
        /// <param name="transform">The transformation to be applied to the box.</param>
        /// <returns>The bounding box that results from transforming the original bounding box with the transformation.</returns>
        public static Bounds TransformBounds(Bounds bounds, Transform transform)
        {
            // Starting with zero size at the moved centre is fine, since the centre always lies
            // inside the eight moved corners.
            Bounds newBounds = new Bounds(transform.TransformPoint(bounds.center), Vector3.zero);

            // We just grow the new bounds to enclose all corners of the original bounds
            for (var i = -1; i <= 1; i += 2)
            {
                for (var j = -1; j <= 1; j += 2)
                {
                    for(int k = -1; k <= 1; k += 2)
                    {
                        // i, j and k run over -1 and +1, giving the eight corners.
                        Vector3 corner = bounds.center +
                            Vector3.Scale(bounds.extents, new Vector3(i, j, k));
                        newBounds.Encapsulate(transform.TransformPoint(corner));
                    }
                }
            }

            return newBounds;
        }
    }
}
