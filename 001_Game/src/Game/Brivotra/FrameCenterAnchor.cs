/*
 * Smooths a sprite's movement between logic ticks for rendering. OnAttach snapshots position,
 * heading and altitude; OnProcess rewinds the displayed values to the previous logic state and
 * derives speeds toward the new one; OnRender advances them by wall-clock time since the last call
 * of either, shared through m_updateTime. position adds these values to the map view's position.
 */
using UnityEngine;


namespace Game.Brivotra
{
	public class FrameCenterAnchor : BasicModelAnchor
	{
		Vector2 m_horizFace = Vector2.zero;

		Vector2 m_lastPosition = Vector2.zero;
		Vector2 m_modelPosition = Vector2.zero;
		Vector2 m_modelHeder = Vector2.zero;
		float m_horizSpeed;
		float m_vertiSpeed;

		float m_lastAltitude;
		float m_modelAltitude;

		NxSpriteObj m_objSprite;
		NxMapModel m_mapModel;
		float m_updateTime;

		Vector3 m_forward = Vector3.zero;
		Vector3 m_mapModelPos = Vector3.zero;

		public FrameCenterAnchor(NxSpriteObj objSprite)
		{
			m_objSprite = objSprite;
		}

		public override AnchorMoment frameType
		{
			get { return AnchorMoment.CurFrame; }
		}

		public override Vector3 position
		{
			get
			{
				if (m_mapModel == null)
				{
					if (m_objSprite.mapObj != null)
					{
						m_mapModel = m_objSprite.mapObj.m_view;
					}
				}
				else
				{
					// Map coordinates are 2D, so the Vector2's y becomes world z and the smoothed
					// altitude supplies world y.
					m_mapModelPos.x = m_mapModel.position.x + m_modelPosition.x;
					m_mapModelPos.y = m_mapModel.position.y + m_modelAltitude;
					m_mapModelPos.z = m_mapModel.position.z + m_modelPosition.y;
					return m_mapModelPos;
				}

				// The first read only caches the map view and returns zero.
				return Vector3.zero;
			}
		}

		public override Quaternion rotation
		{
			get
			{
				if (m_modelHeder != Vector2.zero)
				{
					m_forward.x = m_modelHeder.x;
					m_forward.z = m_modelHeder.y;
					Quaternion a = Quaternion.LookRotation(m_forward);
                    return a;
				}
				return Quaternion.identity;
			}
		}

		public override void OnAttach()
		{
			m_modelPosition = m_objSprite.position;
			m_lastPosition = m_modelPosition;
			m_modelHeder = m_objSprite.header;

			m_modelAltitude = m_objSprite.altitude;
			m_lastAltitude = m_objSprite.altitude;
			base.OnAttach();
		}

		public override void OnProcess(float curTime, float tick)
		{
			m_updateTime = Time.time;
			// The displayed model trails one tick: (0,0) to (1,0) with tick 0.1 gives speed 10,
			// and a render 0.05 s later shows (0.5,0).
			m_modelPosition = m_lastPosition;
			// A zero sprite position is skipped, keeping the previous speed, direction and last
			// position.
			if (Vector2.zero != m_objSprite.position)
			{
				var delt = m_objSprite.position - m_lastPosition;
				if (delt.magnitude != 0)
				{
					m_horizSpeed = delt.magnitude / tick;
					m_horizFace = delt.normalized;
				}
				else
				{
					m_horizSpeed = 0;
					m_horizFace = Vector2.zero;
				}
				m_lastPosition = m_objSprite.position;
			}

            m_modelAltitude = m_lastAltitude;
			if (m_lastAltitude != m_objSprite.altitude)
			{
				m_vertiSpeed = (m_objSprite.altitude - m_modelAltitude) / tick;
                
            }
            else
            {
                m_vertiSpeed = 0;
            }
			m_lastAltitude = m_objSprite.altitude;
		}

		public override bool OnRender(float curTime, float tick)
		{
			// The passed tick is replaced by the time since the last OnProcess or OnRender.
			tick = Time.time - m_updateTime;
			m_updateTime = Time.time;

			if (0 < m_horizSpeed && Vector2.zero != m_horizFace)
			{
				m_modelPosition += m_horizSpeed * m_horizFace * tick;
			}

			if (m_vertiSpeed != 0)
			{
                m_modelAltitude += m_vertiSpeed * tick;
            }

			if (m_modelHeder != m_objSprite.header)
			{
				// Lerp clamps its factor to 1: with fixedDeltaTime 0.02 and 0.01 s elapsed the
				// heading moves halfway.
				m_modelHeder = Vector2.Lerp(m_modelHeder, m_objSprite.header, tick / Time.fixedDeltaTime);
			}
			return true;
		}

		public override void OnDetach()
		{
			base.OnDetach();
		}
	}
}
