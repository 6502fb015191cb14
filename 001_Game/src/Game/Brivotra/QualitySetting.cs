/*
 * Caches effect, sound, fashion and image-quality options and stores each change in the "Setting"
 * proxy's data. SetQualitySetting copies the value into the matching field for the four known
 * keys, then saves the raw value under the same key for any key, so unknown keys are stored but
 * change no field.
 */
using LuaInterface;
using PureMVC.Patterns;
using UnityEngine;

namespace Game.Brivotra
{
    public class QualitySetting
    {
        private static QualitySetting m_instance = null;

        public bool bHideSoundEffect = false; // 战斗音效
        public bool bHideSkillEffect = false; // 技能特效
        public bool bFashion = true; // 时装
        public int imageQuality = ImageQuality.Medium;

        [NoToLua]
        public QualitySetting() { }

        public static QualitySetting Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new QualitySetting();
                }
                return m_instance;
            }
        }

        public void SetQualitySetting(string strKey, object value)
        {
            if(SettingNxDataDef.OtherSkillEffect == strKey)
            {
                // The value must be a boxed bool for the three flag keys, or the cast throws
                // before anything is stored.
                bHideSkillEffect = (bool)value;
            }
            else if(SettingNxDataDef.SoundEffect == strKey)
            {
                bHideSoundEffect = (bool)value;
            }
            else if (SettingNxDataDef.Fashion == strKey)
            {
                bFashion = (bool)value;
            }
            else if(SettingNxDataDef.ImageQuality == strKey)
            {
                // The image quality value arrives as a double, so it is unboxed as double and then
                // truncated; unboxing straight to int would throw InvalidCastException.
                double _val = (double)value; // NX存储造成的问题
                imageQuality = (int)_val;
            }

            // Runs for every key, so the Setting proxy must be registered before any setting
            // changes.
            SettingProxy proxy = Facade.Instance.RetrieveProxy("Setting") as SettingProxy;
            proxy.data.Set(strKey, value);
        }
    }
}
