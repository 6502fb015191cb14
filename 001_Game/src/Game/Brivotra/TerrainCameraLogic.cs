/*
 * Holds per-region camera settings and steers the player-follow camera with them. When the player
 * sprite is added inside a region, a follow strategy is installed, or the existing one is aimed at
 * the region's target. When the player crosses into a region, the target is set with that region's
 * speed; crossing out of it frees the target. Sprites other than the player are ignored.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Game.Brivotra
{
	/// <summary>
	/// One camera region: its cells, the point the camera faces while the player is inside, and the
	/// speed used on entry.
	/// </summary>
	public class TerrainRegionCameraInfo
	{
		public string regionName;

		public MapCells cells;

		public Vector3 pos;

		public float speed;
	}

	public class TerrainCameraLogic : BasicMapLogic
	{
		private List<TerrainRegionCameraInfo> m_cameraInfoList = new List<TerrainRegionCameraInfo>();

		private Vector3 m_defaultCameraPos = default(Vector3);

		/// <summary>
		/// The caller's list is stored by reference, not copied.
		/// </summary>
		public TerrainCameraLogic(List<TerrainRegionCameraInfo> cameraInfoList, Vector3 defaultCameraPos) : base(true, true)
		{
			this.intLogicName = 6;
			this.m_cameraInfoList = cameraInfoList;
			this.m_defaultCameraPos = defaultCameraPos;
		}

		public override void OnStart()
		{
			base.OnStart();
		}

		public override void OnEnd()
		{
			base.OnEnd();
		}

		public override void OnProcess(float curTime, float tick)
		{
			base.OnProcess(curTime, tick);
		}

		public override void OnAddSprite(NxSpriteObj objSprite)
		{
			if (objSprite == SceneManager.Instance.player && objSprite.mapObj != null)
			{
				MapCell cell = objSprite.mapObj.terrain.PostionToCell(objSprite.position);
				for (int i = 0; i < this.m_cameraInfoList.Count; i++)
				{
					TerrainRegionCameraInfo terrainRegionCameraInfo = this.m_cameraInfoList[i];
					if (terrainRegionCameraInfo.cells.IsInCells(cell))
					{
						// If the current trunk strategy is not a player follower, a new one built
						// from the default position replaces it, and the region target is not
						// applied on this call. Otherwise the target is set with speed −1.
						FollowPlayerCameraStrategy followPlayerCameraStrategy = objSprite.mapObj.objScene.camera.GetTrunkStrategy() as FollowPlayerCameraStrategy;
						if (followPlayerCameraStrategy == null)
						{
							FollowPlayerCameraStrategy strategy = new FollowPlayerCameraStrategy(this.m_defaultCameraPos.x, this.m_defaultCameraPos.y, this.m_defaultCameraPos.z);
							SceneManager.Instance.scene.sceneObj.camera.ReplaceTruckStrategy(string.Empty, strategy, -1f);
						}
						else
						{
							followPlayerCameraStrategy.SetFaceTarget(terrainRegionCameraInfo.pos.x, terrainRegionCameraInfo.pos.y, terrainRegionCameraInfo.pos.z, -1f);
						}
					}
				}
			}
		}

		public override void OnSpritePosition(NxSpriteObj objSprite, Vector2 fromPostion, Vector2 toPosition)
		{
			if (objSprite == SceneManager.Instance.player)
			{
				MapCell cell = objSprite.mapObj.terrain.PostionToCell(fromPostion);
				MapCell cell2 = objSprite.mapObj.terrain.PostionToCell(toPosition);
				// Nothing happens while the player stays in one cell. On a cell change each region
				// is checked: the camera aims at a region the player enters and frees its target
				// for a region the player leaves.
				if (cell != cell2)
				{
					FollowPlayerCameraStrategy followPlayerCameraStrategy = SceneManager.Instance.player.mapObj.objScene.camera.GetTrunkStrategy() as FollowPlayerCameraStrategy;
					if (followPlayerCameraStrategy != null)
					{
						for (int i = 0; i < this.m_cameraInfoList.Count; i++)
						{
							TerrainRegionCameraInfo terrainRegionCameraInfo = this.m_cameraInfoList[i];
							if (!terrainRegionCameraInfo.cells.IsInCells(cell) && terrainRegionCameraInfo.cells.IsInCells(cell2))
							{
								followPlayerCameraStrategy.SetFaceTarget(terrainRegionCameraInfo.pos.x, terrainRegionCameraInfo.pos.y, terrainRegionCameraInfo.pos.z, terrainRegionCameraInfo.speed);
							}
							else if (terrainRegionCameraInfo.cells.IsInCells(cell) && !terrainRegionCameraInfo.cells.IsInCells(cell2))
							{
								followPlayerCameraStrategy.FreeTarget();
							}
						}
					}
				}
			}
		}
	}
}
