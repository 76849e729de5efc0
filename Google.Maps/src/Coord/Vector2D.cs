using System;

using UnityEngine;

namespace Google.Maps.Coord
{
    /// <summary>
    /// Represents a 2-dimensional Cartesian vector.
    /// </summary>
    internal struct Vector2D : IEquatable<Vector2D>
    {
        /// <summary>
        /// The default struct, with both components 0.
        /// </summary>
        public static readonly Vector2D Zero = default(Vector2D);

        // Epsilon determines how close two doubles must be to be considered equal.
        private const double Epsilon = 1e-07;

        internal readonly double X;
        internal readonly double Y;

        /// <summary>
        /// Initializes a new instance of the <see cref="Vector2D"/> struct.
        /// </summary>
        /// <param name="x">The x component.</param>
        /// <param name="y">The y component.</param>
        public Vector2D(double x, double y)
        {
            X = x;
            Y = y;
        }

        /// <summary>
        /// Overrides the default ToString method to output a formatted string.
        /// </summary>
        /// <returns>A string containing the X and Y vector values.</returns>
        public override string ToString()
        {
            return string.Format("({0}, {1})", X, Y);
        }

        /// <summary>
        /// Indicates whether the current <see cref="Vector2D"/> is equal to the specified <see cref="Vector2D"/>. Two instances are equal if their <see cref="X"/> and <see cref="Y"/> are within <see cref="Epsilon"/> of each other, respectively.
        /// </summary>
        /// <param name="other"><see cref="Vector2D"/> to compare with.</param>
        /// <returns><value>true</value> if the current <see cref="Vector2D"/> is equal to the <paramref name="other"/> <see cref="Vector2D"/>; otherwise, <value>false</value>.</returns>
        public bool Equals(Vector2D other)
        {
            // Exact equality is tested first because infinite Y values at the poles would give NaN
            // from subtraction and fail the tolerance test.
            if ((other.X == X && other.Y == Y))
            {
                return true;
            }

            // The tolerance is 1e-7 per component. After EarthMercator scaling that is a tenth of
            // a micrometre.
            return Math.Abs(other.X - X) < Epsilon && Math.Abs(other.Y - Y) < Epsilon;
        }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            if (obj is Vector2D)
            {
                return Equals((Vector2D)obj);
            }

            return false;
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            int hash = 17;

            // Uses the same 17/31 combination as LatLng. The multiplication wraps on overflow in
            // the default unchecked context.
            hash = (hash * 31) + X.GetHashCode();
            hash = (hash * 31) + Y.GetHashCode();
            return hash;
        }

        /// <summary>
        /// Multiplies a vector by a scalar value.
        /// </summary>
        /// <param name="vector2D">A Vector2D.</param>
        /// <param name="c">A scalar value.</param>
        /// <returns>A vector representing the input multiplied by the scalar value.</returns>
        public static Vector2D operator *(Vector2D vector2D, double c)
        {
            return new Vector2D(vector2D.X * c, vector2D.Y * c);
        }

        /// <summary>
        /// Divides a vector by a scalar value.
        /// </summary>
        /// <param name="vector2D">A Vector2D.</param>
        /// <param name="c">A scalar value.</param>
        /// <returns>A vector representing the input divided by the scalar value.</returns>
        public static Vector2D operator /(Vector2D vector2D, double c)
        {
            // Dividing by 0 follows IEEE rules and yields infinities or NaN rather than throwing.
            return new Vector2D(vector2D.X / c, vector2D.Y / c);
        }
    }
}
