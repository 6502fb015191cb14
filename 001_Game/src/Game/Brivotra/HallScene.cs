/*
 * Hall scene that turns a sprite construct into a live sprite. Each add method packs the
 * construct's group, camp, data, radius, roof and weight into a SpriteObjectVO, registers it with
 * NxObjectManager, then lets the construct attach its parts through OnScenceSpriteInit. The Lua
 * variants also wrap the sprite in a LuaSpriteObj from SceneManager's Lua map object, and they
 * call its Init only after the construct's init.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class HallScene : BaseScene
    {
        public HallScene()
            : base()
        {

        }

        public override NxSpriteObj AddSprite(ScenceSpriteConstruct pInit)
        {
            SpriteObjectVO spriteVO = new SpriteObjectVO(pInit.strGroupTag, pInit.groupCamp,pInit.nxData, pInit.radius, pInit.modelRoof, pInit.weight);
            // The as-cast gives null when the manager returns no NxSpriteObj; the construct is
            // then not initialised and null is returned.
            NxSpriteObj spriteObj = NxObjectManager.Instance.AddNxObject(spriteVO) as NxSpriteObj;
            if (spriteObj != null)
            {
                pInit.OnScenceSpriteInit(spriteObj);
            }
            return spriteObj;
        }

        /// <summary>
        /// Overload for a sprite object the caller already holds: it is handed to the manager and
        /// returned as is, with no null check.
        /// </summary>
        public override NxSpriteObj AddSprite(ScenceSpriteConstruct pInit, NxSpriteObj obj)
        {
            SpriteObjectVO spriteVO = new SpriteObjectVO(pInit.strGroupTag, pInit.groupCamp,pInit.nxData, pInit.radius, pInit.modelRoof, pInit.weight);
            NxObjectManager.Instance.AddNxObject(spriteVO, obj);
            pInit.OnScenceSpriteInit(obj);
            return obj;
        }

        public override LuaSpriteObj AddLuaSprite(ScenceSpriteConstruct pInit)
        {
            SpriteObjectVO spriteVO = new SpriteObjectVO(pInit.strGroupTag, pInit.groupCamp, pInit.nxData, pInit.radius, pInit.modelRoof, pInit.weight);
            NxSpriteObj spriteObj = NxObjectManager.Instance.AddNxObject(spriteVO) as NxSpriteObj;
            if (spriteObj != null)
            {
                // The Lua wrapper is created before the construct's init, and Init runs last.
                LuaSpriteObj sObj = SceneManager.Instance.luaMapObj.AddLuaSpriteObj(spriteObj);
                pInit.OnScenceSpriteInit(spriteObj);
                sObj.Init();
                return sObj;
            }
            // Null tells the caller that no sprite was created.
            return null;
        }

        public override LuaSpriteObj AddLuaSprite(ScenceSpriteConstruct pInit, NxSpriteObj obj)
        {
            SpriteObjectVO spriteVO = new SpriteObjectVO(pInit.strGroupTag, pInit.groupCamp, pInit.nxData, pInit.radius, pInit.modelRoof, pInit.weight);
            NxObjectManager.Instance.AddNxObject(spriteVO, obj);
            LuaSpriteObj sObj = SceneManager.Instance.luaMapObj.AddLuaSpriteObj(obj);
            pInit.OnScenceSpriteInit(obj);
            sObj.Init();
            return sObj;
        }

        public override void RemoveSprite(NxSpriteObj obj)
        {
            // A null sprite is ignored, so removing nothing is a no-op.
            if (obj != null)
            {
                NxObjectManager.Instance.RemoveNxObject(obj);
            }
        }

        protected override void OnActiveHandler()
        {
            base.OnActiveHandler();
        }
    }
}
