/*
 * Pools playable sound objects per sound URL. GameSoundPool.GetSound hands out a GameSoundItem: it
 * reuses a free item from that URL's list, or builds a new GameObject with an AudioSource around
 * the clip fetched from GameAudioClip. The caller plays the item and later calls Free, which puts
 * it back in the list through FreeSound. Each item holds a reference back to its pool, and the
 * freeInPool flag marks whether the item currently sits in a list. ClearPool and ClearAllPool
 * destroy pooled GameObjects and pass the unload on to GameAudioClip.
 */
using System.Collections.Generic;

using UnityEngine;

namespace Game.Brivotra
{
    /// <summary>
    /// Wraps one GameObject and its AudioSource. GameSoundPool sets audioSource and soundPool after
    /// construction, which is why the methods check audioSource for null.
    /// </summary>
    public class GameSoundItem
    {
        protected GameObject m_gameObject = null;
        //是否在音效池中
        protected bool m_freeInPool;
        protected string m_soundUrl;
        protected AudioSource m_audioSource;
        protected GameSoundPool m_soundPool;

        /// <summary>
        /// Tracks only pauses made through Pause; it does not follow the AudioSource if the source
        /// is stopped or paused elsewhere.
        /// </summary>
        protected bool m_bPause;

        public GameSoundItem(string soundUrl)
        {
            m_gameObject = new GameObject();
            m_gameObject.name = soundUrl;
            m_bPause = false;
            this.soundUrl = soundUrl;
        }

        public GameObject gameObject
        {
            get
            {
                return m_gameObject;
            }
            set
            {
                m_gameObject = value;
            }
        }

        public bool freeInPool
        {
            get
            {
                return m_freeInPool;
            }
            set
            {
                m_freeInPool = value;
            }
        }

        public string soundUrl
        {
            get
            {
                return m_soundUrl;
            }
            set
            {
                m_soundUrl = value;
            }
        }

        public AudioSource audioSource
        {
            get
            {
                return m_audioSource;
            }
            set
            {
                m_audioSource = value;
            }
        }

        public GameSoundPool soundPool
        {
            get
            {
                return m_soundPool;
            }
            set
            {
                m_soundPool = value;
            }
        }

        public void PlaySound(float fltVolume ,  bool bLoop = false, float fltPitch = 1f)
        {
            if(null != audioSource)
            {
                // A paused source is stopped first, so Play starts from the beginning with the new
                // volume, loop and pitch.
                if(m_bPause)
                {
                    m_bPause = false;
                    audioSource.Stop();
                }

                audioSource.volume = fltVolume;
                audioSource.loop = bLoop;
                audioSource.pitch = fltPitch;
                audioSource.Play();
            }
        }

        public void StopSound()
        {
            if (null != audioSource)
            {
                m_bPause = false;
                audioSource.Stop();
            }
        }

        public void SetVolume(float fltVolume = 1f)
        {
            if(null != audioSource)
            {
                audioSource.volume = fltVolume;
            }
        }


        public bool IsPlaying()
        {
            if(null != audioSource && audioSource.isPlaying)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Reports only the flag that Pause sets and that Resume, PlaySound or StopSound clear.
        /// </summary>
        public bool IsPause()
        {
            return m_bPause;
        }

        public void Pause()
        {
            if (null != audioSource && (false == m_bPause))
            {
                m_bPause = true;
                audioSource.Pause();
            }
        }

        public void Resume()
        {
            // Resume acts only after a Pause made through this item; at any other time it does
            // nothing.
            if (null != audioSource && (true == m_bPause))
            {
                m_bPause = false;
                audioSource.Play(); 
            }
        }

        // 注意到为了代码易读和简洁，避免错误影响播放下去这里没有判断是否为null，如果不符合上述情景请调用的时候做判断
        public void Free()
        {
            m_soundPool.FreeSound(this);
        }

        public float GetSoundLength()
        {
            // Returns 0 when no source or no clip is attached.
            if(null != audioSource && null != audioSource.clip)
            {
                return audioSource.clip.length;
            }

            return 0f;
        }

    }


    public class GameSoundPool
    {
        private static GameSoundPool mInstance;

        /// <summary>
        /// Keys are sound URLs. Each list holds only free items; items that have been handed out
        /// are referenced only by their callers.
        /// </summary>
        private IDictionary<string, IList<GameSoundItem>> m_pooledObjects;

        public GameSoundPool()
        {
            m_pooledObjects = new Dictionary<string, IList<GameSoundItem>>();
        }

        public static GameSoundPool Instance
        {
            get
            {
                if(mInstance == null)
                {
                    mInstance = new GameSoundPool();
                }

                return mInstance;
            }
        }

        public void ClearAllPool(int intId)
        {
            //销毁GameObjects
            foreach (var pools in m_pooledObjects)
            {
                // Only free items are in the lists, so sounds that are currently handed out keep
                // their GameObjects.
                foreach (var list in pools.Value)
                {
                    UnityEngine.GameObject.Destroy(list.gameObject);
                }
            }

            m_pooledObjects.Clear();

            // A clip survives only if it is listed for intId in GameAudioClip.dicLiveAcross.
            GameAudioClip.Instance.UnLoad(intId);
        }

        public void ClearPool(string soundName)
        {
            if(m_pooledObjects.ContainsKey(soundName))
            {
                IList<GameSoundItem> list = m_pooledObjects[soundName];

                foreach (var item in list)
                {
                    UnityEngine.GameObject.Destroy(item.gameObject);
                }

                // Once the list is removed, a later FreeSound for this URL finds no list and
                // leaves the item out of the pool until GetSound creates the list again.
                m_pooledObjects.Remove(soundName);
            }

            GameAudioClip.Instance.UnLoad(soundName);
        }

        public delegate void GetSoundFinish(GameSoundItem soundItem, bool isLoop);

        public void GetSound(string soundUrl, GetSoundFinish callBack, bool isLoop = false)
        {
            IList<GameSoundItem> pool = null;
            // The list is created on the first request, so that FreeSound later has a list to put
            // items back into.
            if (!m_pooledObjects.TryGetValue(soundUrl, out pool))
            {
                pool = new List<GameSoundItem>();
                m_pooledObjects.Add(soundUrl, pool);
            }

            GameSoundItem retsoundObj = null;
            if (pool.Count > 0)
            {
                // Reuse takes the oldest free item, reactivates it and calls back synchronously.
                retsoundObj = pool[0];
                pool.RemoveAt(0);
                retsoundObj.gameObject.SetActive(true);
                retsoundObj.freeInPool = false;

                callBack(retsoundObj, isLoop);
            }
            else
            {
                // On a miss the item is built inside the clip callback, so the callback may run
                // later, and it never runs if the clip fails to load.
                GameAudioClip.Instance.GetAudioClip(soundUrl, (AudioClip audio) =>
                {
                    retsoundObj = new GameSoundItem(soundUrl);
                    // New items are handed over inactive, while reused items are activated above.
                    retsoundObj.gameObject.SetActive(false);
                    retsoundObj.gameObject.transform.parent = LayerManager.Instance.SoundRoot.transform;
                    retsoundObj.gameObject.layer = LayerManager.Instance.SoundRoot.layer;

                    // CheckComponent supplies the AudioSource on the new object, and the clip is
                    // assigned before the item is handed out.
                    AudioSource audioSource = UtilsGameObj.CheckComponent<AudioSource>(retsoundObj.gameObject);
                    audioSource.clip = audio;

                    retsoundObj.audioSource = audioSource;
                    retsoundObj.soundPool = this;
                    retsoundObj.freeInPool = false;

                    callBack(retsoundObj, isLoop);
                });

            }
        }

        public void FreeSound(GameSoundItem soundObject)
        {
            // Stops a second Free from adding the same item to the list twice.
            if(soundObject.freeInPool)
            {
                return ;
            }

            IList<GameSoundItem> pool;

            // If no list exists for the URL, the item is left as it is: still active and not
            // marked free.
            if (m_pooledObjects.TryGetValue(soundObject.soundUrl, out pool))
            {
                pool.Add(soundObject);
                soundObject.freeInPool = true;
                soundObject.gameObject.SetActive(false);

                // The object is reparented and moved back to the origin, since callers may have
                // moved it while it played.
                soundObject.gameObject.transform.parent = LayerManager.Instance.SoundRoot.transform;

                soundObject.gameObject.transform.localPosition = UnityEngine.Vector3.zero;
            }
        } 

    }
}
