// Stand-in for the Unity engine API: Material, Shader, Texture, RenderTexture, Camera,
// StaticBatchingUtility. Nothing is drawn; what is set on them is kept.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
  public class Shader : Object
  {
    private static readonly Dictionary<string, Shader> Shaders = new Dictionary<string, Shader>();

    /// <summary>Every shader name is found.</summary>
    public static Shader Find(string name)
    {
      lock (Shaders)
      {
        if (!Shaders.TryGetValue(name, out var shader))
        {
          shader = new Shader { name = name };
          Shaders[name] = shader;
        }
        return shader;
      }
    }
  }

  public class Material : Object
  {
    public Material(Shader shader)
    {
      this.shader = shader;
      name = "";
    }

    public Material(Material source)
    {
      shader = source.shader;
      color = source.color;
      name = source.name;
    }

    public Shader shader { get; set; }
    public Color color { get; set; } = Color.white;
  }

  public class Texture : Object
  {
    public virtual int width { get; set; }
    public virtual int height { get; set; }
  }

  public enum RenderTextureFormat
  {
    ARGB32 = 0,
    Depth = 1,
    ARGBHalf = 2,
    Default = 7
  }

  public struct RenderTextureDescriptor
  {
    public RenderTextureDescriptor(int width, int height, RenderTextureFormat colorFormat, int depthBufferBits)
    {
      this.width = width;
      this.height = height;
      this.colorFormat = colorFormat;
      this.depthBufferBits = depthBufferBits;
    }

    public int width { get; set; }
    public int height { get; set; }
    public RenderTextureFormat colorFormat { get; set; }
    public int depthBufferBits { get; set; }
  }

  public class RenderTexture : Texture
  {
    public RenderTexture(RenderTextureDescriptor desc)
    {
      descriptor = desc;
      width = desc.width;
      height = desc.height;
    }

    public RenderTextureDescriptor descriptor { get; }
    public static RenderTexture active { get; set; }

    public static RenderTexture GetTemporary(RenderTextureDescriptor desc) => new RenderTexture(desc);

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
    public float nearClipPlane { get; set; } = 0.3f;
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
      foreach (var mb in GetComponents<MonoBehaviour>())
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
