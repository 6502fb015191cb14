/*
 * Holds a fixed map point and heading, converting the point to view space on each position read
 * and raising it by m_fltHeight.
 */
using UnityEngine;


namespace Game.Brivotra
{
	public class MapSuffaceAnchor : BasicModelAnchor
	{
		NxMapObj m_objMap;
		Vector2 m_position;
		Vector2 m_header;
		float m_fltHeight;

		public MapSuffaceAnchor(NxMapObj objMap, Vector2 postion, Vector2 header, float fltHeight)
		{
			m_objMap = objMap;
			m_position = postion;
			m_header = header;
			m_fltHeight = fltHeight;
		}

		public override AnchorMoment frameType
		{
			get { return AnchorMoment.CurFrame; }
		}

		public override Vector3 position
		{
			get
			{
				if (m_objMap != null)
				{
					Vector3 pos = m_objMap.terrain.PositionToView(m_position);
					return new Vector3(pos.x, pos.y + m_fltHeight, pos.z);
				}

				return Vector3.zero;
			}
		}

		public override Quaternion rotation
		{
			get
			{
				// The 2D heading maps onto x and z; a zero heading falls back to (1,0,1), halfway
				// between +x and +z.
				if (Vector2.zero != m_header)
				{
					return Quaternion.LookRotation(new Vector3(m_header.x, 0, m_header.y));
				}
				else
				{
					return Quaternion.LookRotation(new Vector3(1, 0, 1));
				}
			}
		}
	}
}
