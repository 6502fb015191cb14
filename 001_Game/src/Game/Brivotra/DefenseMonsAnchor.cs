/*
 * Follows a sprite with FrameCenterAnchor's interpolated x and z, sets y to the ground under the
 * sprite plus an extra height, and keeps identity rotation instead of the sprite's heading.
 */
using UnityEngine;


namespace Game.Brivotra
{
	public class DefenseMonsAnchor : FrameCenterAnchor
	{
		float m_fltHeight;
		float m_fltDistance;

		NxSpriteObj m_objSprite;
        
		public DefenseMonsAnchor(NxSpriteObj objSprite, float fltDistance)
			: base(objSprite)
		{
			m_objSprite = objSprite;
			m_fltDistance = fltDistance;
            // The two-argument form puts the anchor right on the terrain, with no extra height.
            m_fltHeight = 0;
		}

        public DefenseMonsAnchor(NxSpriteObj objSprite, float fltDistance, float fltHeight)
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
                    // Example: view y 2, terrain altitude 3 and m_fltHeight 1.5 give y 6.5.
                    return new Vector3(pos.x, m_objSprite.mapObj.m_view.position.y + m_objSprite.mapObj.terrain.PositionToAltitude(m_objSprite.position) + m_fltHeight, base.position.z);
                }
                
                // Until the sprite has a map object there is no terrain to read, so the anchor
                // sits at the origin.
                return Vector3.zero;
			}
		}

		public override Quaternion rotation
		{
			get
			{
				return Quaternion.identity;
			}
		}

        /// <summary>
        /// These overrides pass straight through, so interpolation timing is FrameCenterAnchor's.
        /// </summary>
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
