/*
 * Caches loaded sound clips by name and handles their loading and unloading through the resource
 * manager. GetAudioClip answers from the cache, or loads "Sound/" plus the name and caches the
 * result. GameSoundPool calls both UnLoad overloads when it clears its pools. The int overload
 * keeps only the names listed under an id in dicLiveAcross and drops every other cached clip; the
 * string overload releases one clip. All state lives in the single instance, which is created
 * lazily.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

namespace Game.Brivotra {

    public class GameAudioClip
    {
        private static GameAudioClip mInstance;

        /// <summary>
        /// Maps an id to the sound names that must survive UnLoad(int) for that id; the map is
        /// filled from outside this class.
        /// </summary>
        public Dictionary<int, List<string>> dicLiveAcross = new Dictionary<int, List<string>>();

        private Dictionary<string, AudioClip> dicAduioClip = new Dictionary<string, AudioClip>();

        public static GameAudioClip Instance
        {
            get
            {
                if(mInstance == null)
                {
                    mInstance = new GameAudioClip();
                }
                return mInstance;
            }
        }

        public void UnLoad(int intId)
        {
            List<string> listLiveAudio = new List<string>();

            // A missing id or a null list leaves the list empty, so every cached clip is dropped.
            if (dicLiveAcross.ContainsKey(intId) && null != dicLiveAcross[intId])
            {
                listLiveAudio = dicLiveAcross[intId];
            }

            Dictionary<string, AudioClip> dicTempAduioClip = new Dictionary<string, AudioClip>();


            for (int i = 0; i < listLiveAudio.Count; i++)
            {
                // Each listed name is passed to Cache, even one that was never loaded, but only
                // cached names are carried into the new dictionary.
                Resource.ResourceManager.Instance.Cache(listLiveAudio[i]);

                if (dicAduioClip.ContainsKey(listLiveAudio[i]))
                {
                    dicTempAduioClip.Add(listLiveAudio[i], dicAduioClip[listLiveAudio[i]]);
                }
            }
            // Example: a cache of {a, b, c} with the list [a, x] ends as {a}.
            dicAduioClip.Clear();
            dicAduioClip = dicTempAduioClip;
        }

        public void UnLoad(string strSoundName )
        {
            // Only a name that was cached gets unloaded, so an unknown name does nothing.
            if (dicAduioClip.Remove(strSoundName))
            {
                string path = "Sound/" + strSoundName;
                Resource.ResourceManager.Instance.UnloadAsset(path);
            }
        }

        public bool IsHaveSound(string strSoundName)
        {
            if(dicAduioClip.ContainsKey(strSoundName))
            {
                return true;
            }

            return false;
        }

        public float GetSoundLength(string strSoundName )
        {
            if(!dicAduioClip.ContainsKey(strSoundName))
            {
                // A name that is not cached reports a length of zero instead of failing.
                return 0f;
            }

            return dicAduioClip[strSoundName].length;
        }

        public delegate void GetAudioClipFinish(AudioClip soundAudioClip);

        public void GetAudioClip(string strSoundName, GetAudioClipFinish callBack)
        {
            if (dicAduioClip.ContainsKey(strSoundName))
            {
                // On a cache hit the callback runs synchronously, before GetAudioClip returns.
                callBack(dicAduioClip[strSoundName]);
            }
            else
            {
                string path = "Sound/" + strSoundName;
                Resource.ResourceManager.Instance.Load(path, (UnityEngine.Object obj, object param) =>
                {
                    if (obj == null)
                    {
                        if (Application.platform == RuntimePlatform.WindowsEditor)
                        {
                            Debug.LogError("Not Find Sound ===" + path);

                        }
                        // After a failed load the callback is never called, and the error is
                        // logged only in the Windows editor.
                        return;
                    }

                    AudioClip audio = (AudioClip)obj;

                    // Overlapping loads of the same name can both reach this point, and the check
                    // keeps the second Add from throwing.
                    if (!dicAduioClip.ContainsKey(strSoundName))
                    {
                        dicAduioClip.Add(strSoundName, audio);
                    }

                    callBack(audio);

                    // Unload runs only after the clip is cached and the callback has returned.
                    Resource.ResourceManager.Instance.Unload(path);

                }, null, true, true);
            }
        }
    }
}
