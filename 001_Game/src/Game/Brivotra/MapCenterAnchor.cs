/*
 * Reports a map object's position directly with identity rotation, while OnProcess measures its
 * speed and OnRender moves a separate m_modelPosition toward it at that speed.
 */
using UnityEngine;


namespace Game.Brivotra
{
	public class MapCenterAnchor : BasicModelAnchor
	{
		Vector3 m_lastPosition = Vector3.zero;
		Vector3 m_modelPosition = Vector3.zero;
		Vector3 m_modelHeder = Vector3.zero;
		float m_fltSpeed;

		NxMapObj m_objMap;

		public MapCenterAnchor(NxMapObj objMap)
		{
			m_objMap = objMap;
		}

		public override AnchorMoment frameType
		{
			get { return AnchorMoment.CurFrame; }
		}

		public override Vector3 position
		{
			get
			{
				return m_objMap.position;
			}
		}

		public override Quaternion rotation
		{
			get
			{
				return Quaternion.identity;
			}
		}

		public override void OnProcess(float curTime, float tick)
		{
			if (Vector3.zero != m_objMap.position)
			{
				// Speed changes only when the object moved, so a still object keeps the last
				// measured speed.
				if (m_lastPosition != m_objMap.position)
				{
					m_fltSpeed = (m_objMap.position - m_lastPosition).magnitude / tick;
				}
				m_lastPosition = m_objMap.position;
			}
		}

		public override bool OnRender(float curTime, float tick)
		{
			if (m_modelPosition != m_objMap.position)
			{
				Vector2 speed = (m_objMap.position - m_modelPosition).normalized * m_fltSpeed * tick;
				// Within one step the model snaps onto the target: speed 5 and tick 0.1 give a
				// step of 0.5, so 0.3 away snaps.
				if (speed.magnitude < (m_objMap.position - m_modelPosition).magnitude)
				{
					m_modelPosition += (m_objMap.position - m_modelPosition).normalized * m_fltSpeed * tick;
				}
				else
				{
					m_modelPosition = m_objMap.position;
				}
			}
			return true;
		}
	}
}
