// Stand-in for the Unity engine API: Quaternion and Matrix4x4 (angles in degrees; Euler angles
// are applied about z, then x, then y).
using System;

namespace UnityEngine
{
  [Serializable]
  public struct Quaternion
  {
    public float x;
    public float y;
    public float z;
    public float w;

    public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

    public static Quaternion identity => new Quaternion(0f, 0f, 0f, 1f);

    /// <summary>Rotation of <paramref name="angle"/> degrees about <paramref name="axis"/>.</summary>
    public static Quaternion AngleAxis(float angle, Vector3 axis)
    {
      Vector3 n = axis.normalized;
      double half = angle * Mathf.Deg2Rad * 0.5;
      float s = (float)Math.Sin(half);
      return new Quaternion(n.x * s, n.y * s, n.z * s, (float)Math.Cos(half));
    }

    /// <summary>Rotation about z, then x, then y, each in degrees.</summary>
    public static Quaternion Euler(float x, float y, float z) =>
        AngleAxis(y, Vector3.up) * AngleAxis(x, Vector3.right) * AngleAxis(z, Vector3.forward);

    public static Quaternion Euler(Vector3 euler) => Euler(euler.x, euler.y, euler.z);

    public static Quaternion Inverse(Quaternion q)
    {
      float n = q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w;
      return n > 0f ? new Quaternion(-q.x / n, -q.y / n, -q.z / n, q.w / n) : identity;
    }

    public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
        a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
        a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
        a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
        a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

    /// <summary>Rotates <paramref name="v"/> by <paramref name="q"/>.</summary>
    public static Vector3 operator *(Quaternion q, Vector3 v)
    {
      Vector3 u = new Vector3(q.x, q.y, q.z);
      Vector3 t = 2f * Vector3.Cross(u, v);
      return v + q.w * t + Vector3.Cross(u, t);
    }
  }

  /// <summary>A 4x4 matrix acting on column vectors; mRC is row R, column C.</summary>
  [Serializable]
  public struct Matrix4x4
  {
    public float m00, m01, m02, m03;
    public float m10, m11, m12, m13;
    public float m20, m21, m22, m23;
    public float m30, m31, m32, m33;

    public static Matrix4x4 zero => new Matrix4x4();
    public static Matrix4x4 identity => new Matrix4x4 { m00 = 1f, m11 = 1f, m22 = 1f, m33 = 1f };

    /// <summary>
    /// The stub does not check a column outside 0..3 by itself: (0, 4) reads m10 here, while Unity
    /// throws.
    /// </summary>
    public float this[int row, int column]
    {
      get
      {
        switch (row * 4 + column) {
          case 0: return m00; case 1: return m01; case 2: return m02; case 3: return m03;
          case 4: return m10; case 5: return m11; case 6: return m12; case 7: return m13;
          case 8: return m20; case 9: return m21; case 10: return m22; case 11: return m23;
          case 12: return m30; case 13: return m31; case 14: return m32; case 15: return m33;
          default: throw new IndexOutOfRangeException();
        }
      }
      set
      {
        switch (row * 4 + column) {
          case 0: m00 = value; break; case 1: m01 = value; break; case 2: m02 = value; break; case 3: m03 = value; break;
          case 4: m10 = value; break; case 5: m11 = value; break; case 6: m12 = value; break; case 7: m13 = value; break;
          case 8: m20 = value; break; case 9: m21 = value; break; case 10: m22 = value; break; case 11: m23 = value; break;
          case 12: m30 = value; break; case 13: m31 = value; break; case 14: m32 = value; break; case 15: m33 = value; break;
          default: throw new IndexOutOfRangeException();
        }
      }
    }

    public static Matrix4x4 Translate(Vector3 v)
    {
      Matrix4x4 m = identity;
      m.m03 = v.x; m.m13 = v.y; m.m23 = v.z;
      return m;
    }

    public static Matrix4x4 Scale(Vector3 v) => new Matrix4x4 { m00 = v.x, m11 = v.y, m22 = v.z, m33 = 1f };

    public static Matrix4x4 Rotate(Quaternion q)
    {
      Vector3 cx = q * Vector3.right, cy = q * Vector3.up, cz = q * Vector3.forward;
      return new Matrix4x4 {
        m00 = cx.x, m10 = cx.y, m20 = cx.z,
        m01 = cy.x, m11 = cy.y, m21 = cy.z,
        m02 = cz.x, m12 = cz.y, m22 = cz.z,
        m33 = 1f };
    }

    /// <summary>Scales, then rotates, then translates.</summary>
    public static Matrix4x4 TRS(Vector3 position, Quaternion rotation, Vector3 scale) =>
        Translate(position) * Rotate(rotation) * Scale(scale);

    public static Matrix4x4 operator *(Matrix4x4 a, Matrix4x4 b)
    {
      Matrix4x4 r = new Matrix4x4();
      for (int i = 0; i < 4; i++) {
        for (int j = 0; j < 4; j++) {
          r[i, j] = a[i, 0] * b[0, j] + a[i, 1] * b[1, j] + a[i, 2] * b[2, j] + a[i, 3] * b[3, j];
        }
      }
      return r;
    }

    /// <summary>Transforms a point by the affine part only.</summary>
    public Vector3 MultiplyPoint3x4(Vector3 p) => new Vector3(
        m00 * p.x + m01 * p.y + m02 * p.z + m03,
        m10 * p.x + m11 * p.y + m12 * p.z + m13,
        m20 * p.x + m21 * p.y + m22 * p.z + m23);

    /// <summary>The inverse matrix, or the zero matrix when there is none.</summary>
    public Matrix4x4 inverse
    {
      get
      {
        // Gauss-Jordan elimination with partial pivoting on [this | I].
        double[,] a = new double[4, 8];
        for (int i = 0; i < 4; i++) {
          for (int j = 0; j < 4; j++) a[i, j] = this[i, j];
          a[i, 4 + i] = 1.0;
        }
        for (int c = 0; c < 4; c++) {
          int pivot = c;
          for (int r = c + 1; r < 4; r++) if (Math.Abs(a[r, c]) > Math.Abs(a[pivot, c])) pivot = r;
          if (Math.Abs(a[pivot, c]) < 1e-12) return zero;
          for (int j = 0; j < 8; j++) { double t = a[c, j]; a[c, j] = a[pivot, j]; a[pivot, j] = t; }
          double d = a[c, c];
          for (int j = 0; j < 8; j++) a[c, j] /= d;
          for (int r = 0; r < 4; r++) {
            if (r == c || a[r, c] == 0.0) continue;
            double f = a[r, c];
            for (int j = 0; j < 8; j++) a[r, j] -= f * a[c, j];
          }
        }
        Matrix4x4 inv = new Matrix4x4();
        for (int i = 0; i < 4; i++) for (int j = 0; j < 4; j++) inv[i, j] = (float)a[i, 4 + j];
        return inv;
      }
    }
  }
}
