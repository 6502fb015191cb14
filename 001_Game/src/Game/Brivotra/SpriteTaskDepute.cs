/*
 * Agent for NPC targets. Within 2 units it stops the mover and sends a PureMVC "Npc" notification
 * of type "ClickNpc" carrying the Lua NPC, the sprite and the offset from NPC to player. It then
 * switches auto mode off; OnProcess returns false so the agent does not continue.
 */
using UnityEngine;

namespace Game.Brivotra
{
    /// <summary>
    /// Npc任务代理
    /// </summary>
    public class SpriteTaskDepute : BaseSpriteDepute
    {
        public SpriteTaskDepute()
        {
        }
        public override bool OnCondition()
        {
            if (2f >= (fromSprite.position - toSprite.position).magnitude)
            {
                return true;
            }
            return false;
        }
        public override void OnStart()
        {
            //转为闲置
            fromSprite.logic<SpriteMoveLogic>(LogicGroup.Move).m_Idle.bTrigger = true;
            //欲向Npc方向
            Vector2 v2 = SceneManager.Instance.player.position - toSprite.position;
            LuaSpriteObj luaNpc = null;
            //Lua world sprite
            luaNpc = SceneManager.Instance.luaMapObj.GetLuaSpriteObj(toSprite);

            PureMVC.Patterns.Facade.Instance.SendNotification("Npc", new RequestArgs(luaNpc, toSprite, v2), "ClickNpc");
            // Auto mode is turned off on the scene player after each NPC interaction.
            SceneManager.Instance.player.logic<PlayerRobotLogic>(LogicGroup.Robot).m_auto.bAutoOpen = false;
        }
        public override bool OnProcess(float curTime,float tick)
        {
            return false;
        }
        public override void OnRender(float curTime, float tick) { }
        public override void OnPause() { }
        public override void OnResume() { }
    }
}
