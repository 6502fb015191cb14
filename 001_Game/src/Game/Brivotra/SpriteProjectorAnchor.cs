/*
 * Follows a child transform found by a fixed path under a game item's object, with a fixed
 * rotation of 90 degrees about X that turns the forward axis straight down. The child is searched
 * for on each read until it is found, then cached. Until the item, its object and the child all
 * exist, the position is Vector3.zero.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class SpriteProjectorAnchor : BasicModelAnchor
    {
        GameItemModel m_gameItemModel;
        Transform m_trans;

        private float m_fltDistance;

        public SpriteProjectorAnchor(GameItemModel objSprite, float fltDistance)
        {
            m_gameItemModel = objSprite;
            m_fltDistance = fltDistance;
        }

        public override AnchorMoment frameType
        {
            get { return AnchorMoment.CurFrame; }
        }

        public override Vector3 position
        {
            get
            {
                if (m_gameItemModel.gameItem == null || m_gameItemModel.gameItem.gameObject == null)
                    return Vector3.zero;
                GameObject go = m_gameItemModel.gameItem.gameObject;
                if (m_trans == null)
                {
                    m_trans = go.transform.FindChild("buff/mingzi");
                    if (m_trans == null)
                        return Vector3.zero;
                }
                return m_trans.position;
            }
        }

        public override Quaternion rotation
        {
            get
            {
                return Quaternion.AngleAxis(90, Vector3.right);
            }
        }
    }
}
