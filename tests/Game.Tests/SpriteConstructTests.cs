/*
 * Checks that a sprite built from server construct data gets the logics and drivers its group
 * calls for, and that requests and Lua actions reach them. Each test hands itself to
 * World.Isolated first, builds its sprite in a new HallScene, and then reads the logic state
 * fields directly after each request, since these sprites have no map to show any change.
 */
using Game.Brivotra;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class SpriteConstructTests
    {
        /// <summary>
        /// Builds a sprite of the given group at the origin, facing (0, 1), named "sprite" and with
        /// a null map object, in a HallScene that belongs to this call alone.
        /// </summary>
        static NxSpriteObj Build(int group)
        {
            return new HallScene().AddSprite(new ServerSpriteConstruct(group, new SpriteConstructSceneData(Vector2.zero, new Vector2(0f, 1f), 0, new NxData("sprite"), null)));
        }

        [Fact]
        public void TheMainRoleFindsTheLogicsItWasBuiltWith()
        {
            // Outside an isolated world this reruns the test in a new load context and returns
            // true, so the lines below run only on fresh statics.
            if (World.Isolated(GetType())) return;
            NxSpriteObj self = Build(SpriteGroup.SelfPlayer);
            self.RequestLogic(RequestCommand.WalkPos, new Vector2(0.6f, 0.8f));
            self.RequestLogic(RequestCommand.InvolveBeHurt);
            // The walk request's (0.6, 0.8) is expected back as (600, 800), a factor of 1000
            // between the requested and the stored target.
            Assert.Equal(new Vector2(600f, 800f), self.logic<SpriteMoveLogic>(LogicGroup.Move).m_Active.posTarget);
            Assert.True(self.logic<SpriteInvolveLogic>(LogicGroup.Involve).m_Involve.bHurt);
            Assert.IsType<SpritePlayerSkillArmDriver>(self.driver<SpritePlayerSkillArmDriver>(DriverGroup.SkillArm));
        }

        // Off the map the position can't be seen, so the move logic's trigger and break flags tell the branches apart.
        [Fact]
        public void AnotherPlayerWalksShortServerStepsOnlyOnceStartedBreaksOffLongOnesAndIgnoresJitter()
        {
            if (World.Isolated(GetType())) return;
            NxSpriteObj other = Build(SpriteGroup.Player);
            SpriteMoveLogic move = other.logic<SpriteMoveLogic>(LogicGroup.Move);
            // Before StartLogic, even a normal three-unit step only sets the break flag.
            other.Request(DriverGroup.Move, DriverMove.Move, Vector2.zero, new Vector2(3f, 0f));
            Assert.True(move.m_Active.bBreak);

            other.StartLogic();
            other.Request(DriverGroup.Move, DriverMove.Move, new Vector2(3f, 0f), new Vector2(6f, 0f));
            Assert.Equal(new Vector2(6f, 0f), move.m_Active.posTarget);
            Assert.True(move.m_Active.bTrigger && !move.m_Active.bBreak);
            // A step of 0.05 is ignored as jitter, so the target stays at (6, 0).
            other.Request(DriverGroup.Move, DriverMove.Move, new Vector2(6f, 0f), new Vector2(6.05f, 0f));
            Assert.Equal(new Vector2(6f, 0f), move.m_Active.posTarget);
            // A ten-unit step breaks the walk off instead of triggering it, and the old target is
            // kept.
            other.Request(DriverGroup.Move, DriverMove.Move, new Vector2(6f, 0f), new Vector2(16f, 0f));
            Assert.True(!move.m_Active.bTrigger && move.m_Active.bBreak);
            Assert.Equal(new Vector2(6f, 0f), move.m_Active.posTarget);
        }

        // Lua numbers reach the actions as doubles; LuaElements converts them to the wanted types.
        [Fact]
        public void LuaActsOnAPlayerThroughItsLuaSpriteObj()
        {
            if (World.Isolated(GetType())) return;
            LuaSpriteObj other = new HallScene().AddLuaSprite(new ServerSpriteConstruct(SpriteGroup.Player, new SpriteConstructSceneData(Vector2.zero, new Vector2(0f, 1f), 0, new NxData("other"), null)));
            LuaTests.Feed("Main.lua", "function Act(s) s:DoAction(38, true) s:DoAction(32, 1, s, 2.5) return s:DoAction(25, true) end");
            LuaManager.Get().InitStart();
            // Act returns what the last DoAction returned. The Lua state is destroyed before the
            // sprite is read, so the checks below rely only on what the actions already changed.
            Assert.Equal(true, LuaManager.Instance.CallFunction("Act", other)[0]);
            LuaManager.Destroy();
            NxSpriteObj sprite = other.GetSpriteObj();
            SpriteAppearLogic appear = sprite.logic<SpriteAppearLogic>(LogicGroup.Appear);
            Assert.True(appear.m_sit.bTrigger);
            Assert.Equal(2.5f, appear.m_Colt.fltKeepTime);
            Assert.Equal(2, appear.m_Colt.collectState);
            Assert.True(sprite.logic<SpriteMoveLogic>(LogicGroup.Move).m_Frozen.bForceFrozen);
        }
    }
}
