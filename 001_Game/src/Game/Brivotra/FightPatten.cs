/*
 * Auto-combat target rule used by the robot auto mode, with no movement or per-frame work of its
 * own. OnProcess always reports true and GetNextPosition always returns zero. All selection
 * happens in ValidSprite, which accepts living enemy-camp units nearby in the same block and,
 * optionally, collect points.
 */
using UnityEngine;
using Game.Brivotra;

namespace Game.Brivotra
{
     public class FightPatten : IAutoPattern
     {
         /// <summary>
         /// Search radius in world units. The check is strict, so a target exactly 80 away is
         /// rejected and one 79.9 away passes.
         /// </summary>
         private float m_range = 80;
         private bool m_checkCollect = true;

        public FightPatten(bool checkCollect = true)
        {
            m_checkCollect = checkCollect;
        }

         public int intPatternKey
         {
             get { return RobotAutoType.Fight; }
         }

         public void OnStart() { }

        public bool OnProcess(NxSpriteObj objSprite, float curTime, float tick)
        {
            return true;
        }

         public void OnEnd() { }
        
         public Vector2 GetNextPosition(NxSpriteObj objSprite)
         {
             return Vector2.zero;
         }

         /// <summary>
         /// A target must be valid, share the caller's block, lie within m_range, and belong to the
         /// enemy camp of the caller. Combat tags also need an appear logic whose state is not
         /// Dead. Collect targets pass only when m_checkCollect is on, and any other tag is
         /// refused.
         /// </summary>
         public bool ValidSprite(NxSpriteObj fromSprite, NxSpriteObj toSprite)
         {
             if (toSprite == null || !toSprite.valid)
             {
                 return false;
             }

             if (toSprite.intBlock == fromSprite.intBlock && m_range > (toSprite.position - fromSprite.position).magnitude)
             {
                
                 if (toSprite.strGroupCamp == CampGroup.GetEnemyGroup(fromSprite.strGroupCamp))
                 {
                     switch (toSprite.strGroupTag)
                     {
                         case SpriteGroup.Player:
                         case SpriteGroup.Monster:
                         case SpriteGroup.Npc:
                         case SpriteGroup.SelfPlayer:
                             return toSprite.logic<SpriteAppearLogic>(LogicGroup.Appear) != null && SpiritAppearId.Dead != toSprite.logic<SpriteAppearLogic>(LogicGroup.Appear).curStateId;
                         case SpriteGroup.Collect:
                             return m_checkCollect;
                     }
                 }
             }
             return false;
         }

        public bool checkCollect { get { return m_checkCollect; } }
     }
}
