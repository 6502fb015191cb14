using Game.Brivotra;
using PureMVC.Patterns;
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

            CSToLuaInterManager.SetQualitySetting(SettingNxDataDef.ImageQuality, 0.0);
            CSToLuaInterManager.SetQualitySetting(SettingNxDataDef.SoundEffect, true);

            NxData data = AppFacade.Instance.RetrieveProxy("Setting").data;
            Assert.Equal(0.0, data.Get(SettingNxDataDef.ImageQuality));
            Assert.Equal(0, QualitySetting.Instance.imageQuality);
            Assert.Equal(10, quality.intLimitPlayer);
            Assert.True(QualitySetting.Instance.bHideSoundEffect);
            Assert.Equal(0f, SoundConfiger.Instance.soundVolume);
            quality.OnEnd();
            CSToLuaInterManager.SetQualitySetting(SettingNxDataDef.SoundEffect, false);
        }

        [Fact]
        public void MutingSoundKeepsTheVolumeToRestoreItOnce()
        {
            if (World.Isolated(GetType())) return;
            Facade.Instance.RegisterProxy(new SettingProxy());
            SoundManager sound = SoundManager.Instance;
            CSToLuaInterManager.SetSoundVolume(0.6f, 0.4f);

            sound.EnableSound(false);
            sound.EnableSound(false);
            Assert.Equal(0f, sound.fltSoundVolume);
            Assert.Equal(0f, sound.fltMusicVolume);
            sound.EnableSound(true);
            Assert.Equal(0.6f, sound.fltSoundVolume);
            Assert.Equal(0.4f, sound.fltMusicVolume);
        }
    }
}
