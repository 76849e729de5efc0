/*
 * Stores metadata objects per target, grouped first by the exact runtime type of the metadata
 * object and then by target. Each target holds a set, so adding the same object twice stores it
 * once. Every added type is recorded in SubTypeUpperClosure. Queries by type read the map of every
 * recorded type that the closure returns for the requested type.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.Assertions;

namespace Google.Maps.Unity {
  public class MetadataRegisterCore<T> {
    readonly Dictionary<System.Type, Dictionary<T, HashSet<object>>> NestedMetadataMap =
        new Dictionary<System.Type, Dictionary<T, HashSet<System.Object>>>();

    Util.SubTypeUpperClosure SubTypeUpperClosure = new Util.SubTypeUpperClosure();

    public void AddMetadata(T target, object metadataObj) {
      var type = metadataObj.GetType();
      SubTypeUpperClosure.AddType(type);
      if (!NestedMetadataMap.ContainsKey(type)) {
        NestedMetadataMap[type] = new Dictionary<T, HashSet<object>>();
      }

      var metadataMap = NestedMetadataMap[type];
      if (!metadataMap.ContainsKey(target)) {
        metadataMap[target] = new HashSet<object>();
      }

      metadataMap[target].Add(metadataObj);
    }

    public void RemoveMetadata(T target, object metadataObj) {
      if (!NestedMetadataMap.ContainsKey(metadataObj.GetType())) {
        throw new KeyNotFoundException();
      }

      var targetMap = NestedMetadataMap[metadataObj.GetType()];
      // A target with no entry under this type makes the indexer throw KeyNotFoundException. A
      // known target without this object throws the same exception explicitly below.
      var metadataSet = targetMap[target];

      if (!metadataSet.Remove(metadataObj)) {
        throw new KeyNotFoundException();
      }

      // Empty sets are dropped so GetObjectsByMetadataType does not return a target that has no
      // metadata left.
      if (metadataSet.Count == 0) {
        targetMap.Remove(target);
      }
    }

    IEnumerable<Dictionary<T, HashSet<object>>> GetTargetToMetadataMaps(System.Type type) {
      var subTypes = SubTypeUpperClosure.GetSubTypesInUpperClosure(type);
      foreach (var subType in subTypes) {
        if (NestedMetadataMap.TryGetValue(subType, out var targetToMetadata)) {
          yield return targetToMetadata;
        }
      }
    }

    public IEnumerable<MT> GetMetadata<MT>(T target) where MT : class {
      var targetToMetadataMaps = GetTargetToMetadataMaps(typeof(MT));
      foreach (var targetToMetadata in targetToMetadataMaps) {
        if (targetToMetadata.TryGetValue(target, out var metadata)) {
          foreach (var metadataObj in metadata) {
            // The as cast yields null for any stored object that is not an MT.
            yield return metadataObj as MT;
          }
        }
      }
    }

    public IEnumerable<T> GetObjectsByMetadataType<MT>() where MT : class {
      // A target can appear under several type maps; the seen set makes each target come out once.
      var seen = new HashSet<T>();
      var targetToMetadataMaps = GetTargetToMetadataMaps(typeof(MT));
      foreach (var targetToMetadata in targetToMetadataMaps) {
        foreach (var metadataPair in targetToMetadata) {
          if (seen.Contains(metadataPair.Key)) {
            continue;
          }
          seen.Add(metadataPair.Key);
          yield return metadataPair.Key;
        }
      }
    }

    public void RemoveMetadataByGameObject(T target) {
      foreach (var typeKvp in NestedMetadataMap) {
        // Type entries stay in the outer map even when this empties them.
        typeKvp.Value.Remove(target);
      }
    }
  }
}
