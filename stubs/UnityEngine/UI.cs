// Stand-in for the Unity engine API: the UI and scene types the SDK's attribution overlay uses
// (Canvas, CanvasRenderer, RectTransform, Font, TextGenerationSettings, UnityEngine.UI.Text/Outline,
// UnityEngine.EventSystems.UIBehaviour, UnityEngine.SceneManagement). Nothing is drawn; what is set is
// kept (e.g. Text.text), and StandInHost.Step raises Canvas.willRenderCanvases once a frame.
using System;

namespace UnityEngine
{
  public enum TextAnchor
  {
    LowerLeft
  }

  public enum FontStyle
  {
    Normal
  }

  public enum HorizontalWrapMode
  {
    Overflow
  }

  public enum VerticalWrapMode
  {
    Truncate
  }

  public enum RenderMode
  {
    ScreenSpaceOverlay
  }

  public class Font : Object
  {
  }

  public struct TextGenerationSettings
  {
    public Font font;
    public Color color;
    public int fontSize;
    public float lineSpacing;
    public FontStyle fontStyle;
    public TextAnchor textAnchor;
    public HorizontalWrapMode horizontalOverflow;
    public VerticalWrapMode verticalOverflow;
    public Vector2 generationExtents;
    public Vector2 pivot;
    public float scaleFactor;
  }

  /// <summary>A Transform with a UI rectangle; added to a GameObject, it takes the place of its Transform.</summary>
  public sealed class RectTransform : Transform
  {
    public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);
    public Vector2 anchorMin { get; set; } = new Vector2(0.5f, 0.5f);
    public Vector2 anchorMax { get; set; } = new Vector2(0.5f, 0.5f);
    public Vector2 offsetMin { get; set; }
    public Vector2 offsetMax { get; set; }
  }

  public sealed class CanvasRenderer : Component
  {
  }

  public sealed class Canvas : Behaviour
  {
    public delegate void WillRenderCanvases();

    public static event WillRenderCanvases willRenderCanvases;

    public RenderMode renderMode { get; set; }
    public int sortingOrder { get; set; }
    public float scaleFactor { get; set; } = 1f;

    internal static void SendWillRenderCanvases()
    {
      try
      {
        willRenderCanvases?.Invoke();
      }
      catch (Exception e)
      {
        Debug.LogException(e);
      }
    }

    internal static void ClearWillRenderCanvases() => willRenderCanvases = null;
  }
}

namespace UnityEngine.EventSystems
{
  public abstract class UIBehaviour : MonoBehaviour
  {
    protected virtual void Start()
    {
    }

    protected virtual void OnDisable()
    {
    }

    protected virtual void OnCanvasHierarchyChanged()
    {
    }

    protected virtual void OnCanvasGroupChanged()
    {
    }
  }
}

namespace UnityEngine.UI
{
  [RequireComponent(typeof(RectTransform))]
  public class Text : EventSystems.UIBehaviour
  {
    public string text { get; set; } = "";
    public Font font { get; set; }
    public int fontSize { get; set; } = 14;
    public Color color { get; set; } = Color.white;
    public TextAnchor alignment { get; set; }
    public Material material { get; set; }
    public RectTransform rectTransform => (RectTransform)transform;
  }

  public class Outline : EventSystems.UIBehaviour
  {
    public Color effectColor { get; set; }
    public Vector2 effectDistance { get; set; }
  }
}

namespace UnityEngine.SceneManagement
{
  public struct Scene
  {
    public bool isLoaded { get; internal set; }
  }

  public static class SceneManager
  {
    /// <summary>
    /// Always a new scene marked loaded; Unity returns the actual active scene.
    /// </summary>
    public static Scene GetActiveScene() => new Scene { isLoaded = true };
  }
}
