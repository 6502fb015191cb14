/*
 * Shows a ground warning effect during part of a phase. From startTime it loads a pooled model
 * chosen by type, places it dis ahead of the sprite's view with the view's rotation, scales it
 * from args, and plays its particles and animations. Only "circle" and "rect" have a model;
 * "sector" and any other type show nothing. Loading is asynchronous, so bEnd decides whether a
 * late model is kept or released. Placement is retried each tick until both the model and the view
 * exist. Reaching endTime, or OnEnd, releases the model.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class AlarmDuringPerform : BasicDuringPerfrom
    {
        private string strType = string.Empty;
        private float fltStartTime;
        private float fltEndTime;
        private float fltDis;
        private float fltDegree;
        /// <summary>
        /// Size values: circle reads args[0], and rect reads args[0] and args[1].
        /// </summary>
        private float[] args;

        /// <summary>
        /// bDone means the effect was requested. bRelease means the end time was handled. bEnd
        /// means late-arriving models must be released. bSetPosition means the model was placed and
        /// started.
        /// </summary>
        private bool bDone;
        private bool bRelease;
        private bool bEnd;
        private bool bSetPosition;

        private GameModelItem m_item;

        private ParticleSystem[] m_particles;
        private NcEffectBehaviour[] m_effectBehaviours;
        private Animation[] m_animations;

        public AlarmDuringPerform(float startTime, float endTime, float dis, float degree, string type, float[] args)
        {
            fltStartTime = startTime;
            fltEndTime = endTime;
            fltDis = dis;
            fltDegree = degree;
            strType = type;
            this.args = args;
        }

        /// <summary>
        /// All flags are reset so that a reused instance can show the warning again.
        /// </summary>
        public override void OnStart(NxSpriteObj objSpirit)
        {
            bDone = false;
            bRelease = false;
            bEnd = false;
            bSetPosition = false;
            if (fltStartTime <= 0.0f)
            {
                DoEffect(objSpirit);
            }
        }

        public override void OnProcess(NxSpriteObj objSpirit, float curTime, float deltaTime, float tick)
        {
            // The start and end branches are exclusive within one tick. With startTime 1 and
            // endTime 0.5, the tick that reaches 1 requests the effect, and the release happens on
            // the next tick.
            if (!bDone && deltaTime >= fltStartTime)
            {
                DoEffect(objSpirit);
            }
            else if (!bRelease && deltaTime >= fltEndTime)
            {
                bRelease = true;
                bEnd = true;
                if (null != m_item)
                {
                    m_item.Release();
                    m_item = null;
                }
            }

            // Covers a model that finished loading before the sprite's view existed.
            if (!bSetPosition && null != m_item)
            {
                SetEffectPosition(objSpirit);
            }
        }

        /// <summary>
        /// bEnd is set first, so a model still loading releases itself when it arrives.
        /// </summary>
        public override void OnEnd(NxSpriteObj objSpirit)
        {
            bEnd = true;
            if (null != m_item)
            {
                m_item.Release();
                m_item = null;
            }
        }

        private void DoEffect(NxSpriteObj objSpirit)
        {
            // Set before the type check, so an unmatched type is not retried every tick.
            bDone = true;
            string strModelPath = string.Empty;
            switch (strType)
            {
                case "circle":
                    strModelPath = "Boss/warning-circle";
                    break;
                case "rect":
                    strModelPath = "Boss/warning-rect";
                    break;
                case "sector":
                    {
                        strModelPath = string.Empty;
                        break;
                    }
            }

            if (string.IsNullOrEmpty(strModelPath))
                return;

            GameModelPool.Instance.GetModel(strModelPath, "Effect",
                (GameModelItem item) =>
                {
                    // The callback can run after the end time or after OnEnd. In that case the
                    // model goes straight back to the pool.
                    if (bEnd)
                    {
                        Debugger.LogError("Alarm Perform has been end,Release alarm effect");
                        item.Release();
                        return;
                    }
                    m_item = item;
                    // Kept hidden until SetEffectPosition finds the view and activates it through
                    // PlayEffect.
                    m_item.gameObject.SetActive(false);

                    SetEffectPosition(objSpirit);
                });
        }

        private void SetEffectPosition(NxSpriteObj objSpirit)
        {
            GameModelItem item = null;
            if (objSpirit.m_view != null)
            {
                item = objSpirit.m_view.gameItem;
            }
            // With no view yet, nothing changes and bSetPosition stays false, so OnProcess tries
            // again.
            if (null != m_item && null != item)
            {
                bSetPosition = true;
                m_particles = m_item.gameObject.GetComponentsInChildren<ParticleSystem>(true);
                m_animations = m_item.gameObject.GetComponentsInChildren<Animation>(true);
                m_effectBehaviours = m_item.gameObject.GetComponentsInChildren<NcEffectBehaviour>(true);

                m_item.gameObject.transform.position = item.gameObject.transform.position + item.gameObject.transform.forward * fltDis;
                m_item.gameObject.transform.rotation = item.gameObject.transform.rotation;
                switch (strType)
                {
                    case "circle":
                        // A circle's scale is args[0]/5 on X and Z, so args[0] of 10 gives
                        // (2,1,2). A rect uses args[0]/10 and args[1]/10, so 20 by 5 gives
                        // (2,1,0.5). Y stays 1.
                        m_item.gameObject.transform.localScale = new Vector3(args[0] / 5, 1, args[0] / 5);
                        break;
                    case "rect":
                        m_item.gameObject.transform.localScale = new Vector3(args[0] / 10, 1, args[1] / 10);
                        break;
                    case "sector":
                        {
                            break;
                        }
                }
                PlayEffect(true, 1);
            }
        }

        /// <summary>
        /// Sets the model active or inactive and resets every child particle system, animation
        /// state and effect behaviour to speed 1. Particles and animations start playing only when
        /// isPlay is true.
        /// </summary>
        private void PlayEffect(bool isPlay, float speed)
        {
            m_item.gameObject.SetActive(isPlay);
            if (m_particles != null)
            {
                foreach (ParticleSystem item in m_particles)
                {
                    item.playbackSpeed = 1;
                    if (isPlay)
                    {
                        item.Play();
                    }
                }
            }
            if (m_animations != null)
            {
                for (int i = 0; i < m_animations.Length; i++)
                {
                    foreach (AnimationState animationState in m_animations[i])
                    {
                        animationState.speed = 1;
                    }
                    if (isPlay)
                    {
                        m_animations[i].Play();
                    }
                }
            }
            if (m_effectBehaviours != null)
            {
                foreach (NcEffectBehaviour item in m_effectBehaviours)
                {
                    item.OnUpdateEffectSpeed(1, true);
                }
            }
        }
    }
}
