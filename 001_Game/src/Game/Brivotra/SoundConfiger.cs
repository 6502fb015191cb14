/*
 * Serves the sound effect volume and the music volume from a single instance that is created
 * lazily. Each getter reads a flag from the "Setting" proxy and returns 0 when that flag is true,
 * or the stored volume otherwise. Setters only change the stored value, so a change to the flag
 * takes effect on the next read.
 */
using UnityEngine;
using PureMVC.Patterns;

namespace Game.Brivotra {
    public class SoundConfiger{

        private static SoundConfiger mInstance;

        public static SoundConfiger Instance
        {
            get
            {
                if(mInstance == null)
                {
                    mInstance = new SoundConfiger();
                }
                return mInstance;
            }
        }

        private float m_soundVolume = 1f;
        /// <summary>
        /// Music starts at 0.8, while effects start at full volume 1.
        /// </summary>
        private float m_musicVolume = 0.8f;

        public float soundVolume
        {
            get
            {
                SettingProxy settingProxy = Facade.Instance.RetrieveProxy("Setting") as SettingProxy;
                // The flag defaults to false when it is unset, so the stored volume is returned.
                if (settingProxy.data.Get<bool>(SettingNxDataDef.SoundEffect, false))
                {
                    return 0;
                }

                return m_soundVolume;
            }
            set
            {
                m_soundVolume = value;
            }
        }

        public float musicVolume
        {
            get
            {
                // 添加声音开关
                SettingProxy settingProxy = Facade.Instance.RetrieveProxy("Setting") as SettingProxy;
                if (settingProxy.data.Get<bool>(SettingNxDataDef.BackgroundMusic, false))
                {
                    return 0;
                }

                return m_musicVolume;
            }
            set
            {
                m_musicVolume = value;
            }
        }

    }

}
