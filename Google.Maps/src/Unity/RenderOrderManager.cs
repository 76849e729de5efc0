using Google.Maps.Util;

using System.Collections.Generic;

using UnityEngine;
using UnityEngine.Assertions;

namespace Google.Maps.Unity {
  /// <summary>
  /// Provides 2D ordering by finding collections of game objects' orders with only final
  /// ordering information (not which sorting orders these objects know between themselves, just that
  /// they come before/after some "upstream" objects to others) and distributing them
  /// across an "unrollings" of game object sets for sortingOrder values meant to scale.
  ///
  /// The way this works is that we have three z layers (one for "regions", one for "roads" and one for
  /// "intersections"). Each layer is placed right next to each other, so
  /// regions <<< roads <<< intersections (<<< denotes behind).
  /// </summary>
  internal class RenderOrderManager {
    readonly int NonBasemapSortingOrder;
    FinalizerRegister<GameObject> FinalizerRegister;
    Dictionary<GameObject, int> ZOrders = new Dictionary<GameObject, int>();
    List<ZOrderingGroup> ZOrderingGroups = new List<ZOrderingGroup>();
    readonly ZOrderingGroup RegionZOrderingGroup;
    readonly ZOrderingGroup RoadZOrderingGroup;
    readonly ZOrderingGroup IntersectionZOrderingGroup;

    public RenderOrderManager(
        FinalizerRegister<GameObject> finalizerRegister, int basemapMin, int basemapMax, int nonBasemap) {
      FinalizerRegister = finalizerRegister;
      // The top fifth of the basemap range goes to intersections, with at least one slot; for
      // 0..100, restArea is 80.
      int restArea = basemapMax - Mathf.Max(1, (basemapMax - basemapMin) / 5);
      // For 0..100 this gives regions 0..40, roads 41..79 and intersections 80..99, so the groups
      // never overlap.
      int mid = basemapMin + ((restArea - basemapMin) / 2);
      RegionZOrderingGroup = AddZOrderingGroup(basemapMin, mid);
      RoadZOrderingGroup = AddZOrderingGroup(mid + 1, restArea - 1);
      IntersectionZOrderingGroup = AddZOrderingGroup(restArea, basemapMax - 1);
      NonBasemapSortingOrder = nonBasemap;
    }

    private void SetSortingOrder(GameObject gameObject, int sortingOrder) {
      var renderer = gameObject.GetComponent<Renderer>();
      if (renderer == null) {
        return;
      }
      renderer.sortingOrder = sortingOrder;
    }

    class ZOrderingGroup {
      public OrderPreservingMap OrderPreservingMap;
      public HashSet<GameObject> GameObjects = new HashSet<GameObject>();

      public ZOrderingGroup(OrderPreservingMap orderPreservingMap) {
        OrderPreservingMap = orderPreservingMap;
      }
    }

    private ZOrderingGroup AddZOrderingGroup(int minSortingOrder, int maxSortingOrder) {
      var orderPreservingMap = new OrderPreservingMap(minSortingOrder, maxSortingOrder);
      orderPreservingMap.RemapEvent += OnRemap;
      var zOrderingGroup = new ZOrderingGroup(orderPreservingMap);
      ZOrderingGroups.Add(zOrderingGroup);
      return zOrderingGroup;
    }

    public void RegisterRegionGameObject(GameObject gameObject, int zOrder) {
      RegisterGameObjectWithGroup(gameObject, zOrder, RegionZOrderingGroup);
    }

    public void RegisterRoadGameObject(GameObject gameObject, int zOrder) {
      RegisterGameObjectWithGroup(gameObject, zOrder, RoadZOrderingGroup);
    }

    public void RegisterIntersectionGameObject(GameObject gameObject, int zOrder) {
      RegisterGameObjectWithGroup(gameObject, zOrder, IntersectionZOrderingGroup);
    }

    private void RegisterGameObjectWithGroup(GameObject gameObject, int zOrder, ZOrderingGroup zOrderingGroup) {
      var renderer = gameObject.GetComponent<Renderer>();
      if (renderer == null) {
        return;
      }
      try {
        // If the group's range cannot fit this zOrder, the object is left unregistered and keeps
        // its current sortingOrder.
        zOrderingGroup.OrderPreservingMap.TryExtendDomain(zOrder);
      } catch (OrderPreservingMap.CodomainExhaustedException) {
        return;
      }

      renderer.sortingOrder = zOrderingGroup.OrderPreservingMap.Apply(zOrder);
      // The raw zOrder is kept so sorting orders can be recomputed when the map remaps.
      ZOrders[gameObject] = zOrder;
      zOrderingGroup.GameObjects.Add(gameObject);
      FinalizerRegister.RegisterFinalizer(gameObject, () => OnGameObjectDestroy(gameObject));
    }

    void OnGameObjectDestroy(GameObject gameObject) {
      // Technically, this function isn't essential, but we have it here to free up
      // unnecessary memory.
      foreach (var zOrderingGroup in ZOrderingGroups) {
        zOrderingGroup.GameObjects.Remove(gameObject);
      }
      ZOrders.Remove(gameObject);
    }

    public void RegisterNonBasemapGameObject(GameObject gameObject) {
      SetSortingOrder(gameObject, NonBasemapSortingOrder);
    }

    private void OnRemap(object sender, OrderPreservingMap.RemapArgs args) {
      foreach (var zOrderingGroup in ZOrderingGroups) {
        // Each group has its own map, so only the group whose map sent the event is updated.
        if (!object.ReferenceEquals(sender, zOrderingGroup.OrderPreservingMap)) {
          continue;
        }

        foreach (var gameObject in zOrderingGroup.GameObjects) {
          // Translate the game object's z order via the map.
          var key = ZOrders[gameObject];
          var newSortingOrder = zOrderingGroup.OrderPreservingMap.Apply(key);
          // Update game object's sorting order.
          SetSortingOrder(gameObject, newSortingOrder);
        }
      }
    }
  }
}  // class Google.Maps.Unity.RenderOrderManger
