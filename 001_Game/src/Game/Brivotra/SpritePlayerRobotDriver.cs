/*
 * Keeps the local player's auto mode alive across scene reloads and death. When the player's robot
 * driver ends, OnEnd saves the active pattern's key and arguments in the PlayerRobotDataRecord
 * singleton. OnStart on the next self-player driver reads the record back, calls Lua action 29 to
 * resume, and clears it. A death during auto-fight saves the fight settings too. OnObjStateChange
 * resumes them when the player leaves Dead after a rebirth, which it learns from
 * SpritePlayerAppearDriver.bReborn. OnAddSprite asks the robot to search for targets again on the
 * next frame.
 */
using System;
using UnityEngine;

using PureMVC.Interfaces;
using PureMVC.Patterns;

namespace Game.Brivotra
{
    public class DriverRobot
    {
        public const int AutoReverse = 2;
    }

    /// <summary>
    /// A single shared record outlives every driver. A lastState of -1 means nothing is saved.
    /// </summary>
    public class PlayerRobotDataRecord
    {
        public RequestArgs args;
        public int lastState = -1;
        public int lastParttenKey = -1;

        private static PlayerRobotDataRecord m_instance = new PlayerRobotDataRecord();
        public static PlayerRobotDataRecord Instance { get { return m_instance; } }
    }

    public class SpritePlayerRobotDriver : SpriteSingleDriver<PlayerRobotLogic>, INxObjStateEvent
    {
        /// <summary>
        /// Fight mode is saved in OnEnd only when this is set. The death path saves it either way.
        /// </summary>
        public bool bRecordFight = false;
        public SpritePlayerRobotDriver() : base(DriverGroup.Robot, LogicGroup.Robot) { }

        public override void OnStart()
        {
            // Only the self player subscribes, and OnEnd unsubscribes under the same check so the
            // handlers stay balanced.
            if (this.objSprite.strGroupTag == SpriteGroup.SelfPlayer)
            {
                SceneManager.Instance.mapObjStatic.onAddSprite += OnAddSprite;

                SpriteAppearLogic appearLogic = this.objSprite.logic<SpriteAppearLogic>(LogicGroup.Appear);
                appearLogic.RegisterEvent(this);

                PlayerRobotDataRecord record = PlayerRobotDataRecord.Instance;
                // The argument order read here must match the order packed in OnEnd. Task uses id,
                // state, sprite type and group. Hangup uses scene, config id and tag. Navi uses
                // scene, x, y, callback and block. Fight uses collect check and closest search.
                if (SpiritRobotId.Auto == record.lastState)
                {
                    if (record.lastParttenKey == RobotAutoType.Task)
                    {
                        RequestArgs args = record.args;
                        LuaSpriteAction.Instance.DoAction(this.objSprite, 29, true, RobotAutoType.Task, args.GetArg<int>(0, null), args.GetArg<int>(1, null), args.GetArg<int>(2, null), args.GetArg<int>(3, null));
                    }
                    else if (record.lastParttenKey == RobotAutoType.Hangup)
                    {
                        RequestArgs args = record.args;
                        LuaSpriteAction.Instance.DoAction(this.objSprite, 29, true, RobotAutoType.Hangup, args.GetArg<int>(0, null), args.GetArg<int>(1, null), args.GetArg<int>(2, null));
                    }
                    else if (record.lastParttenKey == 2)
                    {
                        int intAddExp = SceneManager.Instance.intSceneType;
                        if (intAddExp == SceneType.OUTSIDE)
                        {
                            LuaSpriteAction.Instance.DoAction(this.objSprite, 29, true, 2);
                        }
                    }
                    else if (record.lastParttenKey == RobotAutoType.Navi)
                    {
                        RequestArgs args = record.args;
                        LuaSpriteAction.Instance.DoAction(this.objSprite, 29, true, RobotAutoType.Navi, args.GetArg<int>(0, null), args.GetArg<float>(1, null), args.GetArg<float>(2, null), args.GetArg<System.Action>(3, null), args.GetArg<int>(4, null));
                    }
                    else if (record.lastParttenKey == RobotAutoType.Fight)
                    {
                        RequestArgs args = record.args;
                        LuaSpriteAction.Instance.DoAction(this.objSprite, 29, true, RobotAutoType.Fight, args.GetArg<bool>(0, null), args.GetArg<bool>(1, null));

                    }
                }
                // The record is cleared whether or not anything was resumed, so a saved state is
                // used at most once.
                record.lastState = -1;
                record.lastParttenKey = -1;
                record.args = null;
            }
        }

        public override void OnEnd()
        {
            if (this.objSprite.strGroupTag == SpriteGroup.SelfPlayer)
            {
                SceneManager.Instance.mapObjStatic.onAddSprite -= OnAddSprite;
                SpriteAppearLogic appearLogic = this.objSprite.logic<SpriteAppearLogic>(LogicGroup.Appear);
                appearLogic.RemoveEvent(this);
                
                PlayerRobotDataRecord record = PlayerRobotDataRecord.Instance;
                // Only lastState is reset up front. A stale key or stale args are harmless because
                // OnStart checks lastState first.
                record.lastState = -1;
                if (SpiritRobotId.Auto == logic.curStateId && logic.m_auto.pattern != null)
                {
                    IAutoPattern pattern = logic.m_auto.pattern;
                    if (pattern.intPatternKey == RobotAutoType.Task)
                    {
                        record.lastState = SpiritRobotId.Auto;
                        record.lastParttenKey = RobotAutoType.Task;
                        TaskPatten taskPattern = (TaskPatten)logic.m_auto.pattern;
                        record.args = new RequestArgs(new object[] { taskPattern.intTaskId, taskPattern.intTaskState, taskPattern.intSpriteType, taskPattern.intSpriteGroup });
                    }
                    else if (pattern.intPatternKey == RobotAutoType.Hangup)
                    {
                        record.lastState = SpiritRobotId.Auto;
                        record.lastParttenKey = RobotAutoType.Hangup;
                        HangUpPatten hangupPattern = logic.m_auto.pattern as HangUpPatten;
                        record.args = new RequestArgs(new object[] { hangupPattern.intScenceId, hangupPattern.intConfigId, hangupPattern.intSpriteTag });
                    }
                    else if (pattern.intPatternKey == RobotAutoType.Navi)
                    {
                        record.lastState = SpiritRobotId.Auto;
                        record.lastParttenKey = RobotAutoType.Navi;
                        NaviPatten hangupPattern = logic.m_auto.pattern as NaviPatten;
                        record.args = new RequestArgs(new object[] { hangupPattern.intToSceneId, hangupPattern.targetPos.x, hangupPattern.targetPos.y, hangupPattern.cbOnArrive, hangupPattern.intToBlock });
                    }
                    else if (pattern.intPatternKey == RobotAutoType.Fight && bRecordFight)
                    {
                        record.lastState = SpiritRobotId.Auto;
                        record.lastParttenKey = RobotAutoType.Fight;
                        FightPatten hangupPattern = logic.m_auto.pattern as FightPatten;
                        record.args = new RequestArgs(new object[] { hangupPattern.checkCollect, logic.m_auto.findClosest });
                    }

                    // After saving, the player's robot logic is switched from Auto to Handle.
                    NxSpriteObj selfObj = SceneManager.Instance.player;
                    PlayerRobotLogic myLogic = selfObj.logic<PlayerRobotLogic>(LogicGroup.Robot);
                    myLogic.OnStateChange(0, SpiritRobotId.Auto, SpiritRobotId.Handle);
                }
            }
        }


        /// <summary>
        /// Reacts only to the appear logic's state changes. Entering Dead while auto-fighting saves
        /// the fight settings. Leaving Dead resumes them only if SpritePlayerAppearDriver reported
        /// a rebirth.
        /// </summary>
        public void OnObjStateChange(SpriteStateLogic objLogic, float curTime, int fromState, int toState)
        {
            if (objLogic.intLogicName == LogicGroup.Appear)
            {
                if (toState == SpiritAppearId.Dead)
                {
                    if (logic.curStateId == SpiritRobotId.Auto && logic.m_auto.pattern != null
                      && logic.m_auto.pattern.intPatternKey == RobotAutoType.Fight)
                    {
                        FightPatten fightPattern = logic.m_auto.pattern as FightPatten;
                        PlayerRobotDataRecord record = PlayerRobotDataRecord.Instance;
                        record.lastState = logic.curStateId;
                        record.lastParttenKey = RobotAutoType.Fight;
                        record.args = new RequestArgs(new object[] { fightPattern.checkCollect, logic.m_auto.findClosest });
                    }
                }
                else if (fromState == SpiritAppearId.Dead)
                {
                    SpritePlayerAppearDriver playerAppearDriver = this.objSprite.driver<SpritePlayerAppearDriver>(DriverGroup.Appear);
                    if (playerAppearDriver != null && playerAppearDriver.bReborn)
                    {
                        playerAppearDriver.bReborn = false;

                        PlayerRobotDataRecord record = PlayerRobotDataRecord.Instance;
                        if (SpiritRobotId.Auto == record.lastState)
                        {
                            if (record.lastParttenKey == RobotAutoType.Fight)
                            {
                                RequestArgs args = record.args;
                                LuaSpriteAction.Instance.DoAction(this.objSprite, 29, true, RobotAutoType.Fight, args.GetArg<bool>(0, null), args.GetArg<bool>(1, null));
                            }
                        }

                        // Cleared after any rebirth, so a fight saved before death cannot resume
                        // later from OnStart.
                        record.lastState = -1;
                        record.lastParttenKey = -1;
                        record.args = null;
                    }
                }
            }
        }

        public void OnAddSprite(NxSpriteObj objSprite)
        {
            logic.m_auto.bResetFindNextFrame = true;
        }
    }
}
