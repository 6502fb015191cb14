/*
 * Drives an NPC's body view only through LuaSpriteObj.DoAction and checks what it leaves in
 * npc.m_view: an AddView repeated with the same model, name, group and anchor keeps the first
 * NxSpriteModel, and RemoveView clears it.
 */
using Game.Brivotra;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class AppearanceTests
    {
        [Fact]
        public void ScriptAddsAnchoredBodyViewOnceAndRemovesIt()
        {
            if (World.Isolated(GetType())) return;
            NxMapObj map = MovementTests.FlatMap(10);
            NxSpriteObj npc = new NxSpriteObj(NxObjIDGenerator.nextId);
            npc.Create(new SpriteObjectVO(SpriteGroup.Npc, CampGroup.Neutral, new NxData("npc")));
            npc.AddObjLogic(new SpriteViewLogic());
            map.AddSpiritObj(npc, new Vector2(3f, 4f), new Vector2(1f, 0f));
            LuaSpriteObj lua = new LuaSpriteObj(npc);

            lua.DoAction(LuaSpriteAction.AddView, SpriteModel.SpriteBody, "npc_101", "npc", SpriteAnchorType.SpriteCenter);
            // Kept from the first AddView so that Assert.Same can check the repeat below against
            // it; a repeat that built a new model would fail there.
            NxSpriteModel body = npc.m_view;
            lua.DoAction(LuaSpriteAction.AddView, SpriteModel.SpriteBody, "npc_101", "npc", SpriteAnchorType.SpriteCenter);

            Assert.NotNull(body);
            Assert.Same(body, npc.m_view);
            Assert.Equal(true, lua.DoAction(LuaSpriteAction.IsModel, SpriteModel.SpriteBody, "npc_101"));
            Assert.Equal(true, lua.DoAction(LuaSpriteAction.HasView, SpriteModel.SpriteBody));
            Assert.Equal(true, lua.DoAction(LuaSpriteAction.RemoveView, SpriteModel.SpriteBody));
            Assert.Equal(false, lua.DoAction(LuaSpriteAction.HasView, SpriteModel.SpriteBody));
            Assert.Null(npc.m_view);
        }
    }
}
