/*
 * Renders a top-down mask of map features into a temporary texture sized to a terrain's alphamap,
 * then passes that texture to event handlers that paint the terrain's alpha maps. PaintTerrain
 * briefly activates hidden feature objects for the tile and its neighbors, renders them through
 * the shared mask camera, and hides them again. It also queues the texture's release on the
 * tile-load finalizer. The returned coroutine raises AlphaMapsNeedPaint and advances any painting
 * coroutine a handler supplies, one frame per step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Google.Maps.Coord;
using Google.Maps.Event;
using Google.Maps.Unity;
using Google.Maps.Util;
using UnityEngine;

namespace Google.Maps.Terrain.Painting
{
	internal class TerrainPaintingManager
	{
		private readonly Camera FeatureMaskCamera;
		private readonly GameObject FeatureMaskCameraObject;
		private readonly TerrainEvents TerrainEvents;
		private readonly GameObjectManager GameObjectManager;

		public TerrainPaintingManager(TerrainEvents terrainEvents, GameObjectManager gameObjectManager)
		{
			FeatureMaskCameraObject = Google.Maps.Util.PreviewUtils.CreatePreviewableGameObject();
			FeatureMaskCamera = FeatureMaskCameraObject.AddComponent<Camera>();
			FeatureMaskCamera.depth = 1;
			FeatureMaskCamera.orthographic = true;
			// Kept disabled so it renders only on the explicit Render call in
			// RenderFeatureMaskToTexture, not every frame.
			FeatureMaskCamera.enabled = false;

			TerrainEvents = terrainEvents;
			GameObjectManager = gameObjectManager;
		}

		public void Destroy()
		{
			Google.Maps.Util.PreviewUtils.Destroy(FeatureMaskCameraObject);
		}

		public IEnumerator PaintTerrain(UnityEngine.Terrain terrain, TerrainTile terrainTile, TerrainStyle terrainStyle, ValueWrapper<Action> tileLoadFinalizer)
		{
			RenderTextureDescriptor maskTextureDescriptor = new RenderTextureDescriptor(
				terrain.terrainData.alphamapResolution,
				terrain.terrainData.alphamapResolution,
				RenderTextureFormat.ARGB32, 16
			);

			var args = new WillCreateFeatureMaskTextureArgs(maskTextureDescriptor);
			// Handlers may change the descriptor, and the texture is allocated from whatever
			// descriptor the args hold once the event returns.
			TerrainEvents.WillCreateFeatureMaskTexture.Invoke(args);
			var featureMaskTexture = RenderTexture.GetTemporary(args.FeatureMaskRenderTextureDescriptor);

			var revealed = new List<GameObject>();
			// Neighbor tiles are included so that features crossing the tile edge appear in the
			// mask. The revealed list holds only objects that were inactive, so exactly those are
			// deactivated again after rendering.
			UnHideAllFeatures(terrainTile.TileCoord, revealed);
			foreach (var coord in GetTerrainDependencies(terrainTile.TileCoord))
			{
				UnHideAllFeatures(coord, revealed);
			}
			RenderFeatureMaskToTexture(terrain.gameObject.transform.position, terrain.terrainData.size.x, terrainStyle.TerrainPaintingLayer, featureMaskTexture);
			foreach (var gameObject in revealed)
			{
				gameObject.SetActive(false);
			}

			// The texture must outlive this method because the painting coroutine reads it, so it
			// is released when the tile-load finalizer runs.
			tileLoadFinalizer.Value += () =>
			{
				RenderTexture.ReleaseTemporary(featureMaskTexture);
			};
			return PaintTerrainRoutine(terrain, featureMaskTexture, tileLoadFinalizer);
		}

		private void UnHideAllFeatures(TileCoord coord, List<GameObject> revealed)
		{
			var allFeatures = GameObjectManager.GameObjectsForTile(coord);
			if (allFeatures == null)
			{
				return;
			}

			foreach (var gameObjectKVP in allFeatures)
			{
				if (!gameObjectKVP.Value.activeSelf)
				{
					gameObjectKVP.Value.SetActive(true);
					revealed.Add(gameObjectKVP.Value);
				}
			}
		}

		private IEnumerator PaintTerrainRoutine(UnityEngine.Terrain terrain, RenderTexture featureMaskTexture, ValueWrapper<Action> tileLoadFinalizer)
		{
			Action<Action> registerFinalizer = (finalizer) =>
			{
				// Removing before adding keeps the same finalizer from being registered twice.
				tileLoadFinalizer.Value -= finalizer;
				tileLoadFinalizer.Value += finalizer;
			};
			var args = new AlphaMapsNeedPaintArgs(terrain, featureMaskTexture, registerFinalizer);
			TerrainEvents.AlphaMapsNeedPaint.Invoke(args);

			IEnumerator handlerCoroutine = args.PaintingCoroutine;
			if (handlerCoroutine == null)
			{
				yield break;
			}
			// Nested values yielded by the handler's coroutine are not forwarded; each step simply
			// waits one frame.
			while (handlerCoroutine.MoveNext())
			{
				yield return null;
			}
		}

		/// <summary>
		/// Prepares and renders the Feature masks based on the tile Bounds, rendering only
		/// the elements on the TerrainPaintingLayer.
		/// </summary>
		private void RenderFeatureMaskToTexture(Vector3 tilePosition, float tileSize, int renderLayer, RenderTexture texture)
		{
			FeatureMaskCamera.enabled = true;
			FeatureMaskCamera.targetTexture = texture;
			FeatureMaskCamera.cullingMask = 1 << renderLayer;
			FeatureMaskCamera.aspect = 1;
			FeatureMaskCamera.allowMSAA = false;
			// Orthographic size is half the visible height, so a 100-unit tile gives size 50, with
			// the camera centered at x+50, z+50.
			FeatureMaskCamera.orthographicSize = tileSize / 2;
			FeatureMaskCamera.transform.position = new Vector3(
				tilePosition.x + (tileSize / 2),
				1000,
				tilePosition.z + (tileSize / 2));
			// The camera sits at height 1000 looking straight down, so a far plane of 1100
			// captures features down to y = -100.
			FeatureMaskCamera.farClipPlane = 1100;
			FeatureMaskCamera.transform.rotation = Quaternion.Euler(new Vector3(90, 0, 0));

			TerrainEvents.FeatureMaskPreRender.Invoke(new FeatureMaskPreRenderArgs(FeatureMaskCamera));
			FeatureMaskCamera.Render();
			FeatureMaskCamera.enabled = false;
		}

		public TileCoord[] GetTerrainDependencies(TileCoord coord)
		{
			// Paintings require the full set of Neighbors.
			return coord.Neighbors(includeSelf: true);
		}
	}
}
