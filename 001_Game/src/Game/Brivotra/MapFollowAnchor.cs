/*
 * Chases a host model from a start point at fixed speed, both raised by a height offset, and stops
 * moving once close. rotation faces the last step, or copies the host's rotation when the anchor
 * did not move.
 */
using UnityEngine;


namespace Game.Brivotra
{
	public class MapFollowAnchor : BasicModelAnchor
	{
		const float m_OverlappingParam = 0.25f;
		GameItemModel m_modleHost;

		Vector3 m_startPos;

		Vector3 m_curPos;
		Vector3 m_lastPos;

		float m_fltSpeed;

		Vector3 m_height;

		public MapFollowAnchor(GameItemModel modelHost, Vector3 startPos, float speed, float height = 1.0f)
		{
			m_modleHost = modelHost;
			m_startPos = startPos;
			m_fltSpeed = speed;
			m_height = new Vector3(0, height, 0);
		}

		public override AnchorMoment frameType
		{
			get { return AnchorMoment.CurFrame; }
		}

		public override Vector3 position
		{
			get
			{
				return m_curPos;
			}
		}

		public override Quaternion rotation
		{
			get
			{
				var delt = m_curPos - m_lastPos;
				if (delt == Vector3.zero)
				{
					if (null != m_modleHost.gameItem)
					{
						return m_modleHost.gameItem.transform.rotation;
					}
					return Quaternion.identity;
				}
				else
				{
					return Quaternion.LookRotation(delt.normalized);
				}
			}
		}

		public override void OnAttach()
		{
            // Both positions start equal, so rotation copies the host until the first step.
            m_curPos = m_startPos + m_height;
            m_lastPos = m_startPos + m_height;
		}

		public override bool OnRender(float curTime, float tick)
		{
			// The test uses the previous position, and returns false without moving.
			if (isOverlapping(m_lastPos, m_modleHost.position + m_height))
			{
				return false;
			}

			m_lastPos = m_curPos;
			// 缓慢过去
			m_curPos += (m_modleHost.position + m_height - m_curPos).normalized * m_fltSpeed * tick;

			return true;
		}

		/// <summary>
		/// 判断两个坐标是否重叠
		/// </summary>
		private bool isOverlapping(Vector3 pos_a, Vector3 pos_b)
		{
			Vector3 delt = pos_b - pos_a;
			float distance = delt.x * delt.x + delt.y * delt.y + delt.z * delt.z;

			// Squared distance against 0.25 means within 0.5 units; offset (0.3,0.4,0) gives
			// exactly 0.25 and counts as overlapping.
			if (distance > m_OverlappingParam)
			{
				return false;
			}
			return true;
		}
	}
}
