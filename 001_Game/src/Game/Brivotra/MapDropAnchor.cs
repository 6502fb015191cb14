/*
 * Moves an object along an arc from one map point to another at constant horizontal speed; the
 * constructor converts both points to view space and picks the launch speed so the arc peaks
 * halfway. OnProcess advances the arc and sets isAim on landing.
 */
using UnityEngine;


namespace Game.Brivotra
{
	public class MapDropAnchor : BasicModelAnchor
	{
		public bool isAim;		// 是否到达目的地

		NxMapObj m_objMap;

		Vector3 m_fromPos;
		Vector3 m_toPos;
		Vector3 m_currentPos;
		Vector3 m_direction;

		// 高度方向
		float m_fltHeight;		// 峰值高度
		float m_fltGravity;		// 重力参数
		float m_fltSpeed;		// 水平移动速度
		float m_fltCurrentHeight;
		float m_fltVerSpeed;	// 高度方向速度

		// fltSpeed：水平移动速度
		// gravity： 重力参数
		public MapDropAnchor(NxMapObj objMap, Vector2 fromPos, Vector2 toPos, float speed, float gravity = 48.0f)
		{
			m_objMap = objMap;
			m_fromPos = m_objMap.terrain.PositionToView(fromPos);
			m_toPos = m_objMap.terrain.PositionToView(toPos);
			m_fltSpeed = speed;
			m_fltGravity = gravity;

			// 计算垂直方向
			// distance 水平距离
			// time 会水平移动到目的的所需时间
			// upTime	=  time / 2
			// H 弹起最大高度
			// H = upTime*upTime*G / 2
			// H = time*time * G / 8
			// H = ((distance/speed)*(distance/speed)*G) / 8

			m_currentPos = m_fromPos;
			m_direction = (m_toPos - m_fromPos).normalized;
			float distance = (m_toPos - m_fromPos).magnitude;
			float time = distance / speed;
			float upTime = time / 2.0f;

			// Distance 6 and speed 3 give time 2 and upTime 1, so gravity 48 yields peak 24 and
			// launch speed 48.
			m_fltHeight = upTime * upTime * gravity / 2.0f;

			m_fltCurrentHeight = 0;
			m_fltVerSpeed = upTime * gravity;
		}

		public override AnchorMoment frameType
		{
			get { return AnchorMoment.CurFrame; }
		}

		public override Vector3 position
		{
			get
			{
				return m_currentPos + new Vector3(0, m_fltCurrentHeight, 0);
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
			Vector3 speed = m_fltSpeed * tick * m_direction;

			// Squared lengths snap onto the target once the next step would reach or pass it,
			// ending at height zero; equal from and to points finish on the first call.
			if (m_toPos == m_currentPos || (speed).sqrMagnitude >= (m_toPos - m_currentPos).sqrMagnitude)
			{
				m_currentPos = m_toPos;
				m_fltCurrentHeight = 0;
				isAim = true;
			}
			else
			{
				// 水平方向计算
				m_currentPos += speed;
				// 垂直方向速度计算
				m_fltVerSpeed -= m_fltGravity * tick;
				// 垂直方向高度计算
				m_fltCurrentHeight += m_fltVerSpeed * tick;
				isAim = false;
			}
		}

		public override bool OnRender(float curTime, float tick)
		{
			// All movement happens in OnProcess, so rendering changes nothing.
			return true;
		}
	}
}
