/*
 * A Unity component that stores metadata for GameObjects in a MetadataRegisterCore. Each method
 * forwards its call unchanged to that core.
 */
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.Assertions;

namespace Google.Maps.Unity {
  public class MetadataRegister : MonoBehaviour {
    MetadataRegisterCore<GameObject> Core = new MetadataRegisterCore<GameObject>();

    public void AddMetadata(GameObject target, Metadata.IMetadata metadataObj) {
      Core.AddMetadata(target, metadataObj);
    }

    public IEnumerable<MT> GetMetadata<MT>(GameObject target)
        where MT : class, Metadata.IMetadata {
      return Core.GetMetadata<MT>(target);
    }

    public IEnumerable<GameObject> GetGameObjectsByMetadataType<MT>()
        where MT : class, Metadata.IMetadata {
      return Core.GetObjectsByMetadataType<MT>();
    }

    public void RemoveMetadataByGameObject(GameObject target) {
      Core.RemoveMetadataByGameObject(target);
    }
  }
}
