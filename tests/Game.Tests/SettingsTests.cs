/*
 * Tests that quality and sound settings set through CSToLuaInterManager are stored in the
 * SettingProxy data and change their readers: image quality, the player display limit, sound
 * effects and volumes. One test boots the hall to check how the main role's quality logic splits
 * nearby players between full and half display.
 */
using System.Collections.Generic;
using System.Linq;
using Game.Brivotra;
using PureMVC.Patterns;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void QualitySetFromLuaIsStoredInTheSettingProxyAndReachesItsReaders()
        {
            if (World.Isolated(GetType())) return;
            Facade.Instance.RegisterProxy(new SettingProxy());
            PlayerQualityLogic quality = new PlayerQualityLogic();
            quality.OnStart();

            // Image quality is passed as a double, as Lua numbers are, and is read back as 0.0.
            CSToLuaInterManager.SetQualitySetting(SettingNxDataDef.ImageQuality, 0.0);
            CSToLuaInterManager.SetQualitySetting(SettingNxDataDef.SoundEffect, true);

            NxData data = AppFacade.Instance.RetrieveProxy("Setting").data;
            Assert.Equal(0.0, data.Get(SettingNxDataDef.ImageQuality));
            Assert.Equal(0, QualitySetting.Instance.imageQuality);
            // At image quality 0, the limit the logic reads is 10 players.
            Assert.Equal(10, quality.intLimitPlayer);
            Assert.True(QualitySetting.Instance.bHideSoundEffect);
            Assert.Equal(0f, SoundConfiger.Instance.soundVolume);
            quality.OnEnd();
            // Turns sound effects back on for later tests.
            CSToLuaInterManager.SetQualitySetting(SettingNxDataDef.SoundEffect, false);
        }

        // The main role's quality logic shows the nearest players in full up to its limit and the rest half, every frame;
        // players at equal distances are a tie, not an error.
        [Fact]
        public void MainRoleShowsPlayersUpToItsLimitInFullAndTheRestHalfEvenAtEqualDistances()
        {
            if (World.Isolated(GetType())) return;
            SceneTests.Hall(20, new MapConfigVo());
            LuaSpriteObj me = SceneTests.Sprite(SpriteGroup.SelfPlayer, "me", 10.5f, 10.5f, CampGroup.Justice);
            List<LuaSpriteObj> players = new List<LuaSpriteObj>();
            for (int i = 0; i < 20; i++)
                players.Add(SceneTests.Sprite(SpriteGroup.Player, "p" + i, 13.5f, 10.5f, CampGroup.Justice));

            // 30 frames of 1/30 s make one second of game time.
            Engine.RunFrames(30, 1f / 30f);

            int limit = me.GetSpriteObj().logic<PlayerQualityLogic>(LogicGroup.Quality).intLimitPlayer;
            // Exactly the players past the limit are half-shown, whatever order the ties fall in.
            Assert.Equal(20 - limit, players.Count(p => p.GetSpriteObj().logic<SpriteViewLogic>(LogicGroup.View).IsHalf()));
        }

        [Fact]
        public void MutingSoundKeepsTheVolumeToRestoreItOnce()
        {
            if (World.Isolated(GetType())) return;
            Facade.Instance.RegisterProxy(new SettingProxy());
            SoundManager sound = SoundManager.Instance;
            CSToLuaInterManager.SetSoundVolume(0.6f, 0.4f);

            sound.EnableSound(false);
            // The second mute must not overwrite the kept volumes with 0.
            sound.EnableSound(false);
            Assert.Equal(0f, sound.fltSoundVolume);
            Assert.Equal(0f, sound.fltMusicVolume);
            sound.EnableSound(true);
            Assert.Equal(0.6f, sound.fltSoundVolume);
            Assert.Equal(0.4f, sound.fltMusicVolume);
        }
    }
}
