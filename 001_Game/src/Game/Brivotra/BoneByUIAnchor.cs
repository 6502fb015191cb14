/*
 * Tracks a named bone of a host model in late-frame timing, storing each position read from it so
 * the value persists when the bone cannot be found. Rotation ignores the bone and follows the main
 * camera.
 */
using UnityEngine;

namespace Game.Brivotra
{
	public class BoneByUIAnchor : BasicModelAnchor
	{
		Vector3 m_position = Vector3.zero;
		private Transform m_parentBoneObj;
		private string m_strParentBoneAnchor = string.Empty;

		private GameItemModel m_modelHost;

		public BoneByUIAnchor(GameItemModel hostModel, string parentBoneAnchor)
		{
			m_modelHost = hostModel;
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
				if (null == m_parentBoneObj)
				{
					// A null anchor name skips the lookup entirely, leaving the stored position in
					// use.
					if (null != m_strParentBoneAnchor && null != m_modelHost && null != m_modelHost.gameItem)
					{
						m_parentBoneObj = GetGameObjChild(m_modelHost.gameItem.transform.gameObject, m_strParentBoneAnchor);
					}
				}
                if (m_parentBoneObj != null)
                {
                    m_position = m_parentBoneObj.position;
                }
				// Before the first successful lookup this is Vector3.zero.
				return m_position;
			}
		}

		public override Quaternion rotation
		{
			get
			{
				// Looking along the camera's forward axis makes the anchor face the same way as
				// the camera.
				return Quaternion.LookRotation(Camera.main.transform.forward);
			}
		}

		private Transform GetGameObjChild(GameObject rootObj, string strChildName)
		{
			Transform[] trFormChilds = rootObj.GetComponentsInChildren<Transform>(true);
			foreach (Transform tr in trFormChilds)
			{
				if (tr.name == strChildName)
				{
                    return tr;
				}
			}
			return rootObj.transform;
		}
	}
}
