/*
 * Wraps a loaded map GameObject as a scene model; setting position also moves the object when one
 * exists. At construction it asks MapActiveProxy for every animation entry of the map resource,
 * finds each type 1 element by name under the map's "Animation/" child, and attaches one
 * MapActiveItem to it. StartActive later looks those components up by element name and plays the
 * requested animation on them. Without a map object or configured entries, no components are
 * attached and StartActive finds nothing to play.
 */
using LuaInterface;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Game.Brivotra
{
    /** 地图模型 */
    public class NxMapModel : NxObjModel
    {
        private GameObject m_gameObject;                             //地图对象集
        private string m_mapResId;                                   //地图资源id
        private string m_mapObjName;                                 //地图物体名字
        private bool m_haveActive;                                   //是否配置场景动效
        private bool m_playingActive;                                       //场景动画播放标记
        private Dictionary<string, MapActiveItem> m_mapActiveElementDic = new Dictionary<string, MapActiveItem>();  // 元素地图动效字典


        public GameObject gameObject { get { return this.m_gameObject; } }
        /// <summary>
        /// True only when animations are configured and the playing flag is also set.
        /// </summary>
        public bool haveActive { get { return this.m_haveActive && this.m_playingActive; } }

        /// <summary>
        /// The base value is updated first and then copied to the object, so a model with no object
        /// still tracks its position.
        /// </summary>
        override public Vector3 position
        {
            get { return base.position; }
            set
            {
                base.position = value;
                if (this.m_gameObject != null)
                {
                    this.m_gameObject.transform.localPosition = base.position;
                }
            }
        }

        [NoToLua]
        public NxMapModel(string resId, string strModePrefab, GameObject mapObj)
        {
            this.m_mapResId = resId;
            this.m_mapObjName = strModePrefab;
            this.m_gameObject = mapObj;

            // With no object there is nothing to attach to, and both flags keep their default of
            // false.
            if (mapObj == null) return;

            List<SceneActiveInfoVo> all = MapActiveProxy.GetAllSceneActiveInfo(resId);
            if (all == null || all.Count == 0)
            {
                this.m_haveActive = false;
                this.m_playingActive = false;
                return;
            }
            this.m_haveActive = true;
            this.m_playingActive = false;

            String pathRoot = "Animation/";
            //地图物体动效
            m_mapActiveElementDic.Clear();
            for (int i = 0; i < all.Count; i++)
            {
                SceneActiveInfoVo vo = all[i];
                if (vo.elements == null || vo.elements.Length == 0) continue;
                for (int j = 0; j < vo.elements.Length; j++)
                {
                    SceneActiveElement ae = vo.elements[j];
                    // Only type 1 elements get a component. A name already in the dictionary is
                    // skipped, so a child listed by several entries gets a single MapActiveItem.
                    if (ae.type == 1 && !m_mapActiveElementDic.ContainsKey(ae.name))
                    {
                        string path = pathRoot + ae.name;
                        GameObject gameObj = NxUICommonTools.GetChild(mapObj, path);
                        // Names with no matching child stay out of the dictionary, and StartActive
                        // then passes over them.
                        if (null != gameObj)
                        {
                            MapActiveItem mjc = gameObj.AddComponent<MapActiveItem>();
                            m_mapActiveElementDic.Add(ae.name, mjc);
                        }
                    }
                }
            }

        }

        [NoToLua]
        public override void Render(float curTime, float tick)
        {
            base.Render(curTime, tick);
        }

        public override void StartActive(string active, float fltSpeed = 1, int quality = -1)
        {
            // -1 stands for the current image quality setting.
            if (quality == -1)
            {
                quality = QualitySetting.Instance.imageQuality;
            }

            // Looks up one named entry for this map; a missing entry or one with no elements
            // returns without effect.
            SceneActiveInfoVo sceneActiveInfoVo = MapActiveProxy.GetSceneActiveInfo(m_mapResId, active);
            if (sceneActiveInfoVo == null || sceneActiveInfoVo.elements == null || sceneActiveInfoVo.elements.Length == 0) return;
            for (int i = 0; i < sceneActiveInfoVo.elements.Length; i++)
            {
                SceneActiveElement ae = sceneActiveInfoVo.elements[i];
                if (ae.type == 1)
                {
                    MapActiveItem cp;
                    // TryGetValue leaves cp null for unregistered names, so the null check skips
                    // elements that have no component.
                    m_mapActiveElementDic.TryGetValue(ae.name, out cp);
                    if (null != cp)
                    {
                        cp.PlayActive(ae.active, ae.eachTime);
                    }
                }
            }
        }

        public override void StopActive()
        {
        }

        public override void StopActive(string active)
        {
        }

        public override void PauseActive()
        {
        }

        public override void ResumeActive()
        {
        }

        public override bool IsActiving(string active)
        {
            return false;
        }
    }
}
