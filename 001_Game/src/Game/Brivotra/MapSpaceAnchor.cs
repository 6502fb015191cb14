/*
 * Moves along an IV3Path by accumulated length, facing along the path tangent. With m_bWonder set
 * the direction flips at each end, so the anchor goes back and forth; OnAttach restarts it at the
 * start moving forward.
 */
using UnityEngine;


namespace Game.Brivotra
{
	public class MapSpaceAnchor : BasicModelAnchor
	{
		IV3Path m_IV3Path;

		Vector3 m_point;
		Vector3 m_tagent;
		float m_length;
		int m_wonderParam;

		float m_fltSpeed;
		bool m_bWonder;

		public MapSpaceAnchor(IV3Path pPath, float fltSpeed, bool bWonder)
		{
			m_IV3Path = pPath;
			m_fltSpeed = fltSpeed;
			m_bWonder = bWonder;
		}

		public override AnchorMoment frameType
		{
			get { return AnchorMoment.CurFrame; }
		}

		public override Vector3 position
		{
			get
			{
				return m_point;
			}
		}

		public override Quaternion rotation
		{
			get
			{
				if (m_wonderParam > 0)
				{
					return Quaternion.LookRotation(m_tagent.normalized);
				}
				else 
				{
					// Negating the tangent while moving back keeps the anchor facing its direction
					// of travel.
					return Quaternion.LookRotation(-m_tagent.normalized);
				}
			}
		}

		public override void OnAttach()
		{
			m_length = 0;
			m_point = Vector3.zero;
			m_tagent = Vector3.zero;
			m_wonderParam = 1;
		}

		public override bool OnRender(float curTime, float tick)
		{
			m_length += m_fltSpeed * tick * m_wonderParam;

			if (m_bWonder)
			{
				// Path length 10, speed 4 and tick 0.5 give lengths 2, 4, 6, 8, 10, then the
				// direction flips and the next value is 8.
				if (m_wonderParam > 0 && m_length >= m_IV3Path.fltLength)
				{
					m_length = m_IV3Path.fltLength;
					m_wonderParam = -1;
				}
				else if (m_wonderParam < 0 && m_length <= 0)
				{
					m_length = 0;
					m_wonderParam = 1;
				}
			}

			m_IV3Path.GetPoint(m_length, out m_point, out m_tagent);

			return true;
		}
	}
}
