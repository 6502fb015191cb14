/*
 * Places an attached model so that one of its bones lands on a bone of a host model, in late-frame
 * timing. Each bone is looked up by name on the first read that finds its model's gameItem, then
 * cached; an empty name stands for the model's root transform. position offsets the target bone by
 * the attached bone's distance from its own root, and reading rotation writes the host bone's
 * rotation onto the attached model.
 */
using UnityEngine;

namespace Game.Brivotra
{
	public class BoneByBoneAnchor : BasicModelAnchor
	{
		private Transform m_parentBoneObj;
		private string m_strParentBoneAnchor = string.Empty;
		
		private Transform m_childBoneObj;
		private string m_strChildBoneAnchor = string.Empty;

		private GameItemModel m_modelHost;
		private GameItemModel m_modelAttach;

		public BoneByBoneAnchor(GameItemModel hostModel, string parentBoneAnchor, GameItemModel modelAttach, string childBoneAnchor = "")
		{
			m_modelHost = hostModel;
			m_strParentBoneAnchor = parentBoneAnchor;

			m_modelAttach = modelAttach;
			m_strChildBoneAnchor = childBoneAnchor;
		}

		public override AnchorMoment frameType
		{
			get { return AnchorMoment.LateFrame; }
		}

		public override Vector3 position
		{
			get
			{
				// Until the lookup succeeds the field stays null, so a missing gameItem is retried
				// on the next read and the getter returns Vector3.zero meanwhile.
				if (null == m_parentBoneObj)
				{
                    if (string.Empty == m_strParentBoneAnchor)
                    {
                        if (null != m_modelHost.gameItem)
                        {
                            m_parentBoneObj = m_modelHost.gameItem.transform;
                        }
                    }
                    else
                    {
                        if (null != m_modelHost.gameItem)
                        {
                            m_parentBoneObj = GetGameObjChild(m_modelHost.gameItem.transform.gameObject, m_strParentBoneAnchor);
                        }
                    }
				}
				if (null == m_childBoneObj)
				{
                    if (string.Empty == m_strChildBoneAnchor)
                    {
                        if (null != m_modelAttach.gameItem)
                        {
                            m_childBoneObj = m_modelAttach.gameItem.transform;
                        }
                    }
                    else
                    {
                        if (null != m_modelAttach.gameItem)
                        {
                            m_childBoneObj = GetGameObjChild(m_modelAttach.gameItem.transform.gameObject, m_strChildBoneAnchor);
                        }
                    }
				}
				if (null != m_parentBoneObj && null != m_childBoneObj && null != m_modelAttach.gameItem)
				{
					// Subtracting the child bone's offset from the attached root puts the root
					// where the child bone meets the parent bone: parent at (5,2,0), child at
					// (1,1,0) and root at (0,0,0) give (4,1,0), which brings the child to (5,2,0)
					// if rotation is unchanged.
					return m_parentBoneObj.position - (m_childBoneObj.position - m_modelAttach.gameItem.transform.position);
				}
				return Vector3.zero;
			}
		}

		public override Quaternion rotation
		{
			get
			{
				if (null == m_parentBoneObj)
				{
                    if (string.Empty == m_strParentBoneAnchor)
                    {
                        if (null != m_modelHost.gameItem)
                        {
                            m_parentBoneObj = m_modelHost.gameItem.transform;
                        }
                    }
                    else
                    {
                        if (null != m_modelHost.gameItem)
                        {
                            // Here the name goes through Transform.FindChild, not the descendant
                            // search used by position; both getters share the cached fields, so
                            // whichever runs first decides the lookup.
                            m_parentBoneObj = m_modelHost.gameItem.transform.FindChild(m_strParentBoneAnchor);
                        }
                    }
				}
				if (null == m_childBoneObj)
				{
                    if (string.Empty == m_strChildBoneAnchor)
                    {
                        if (null != m_modelAttach.gameItem)
                        {
                            m_childBoneObj = m_modelAttach.gameItem.transform;
                        }
                    }
                    else
                    {
                        if (null != m_modelAttach.gameItem)
                        {
                            m_childBoneObj = m_modelAttach.gameItem.transform.FindChild(m_strChildBoneAnchor);
                        }
                    }
				}
				if (null != m_parentBoneObj && null != m_childBoneObj && null != m_modelAttach.gameItem)
				{
					// The attached bone takes the parent bone's rotation, and RotateTowards with
					// float.MaxValue as the step turns the attached root fully onto it in one
					// call.
					m_childBoneObj.rotation = m_parentBoneObj.rotation;

					m_modelAttach.gameItem.transform.rotation = 
						Quaternion.RotateTowards(m_modelAttach.gameItem.transform.rotation, m_parentBoneObj.rotation, float.MaxValue);

                    return m_modelAttach.gameItem.transform.rotation;
				}
				return Quaternion.identity;
			}
		}

		private Transform GetGameObjChild(GameObject rootObj, string strChildName)
		{
			// Without includeInactive, inactive descendants are skipped; the array includes
			// rootObj itself, and the first name match in it wins.
			Transform[] trFormChilds = rootObj.GetComponentsInChildren<Transform>();
			foreach (Transform tr in trFormChilds)
			{
				if (tr.name == strChildName)
				{
					return tr;
				}
			}
			// No match falls back to the root, which is then cached, so the name is not searched
			// again.
			return rootObj.transform;
		}
	}
}
