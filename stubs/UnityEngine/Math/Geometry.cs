// Stand-in for the Unity engine API: Bounds (axis-aligned box), Rect (float rectangle) and
// RectInt (int rectangle).
using System;
using System.Globalization;

namespace UnityEngine
{
  /// <summary>An axis-aligned box held as centre and half size.</summary>
  [Serializable]
  public struct Bounds : IEquatable<Bounds>
  {
    private Vector3 m_Center;
    private Vector3 m_Extents;

    public Bounds(Vector3 center, Vector3 size)
    {
      m_Center = center;
      m_Extents = size * 0.5f;
    }

    public Vector3 center { get { return m_Center; } set { m_Center = value; } }
    public Vector3 extents { get { return m_Extents; } set { m_Extents = value; } }
    public Vector3 size { get { return m_Extents * 2f; } set { m_Extents = value * 0.5f; } }
    public Vector3 min { get { return m_Center - m_Extents; } set { SetMinMax(value, max); } }
    public Vector3 max { get { return m_Center + m_Extents; } set { SetMinMax(min, value); } }

    public void SetMinMax(Vector3 min, Vector3 max)
    {
      m_Extents = (max - min) * 0.5f;
      m_Center = min + m_Extents;
    }

    /// <summary>Grows the box to include <paramref name="point"/>.</summary>
    public void Encapsulate(Vector3 point) => SetMinMax(Vector3.Min(min, point), Vector3.Max(max, point));

    /// <summary>Grows the box to include <paramref name="bounds"/>.</summary>
    public void Encapsulate(Bounds bounds)
    {
      Encapsulate(bounds.min);
      Encapsulate(bounds.max);
    }

    public bool Contains(Vector3 p)
    {
      Vector3 lo = min, hi = max;
      return p.x >= lo.x && p.x <= hi.x && p.y >= lo.y && p.y <= hi.y && p.z >= lo.z && p.z <= hi.z;
    }

    public bool Intersects(Bounds b)
    {
      Vector3 lo = min, hi = max, blo = b.min, bhi = b.max;
      return lo.x <= bhi.x && hi.x >= blo.x && lo.y <= bhi.y && hi.y >= blo.y && lo.z <= bhi.z && hi.z >= blo.z;
    }

    public static bool operator ==(Bounds a, Bounds b) => a.center == b.center && a.extents == b.extents;
    public static bool operator !=(Bounds a, Bounds b) => !(a == b);

    public bool Equals(Bounds o) => m_Center.Equals(o.m_Center) && m_Extents.Equals(o.m_Extents);
    public override bool Equals(object other) => other is Bounds b && Equals(b);
    public override int GetHashCode() => m_Center.GetHashCode() ^ (m_Extents.GetHashCode() << 2);
    public override string ToString() => "Center: " + m_Center + ", Extents: " + m_Extents;
  }

  /// <summary>A rectangle from (x, y) spanning width by height.</summary>
  [Serializable]
  public struct Rect : IEquatable<Rect>
  {
    private float m_XMin, m_YMin, m_Width, m_Height;

    public Rect(float x, float y, float width, float height)
    {
      m_XMin = x; m_YMin = y; m_Width = width; m_Height = height;
    }

    public Rect(Vector2 position, Vector2 size) : this(position.x, position.y, size.x, size.y) { }

    public static Rect MinMaxRect(float xmin, float ymin, float xmax, float ymax) =>
        new Rect(xmin, ymin, xmax - xmin, ymax - ymin);

    public float x { get { return m_XMin; } set { m_XMin = value; } }
    public float y { get { return m_YMin; } set { m_YMin = value; } }
    public float width { get { return m_Width; } set { m_Width = value; } }
    public float height { get { return m_Height; } set { m_Height = value; } }
    public Vector2 position
    {
      get { return new Vector2(m_XMin, m_YMin); }
      set { m_XMin = value.x; m_YMin = value.y; }
    }
    public Vector2 size
    {
      get { return new Vector2(m_Width, m_Height); }
      set { m_Width = value.x; m_Height = value.y; }
    }
    public Vector2 center
    {
      get { return new Vector2(m_XMin + m_Width / 2f, m_YMin + m_Height / 2f); }
      set { m_XMin = value.x - m_Width / 2f; m_YMin = value.y - m_Height / 2f; }
    }
    public Vector2 min => new Vector2(xMin, yMin);
    public Vector2 max => new Vector2(xMax, yMax);

    // Setting one edge keeps the opposite edge where it is.
    public float xMin { get { return Math.Min(m_XMin, m_XMin + m_Width); } set { float r = xMax; m_XMin = value; m_Width = r - value; } }
    public float yMin { get { return Math.Min(m_YMin, m_YMin + m_Height); } set { float t = yMax; m_YMin = value; m_Height = t - value; } }
    public float xMax { get { return Math.Max(m_XMin, m_XMin + m_Width); } set { m_Width = value - m_XMin; } }
    public float yMax { get { return Math.Max(m_YMin, m_YMin + m_Height); } set { m_Height = value - m_YMin; } }

    /// <summary>True when the point lies inside; the max edges are excluded.</summary>
    public bool Contains(Vector2 p) => p.x >= xMin && p.x < xMax && p.y >= yMin && p.y < yMax;
    public bool Contains(Vector3 p) => Contains(new Vector2(p.x, p.y));

    /// <summary>True when the two rectangles share an area (touching edges don't count).</summary>
    public bool Overlaps(Rect other) =>
        other.xMax > xMin && other.xMin < xMax && other.yMax > yMin && other.yMin < yMax;

    public static bool operator ==(Rect a, Rect b) => a.Equals(b);
    public static bool operator !=(Rect a, Rect b) => !a.Equals(b);

    public bool Equals(Rect o) =>
        m_XMin.Equals(o.m_XMin) && m_YMin.Equals(o.m_YMin) && m_Width.Equals(o.m_Width) && m_Height.Equals(o.m_Height);
    public override bool Equals(object other) => other is Rect r && Equals(r);
    public override int GetHashCode() =>
        m_XMin.GetHashCode() ^ (m_Width.GetHashCode() << 2) ^ (m_YMin.GetHashCode() >> 2) ^ (m_Height.GetHashCode() >> 1);
    public override string ToString() => string.Format(CultureInfo.InvariantCulture,
        "(x:{0:F2}, y:{1:F2}, width:{2:F2}, height:{3:F2})", m_XMin, m_YMin, m_Width, m_Height);
  }

  /// <summary>An int rectangle from (x, y) spanning width by height; xMax is x + width.</summary>
  [Serializable]
  public struct RectInt : IEquatable<RectInt>
  {
    private int m_XMin, m_YMin, m_Width, m_Height;

    public RectInt(int xMin, int yMin, int width, int height)
    {
      m_XMin = xMin; m_YMin = yMin; m_Width = width; m_Height = height;
    }

    public RectInt(Vector2Int position, Vector2Int size) : this(position.x, position.y, size.x, size.y) { }

    public int x { get { return m_XMin; } set { m_XMin = value; } }
    public int y { get { return m_YMin; } set { m_YMin = value; } }
    public int width { get { return m_Width; } set { m_Width = value; } }
    public int height { get { return m_Height; } set { m_Height = value; } }
    public Vector2Int position
    {
      get { return new Vector2Int(m_XMin, m_YMin); }
      set { m_XMin = value.x; m_YMin = value.y; }
    }
    public Vector2Int size
    {
      get { return new Vector2Int(m_Width, m_Height); }
      set { m_Width = value.x; m_Height = value.y; }
    }
    public Vector2 center => new Vector2(x + m_Width / 2f, y + m_Height / 2f);
    public Vector2Int min => new Vector2Int(xMin, yMin);
    public Vector2Int max => new Vector2Int(xMax, yMax);

    // Setting one edge keeps the opposite edge where it is.
    public int xMin { get { return Math.Min(m_XMin, m_XMin + m_Width); } set { int r = xMax; m_XMin = value; m_Width = r - value; } }
    public int yMin { get { return Math.Min(m_YMin, m_YMin + m_Height); } set { int t = yMax; m_YMin = value; m_Height = t - value; } }
    public int xMax { get { return Math.Max(m_XMin, m_XMin + m_Width); } set { m_Width = value - m_XMin; } }
    public int yMax { get { return Math.Max(m_YMin, m_YMin + m_Height); } set { m_Height = value - m_YMin; } }

    public void SetMinMax(Vector2Int minPosition, Vector2Int maxPosition)
    {
      m_XMin = minPosition.x; m_YMin = minPosition.y;
      m_Width = maxPosition.x - minPosition.x; m_Height = maxPosition.y - minPosition.y;
    }

    /// <summary>True when the cell lies inside; the max edges are excluded.</summary>
    public bool Contains(Vector2Int p) => p.x >= xMin && p.x < xMax && p.y >= yMin && p.y < yMax;

    /// <summary>True when the two rectangles share an area (touching edges don't count).</summary>
    public bool Overlaps(RectInt other) =>
        other.xMin < xMax && other.xMax > xMin && other.yMin < yMax && other.yMax > yMin;

    public bool Equals(RectInt o) =>
        m_XMin == o.m_XMin && m_YMin == o.m_YMin && m_Width == o.m_Width && m_Height == o.m_Height;
    public override bool Equals(object other) => other is RectInt r && Equals(r);
    public override int GetHashCode() =>
        m_XMin ^ (m_Width << 4) ^ (m_YMin << 8) ^ (m_Height << 12);
    public override string ToString() => string.Format(CultureInfo.InvariantCulture,
        "(x:{0}, y:{1}, width:{2}, height:{3})", m_XMin, m_YMin, m_Width, m_Height);
  }
}
