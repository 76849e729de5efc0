// Stand-in for the Unity engine API: Material, Shader, RenderTexture, Camera, StaticBatchingUtility.
// Nothing is drawn.
using System;

namespace UnityEngine
{
  public class Shader : Object
  {
    /// <summary>Every shader name is found.</summary>
    public static Shader Find(string name) => new Shader { name = name };
  }

  public class Material : Object
  {
    public Material(Shader shader)
    {
      name = "";
    }

    public Color color { get; set; } = Color.white;
  }

  public enum RenderTextureFormat
  {
    ARGB32 = 0
  }

  public struct RenderTextureDescriptor
  {
    public RenderTextureDescriptor(int width, int height, RenderTextureFormat colorFormat, int depthBufferBits)
    {
    }
  }

  public class RenderTexture : Object
  {
    public static RenderTexture active { get; set; }

    public static RenderTexture GetTemporary(RenderTextureDescriptor desc) => new RenderTexture();

    public static void ReleaseTemporary(RenderTexture temp)
    {
    }
  }

  public class Camera : Behaviour
  {
    public float depth { get; set; }
    public bool orthographic { get; set; }
    public float orthographicSize { get; set; } = 5f;
    public float aspect { get; set; } = 16f / 9f;
    public bool allowMSAA { get; set; } = true;
    public float fieldOfView { get; set; } = 60f;
    public float farClipPlane { get; set; } = 1000f;
    public int cullingMask { get; set; } = -1;
    public RenderTexture targetTexture { get; set; }

    /// <summary>
    /// The world point at viewport (x, y) in 0..1 and depth z (distance along the view) in front of
    /// the camera, for a perspective or orthographic view.
    /// </summary>
    public Vector3 ViewportToWorldPoint(Vector3 position)
    {
      float halfHeight = orthographic
          ? orthographicSize : position.z * (float)Math.Tan(fieldOfView * Math.PI / 360.0);
      var local = new Vector3((position.x * 2f - 1f) * halfHeight * aspect, (position.y * 2f - 1f) * halfHeight,
          position.z);
      return transform.position + transform.rotation * local;
    }

    /// <summary>Renders nothing; sends OnPreCull to the scripts on this camera's GameObject.</summary>
    public void Render() => SendPreCull();

    internal void SendPreCull()
    {
      foreach (var mb in gameObject.GetComponents<MonoBehaviour>())
      {
        if (mb.EnabledCalled && !mb.Destroyed)
        {
          StandInHost.SendMessage(mb, "OnPreCull");
        }
      }
    }
  }

  public static class StaticBatchingUtility
  {
    /// <summary>Nothing is drawn, so batching only marks the objects' renderers as batched.</summary>
    public static void Combine(GameObject[] gos, GameObject staticBatchRoot)
    {
      foreach (GameObject go in gos)
      {
        foreach (Renderer renderer in go.GetComponentsInChildren<Renderer>())
        {
          renderer.isPartOfStaticBatch = true;
        }
      }
    }
  }
}
