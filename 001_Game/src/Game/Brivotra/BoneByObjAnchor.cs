/*
 * Follows a named bone on a host given as a GameItemModel, as a view looked up by key from a
 * SpriteViewLogic, or as a bare GameObject. Each read of position, and of rotation while
 * m_bRotation is true, runs UpdateObj, which resolves the host step by step and caches the bone
 * once found.
 */
using UnityEngine;

namespace Game.Brivotra
{
	public class BoneByObjAnchor : BasicModelAnchor
	{
		private Transform m_parentBoneObj;
		private string m_strParentBoneAnchor = string.Empty;

		private bool m_bRotation = true;

		private GameObject m_modelHost;
		private GameItemModel m_modelHostItem;
		private SpriteViewLogic m_modelHostModel;
		private int viewKey;

		public BoneByObjAnchor(GameItemModel hostItem, string parentBoneAnchor, bool bRotation = true)
		{
			m_modelHostModel = null;
			m_modelHostItem = hostItem;
			m_strParentBoneAnchor = parentBoneAnchor;
			m_bRotation = bRotation;
		}

		/// <summary>
		/// Only the key is stored here; UpdateObj calls GetView with it and retries on later reads
		/// while the result is null.
		/// </summary>
		public BoneByObjAnchor(SpriteViewLogic hostModel, int key, string parentBoneAnchor, bool bRotation = true)
		{
			m_modelHostModel = hostModel;
			m_modelHostItem = null;
			viewKey = key;
			m_strParentBoneAnchor = parentBoneAnchor;
			m_bRotation = bRotation;
		}

		/// <summary>
		/// m_bRotation keeps its initializer value of true in this form.
		/// </summary>
		public BoneByObjAnchor(GameObject hostObj, string parentBoneAnchor)
		{
			m_modelHostModel = null;
			m_modelHostItem = null;
			m_modelHost = hostObj;
			m_strParentBoneAnchor = parentBoneAnchor;
		}

		public override AnchorMoment frameType
		{
			get { return AnchorMoment.LateFrame; }
		}

		public override Vector3 position
		{
			get
			{
				UpdateObj();
				return null != m_parentBoneObj ? m_parentBoneObj.position : Vector3.zero;
			}
		}

		public override Quaternion rotation
		{
			get
			{
				if (m_bRotation)
				{
					UpdateObj();
					return null != m_parentBoneObj ? m_parentBoneObj.rotation : Quaternion.identity;
				}

				return Quaternion.identity;
			}
		}

		void UpdateObj()
		{
			if (m_modelHostItem == null && m_modelHostModel != null)
			{
				m_modelHostItem = m_modelHostModel.GetView<GameItemModel>(viewKey);
			}
			if (m_modelHostItem != null && m_modelHostItem.gameItem != null)
			{
				m_modelHost = m_modelHostItem.gameItem.gameObject;
			}
			// m_modelHost is refreshed from gameItem on every call, but the bone is looked up only
			// while m_parentBoneObj is null, so a found bone stays cached.
			if (null == m_parentBoneObj && null != m_modelHost)
			{
				if (string.Empty == m_strParentBoneAnchor)
				{
					m_parentBoneObj = m_modelHost.transform;
				}
				else
				{
					m_parentBoneObj = GetGameObjChild(m_modelHost, m_strParentBoneAnchor);
				}
			}
		}

		private Transform GetGameObjChild(GameObject rootObj, string strChildName)
		{
			// Passing true includes inactive descendants; with no name match the root transform is
			// returned and cached.
			Transform[] trFormChilds = rootObj.GetComponentsInChildren<Transform>(true);
			for (int i = 0; i < trFormChilds.Length; ++i)
			{
				if (trFormChilds[i].name == strChildName)
				{
					return trFormChilds[i];
				}
			}
			return rootObj.transform;
		}
	}
}
