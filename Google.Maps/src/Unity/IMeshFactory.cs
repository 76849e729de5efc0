using Google.Maps.Feature.Shape;
using Google.Maps.Feature.Style;
using UnityEngine;

namespace Google.Maps.Unity {
  /// <summary>
  /// Interface for an object whose job it is to build a Unity Mesh, per GameObject,
  /// from the given TM (the Shape) and TS (the Style).
  /// </summary>
  interface IMeshFactory<TM, TS>
      where TM : MapFeatureShape
      where TS : IStyle {

    /// <summary>
    /// Generates a mesh based on TS and TM, and attaches it to the given game object,
    /// using the given TS, the Style.
    /// </summary>
    void BuildMeshForGameObject(GameObject gameObject, TM shape, TS style);
  }
}
