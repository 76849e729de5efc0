/*
 * Draws the attribution text on a hidden, scene-persistent overlay canvas that is kept as a
 * reference-counted singleton. AddReference builds the canvas and a child text object on first
 * use, and RemoveReference tears both down when the count reaches zero. Before each canvas render,
 * the object checks that its hierarchy and components are untouched and destroys itself if not.
 * OnDisable then logs a warning and builds a replacement, unless the app is quitting, the object
 * was deleted on purpose, or the starting scene has unloaded. Text is hidden on small screens, and
 * the canvas scales with screen DPI.
 */
#pragma warning disable 0649

namespace Google
{
    namespace Maps
    {
        namespace Unity
        {
            namespace Attribution
            {
                using Google.Maps.Util.Debugging;
                using UnityEngine;
                using UnityEngine.UI;
                using UnityEngine.EventSystems;
                using UnityEngine.SceneManagement;

                /// @cond HIDDEN
                /// <summary>
                /// Renders inside a <see cref="Canvas"/> as a stand-alone <see cref="GameObject"/>.
                /// </summary>
                internal sealed class AttributionRenderer : UIBehaviour
                {
                    /// <summary>
                    /// The canvas object and its child both get this name.
                    /// </summary>
                    const string GameObjectName = "GOOGLE_ATTRIBUTION_DO_NOT_DELETE";

                    /// <summary>
                    /// Baseline density of 160 DPI: it converts pixels to density-independent units
                    /// in ShouldRenderOnDevice and sets the canvas scale in UpdateCanvasScale.
                    /// </summary>
                    const float ReferenceDPI = 160.0f;
                    const int TextSize = 20;
                    const float OutlineSize = 1.0f;
                    const float Alpha = 0.8f;
                    /// <summary>
                    /// Fraction of the canvas inset on each side for the text rect; 0.005 of a
                    /// 1000-pixel-wide canvas is 5 pixels.
                    /// </summary>
                    const float AnchorOffset = 0.005f;

                    /// <summary>
                    /// The single live instance shared by all referrers. It is null before the
                    /// first AddReference, after the count returns to zero, or after creation
                    /// failed for lack of a font.
                    /// </summary>
                    static AttributionRenderer Renderer = null;
                    static int ReferenceCount;

                    /// <summary>
                    /// Set on quit or on deliberate deletion so OnDisable does not regenerate the
                    /// object.
                    /// </summary>
                    bool IsQuittingOrDeleted;
                    Canvas Canvas;
                    Text TextRenderer;
                    CanvasRenderer CanvasRenderer;
                    Outline Outline;
                    TextGenerationSettings Settings;
                    Scene Scene;
                    /// <summary>
                    /// Last scale applied to the canvas; starting at zero makes the first
                    /// UpdateCanvasScale write the real value.
                    /// </summary>
                    float ScaleFactor;

                    public static void AddReference()
                    {
                        ReferenceCount++;

                        // A null Renderer, including one left by a failed creation, is retried on
                        // each later AddReference.
                        if (Renderer == null)
                        {
                            Renderer = MakeAttributionGameObject();
                        }
                    }

                    public static void RemoveReference()
                    {
                        // Clamped so extra RemoveReference calls cannot drive the count negative
                        // and delay the next teardown.
                        ReferenceCount = Mathf.Max(0, ReferenceCount - 1);

                        if (ReferenceCount == 0 && Renderer != null)
                        {
                            // Delete marks the instance as deleted first, so its OnDisable does
                            // not rebuild it.
                            Renderer.Delete();
                            Renderer = null;
                        }
                    }

                    static AttributionRenderer MakeAttributionGameObject()
                    {
                        Font font =
                            Resources.GetBuiltinResource<Font>("Arial.ttf");
                        // Falls back to any loaded font; indexing an empty array throws, and the
                        // catch turns that into null.
                        if (font == null)
                        {
                            // We can look through the available fonts.
                            try
                            {
                                font = Resources.FindObjectsOfTypeAll<Font>()[0];
                            }
                            catch
                            {
                                font = null;
                            }

                            // Still can't find a font...
                            if (font == null)
                            {
                                LogWithoutStackTrace(
                                    LogType.Error,
                                    LogCode.Code.InvalidAttributionStateError,
                                    "Google Maps attribution text could not be displayed. This is a requirement for usage " +
                                    "of the Maps for Unity SDK. Please ensure that you have not excluded Unity's built-in " +
                                    "font from the build, or add your own font to the Resources folder.");

                                // Without a font the attribution cannot be drawn, so every
                                // MapsService object in the scene is destroyed and no renderer is
                                // returned.
                                foreach (var service in FindObjectsOfType<MapsService>())
                                {
                                    Destroy(service.gameObject);
                                }
                                return null;
                            }
                        }

                        var canvasGameObject = new GameObject
                        {
                            name = GameObjectName,
                            hideFlags = HideFlags.HideInHierarchy | HideFlags.HideInInspector
                        };

                        canvasGameObject.AddComponent<RectTransform>();
                        canvasGameObject.AddComponent<Canvas>();

                        // Only the root canvas object needs this call; the child follows its
                        // parent across scene loads.
                        Object.DontDestroyOnLoad(canvasGameObject);

                        var gameObject = new GameObject
                        {
                            name = GameObjectName,
                            hideFlags = HideFlags.HideInHierarchy | HideFlags.HideInInspector
                        };

                        // The child must sit directly under the canvas as its only child, which
                        // OnWillRenderCanvases checks before every render.
                        gameObject.transform.SetParent(canvasGameObject.transform, true);

                        var renderer = gameObject.AddComponent<AttributionRenderer>();

                        // Of these settings, only font, fontSize, color and textAnchor are read
                        // later, when the Text component is configured.
                        renderer.Settings = GetDefaultTextGenerationSettings(font);

                        return renderer;
                    }

                    static void LogWithoutStackTrace(LogType logType, LogCode.Code logCode, string message)
                    {
                        // The current stack trace setting for this log type is saved and restored
                        // afterwards, so only this one message is logged without a trace.
                        var currentStackTraceLogType = Application.GetStackTraceLogType(logType);
                        Application.SetStackTraceLogType(logType, StackTraceLogType.None);

                        switch (logType)
                        {
                            case LogType.Warning:
                                GDebug.LogWarning(logCode, message);
                                break;
                            case LogType.Error:
                                GDebug.LogError(logCode, message);
                                break;
                            // Any log type other than Warning and Error is logged as a plain
                            // message.
                            default:
                                GDebug.Log(logCode, message);
                                break;
                        }

                        Application.SetStackTraceLogType(logType, currentStackTraceLogType);
                    }

                    static TextGenerationSettings GetDefaultTextGenerationSettings(Font font)
                    {
                        // Maps the attribution string's coordinates: pivot=(0, 0), at bottom-left of screen.
                        return new TextGenerationSettings
                        {
                            generationExtents = new Vector2(
                                Screen.width,
                                Screen.height),
                            font = font,
                            scaleFactor = 1.0f,
                            fontStyle = FontStyle.Normal,
                            pivot = Vector2.zero,
                            fontSize = TextSize,
                            textAnchor = TextAnchor.LowerLeft,
                            lineSpacing = 1.0f,
                            color = new Color(1.0f, 1.0f, 1.0f, Alpha),
                            horizontalOverflow = HorizontalWrapMode.Overflow,
                            verticalOverflow = VerticalWrapMode.Truncate
                        };
                    }

                    static bool ShouldRenderOnDevice()
                    {
                        // Converts the shorter screen side to density-independent units. Example:
                        // 1080 px at 480 DPI gives 1080 / 480 * 160 = 360, which is below 600, so
                        // no text is shown; 1536 px at 264 DPI gives about 931, so text is shown.
                        return Mathf.Min(Screen.width, Screen.height) / GetDPI() * ReferenceDPI >= 600.0f;
                    }

                    static float GetDPI()
                    {
                        var dpi = Screen.dpi;
                        // Unity reports 0 when the density is unknown. Falling back to 160 makes
                        // the ratio 1, so raw pixels are compared and the canvas scale becomes 1.
                        return dpi < 1.0f ? ReferenceDPI : dpi;
                    }

                    protected override void Start()
                    {
                        base.Start();

                        // The scene active at start is remembered so OnDisable can tell a scene
                        // unload from tampering.
                        Scene = SceneManager.GetActiveScene();
                        Canvas = transform.parent.GetComponent<Canvas>();
                        CanvasRenderer = gameObject.AddComponent<CanvasRenderer>();
                        TextRenderer = gameObject.AddComponent<Text>();
                        Outline = gameObject.AddComponent<Outline>();
                        // The first AttributionStyle found in the scene, if any, overrides the
                        // anchor and color; style changes made after Start are not picked up.
                        var style = FindObjectOfType<AttributionStyle>();

                        if (style != null)
                        {
                            Settings.textAnchor = style.TextAnchor;
                            Settings.color = style.TextColor;
                        }

                        // willRenderCanvases is a static event, so OnDisable must unsubscribe to
                        // stop callbacks into a destroyed object.
                        Canvas.willRenderCanvases += OnWillRenderCanvases;
                    }

                    /// <summary>
                    /// Reparenting destroys the object, and the OnDisable that follows builds a
                    /// fresh one.
                    /// </summary>
                    protected override void OnCanvasHierarchyChanged()
                    {
                        Destroy(gameObject);
                    }

                    protected override void OnCanvasGroupChanged()
                    {
                        Destroy(gameObject);
                    }

                    void OnWillRenderCanvases()
                    {
                        // This check will be triggered by e.g. changes to the scene hierarchy,
                        // which are allowed to happen while the canvas is being rendered,
                        // but is otherwise "illegal" (change something while it is being rendered,
                        // causes an infinite recursion).

                        if (CanvasRenderer == null || Canvas == null || !Canvas.enabled ||
                            TextRenderer == null || !TextRenderer.enabled || Outline == null || !Outline.enabled ||
                            transform.parent != Canvas.transform || Canvas.transform.parent != null ||
                            Canvas.transform.childCount != 1)
                        {
                            // Reached if any component is missing or disabled, if the text object
                            // is not the canvas's only direct child, or if the canvas has been
                            // given a parent; OnDisable then regenerates the object.
                            Destroy(gameObject);
                            return;
                        }

                        // An empty string hides the text on small screens while the object and its
                        // checks stay alive.
                        string textToRender = ShouldRenderOnDevice() ? Attributions.All.Text : string.Empty;

                        Color textColor = Settings.color;

                        // The outline color is the RGB inverse of the text color with the same
                        // alpha, so the default white at alpha 0.8 gives black at alpha 0.8.
                        Outline.effectColor = new Color(1.0f - textColor.r, 1.0f - textColor.g, 1.0f - textColor.b,
                            textColor.a);
                        Outline.effectDistance = new Vector2(OutlineSize, OutlineSize);

                        TextRenderer.fontSize = Settings.fontSize;
                        TextRenderer.font = Settings.font;
                        TextRenderer.color = Settings.color;
                        TextRenderer.alignment = Settings.textAnchor;
                        TextRenderer.text = textToRender;
                        // Clearing the material makes the Text use its default UI material.
                        TextRenderer.material = null;

                        // There are multiple ways to affect position inside the UI system, e.g. anchor stuff.
                        TextRenderer.rectTransform.pivot = Vector2.zero;
                        // The anchors stretch the rect over the canvas minus a 0.5% inset per
                        // side, and the zero offsets make the rect match the anchors exactly.
                        TextRenderer.rectTransform.anchorMin = new Vector2(AnchorOffset, AnchorOffset);
                        TextRenderer.rectTransform.anchorMax = new Vector2(1.0f - AnchorOffset, 1.0f - AnchorOffset);
                        TextRenderer.rectTransform.offsetMin = Vector2.zero;
                        TextRenderer.rectTransform.offsetMax = Vector2.zero;
                        TextRenderer.rectTransform.rotation = Quaternion.identity;
                        TextRenderer.rectTransform.localScale = Vector3.one;

                        UpdateCanvasScale();

                        // The attribution MUST always be the top-most; so a canvas in "screen-space overlay" is needed.
                        Canvas.renderMode = RenderMode.ScreenSpaceOverlay;

                        // The attribution MUST always be the top-most; so... we need the highest available sorting order.
                        Canvas.sortingOrder = short.MaxValue;

                        // Resetting the rotation on every render undoes any rotation applied to
                        // the canvas.
                        Canvas.transform.rotation = Quaternion.identity;
                    }

                    void UpdateCanvasScale()
                    {
                        // Example: a 320 DPI screen gives a factor of 2, so the 20-point text is
                        // drawn at twice its pixel size.
                        var scaleFactor = GetDPI() / ReferenceDPI;

                        // The canvas is written only when the factor changes, not on every render.
                        if (!Mathf.Approximately(scaleFactor, ScaleFactor))
                        {
                            Canvas.scaleFactor = scaleFactor;
                            ScaleFactor = scaleFactor;
                        }
                    }

                    protected override void OnDisable()
                    {
                        base.OnDisable();

                        // Unsubscribes before any early return, so no path leaves a handler on the
                        // static event.
                        Canvas.willRenderCanvases -= OnWillRenderCanvases;

                        // This covers application quit, deliberate Delete, and scene unloads,
                        // where destruction is expected.
                        if (IsQuittingOrDeleted || !Scene.isLoaded)
                        {
                            return;
                        }

                        LogWithoutStackTrace(
                            LogType.Warning,
                            LogCode.Code.InvalidAttributionStateError,
                            string.Format("Attribution SDK GameObject '{0}' was in an invalid state. Regenerating.",
                                gameObject.name));

                        // The replacement becomes the shared instance, and then Delete removes
                        // this object and its canvas; the reference count is left unchanged.
                        Renderer = MakeAttributionGameObject();
                        Delete();
                    }

                    void OnApplicationQuit()
                    {
                        // Unity calls this before tearing objects down, so their OnDisable skips
                        // regeneration.
                        IsQuittingOrDeleted = true;
                    }

                    void Delete()
                    {
                        // The flag is set before destroying, so the OnDisable that Destroy
                        // triggers returns without regenerating.
                        IsQuittingOrDeleted = true;

                        if (Canvas != null)
                        {
                            Destroy(Canvas.gameObject);
                        }

                        Destroy(gameObject);
                    }
                }
                /// @endcond
            }
        }
    }
}
