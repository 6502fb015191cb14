/*
 * On start, writes a fixed vertical force into the sprite's force-logic taken state and sets its
 * vertical rate to zero. Sprites without force logic are skipped, and nothing happens per tick or
 * at end.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class BulletDuringPerfrom : BasicDuringPerfrom
    {
        private float m_fltVerForce;

        public BulletDuringPerfrom(float fltVerForce)
        {
            m_fltVerForce = fltVerForce;
        }

        public override void OnStart(NxSpriteObj objSpirit)
        {
            SpriteForceLogic force = objSpirit.logic<SpriteForceLogic>(LogicGroup.Force);
            if (null != force)
            {
                TakenMVo taken = force.m_Taken;
                taken.fltVerForce = m_fltVerForce;
                taken.fltVerRate = 0.0f;
            }
        }

        public override void OnProcess(NxSpriteObj objSpirit, float curTime, float deltaTime, float tick)
        {
        }

        public override void OnEnd(NxSpriteObj objSpirit)
        {
        }
    }
}
