/*
 * Plays a list of sounds on a model through the SoundManager, each after its own delay. OnRender
 * counts every delay down and starts each sound once. IsActiving stays true while any listed sound
 * is still playing, and OnEnd clears the sounds and empties the list.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Game.Brivotra
{
    /// <summary>
    /// One delayed sound: its name, the seconds left before it starts, and whether it has been
    /// started.
    /// </summary>
    public class AudioItem
    {
        public string audio_name;
        public float delay_time;
        public bool isStart;
    }

	public class SpriteAudioActive : BaseSpriteActive
	{
        private List<AudioItem> m_audioList = new List<AudioItem>();

		public SpriteAudioActive()
		{
        }

        public override void OnStart(GameModelItem gameItem)
        {
            base.OnStart(gameItem);
        }

        public override void OnEnd()
        {
            for (int i = 0, imax = m_audioList.Count; i < imax; i++)
            {
                SoundManager.Instance.ClearSound(m_audioList[i].audio_name);
            }
            m_audioList.Clear();
            
            base.OnEnd(); 
        }

        public override bool OnProcess(float curTime, float tick)
        {
            return false;
        }

        public override bool OnRender(float curTime, float tick)
        {
            for (int i = 0, imax = m_audioList.Count; i < imax; i++)
            {
                m_audioList[i].delay_time -= tick;
                // isStart stops a sound from playing again once its delay has passed, while the
                // delay keeps counting below zero. With a delay of 0.3 and ticks of 0.1, the third
                // call starts the sound.
                if (m_audioList[i].delay_time <= 0 && m_audioList[i].isStart == false)
                {
                    SoundManager.Instance.PlaySound(m_audioList[i].audio_name, false, false);
                    m_audioList[i].isStart = true;
                }
            }

            // Returns false, so ending is left to the caller and to IsActiving.
            return false;
        }

        public override void OnPause()
        {
            for (int i = 0, imax = m_audioList.Count; i < imax; i++)
            {
                SoundManager.Instance.PauseSound(m_audioList[i].audio_name);
            }
        }

        public override void OnResume()
        {
            for (int i = 0, imax = m_audioList.Count; i < imax; i++)
            {
                SoundManager.Instance.ResumeSound(m_audioList[i].audio_name);
            }
        }

        public override bool IsActiving()
        {
            for (int i = 0, imax = m_audioList.Count; i < imax; i++)
            {
                if (SoundManager.Instance.IsActiving(m_audioList[i].audio_name))
                {
                    return true;
                }
            }

            return false;
        }
	}
}
