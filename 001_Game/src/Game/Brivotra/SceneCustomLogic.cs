/*
 * Per-scene object logic that pairs one logic strategy with one UI strategy and forwards start,
 * end, tick, pause and resume to both, logic strategy first. On start it also picks the scene's
 * background music and follows the music setting. When the scene finishes loading it calls the
 * logic strategy's SceneLoaded and then builds the UI; Strategy<T> and UIStrategy<T> give typed
 * access to the pair.
 */
using UnityEngine;

namespace Game.Brivotra
{
    //场景自定义逻辑
    public class SceneCustomLogic : BasicObjLogic
    {
        /// <summary>
        /// Static, so the last chosen track carries over between scenes; OnStart uses it to clear
        /// the previous scene's music only when the track changes.
        /// </summary>
        public static string m_strMusic = null;

        private BasicCustomStrategy m_strategy;

        private BasicSceneUIStrategy m_uiStrategy;

        private int m_intSceneId;

        public SceneCustomLogic(BasicCustomStrategy strategy,
            BasicSceneUIStrategy uistrategy, NxSceneObj sceneObj, int sceneId)
            : base()
        {
            // Copies the scene object and id into both strategies and points them back here, so
            // both are ready before OnStart calls into them.
            intLogicName = 1;
            m_strategy = strategy;
            m_strategy.sceneObj = sceneObj;
            m_strategy.intSceneId = sceneId;
            m_strategy.parentLogic = this;
            m_uiStrategy = uistrategy;
            m_uiStrategy.sceneObj = sceneObj;
            m_uiStrategy.intSceneId = sceneId;
            m_uiStrategy.parentLogic = this;
            m_intSceneId = sceneId;
        }

        public override void OnStart()
        {
            NxData setingData = AppFacade.Instance.RetrieveProxy("Setting").data;
            bool isSoundOnOff = setingData.Get<bool>(SettingNxDataDef.BackgroundMusic, false);
            int intSceneId = objOwner.nxData.Get<int>(SceneNxDataDef.intSceneId, 0);
            int intSceneType = objOwner.nxData.Get<int>(SceneNxDataDef.intSceneType, 0);
            SoundProxy ignorProxy = ((PureMVC.Patterns.Facade)PureMVC.Patterns.Facade.Instance).RetrieveProxy("Sound") as SoundProxy;
            string strMusic = SoundNameDef.GetSceneBgMusic(intSceneId, intSceneType);
            // Music plays only when the BackgroundMusic setting reads false. Example: with old
            // track A and new track B, A is cleared and B is stored and played; with A again,
            // nothing is cleared and A plays only if not already active.
            if (!isSoundOnOff)
            {
                if (m_strMusic != strMusic && !string.IsNullOrEmpty(m_strMusic))
                {
                    SoundManager.Instance.ClearSound(m_strMusic);
                }
                m_strMusic = strMusic;
                if (!SoundManager.Instance.IsActiving(m_strMusic))
                {
                    SoundManager.Instance.PlaySound(m_strMusic, true, true);
                }
            }    
            // The listener is added before the strategies start and is removed in OnEnd after they
            // end.
            setingData.AddEvent(SettingNxDataDef.BackgroundMusic, OnSetingChange);
            m_strategy.OnStart();
            m_uiStrategy.OnStart();
        }

        public override void OnEnd()
        {
            m_strategy.OnEnd();
            m_uiStrategy.OnEnd();
            NxData setingData = AppFacade.Instance.RetrieveProxy("Setting").data;
            setingData.RemoveEvent(SettingNxDataDef.BackgroundMusic, OnSetingChange);
        }

        public override void OnProcess(float curTime, float tick)
        {
            m_strategy.OnProcess(curTime, tick);
            m_uiStrategy.OnProcess(curTime, tick);
        }

        public override void OnPause()
        {
            m_strategy.OnPause();
            m_uiStrategy.OnPause();
        }
        public override void OnResume()
        {
            m_strategy.OnResume();
            m_uiStrategy.OnResume();
        }

        public void OnSceneLoaded()
        {
            // Logic strategy first, so its once-only OnSceneLoaded has run before the UI widgets
            // open.
            m_strategy.SceneLoaded();
            m_uiStrategy.InitUI();
        }

        public T Strategy<T>() where T : BasicCustomStrategy
        {
            // Returns null when the held strategy is not a T; subclasses match, so
            // Strategy<FightCustomStrategy>() returns a TimeFightCustomStrategy and gives null for
            // an OtherCustomStrategy.
            if (m_strategy is T)
            {
                return (T)m_strategy;
            }
            return null;
        }

        public BasicCustomStrategy strategy
        {
            get
            {
                return m_strategy;
            }
        }

        public T UIStrategy<T>() where T : BasicSceneUIStrategy
        {
            if (m_uiStrategy is T)
            {
                return (T)m_uiStrategy;
            }
            return null;
        }

        public BasicSceneUIStrategy uiStrategy
        {
            get
            {
                return m_uiStrategy;
            }
        }

        #region 私有方法
        private void OnSetingChange(string strKey, object fromValue, object toValue, string strContext, object args)
        {
            // A false new value replays the scene track if it is set and not already active, and a
            // true value stops the stored track; the track is recomputed from the constructor's
            // scene id rather than the owner's data.
            if (!((bool)toValue))
            {
                int sceneId = this.m_intSceneId;
                int sceneType = objOwner.nxData.Get<int>(SceneNxDataDef.intSceneType, 0);
                m_strMusic = SoundNameDef.GetSceneBgMusic(sceneId, sceneType);
                if (!string.IsNullOrEmpty(m_strMusic) && !SoundManager.Instance.IsActiving(m_strMusic))
                {
                    SoundManager.Instance.PlaySound(m_strMusic, true, true);
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(m_strMusic))
                {
                    SoundManager.Instance.StopSound(m_strMusic);
                }
            }
        }

        #endregion
    }
}
