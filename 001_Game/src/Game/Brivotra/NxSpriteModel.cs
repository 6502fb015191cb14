/*
 * Plays config-driven actions on a pooled sprite model. StartActive or StartActiveList looks up an
 * ActiveInfoConfigVo keyed by prefab path and action name, stops the current action, and turns
 * each configured entry into an ActiveItem wrapping an animation, effect, shader or image-effect
 * IActive. Render runs only once the item has loaded: it counts down each entry's start delay,
 * starts the entry on the game item, and removes it when its OnRender reports completion, stopping
 * the action once the list is empty. A static counter shared by all instances caps effects created
 * for other players at max_effect_count, and the paths that end effect entries give slots back.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Game.Brivotra
{
    /// <summary>
    /// One scheduled entry of an action. startTime starts as the config delay and is counted down
    /// by Render, isActive flips once the entry has been started, and activeType decides whether
    /// ending it frees an effect slot.
    /// </summary>
    public class ActiveItem
    {
        public IActive active;
        public bool isActive;
        public float startTime;
        public string activeType;
    }

    public class ActiveItemType
    {
        /// <summary>
        /// These values are compared with ActiveItemConfigVo.type to pick which IActive to build.
        /// </summary>
        public const string Anim = "anim";
        public const string Effect = "effect";
        public const string Shader = "shader";
        public const string ImageEffect = "image_effect";
    }

    /// <summary>
    /// 动画模型
    /// </summary>
    public class NxSpriteModel : GameItemModel
    {
        // 动作列表
        protected List<ActiveItem> m_activeItemList = new List<ActiveItem>();
        // 当前播放的动作
        protected string m_active;
        // 是否是自己
        protected bool m_isForSelfPlayer;
        //当前特效的数量
        protected static int current_effect_count = 0;

        public NxSpriteModel(GameModelItem item)
            : base(item)
        {
        }

        public NxSpriteModel(string strModePrefab, string strItemPoolType,GameItemLoadCall call = null, int intMaxCount = 0)
            : base(strModePrefab, strItemPoolType,call,intMaxCount)
        {
            this.m_isForSelfPlayer = false;
        }

        public NxSpriteModel(string strModePrefab, string strItemPoolType,bool isForSelfPlayer, 
            GameItemLoadCall call = null, int intMaxCount = 0)
            : base(strModePrefab, strItemPoolType, call, intMaxCount)
        {
            m_isForSelfPlayer = isForSelfPlayer;
        }

        // 最大特效数目
        protected static int max_effect_count = 5;

        public override void StartActive(string active,float fltSpeed = 1.0f,int quality = -1)
        {
            //默认的品质为用户设置的品质,-1就是默认品质
            if(quality == -1)
                quality = QualitySetting.Instance.imageQuality;

            base.StartActive(active,fltSpeed, quality);
            // The key is prefab path, underscore, action name; for example prefab "m01" and action
            // "run" give "m01_run". With no config entry nothing changes, and any running action
            // keeps playing.
            ActiveInfoConfigVo vo = ActiveManager.Instance.GetActiveVo(modePrefab + "_" + active);
            if (null != vo)
            {
                // Stopping first ends the old entries and returns their effect slots before new
                // ones are counted.
                StopActive();
                m_activeItemList.Clear();
                m_active = active;
                m_acts[0] = active;
                for (int i = 0; i < vo.activeItemList.Count; i++)
                {
                    ActiveItemConfigVo itemVo = vo.activeItemList[i];
                    ActiveItem item = new ActiveItem();
                    item.startTime = itemVo.time;
                    item.activeType = itemVo.type;
                    switch (itemVo.type)
                    {
                        case ActiveItemType.Anim:
                            item.active = new SpriteAnimActive(itemVo.animVo,active);
                            break;
                        case ActiveItemType.Effect:
                            //玩家自己的特效不受限制
                            if (this.m_isForSelfPlayer)
                                item.active = new SpriteEffectActive(itemVo.effectVo, quality);
                            else
                            {
                                // Over the cap the whole entry is dropped. With bHideSkillEffect
                                // set the effect is still counted but built with quality 0.
                                if (current_effect_count < max_effect_count)
                                {
                                    ++current_effect_count;
                                    item.active = new SpriteEffectActive(itemVo.effectVo, QualitySetting.Instance.bHideSkillEffect ? 0 : quality);
                                }
                                else
                                {
                                    item = null;
                                }
                            }
                            break;
                        case ActiveItemType.Shader:
                            item.active = new SpriteShaderActive(itemVo.shaderVo);
                            break;
                        case ActiveItemType.ImageEffect:
                            item.active = new SpriteImageEffectActive(itemVo.imageEffectVo);
                            break;
                    }

                    if(null != item)
                        m_activeItemList.Add(item);
                }
            }
        }

        public void StartActiveList(float fltSpeed, int quality, string s1="", string s2="", string s3="", int career = -1)
        {
            //默认的品质为用户设置的品质,-1就是默认品质
            if(quality == -1)
                quality = QualitySetting.Instance.imageQuality;
            object[] acts = new object[4];
            acts[0] = s1;
            acts[1] = s2;
            acts[2] = s3;

            if (career < 0)
                acts[3] = string.Empty;
            else
                acts[3] = career;

            // Concatenates the parts into the action name. For example "atk", "_", "1" with career
            // 2 gives "atk_12"; a negative career adds nothing.
            string active = string.Concat(acts);

            base.StartActive(active,fltSpeed, quality);

            ActiveInfoConfigVo vo = ActiveManager.Instance.GetActiveVo(modePrefab + "_" + active);
            if (null != vo)
            {
                StopActive();
                m_activeItemList.Clear();
                m_active = active;
                // Keeps the parts so IsActList can match the same call later; StopActive above
                // reset the previous array, not this one.
                m_acts = acts;
                for (int i = 0; i < vo.activeItemList.Count; i++)
                {
                    ActiveItemConfigVo itemVo = vo.activeItemList[i];
                    ActiveItem item = new ActiveItem();
                    item.startTime = itemVo.time;
                    item.activeType = itemVo.type;

                    switch (itemVo.type)
                    {
                        case ActiveItemType.Anim:
                            item.active = new SpriteAnimActive(itemVo.animVo, active);
                            break;

                        case ActiveItemType.Effect:
                            //玩家自己的特效不受限制
                            if (this.m_isForSelfPlayer)
                                item.active = new SpriteEffectActive(itemVo.effectVo, quality);
                            else
                            {
                                if (current_effect_count < max_effect_count)
                                {
                                    ++current_effect_count;
                                    item.active = new SpriteEffectActive(itemVo.effectVo, QualitySetting.Instance.bHideSkillEffect ? 0 : quality);
                                }
                                else
                                {
                                    item = null;
                                }
                            }
                            break;

                        case ActiveItemType.Shader:
                            item.active = new SpriteShaderActive(itemVo.shaderVo);
                            break;

                        case ActiveItemType.ImageEffect:
                            item.active = new SpriteImageEffectActive(itemVo.imageEffectVo);
                            break;
                    }

                    if (null != item)
                        m_activeItemList.Add(item);

                }
            }
        }

        public override void Process(float curTime, float tick)
        {
            base.Process(curTime, tick);
        }

        public override void Render(float curTime, float tick)
        {
            if (null != m_gameItem)
            {
                base.Render(curTime, tick);

                // Walks backwards so RemoveAt does not skip the next entry.
                for (int i = m_activeItemList.Count - 1; i >= 0; i--)
                {
                    ActiveItem item = m_activeItemList[i];

                    if (item.isActive)
                    {
                        // A true result means the entry finished; an effect entry gives its slot
                        // back, guarded so the shared count never drops below zero.
                        if (item.active.OnRender(curTime, tick))
                        {
                            if (item.activeType == ActiveItemType.Effect)
                            {
                                if (current_effect_count > 0)
                                {
                                    --current_effect_count;
                                }
                            }

                            item.active.OnEnd();
                            m_activeItemList.RemoveAt(i);
                        }
                    }
                    else
                    {
                        // Delay countdown: a delay of 0.25 with tick 0.1 goes 0.15, 0.05, -0.05
                        // and starts on the third Render.
                        item.startTime -= tick;
                        if (item.startTime <= 0.0f)
                        {
                            item.isActive = true;
                            item.active.OnStart(m_gameItem);
                        }
                    }
                }

                // Once every entry has ended the action is cleared. Before any action m_active is
                // null, so the first empty pass also runs StopActive.
                if (m_activeItemList.Count == 0 && m_active != string.Empty)
                {
                    StopActive();
                }
            }
        }

        /// <summary>
        /// Ends all entries, including ones whose delay has not run out yet, and resets m_active
        /// and m_acts to their empty state with career -1.
        /// </summary>
        public override void StopActive()
        {
            base.StopActive();
            for (int i = 0; i < m_activeItemList.Count; i++)
            {
                if (m_activeItemList[i].activeType == ActiveItemType.Effect)
                {
                    if (current_effect_count > 0)
                    {
                        --current_effect_count;
                    }
                }

                m_activeItemList[i].active.OnEnd();
            }
            m_activeItemList.Clear();
            m_active = string.Empty;
            m_acts[0] = string.Empty;
            m_acts[1] = string.Empty;
            m_acts[2] = string.Empty;
            m_acts[3] = -1;
        }

        public override bool IsActiving(string active)
        {
            // A model whose pool request failed never counts as playing.
            return m_active == active && !m_isFake;
        }

        /// <summary>
        /// Parts of the last StartActiveList call: three strings and the career, stored as an int
        /// or as an empty string.
        /// </summary>
        object[] m_acts = new object[]{string.Empty, string.Empty, string.Empty, -1};

        public bool IsActList(string s1, string s2, string s3, int career)
        {
            // A non-int career slot, as after StartActive or a negative career, compares as -1.
            return !m_isFake && s1 == (string)m_acts[0] && s2 == (string)m_acts[1] && s3 == (string)m_acts[2] && career == (m_acts[3] is int ? (int)m_acts[3] : -1);
        }

        public override void PauseActive()
        {
            base.PauseActive();
            for (int i = 0; i < m_activeItemList.Count; i++)
            {
                if (null != m_activeItemList[i])
                {
                    m_activeItemList[i].active.OnPause();
                }
            }
        }

        public override void ResumeActive()
        {
            base.ResumeActive();
            for (int i = 0; i < m_activeItemList.Count; i++)
            {
                if (null != m_activeItemList[i])
                {
                    m_activeItemList[i].active.OnResume();
                }
            }
        }

        public override void SpeedActive(float fltRate)
        {
            base.SpeedActive(fltRate);
            for (int i = 0; i < m_activeItemList.Count; i++)
            {
                if (null != m_activeItemList[i])
                {
                    m_activeItemList[i].active.SetSpeed(fltRate);
                }
            }
        }

        public override NxObjModel CloneModel()
        {
            // Without a loaded item the clone is a bare NxObjModel with no prefab.
            if (null != gameItem)
            {
                return new NxSpriteModel(gameItem.modelUrl, gameItem.itemPoolType);
            }
            else
            {
                return new NxObjModel();
            }
        }

        public override void Destory()
        {
            // base.Destory releases the item and marks the destroy first; StopActive then ends the
            // entries and returns their effect slots.
            base.Destory();
            StopActive();
        }
    }
}
