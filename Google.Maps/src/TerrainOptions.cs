/*
 * Serializable terrain settings: the horizontal sampling density of generated Unity Terrain tiles
 * and the vertical altitude precision, which the inspector limits to 0.01–10000 meters.
 */
using System;
using UnityEngine;

namespace Google.Maps
{
	[Serializable]
	public class TerrainOptions
	{
		[Tooltip("Specifies the target resolution of each generated Unity Terrain tiles in meters per point.")]
		public float TerrainMeshMetersPerPoint = 1.0f;

		[Tooltip("The vertical precision of terrain altitudes in meters. Possible values: between 0.01 (cm level precision) and 10000 (10-kilometer level precision.")]
		[Range(0.01f, 10000f)]
		public float AltitudePrecision = 0.01f;
	}
}
