#pragma warning disable 0649

namespace Google
{
    namespace Maps
    {
        namespace Unity
        {
            namespace Attribution
            {
                using UnityEngine;

                /// <summary>
                /// The renderer uses the first instance it finds in its Start; later changes are
                /// not picked up.
                /// </summary>
                public class AttributionStyle : MonoBehaviour
                {
                    /// Specifies the anchored position of the text.
                    public TextAnchor TextAnchor = TextAnchor.LowerLeft;

                    // Specifies the rendered color of the text.
                    public Color TextColor = Color.white;
                }
            }
        }
    }
}
