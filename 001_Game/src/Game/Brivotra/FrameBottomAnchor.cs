/*
 * Follows a sprite with FrameCenterAnchor's interpolated x and z and smoothed heading, taking y
 * from the sprite's sufface value plus an extra height instead of a terrain lookup.
 */
using UnityEngine;


namespace Game.Brivotra
{
	public class FrameBottomAnchor : FrameCenterAnchor
	{
		float m_fltHeight;
		float m_fltDistance;

		NxSpriteObj m_objSprite;

		public FrameBottomAnchor(NxSpriteObj objSprite, float fltDistance)
			: base(objSprite)
		{
			m_objSprite = objSprite;
			m_fltDistance = fltDistance;
			m_fltHeight = 0;
		}

		public FrameBottomAnchor(NxSpriteObj objSprite, float fltDistance, float fltHeight)
			: base(objSprite)
		{
			m_objSprite = objSprite;
			m_fltDistance = fltDistance;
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
				if (m_objSprite.mapObj != null)
				{
                    var pos = base.position;
                    // With view y 0, sufface 4 and m_fltHeight 0.5 the anchor sits at y 4.5.
                    return new Vector3(pos.x, m_objSprite.mapObj.m_view.position.y + m_objSprite.sufface + m_fltHeight, base.position.z);
				}

				return Vector3.zero;
			}
		}

		public override Quaternion rotation
		{
			// Using the base rotation keeps the anchor turning with the sprite's smoothed heading.
			get { return base.rotation; }
		}

		public override void OnProcess(float curTime, float tick)
		{
			base.OnProcess(curTime, tick);
		}

		public override bool OnRender(float curTime, float tick)
		{
			return base.OnRender(curTime, tick);
		}

		public override void OnDetach()
		{
			base.OnDetach();
		}
	}
}
