/*
 * Auto-hang-up rule that sends the sprite to a configured monster, collect or NPC spawn and then
 * picks matching targets there. The constructor resolves the configured spawn once into a scene,
 * block and cell position. GetNextPosition then steers toward that spawn, or toward the exit of
 * the next scene on a computed path. ValidSprite accepts only sprites in the caller's block whose
 * tag and config id match the stored ones.
 */
using UnityEngine;
using System.Collections.Generic;
using Game.Brivotra;

namespace Game.Brivotra
{
     public class HangUpPatten : IAutoPattern
     {
         private int m_intConfigId;
         private int m_intSpriteTag;
         private int m_intScenceId;
         private int m_intBlock;
         private Vector2 m_vecPos = Vector2.zero;
         /// <summary>
         /// Monster and collect tags read the monster spawn table, and tag value 5 reads the NPC
         /// table. If the lookup finds nothing, the given sceneId is kept, the block stays 0 and
         /// the position stays zero. When a record is found, its scene id replaces the sceneId
         /// argument.
         /// </summary>
         public HangUpPatten(int sceneId, int intConfigId, int intSpriteTag)
         { 
             m_intScenceId = sceneId;
             m_intConfigId = intConfigId;
             m_intSpriteTag = intSpriteTag;

             switch (m_intSpriteTag)
             {
                 case SpriteGroup.Monster:
                 case SpriteGroup.Collect:
                     SceneInfoMonSetVo vo = SceneManager.Instance.GetMonSceneSetVo(m_intConfigId);
                     if (vo != null)
                     {
                         m_intScenceId = vo.intSceneId;
                         m_intBlock = vo.intBlock;
                         m_vecPos = SceneUtils.CellToPosition(vo.intPos[0], vo.intPos[1]);
                     }
                     break;
                 case 5:
                     SceneInfoNpcSetVo npcVo = SceneManager.Instance.GetNpcSceneSetVo(m_intConfigId);
                     if(npcVo != null)
                     {
                         m_intScenceId = npcVo.intSceneId;
                         m_intBlock = npcVo.intBlock;
                         m_vecPos = SceneUtils.CellToPosition(npcVo.intPos[0], npcVo.intPos[1]);
                     }
                     break;;
             }
         }
         public int intPatternKey
         {
             get { return RobotAutoType.Hangup; }
         }

         public int intConfigId
         {
             get { return m_intConfigId; }
         }

         public int intSpriteTag
         {
             get{ return m_intSpriteTag; }
         }

         public int intScenceId
         {
             get { return m_intScenceId; }
         }

         public void OnStart() { }

        public bool OnProcess(NxSpriteObj objSprite, float curTime, float tick)
        {
            return true;
        }
         public void OnEnd() { }
        
         /// <summary>
         /// Called with the sprite being steered. It returns the spawn point once the sprite is in
         /// the target scene and block. Otherwise it returns the exit position for the first scene
         /// on the path, or zero when the path is empty.
         /// </summary>
         public Vector2 GetNextPosition(NxSpriteObj objSprite)
         {
             int intNowBlock = objSprite.intBlock;
             int intNowSceneId = SceneManager.Instance.intSceneId;
             // The fly destination is set on every call, even when the sprite is already in the
             // target scene and block.
             SceneNaviManager.Instance.SetFlyDestination(m_intScenceId, m_vecPos.x, m_vecPos.y);
             if (intNowSceneId == m_intScenceId && intNowBlock == m_intBlock)
             {
                 return m_vecPos;
             }
             else
             {
                 // Only the first step of the path is used, so each call moves the sprite one
                 // scene or block closer.
                 List<int> listScene = SceneNaviManager.Instance.FindScenePath(intNowSceneId, m_intScenceId, intNowBlock, m_intBlock);
                 if (listScene.Count > 0)
                 {
                     return SceneNaviManager.Instance.GetExitPosition(listScene[0]);
                 }
             }
             return Vector2.zero;
         }

         /// <summary>
         /// Tag and config id must both match the stored values, and the target must be in the same
         /// block as fromSprite. Monster and NPC targets must also be alive, meaning their appear
         /// logic exists and is not Dead. Other tags, such as collect points, need only the match.
         /// </summary>
         public bool ValidSprite(NxSpriteObj fromSprite, NxSpriteObj objSprite)
         {
             if (objSprite == null || !objSprite.valid)
             {
                 return false;
             }

             SpriteViewLogic viewLogic = objSprite.logic<SpriteViewLogic>(LogicGroup.View);
             if (viewLogic == null)
                 return false;     

             int intConfigId = viewLogic.property.intConfigId;
             return objSprite.intBlock == fromSprite.intBlock && objSprite.strGroupTag == m_intSpriteTag 
                 && m_intConfigId == intConfigId 
                 && ((objSprite.strGroupTag != SpriteGroup.Monster && objSprite.strGroupTag != SpriteGroup.Npc)
                        || (objSprite.logic<SpriteAppearLogic>(LogicGroup.Appear) != null && SpiritAppearId.Dead != objSprite.logic<SpriteAppearLogic>(LogicGroup.Appear).curStateId));
         }
    }
}
