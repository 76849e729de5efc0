// Stand-in for the Unity engine API: Bounds (axis-aligned box), Rect (float rectangle) and
// RectInt (int rectangle).
using System;
using System.Globalization;

namespace UnityEngine
{
  /// <summary>An axis-aligned box held as centre and half size.</summary>
  [Serializable]
  public struct Bounds
  {
    private Vector3 m_Center;
    private Vector3 m_Extents;

    public Bounds(Vector3 center, Vector3 size)
    {
      m_Center = center;
      m_Extents = size * 0.5f;
    }

    public Vector3 center { get { return m_Center; } set { m_Center = value; } }
    public Vector3 extents => m_Extents;
    public Vector3 size => m_Extents * 2f;
    public Vector3 min => m_Center - m_Extents;
    public Vector3 max => m_Center + m_Extents;

    /// <summary>Grows the box to include <paramref name="point"/>.</summary>
    public void Encapsulate(Vector3 point)
    {
      Vector3 lo = Vector3.Min(min, point), hi = Vector3.Max(max, point);
      m_Extents = (hi - lo) * 0.5f;
      m_Center = lo + m_Extents;
    }

    /// <summary>Grows the box to include <paramref name="bounds"/>.</summary>
    public void Encapsulate(Bounds bounds)
    {
      Encapsulate(bounds.min);
      Encapsulate(bounds.max);
    }
  }

  /// <summary>A rectangle from (x, y) spanning width by height.</summary>
  [Serializable]
  public struct Rect
  {
    public Rect(float x, float y, float width, float height)
    {
      this.x = x; this.y = y; this.width = width; this.height = height;
    }

    public float x { get; }
    public float y { get; }
    public float width { get; }
    public float height { get; }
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

    public int width => m_Width;
    public int height => m_Height;
    public int xMin => Math.Min(m_XMin, m_XMin + m_Width);
    public int yMin => Math.Min(m_YMin, m_YMin + m_Height);
    public int xMax => Math.Max(m_XMin, m_XMin + m_Width);
    public int yMax => Math.Max(m_YMin, m_YMin + m_Height);

    public bool Equals(RectInt o) =>
        m_XMin == o.m_XMin && m_YMin == o.m_YMin && m_Width == o.m_Width && m_Height == o.m_Height;
    public override bool Equals(object other) => other is RectInt r && Equals(r);
    public override int GetHashCode() =>
        m_XMin ^ (m_Width << 4) ^ (m_YMin << 8) ^ (m_Height << 12);
    public override string ToString() => string.Format(CultureInfo.InvariantCulture,
        "(x:{0}, y:{1}, width:{2}, height:{3})", m_XMin, m_YMin, m_Width, m_Height);
  }
}
