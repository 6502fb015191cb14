/*
 * Runs the boot-flight action when a sprite changes scene. On entry it tells the Lua side that the
 * jump and the flying sword are active, then keeps the sprite idle for a short delay. It plays the
 * up or down sword animation once both the body view and the sword view exist. The direction comes
 * from m_bootFly.bUp when the state is entered, and exit comes from m_bootFly.bBreak.
 */
using UnityEngine;

namespace Game.Brivotra
{
    /// 场景切换飞行动作
    public class AppearSceneChangeState : BasicAppearState
    {
        bool bUp;
        bool bPlayActive;
        LuaSpriteObj luaSprite;
        Vector2 vecHead = new Vector2(0, -1);
        string activeName = string.Empty;
        float delayTime = 0.2f;
        public AppearSceneChangeState()
        {
        }

        public override bool BreakCondition(float curTime, IState toState)
        {
            if (activeLogic.m_bootFly.bTrigger)
            {
                activeLogic.m_bootFly.bTrigger = false;
                // The direction is captured here, at entry time. It later picks the animation and
                // decides whether onEnd clears the jump flag.
                bUp = activeLogic.m_bootFly.bUp;
                return true;
            }
            return false;
        }

        public override StateChange onStart(float curTime)
        {
            luaSprite = SceneManager.Instance.luaMapObj.GetLuaSpriteObj(objSprite);

            if (luaSprite != null && luaSprite.valid)
            {
                luaSprite.NotifyEvent(LuaSpriteEventEum.JumpFlagChange, true);  //切换场景完成     
                luaSprite.NotifyEvent(LuaSpriteEventEum.FaqiStatusChange, true);//通知 场景 该角色已经 启动了飞剑
            }

            objSprite.header = vecHead;

            bPlayActive = false;

            if (bUp)
                activeName = "upsword";
            else
                activeName = "downsword";
            // This is reset on every entry, so each flight starts with the 0.2 second idle hold.
            // With a tick of 0.05 that is about four frames of idle.
            delayTime = 0.2f;
            return StateChange.Success;
        }

        public override StateProc OnProcess(float curTime, float deltaTime, float tick)
        {
            if (activeLogic.m_bootFly.bBreak)
            {
                activeLogic.m_bootFly.bBreak = false;
                return StateProc.End;
            }

            if(delayTime > 0)
            {
                delayTime -= tick;
                //飞剑前暂时保持idle动作
                if (!objSprite.logic<SpriteViewLogic>(LogicGroup.View).IsActiving("idle"))
                {
                    objSprite.logic<SpriteViewLogic>(LogicGroup.View).StartActive("idle", 1, -1);
                }
                return StateProc.Suspend;
            }

            // The flight animation waits until both views are loaded. bPlayActive stops it from
            // being restarted on later frames.
            if (!bPlayActive && objSprite.logic<SpriteViewLogic>(LogicGroup.View) != null)
            {
                SpriteViewLogic pViewLogic = objSprite.logic<SpriteViewLogic>(LogicGroup.View);
                if (pViewLogic.GetView(SpriteModel.SpriteBody) != null && pViewLogic.GetView(SpriteModel.SpriteFaqi) != null)
                {
                    bPlayActive = true;
                    //开始播放飞行动作
                    pViewLogic.StartActive(activeName,1,-1 );
                }
            }
            return StateProc.Suspend;
        }

        public override StateChange onEnd(float curTime)
        {
            if (luaSprite != null && luaSprite.valid)
            {
                luaSprite.NotifyEvent(LuaSpriteEventEum.FaqiStatusChange, false); //通知 场景 该角色已经 销毁该飞剑
            }

            // Only a descent clears the jump flag; after an ascent the flag stays set.
            if (!bUp && luaSprite != null)
            {
                luaSprite.NotifyEvent(LuaSpriteEventEum.JumpFlagChange, false); //降落飞行状态已经 结束
            }


            return StateChange.Success;
        }
    }
}
