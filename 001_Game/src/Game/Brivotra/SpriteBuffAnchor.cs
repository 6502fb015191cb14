/*
 * Anchors a buff effect at the sprite's world position raised by its height, facing its heading.
 * With a buff time other than -1, OnProcess adds up ticks after attach and, once the total reaches
 * that time, asks the sprite's SpriteViewLogic to remove the buff view with this anchor's key. A
 * buff time of -1 leaves removal to other code.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class SpriteBuffAnchor : BasicModelAnchor
    {
        NxSpriteObj m_objSprite;
        // buff所带的时间ts时间参数
        private float buffTime;
        /// <summary>
        /// Seconds of processing since OnAttach; used only for timed buffs.
        /// </summary>
        private float timeCount;
        private int intBuffKey;
        public SpriteBuffAnchor(NxSpriteObj objSprite,int key, float time)
        {
            m_objSprite = objSprite;
            intBuffKey = key;
            buffTime = time;
        }

        public override AnchorMoment frameType
        {
            get { return AnchorMoment.CurFrame; }
        }

        /// <summary>
        /// buff锚点挂的位置，现用于美术施法特效
        /// </summary>
        public override Vector3 position
        {
            get
            {
                if (m_objSprite.mapObj != null)
                {
                    Vector3 v = m_objSprite.mapObj.terrain.PositionToView(m_objSprite.position);
                    // Negative sprite heights add nothing, so the point never sinks below the
                    // ground position.
                    v.y += 0 > m_objSprite.height ? 0 : m_objSprite.height;
                    return v;
                }
                else
                    return Vector3.zero;
            }
        }

        public override Quaternion rotation
        {
            get
            {
                Vector3 v = new Vector3(m_objSprite.header.x, 0, m_objSprite.header.y);
                if (v != Vector3.zero)
                {
                    Quaternion rot = Quaternion.LookRotation(v);
                    return rot;
                }
                else
                    return Quaternion.identity;
            }
        }

        /// <summary>
        /// buff锚点被捆绑到实体时调用
        /// </summary>
        public override void OnAttach()
        {
            base.OnAttach();
            //如果buffts有剩余生效时间，则记录时间，准备销毁
            if (buffTime!=-1)
            {
                timeCount = 0f;
            }
        }

        /// <summary>
        /// buff判断是否处于待销毁状态
        /// </summary>
        /// <param name="curTime"></param>
        /// <param name="tick"></param>
        public override void OnProcess(float curTime, float tick)
        {
            base.OnProcess(curTime, tick);
            if (buffTime != -1)
            {
                // Counted in processing ticks: with buffTime 3 and ticks of 0.1 the removal is
                // requested on the 30th call.
                timeCount+=tick;
                if (timeCount>=buffTime)
                {
                    SpriteViewLogic logicSpriteView = m_objSprite.logic<SpriteViewLogic>(LogicGroup.View);
                    // Without a view logic nothing is removed.
                    if (logicSpriteView != null)
                    {
                        logicSpriteView.RemoveBuffView(intBuffKey);
                    }
                }
            }
        }
    }
}
