/*
 * Buffers damage-number entries for a sprite and hands each one to the damage view once its delay
 * runs out. AddHurt wakes the logic, drops the first entry with the same delay, and appends the
 * new one. OnProcess counts each delay down by tick and passes expired entries to
 * SpriteShowHurtView when it is open. It removes an expired entry whether or not the view took it.
 * The list is created in OnStart, so AddHurt works only after start. The logic goes back to sleep
 * on a tick that begins with an empty list.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Game.Brivotra
{
    /// <summary>
    /// 负责处理飘字的逻辑（角色的，怪物的）
    /// </summary>
    public class SpriteHurtLogic : BasicSpriteLogic
    {
        //所属角色是否是本地玩家，多玩家模式需要改
        bool m_bRole = false;
        //飘字缓存
        List<HurtItemVo> m_listHurtVo;

        //构造函数
        public SpriteHurtLogic()
        {
            // Registers this logic under the Hurt slot of the sprite's logic group.
            intLogicName = LogicGroup.Hurt;
        }

        /// <summary>
        /// 添加飘字信息（攻击者,数值,伤害类型,延时）
        /// </summary>
        /// <param name="fromSpriteObj"></param>
        /// <param name="value"></param>
        /// <param name="type"></param>
        /// <param name="fltDelay"></param>
        public void AddHurt(NxSpriteObj fromSpriteObj ,int value, int type, float fltDelay = 0f)
        {
            //设置非主动状态，需要影响逻辑，立马跑起来
            bLazy = false;

            //飘字信息to传输模块
            HurtItemVo vo = new HurtItemVo();
            //合成数据：伤害，发出的伤害人，承受伤害的人，伤害类型
            vo.fltDelay = fltDelay;
            // The entry records the value, type, victim, attacker and whether the victim is the
            // local player.
            vo.intValue = value;
            vo.hurtType = type;
            vo.sufferSprite = objSprite;
            vo.acterSprite = fromSpriteObj;
            vo.bRole = m_bRole;

            //检查是否有存在延时相同的则替换，最新的将会替代老的
            for (int i = 0; i < m_listHurtVo.Count; i++)
            {
                // Uses exact float equality, so only an identical delay replaces an entry; a delay
                // of 0.1 does not replace one of 0.1001.
                if (fltDelay == m_listHurtVo[i].fltDelay)
                {
                    m_listHurtVo.RemoveAt(i);
                    break;
                }
            }

            //添加飘字逻辑缓冲
            m_listHurtVo.Add(vo);
        }

        public override void OnStart()
        {
            base.OnStart();
            
            // Starts asleep, with nothing to show until AddHurt wakes it.
            this.bLazy = true;

            m_listHurtVo = new List<HurtItemVo>();

            // Computed once at start from the sprite's group tag.
            m_bRole = SpriteGroup.SelfPlayer == objSprite.strGroupTag;
        }

        public override void OnEnd()
        {
            // Clears pending entries, so they are never shown after the logic ends.
            m_listHurtVo.Clear();

            base.OnEnd();
        }

        public override void OnProcess(float curTime, float tick)
        {
            //无飘字缓存时进入休眠
            if (!this.bLazy)
            {
                // The check runs before processing, so a tick that empties the list keeps the
                // logic awake for one more tick.
                this.bLazy = 0 == m_listHurtVo.Count;
            }

            HurtItemVo tempPara;

            // The index advances only when nothing is removed, so removing entries does not skip
            // the following one.
            for (int i = 0 ; i < m_listHurtVo.Count ; )
            {
                tempPara = m_listHurtVo[i];
                tempPara.fltDelay -= tick;
                //控制主角飘字的延时时间
                if (0 >= tempPara.fltDelay)
                {
                    //显示伤害
                    if (SpriteShowHurtView.Instance != null)
                    {
                        if (SpriteShowHurtView.Instance.state == WidgetState.Open)
                        {
                            SpriteShowHurtView.Instance.AddHurt(tempPara);
                        }
                    }

                    // Removed even when the view is missing or closed, so that damage number is
                    // lost.
                    m_listHurtVo.RemoveAt(i);
                }
                else
                {
                    ++i;
                }
            }
        }
    }
}
