/*
 * A depute that runs an aim/attack cycle against a target. It applies only when the target is
 * within 6 units and at a comparable height. OnStart registers the Aim and Attack states, each
 * naming the other as its third argument, before the base start runs. Each tick, it stops when the
 * target becomes invalid or dead and otherwise advances the base state machine.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 处理拍即毁状态：
/// 类似动画
/// 1，进入：瞄准
/// 2，瞄准photonTime.fixedTime - skillAction.fltPreTime后一帧：攻击
/// 3，攻击结束：瞄准
/// </summary>
namespace Game.Brivotra
{
    internal class DestoyDeputeId
    {
        public static int Aim = 1;
        public static int Attack = 2;
    }

    public class SpriteDestoyDepute : StateSpriteDepute
    {
        public override bool OnCondition()
        {
            // Both tests must pass. For example, at distance 5 with altitudes 0 and 3, the
            // altitude test fails, but surfaces 1 and 2 (both non-zero, differing by 1) still
            // qualify.
            if (6f >= (fromSprite.position - toSprite.position).magnitude)
            {
                //半空中的目标不再进入拍即秒状态
                if (2f > Mathf.Abs(fromSprite.altitude - toSprite.altitude) || (0 != fromSprite.sufface && 0 != toSprite.sufface && 2f > Mathf.Abs(fromSprite.sufface - toSprite.sufface)))
                {
                    return true;
                }
            }

            return false;
        }

        public override void OnStart()
        {
            RegisterState(DestoyDeputeId.Aim, new AimDestroyState(), DestoyDeputeId.Attack, new List<int>(), true);

            RegisterState(DestoyDeputeId.Attack, new AttackDestroyState(), DestoyDeputeId.Aim, new List<int>(), false);

            base.OnStart();
        }

        public override bool OnProcess(float curTime, float tick)
        {
            // Returning false stops the depute as soon as the target is invalid or dead.
            if (!toSprite.valid)
            {
                return false;
            }
            if (SpiritAppearId.Dead == toSprite.logic<SpriteAppearLogic>(LogicGroup.Appear).curStateId)
            {
                return false;
            }
            
            return base.OnProcess(curTime, tick);
        }
    }
}
