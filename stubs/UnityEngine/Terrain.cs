// Stand-in for the Unity engine API: Terrain, TerrainData, TerrainLayer.
// TerrainData keeps its heightmap (normalised 0..1 heights, rows along z) and sizes for real.
using System;

namespace UnityEngine
{
  public sealed class TerrainData : Object
  {
    private int Resolution = 33;
    private float[,] Heights = new float[33, 33];

    public TerrainData()
    {
      name = "";
    }

    /// <summary>As in the engine, rounded to 2^n + 1 within [33, 4097]; setting it clears the heights.</summary>
    public int heightmapResolution
    {
      get => Resolution;
      set
      {
        int size = 32;
        while (size < 4096 && size * 2 - (value - 1) <= (value - 1) - size)
        {
          size *= 2;
        }
        Resolution = size + 1;
        Heights = new float[Resolution, Resolution];
      }
    }

    public Vector3 size { get; set; } = new Vector3(1000f, 600f, 1000f);
    public int baseMapResolution { get; set; } = 1024;
    public int alphamapResolution { get; set; } = 512;
    public TerrainLayer[] terrainLayers { get; set; } = new TerrainLayer[0];

    /// <summary>Heights as [row (z), column (x)] from (xBase, yBase), each clamped to 0..1.</summary>
    public void SetHeights(int xBase, int yBase, float[,] heights)
    {
      for (int row = 0; row < heights.GetLength(0) && yBase + row < Resolution; row++)
      {
        for (int column = 0; column < heights.GetLength(1) && xBase + column < Resolution; column++)
        {
          Heights[yBase + row, xBase + column] = Math.Clamp(heights[row, column], 0f, 1f);
        }
      }
    }

    public float[,] GetHeights(int xBase, int yBase, int width, int height)
    {
      if (xBase < 0 || yBase < 0 || width < 0 || height < 0 || xBase + width > Resolution || yBase + height > Resolution)
      {
        throw new ArgumentException("Trying to access out-of-bounds terrain height information.");
      }
      var result = new float[height, width];
      for (int row = 0; row < height; row++)
      {
        for (int column = 0; column < width; column++)
        {
          result[row, column] = Heights[yBase + row, xBase + column];
        }
      }
      return result;
    }
  }

  public sealed class TerrainLayer : Object
  {
  }

  public sealed class Terrain : Behaviour
  {
    public TerrainData terrainData { get; set; }
    public bool drawInstanced { get; set; }
    public float basemapDistance { get; set; } = 1000f;
    public bool allowAutoConnect { get; set; }
    public int groupingID { get; set; }

    /// <summary>
    /// Unity's version also adds a TerrainCollider sharing the data; this stub adds only the
    /// Terrain.
    /// </summary>
    public static GameObject CreateTerrainGameObject(TerrainData assignTerrain)
    {
      var go = new GameObject("Terrain");
      go.AddComponent<Terrain>().terrainData = assignTerrain;
      return go;
    }

    public Vector3 GetPosition() => transform.position;

    /// <summary>
    /// Empty here; in Unity, Flush applies pending terrain changes.
    /// </summary>
    public void Flush()
    {
    }

    /// <summary>
    /// Empty here; in Unity this marks terrain connectivity for recalculation.
    /// </summary>
    public static void SetConnectivityDirty()
    {
    }
  }
}
