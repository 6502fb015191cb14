/*
 * Plays, pauses, resumes, stops and frees sound effects and music, keyed by names whose first
 * '/'-separated segment is "effect" or "music". PlaySound checks that the asset bundle exists and
 * that the matching setting flag is off, then asks GameSoundPool for an item. The pool's callback
 * parents that item under the main camera, starts it at the current volume and adds it to
 * listSound or listMusic. Every per-name operation scans one of those lists by soundUrl. Update
 * frees effects that have finished, while music leaves its list only through the stop and clear
 * methods. Volumes are stored in SoundConfiger, and EnableSound mutes them or restores them from
 * the saved old* fields.
 */
namespace Game.Brivotra
{
    using System;
    using System.Collections.Generic;

    public class SoundManager
    {
        /// <summary>
        /// Created on first read of Instance and reused after that.
        /// </summary>
        private static SoundManager mInstance;
        private const string MUSIC = "music";
        private const string EFFECT = "effect";
        /// <summary>
        /// Effect items that OnLoadSoundBack has started. An item leaves this list only after
        /// StopSound and Free are called on it.
        /// </summary>
        private List<GameSoundItem> listSound;
        /// <summary>
        /// Music items that OnLoadMusicBack has started. CheckSoundState never prunes this list.
        /// </summary>
        private List<GameSoundItem> listMusic;
        private Dictionary<string, string> m_dicSoundFormat;
        public static readonly string ASSETS_PATH = string.Concat(new object[] { "jar:file://", UnityEngine.Application.dataPath, "!/assets/_Config/proxy/" });
        /// <summary>
        /// Volumes saved by EnableSound(false). A value of -1 means nothing is saved, so
        /// EnableSound(true) has nothing to restore.
        /// </summary>
        private float oldSoundVolume;
        private float oldMusicVolume;

        public SoundManager()
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            dictionary.Add(".ogg", string.Empty);
            dictionary.Add(".wav", string.Empty);
            dictionary.Add(".mp3", string.Empty);
            this.m_dicSoundFormat = dictionary;
            this.oldSoundVolume = -1f;
            this.oldMusicVolume = -1f;
            this.listSound = new List<GameSoundItem>();
            this.listMusic = new List<GameSoundItem>();
        }

        /// <summary>
        /// Walks backward so that RemoveAt(i) does not shift entries not yet visited. An effect
        /// counts as finished when it is neither paused nor playing, so paused effects stay in the
        /// list.
        /// </summary>
        private void CheckSoundState(float cutTime, float tick)
        {
            for (int i = this.listSound.Count - 1; i >= 0; i--)
            {
                GameSoundItem item = this.listSound[i];
                if (!item.IsPause() && !item.IsPlaying())
                {
                    item.StopSound();
                    item.Free();
                    this.listSound.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// StopEffect removes only instances that are playing, so a paused instance of this name
        /// stays in listSound while its pool entry is cleared.
        /// </summary>
        public void ClearEffect(string strSoundName)
        {
            this.StopEffect(strSoundName);
            GameSoundPool.Instance.ClearPool(strSoundName);
        }

        private void ClearMusic(string strSoundName)
        {
            this.StopMusic(strSoundName);
            GameSoundPool.Instance.ClearPool(strSoundName);
        }

        public void ClearSound(string strSoundName)
        {
            if (!string.IsNullOrEmpty(strSoundName))
            {
                // For "effect/sound_system_button", strArray[0] is "effect". A name with no '/'
                // yields the whole name, so it matches only when it is exactly "effect" or
                // "music".
                string[] strArray = strSoundName.Split(new char[] { '/' });
                if (EFFECT == strArray[0])
                {
                    this.ClearEffect(strSoundName);
                }
                else if (MUSIC == strArray[0])
                {
                    this.ClearMusic(strSoundName);
                }
            }
        }

        /// <summary>
        /// Stops and frees every live item first, then passes intId, which defaults to -1, to the
        /// pool's ClearAllPool.
        /// </summary>
        public void ClearSoundAndMusic(int intId = -1)
        {
            this.StopAllEffect();
            this.StopAllMusic();
            GameSoundPool.Instance.ClearAllPool(intId);
        }

        /// <summary>
        /// Enabling restores a saved volume only while the current volume is still 0. Example:
        /// disable at 0.5 sets old to 0.5 and volume to 0, and enable sets volume back to 0.5 and
        /// old to -1. If a nonzero volume was set in between, the saved value stays unused.
        /// </summary>
        public void EnableSound(bool enable)
        {
            if (enable)
            {
                if ((this.fltSoundVolume == 0f) && (this.oldSoundVolume != -1f))
                {
                    // Goes through the property setter, so SoundConfiger and every live item
                    // receive the restored volume.
                    this.fltSoundVolume = this.oldSoundVolume;
                    this.oldSoundVolume = -1f;
                }
                if ((this.fltMusicVolume == 0f) && (this.oldMusicVolume != -1f))
                {
                    this.fltMusicVolume = this.oldMusicVolume;
                    this.oldMusicVolume = -1f;
                }
            }
            else
            {
                // Saves only a nonzero volume. A second disable call does not overwrite the saved value with
                // 0. Example: volume 0.8, disable, disable, enable gives back 0.8.
                if (this.fltSoundVolume != 0f)
                {
                    this.oldSoundVolume = this.fltSoundVolume;
                    this.fltSoundVolume = 0f;
                }
                if (this.fltMusicVolume != 0f)
                {
                    this.oldMusicVolume = this.fltMusicVolume;
                    this.fltMusicVolume = 0f;
                }
            }
        }

        /// <summary>
        /// Scans from the end, so it returns the most recently added item with this name, or null.
        /// </summary>
        private GameSoundItem GetEffectSound(string strSoundName)
        {
            GameSoundItem item = null;
            for (int i = this.listSound.Count - 1; i >= 0; i--)
            {
                item = this.listSound[i];
                if (item.soundUrl == strSoundName)
                {
                    return item;
                }
            }
            return null;
        }

        private GameSoundItem GetMusicSound(string strSoundName)
        {
            GameSoundItem item = null;
            for (int i = this.listMusic.Count - 1; i >= 0; i--)
            {
                item = this.listMusic[i];
                if (item.soundUrl == strSoundName)
                {
                    return item;
                }
            }
            return null;
        }

        public void Initialize()
        {
        }

        /// <summary>
        /// Only playing items count. A paused instance with this name makes the method return
        /// false.
        /// </summary>
        public bool IsActiving(string strSoundName)
        {
            if (!string.IsNullOrEmpty(strSoundName))
            {
                string[] strArray = strSoundName.Split(new char[] { '/' });
                GameSoundItem item;
                if (EFFECT == strArray[0])
                {
                    for (int i = this.listSound.Count - 1; i >= 0; i--)
                    {
                        item = this.listSound[i];
                        if ((item.soundUrl == strSoundName) && item.IsPlaying())
                        {
                            return true;
                        }
                    }
                }
                else if (MUSIC == strArray[0])
                {
                    for (int j = this.listMusic.Count - 1; j >= 0; j--)
                    {
                        item = this.listMusic[j];
                        if ((item.soundUrl == strSoundName) && item.IsPlaying())
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Invoked by GameSoundPool once the item is ready. Playback uses fltMusicVolume as it
        /// reads at callback time, not at the time of the PlaySound call.
        /// </summary>
        private void OnLoadMusicBack(GameSoundItem soundItem, bool isLoop)
        {
            soundItem.gameObject.SetActive(true);
            soundItem.gameObject.transform.parent = UnityEngine.Camera.main.transform;
            soundItem.gameObject.transform.localPosition = UnityEngine.Vector3.zero;
            soundItem.gameObject.transform.localRotation = UnityEngine.Quaternion.identity;
            // The item is added to listMusic only here, so until the pool calls back, no stop,
            // pause or query call can find it.
            soundItem.PlaySound(this.fltMusicVolume, isLoop, 1f);
            this.listMusic.Add(soundItem);
        }

        private void OnLoadSoundBack(GameSoundItem soundItem, bool isLoop)
        {
            soundItem.gameObject.SetActive(true);
            soundItem.gameObject.transform.parent = UnityEngine.Camera.main.transform;
            soundItem.gameObject.transform.localPosition = UnityEngine.Vector3.zero;
            soundItem.gameObject.transform.localRotation = UnityEngine.Quaternion.identity;
            soundItem.PlaySound(this.fltSoundVolume, isLoop, 1f);
            this.listSound.Add(soundItem);
        }

        /// <summary>
        /// Pauses every playing instance whose soundUrl equals the name, not just the first one
        /// found.
        /// </summary>
        public void PauseSound(string strSoundName)
        {
            if (!string.IsNullOrEmpty(strSoundName))
            {
                string[] strArray = strSoundName.Split(new char[] { '/' });
                GameSoundItem item;
                if (EFFECT == strArray[0])
                {
                    for (int i = this.listSound.Count - 1; i >= 0; i--)
                    {
                        item = this.listSound[i];
                        if ((item.soundUrl == strSoundName) && item.IsPlaying())
                        {
                            item.Pause();
                        }
                    }
                }
                else if (MUSIC == strArray[0])
                {
                    for (int j = this.listMusic.Count - 1; j >= 0; j--)
                    {
                        item = this.listMusic[j];
                        if ((item.soundUrl == strSoundName) && item.IsPlaying())
                        {
                            item.Pause();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hands OnLoadSoundBack to the pool as the completion callback, so the item reaches
        /// listSound only when the pool invokes it.
        /// </summary>
        private void PlayEffect(string strSoundName, bool isLoop = false)
        {
            GameSoundPool.Instance.GetSound(strSoundName, new GameSoundPool.GetSoundFinish(this.OnLoadSoundBack), isLoop);
        }

        private void PlayMusic(string strSoundName, bool isLoop = true)
        {
            GameSoundPool.Instance.GetSound(strSoundName, new GameSoundPool.GetSoundFinish(this.OnLoadMusicBack), isLoop);
        }

        /// <summary>
        /// Example: "music/bg" checks for "Sound/music/bg.assetbundle". If the bundle is missing,
        /// or the SoundEffect or BackgroundMusic setting reads true, nothing plays. Both settings
        /// default to false when absent.
        /// </summary>
        public void PlaySound(string strSoundName, bool alwaysMemory = false, bool isLoop = false)
        {
            if (!string.IsNullOrEmpty(strSoundName))
            {
                string soundUrl = string.Format("Sound/{0}.assetbundle", strSoundName);
                if (ResourceUtils.Instance.IsResourceExist(soundUrl))
                {
                    string[] strArray = strSoundName.Split(new char[] { '/' });
                    SettingProxy m_xmlProxy = PureMVC.Patterns.Facade.Instance.RetrieveProxy("Setting") as SettingProxy;
                    if (EFFECT == strArray[0])
                    {
                        if (!m_xmlProxy.data.Get<bool>(SettingNxDataDef.SoundEffect, false))
                        {
                            this.PlayEffect(strSoundName, isLoop);
                        }
                    }
                    else if ((MUSIC == strArray[0]) && !m_xmlProxy.data.Get<bool>(SettingNxDataDef.BackgroundMusic, false))
                    {
                        this.PlayMusic(strSoundName, isLoop);
                    }
                }
            }
        }

        public void PreloadSound(string strSoundName)
        {
        }

        /// <summary>
        /// Resumes only paused instances with this name; playing instances are left as they are.
        /// </summary>
        public void ResumeSound(string strSoundName)
        {
            if (!string.IsNullOrEmpty(strSoundName))
            {
                string[] strArray = strSoundName.Split(new char[] { '/' });
                GameSoundItem item;
                if (EFFECT == strArray[0])
                {
                    for (int i = this.listSound.Count - 1; i >= 0; i--)
                    {
                        item = this.listSound[i];
                        if ((item.soundUrl == strSoundName) && item.IsPause())
                        {
                            item.Resume();
                        }
                    }
                }
                else if (MUSIC == strArray[0])
                {
                    for (int j = this.listMusic.Count - 1; j >= 0; j--)
                    {
                        item = this.listMusic[j];
                        if ((item.soundUrl == strSoundName) && item.IsPause())
                        {
                            item.Resume();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Pushes the volume to each live music item. The fltMusicVolume setter calls this after
        /// storing the value.
        /// </summary>
        private void SetMusicVolume(float fltVolume = 1f)
        {
            for (int i = this.listMusic.Count - 1; i >= 0; i--)
            {
                this.listMusic[i].SetVolume(fltVolume);
            }
        }

        private void SetSoundVolume(float fltVolume = 1f)
        {
            for (int i = this.listSound.Count - 1; i >= 0; i--)
            {
                this.listSound[i].SetVolume(fltVolume);
            }
        }

        /// <summary>
        /// Unlike StopEffect, this stops and frees every item, paused ones included, then empties
        /// the list.
        /// </summary>
        public void StopAllEffect()
        {
            for (int i = this.listSound.Count - 1; i >= 0; i--)
            {
                this.listSound[i].StopSound();
                this.listSound[i].Free();
            }
            this.listSound.Clear();
        }

        public void StopAllMusic()
        {
            for (int i = this.listMusic.Count - 1; i >= 0; i--)
            {
                this.listMusic[i].StopSound();
                this.listMusic[i].Free();
            }
            this.listMusic.Clear();
        }

        public void StopAllSound()
        {
            this.StopAllEffect();
            this.StopAllMusic();
        }

        /// <summary>
        /// Only playing instances are stopped, freed and removed. A paused instance with the same
        /// name stays in listSound.
        /// </summary>
        private void StopEffect(string strSoundName)
        {
            for (int i = this.listSound.Count - 1; i >= 0; i--)
            {
                GameSoundItem item = this.listSound[i];
                if ((item.soundUrl == strSoundName) && item.IsPlaying())
                {
                    item.StopSound();
                    item.Free();
                    this.listSound.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Same rule as StopEffect, applied to listMusic: paused instances with this name are kept.
        /// </summary>
        public void StopMusic(string strSoundName)
        {
            for (int i = this.listMusic.Count - 1; i >= 0; i--)
            {
                GameSoundItem item = this.listMusic[i];
                if ((item.soundUrl == strSoundName) && item.IsPlaying())
                {
                    item.StopSound();
                    item.Free();
                    this.listMusic.RemoveAt(i);
                }
            }
        }

        public void StopSound(string strSoundName)
        {
            if (!string.IsNullOrEmpty(strSoundName))
            {
                string[] strArray = strSoundName.Split(new char[] { '/' });
                if (EFFECT == strArray[0])
                {
                    this.StopEffect(strSoundName);
                }
                else if (MUSIC == strArray[0])
                {
                    this.StopMusic(strSoundName);
                }
            }
        }

        /// <summary>
        /// The owner must call this every frame, or finished effects are never stopped, freed or
        /// removed from listSound.
        /// </summary>
        public void Update(float curTime, float tick)
        {
            this.CheckSoundState(curTime, tick);
        }

        /// <summary>
        /// Backed by SoundConfiger, so the value is shared beyond this object. The setter also
        /// pushes the new volume to each live music item.
        /// </summary>
        public float fltMusicVolume
        {
            get
            {
                return SoundConfiger.Instance.musicVolume;
            }
            set
            {
                SoundConfiger.Instance.musicVolume = value;
                this.SetMusicVolume(value);
            }
        }

        /// <summary>
        /// Backed by SoundConfiger, like fltMusicVolume. The setter pushes the new volume to each
        /// live effect item.
        /// </summary>
        public float fltSoundVolume
        {
            get
            {
                return SoundConfiger.Instance.soundVolume;
            }
            set
            {
                SoundConfiger.Instance.soundVolume = value;
                this.SetSoundVolume(value);
            }
        }

        public static SoundManager Instance
        {
            get
            {
                if (mInstance == null)
                {
                    mInstance = new SoundManager();
                }
                return mInstance;
            }
        }
    }
}
