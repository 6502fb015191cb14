/*
 * Owns the visual side of a sprite: keyed view models, short-lived agent models, UI and buff
 * container models, and guard sprites tied to the owner. Views live in a fixed array indexed by
 * SpriteModel keys. A dictionary takes keys that do not fit or whose slot is taken. m_listView is
 * what OnProcess, OnRender, pause and resume iterate over. Show, hide and half mode are mirrored
 * into the owner's intViewShowState entry, and OnEnd tears everything down and resets the array.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Game.Brivotra
{
    public class SpriteViewLogic : BasicSpriteLogic
    {
        /// <summary>
        /// View properties such as sex and career, which subclasses read when choosing action
        /// names; created once in the constructor and never replaced.
        /// </summary>
        private ViewPropertyVo m_property;
        private bool m_bShow;                      // 对象模型显示控制
        private bool m_bHalfModel;
        /// <summary>
        /// Last state written to intViewShowState. It starts at 0, which is
        /// SpriteViewShowState.None, the same value the objOwner setter writes.
        /// </summary>
        private int m_intShowState;

        /// <summary>
        /// Holds views whose key is outside the array, or whose array slot was already taken when
        /// they were added.
        /// </summary>
        protected Dictionary<int, NxObjModel> m_dicView = new Dictionary<int, NxObjModel>();
        /// <summary>
        /// Every registered view in processing order, with the body inserted first.
        /// </summary>
        protected List<NxObjModel> m_listView = new List<NxObjModel>();
        protected List<AgentElement> m_listAgentElement = new List<AgentElement>();
        /// <summary>
        /// Elements queued by RemoveAgentView; each is destroyed and dropped from the agent list at
        /// the next OnProcess.
        /// </summary>
        protected List<AgentElement> m_listDelAgentElement = new List<AgentElement>();
        /// <summary>
        /// Guard sprites keyed by caller-chosen strings, at most one sprite per key.
        /// </summary>
        protected Dictionary<string, NxSpriteObj> m_listDecoSprite = new Dictionary<string, NxSpriteObj>();
        protected Dictionary<string, LuaSpriteObj> m_listLuaDecoSprite = new Dictionary<string, LuaSpriteObj>();

        /// <summary>
        /// Fixed store for keys 0 to 23, the same size as SpriteModel.intCount, which OnEnd uses
        /// when it rebuilds the array.
        /// </summary>
        private NxObjModel[] m_views = new NxObjModel[24];

        private SpriteUIModel m_uiModel;
        private SpriteBuffModel m_buffModel;

        public ViewPropertyVo property { get { return m_property; } }

        public SpriteViewLogic()
        {
            intLogicName = LogicGroup.View;

            m_uiModel = new SpriteUIModel();
            m_buffModel = new SpriteBuffModel();
            m_property = new ViewPropertyVo();
        }

        #region 父类方法
        public override NxObj objOwner
        {
            get
            {
                return base.objOwner;
            }
            set
            {
                base.objOwner = value;
                // Writes None into the new owner's data. UpdateViewState writes later only when
                // the state differs from m_intShowState.
                value.nxData.Set("intViewShowState", SpriteViewShowState.None);
            }
        }

        public bool visible
        {
            set
            {
                // Only views that are a GameItemModel with a game item have their GameObject
                // toggled; other views and agent models are unaffected. The property has no
                // getter.
                for (int i = 0; i < m_listView.Count; i++)
                {
                    GameItemModel itemModel = m_listView[i] as GameItemModel;

                    if (itemModel != null && null != itemModel.gameItem)
                    {
                        itemModel.gameItem.gameObject.SetActive(value);
                    }
                }
            }
        }

        // 开始
        public override void OnStart()
        {
        }

        // 结束
        public override void OnEnd()
        {
            // Teardown order: views, agent models, plain guard sprites through NxObjectManager,
            // and Lua guard sprites. After that come a fresh array and cleared collections.
            for (int i = 0; i < m_listView.Count; i++)
            {
                m_listView[i].Destory();
            }
            for (int j = 0; j < m_listAgentElement.Count; j++)
            {
                m_listAgentElement[j].model.Destory();
            }
            foreach (var item in m_listDecoSprite)
            {
                NxObjectManager.Instance.RemoveNxObject(item.Value);
            }

            foreach (var item in m_listLuaDecoSprite)
            {
                item.Value.RemoveSpriteObjFromeScene();
            }
            m_views = new NxObjModel[SpriteModel.intCount];
            m_listView.Clear();
            m_dicView.Clear();
            m_listAgentElement.Clear();
            m_listDecoSprite.Clear();
            m_listLuaDecoSprite.Clear();
        }

        // 逻辑处理
        public override void OnProcess(float curTime, float tick)
        {
            int i = 0;
            for (i = 0; i < m_listView.Count; i++)
            {
                m_listView[i].Process(curTime, tick);
            }

            // Queued removals are handled first: each runs its callback, destroys its model and
            // leaves the agent list.
            AgentElement element;
            for (int j = 0; j < m_listDelAgentElement.Count; j++)
            {
                element = m_listDelAgentElement[j];
                if (element.onDestroy != null)
                {
                    element.onDestroy();
                }

                element.model.Destory();
                m_listAgentElement.Remove(m_listDelAgentElement[j]);
            }
            m_listDelAgentElement.Clear();

            for (int j = 0; j < m_listAgentElement.Count; j++)
            {
                element = m_listAgentElement[j];
                element.model.Process(curTime, tick);
                // An agent lives only while its model still plays strActive. Once Process finds it
                // no longer playing, the callback runs and the model is destroyed.
                if (!element.model.IsActiving(element.strActive))
                {
                    if (element.onDestroy != null)
                    {
                        element.onDestroy();
                    }
                    element.model.Destory();
                    // Stepping j back after RemoveAt keeps the element that shifted into slot j
                    // from being skipped.
                    m_listAgentElement.RemoveAt(j);
                    j--;
                }
            }
        }

        // 渲染
        public override void OnRender(float curTime, float tick)
        {
            int i = 0;
            // Counts are read once per loop, so render calls must not add or remove views or
            // agents.
            int intCount = m_listView.Count;
            for (i = 0; i < intCount; i++)
            {
                m_listView[i].Render(curTime, tick);
            }
            intCount = m_listAgentElement.Count;
            for (i = 0; i < intCount; i++)
            {
                m_listAgentElement[i].model.Render(curTime, tick);
            }
        }

        // 暂停
        public override void OnPause()
        {
            for (int i = 0; i < m_listView.Count; i++)
            {
                m_listView[i].PauseActive();
            }

            for (int i = 0; i < m_listAgentElement.Count; i++)
            {
                m_listAgentElement[i].model.PauseActive();
            }
        }

        // 恢复运行
        public override void OnResume()
        {
            for (int i = 0; i < m_listView.Count; i++)
            {
                m_listView[i].ResumeActive();
            }

            for (int i = 0; i < m_listAgentElement.Count; i++)
            {
                m_listAgentElement[i].model.ResumeActive();
            }
        }
        #endregion

        #region 对象操作

        /// <summary>
        /// A key below the array length goes into its array slot when that slot is empty. If the
        /// slot is taken, or the key is larger, the model goes into the dictionary unless the key
        /// is already there. In that case false is returned and the model is neither attached nor
        /// listed. Example: adding three models under key 8 puts the first in m_views[8] and the
        /// second in m_dicView[8], and the third returns false.
        /// </summary>
        public virtual bool AddView(int intKey, NxObjModel model, IModelAnchor anchor)
        {
            if (intKey < m_views.Length && m_views[intKey] == null)
            {
                model.intId = intKey;
                m_views[intKey] = model;

                model.AttachAnchor(anchor);
                if (SpriteModel.SpriteBody == intKey)
                {
                    // The body goes to the front so it is processed and rendered before any other
                    // view.
                    m_listView.Insert(0, model);
                }
                else
                {
                    m_listView.Add(model);
                }
                return true;
            }
            else if (!m_dicView.ContainsKey(intKey))
            {
                model.intId = intKey;
                model.AttachAnchor(anchor);
                m_listView.Add(model);
                m_dicView.Add(intKey, model);
                return true;
            }

            return false;
        }

        public void ReAttachAnchor(int intKey, IModelAnchor anchor)
        {
            // Looks in the array first and then in the dictionary; an unknown key does nothing.
            if (intKey < m_views.Length && m_views[intKey] != null)
            {
                m_views[intKey].AttachAnchor(anchor);
            }
            else if (m_dicView.ContainsKey(intKey))
            {
                m_dicView[intKey].AttachAnchor(anchor);
            }
        }

        public bool RemoveView(int intKey)
        {
            // Removal destroys the model and frees its slot or dictionary entry. When a key is in
            // both stores, this call removes only the array entry.
            if (intKey < m_views.Length && m_views[intKey] != null)
            {
                m_listView.Remove(m_views[intKey]);
                m_views[intKey].Destory();
                m_views[intKey] = null;
                return true;
            }
            else if (m_dicView.ContainsKey(intKey))
            {
                m_listView.Remove(m_dicView[intKey]);
                m_dicView[intKey].Destory();
                m_dicView.Remove(intKey);

                return true;
            }
            return false;
        }

        public void RemoveAllView()
        {
            // Array slots are cleared through each model's intId, which AddView set. UI widgets
            // and Lua guard sprites are removed as well; agent models and plain guard sprites are
            // not touched.
            for (int i = 0, j = m_listView.Count; i < j; i++)
            {
                m_listView[i].Destory();
                if (m_listView[i].intId < SpriteModel.intCount)
                {
                    m_views[m_listView[i].intId] = null;
                }
            }
            m_uiModel.RemoveAllView();
            RemoveAllLuaDecoSprite();
            m_listView.Clear();
            m_dicView.Clear();
        }

        public T GetView<T>(int intKey) where T : NxObjModel
        {
            // Keys below the array length are answered from the array alone, unlike the
            // non-generic GetView, which falls back to the dictionary when the slot is empty. The
            // cast throws InvalidCastException when the stored model is not a T.
            if (intKey < m_views.Length)
            {
                return m_views[intKey] != null ? (T)m_views[intKey] : (T)null;
            }
            else if (m_dicView.ContainsKey(intKey))
            {
                return (T)m_dicView[intKey];
            }
            return (T)null;
        }

        public NxObjModel GetView(int intKey)
        {
            if (intKey < m_views.Length && m_views[intKey] != null)
            {
                return m_views[intKey];
            }
            else if (m_dicView.ContainsKey(intKey))
            {
                return m_dicView[intKey];
            }
            return null;
        }

        // UI
        public bool AddUIView(int intKey, NxLuaWidget widget)
        {
            // The UI container is registered on the first widget. It is anchored to the head bone
            // of the mount model when one exists, and of the body otherwise; the anchor is chosen
            // only at that moment.
            if (m_views[SpriteModel.SpriteUI] == null)
            {
                GameItemModel itemModel = null;
                if (GetView(SpriteModel.SpriteMount) != null)
                {
                    itemModel = GetView<GameItemModel>(SpriteModel.SpriteMount);
                }
                else
                {
                    itemModel = GetView<GameItemModel>(SpriteModel.SpriteBody);
                }
                AddView(SpriteModel.SpriteUI, m_uiModel, new BoneByObjAnchor(itemModel, BonePath.HeadAnchor, true));
            }

            return m_uiModel.AddView(intKey, widget);
        }

        public bool RemoveUIView(int intKey)
        {
            return m_uiModel.DelView(intKey);
        }

        public NxLuaWidget GetUIView(int intKey)
        {
            return m_uiModel.GetView(intKey);
        }

        public void RemoveAllUIView()
        {
            m_uiModel.RemoveAllView();
        }

        // buff
        public bool AddBuffView(int intKey, NxObjModel model, IModelAnchor anchor)
        {
            // The buff container is registered on the first buff view, anchored at the body's
            // center bone.
            if (m_views[SpriteModel.SpriteBuff] == null)
            {
                GameItemModel itemModel = GetView<GameItemModel>(SpriteModel.SpriteBody);
                AddView(SpriteModel.SpriteBuff, m_buffModel, new BoneByObjAnchor(itemModel, BonePath.CenterAnchor, true));
            }

            return m_buffModel.AddView(intKey, model, anchor);
        }

        public bool RemoveBuffView(int intKey)
        {
            return m_buffModel.DelView(intKey);
        }

        public NxObjModel GetBuffView(int intKey)
        {
            return m_buffModel.GetView(intKey);
        }

        public void RemoveAllBuffView()
        {
            m_buffModel.RemoveAllView();
        }

        // 代理
        public AgentElement AddAgentView(NxObjModel model, IModelAnchor anchor, string strActive, float fltSpeed = 1.0f, int quality = -1, Action onDestroy = null)
        {
            // While hidden or in half mode no agent is created: the passed model is destroyed and
            // null is returned, so callers must check the result.
            if (m_bHalfModel || !m_bShow)
            {
                model.Destory();
                return null;
            }
            AgentElement element = new AgentElement(model, strActive, onDestroy);
            m_listAgentElement.Add(element);
            model.AttachAnchor(anchor);
            model.StartActive(strActive, fltSpeed, quality);
            return element;
        }

        public void RemoveAgentView(AgentElement element)
        {
            // Removal waits for the next OnProcess, which also runs the element's onDestroy
            // callback.
            m_listDelAgentElement.Add(element);
        }

        public NxSpriteObj AddDecoSprite(string strKey, float fltDistance)
        {
            // A duplicate key returns the existing sprite and ignores fltDistance.
            if (m_listDecoSprite.ContainsKey(strKey))
            {
                return m_listDecoSprite[strKey];
            }

            NxData sceneData = new NxData();
            sceneData.name = "ddd";
            // The new sprite starts at the owner's position and heading on the owner's map, and
            // its AIGuard logic is started with the owner and fltDistance.
            NxSpriteObj spriteObj = SceneManager.Instance.scene.AddSprite(
                new ServerSpriteConstruct(10, new SpriteConstructSceneData(objSprite.position,
                objSprite.header, 1, sceneData, objSprite.mapObj, objSprite)));
            SpriteAIGuardLogic guard = spriteObj.logic<SpriteAIGuardLogic>(LogicGroup.AIGuard);
            guard.StartAIGuard(objSprite, fltDistance);


            m_listDecoSprite.Add(strKey, spriteObj);
            return spriteObj;
        }

        public LuaSpriteObj AddLuaDecoSprite(string strKey, float fltDistance)
        {
            if (m_listLuaDecoSprite.ContainsKey(strKey))
            {
                return m_listLuaDecoSprite[strKey];
            }

            NxData sceneData = new NxData();
            sceneData.name = "ddd";
            NxSpriteObj spriteObj = SceneManager.Instance.scene.AddSprite(
                new ServerSpriteConstruct(10, new SpriteConstructSceneData(objSprite.position,
                objSprite.header, 1, sceneData, objSprite.mapObj, objSprite)));

            // Unlike AddDecoSprite, this also adds the new sprite to the owner's map. It is then
            // wrapped as a LuaSpriteObj, which is what the dictionary stores.
            objSprite.mapObj.AddSpiritObj(spriteObj, objSprite.position, objSprite.header, 0.0f, objSprite);

            SpriteAIGuardLogic guard = spriteObj.logic<SpriteAIGuardLogic>(LogicGroup.AIGuard);
            guard.StartAIGuard(objSprite, fltDistance);

            LuaSpriteObj luaSpriteObj = SceneManager.Instance.luaMapObj.AddLuaSpriteObj(spriteObj);

            m_listLuaDecoSprite.Add(strKey, luaSpriteObj);
            return luaSpriteObj;
        }

        public NxSpriteObj GetDecoSprite(string strKey)
        {
            if (m_listDecoSprite.ContainsKey(strKey))
            {
                return m_listDecoSprite[strKey];
            }

            return null;
        }

        public LuaSpriteObj GetLuaDecoSprite(string strKey)
        {
            if (m_listLuaDecoSprite.ContainsKey(strKey))
            {
                return m_listLuaDecoSprite[strKey];
            }
            return null;
        }

        public void RemoveDecoSprite(string strKey)
        {
            if (m_listDecoSprite.ContainsKey(strKey))
            {
                m_listDecoSprite.Remove(strKey);
            }
        }

        public void RemoveLuaDecoSprite(string strKey)
        {
            if (m_listLuaDecoSprite.ContainsKey(strKey))
            {
                m_listLuaDecoSprite.Remove(strKey);
            }
        }

        public void RemoveAllDecoSprire()
        {
            foreach (var spriteObj in m_listDecoSprite.Values)
            {
                SceneManager.Instance.scene.RemoveSprite(spriteObj);
            }
            m_listDecoSprite.Clear();
        }

        public void RemoveAllLuaDecoSprite()
        {
            // Lua guard sprites are removed from the owner's map through their wrapped sprite
            // objects.
            foreach (var luaSpriteObj in m_listLuaDecoSprite.Values)
            {
                objSprite.mapObj.RemoveSpiritObj(luaSpriteObj.GetSpriteObj());
            }
            m_listLuaDecoSprite.Clear();
        }

        #endregion

        public void Destroy()
        {
            OnEnd();
        }

        #region 扩展接口
        public virtual void StartActive(string active, float fltSpeed = 1.0f, int quality = -1)
        {
            // The base versions play, stop and query the body view only; RoleViewBasicLogic and
            // DecoViewBasicLogic override them.
            if (GetView(SpriteModel.SpriteBody) != null)
            {
                GetView(SpriteModel.SpriteBody).StartActive(active, fltSpeed, quality);
            }
        }

        public virtual void StopActive()
        {
            if (GetView(SpriteModel.SpriteBody) != null)
            {
                GetView(SpriteModel.SpriteBody).StopActive();
            }
        }

        public virtual bool IsActiving(string active)
        {
            if (GetView(SpriteModel.SpriteBody) != null)
            {
                return GetView(SpriteModel.SpriteBody).IsActiving(active);
            }

            return false;
        }

        public virtual void ShowModel()
        {
            // ShowModel, HideModel and HalfModel set both flags through the properties, so
            // intViewShowState stays in step; only HideModel also removes every view.
            bShow = true;
            bHalfModel = false;
        }

        public virtual void HideModel()
        {
            bShow = false;
            bHalfModel = false;
            RemoveAllView();
        }

        public virtual void HalfModel()
        {
            bShow = true;
            bHalfModel = true;
        }

        public virtual bool IsShow()
        {
            return m_bShow;
        }

        public virtual bool IsHalf()
        {
            return m_bHalfModel;
        }

        public bool IsModel(int intKey, string strRes)
        {
            GameItemModel model = GetView<GameItemModel>(intKey);
            if (model != null && model.modePrefab == strRes)
            {
                return true;
            }
            return false;
        }

        #endregion

        #region 内象操作
        protected bool bShow
        {
            get { return m_bShow; }
            set
            {
                m_bShow = value;
                UpdateViewState();
            }
        }

        protected bool bHalfModel
        {
            get { return m_bHalfModel; }
            set
            {
                m_bHalfModel = value;
                UpdateViewState();
            }
        }

        private void UpdateViewState()
        {
            // Not shown gives None whatever the half flag is; shown gives ShowAll or ShowHalf.
            // Example: calling HalfModel after ShowModel first sets bShow true, which stays
            // ShowAll and writes nothing, then sets half, giving ShowHalf, which is written once.
            int intState = SpriteViewShowState.None;
            if (m_bShow)
            {
                if (!m_bHalfModel)
                {
                    intState = SpriteViewShowState.ShowAll;
                }
                else
                {
                    intState = SpriteViewShowState.ShowHalf;
                }
            }

            // The owner's data is written only on a change, so setting a flag to its current value
            // writes nothing.
            if (m_intShowState != intState)
            {
                m_intShowState = intState;
                objSprite.nxData.Set("intViewShowState", intState);
            }
        }
        #endregion
    }

    /// <summary>
    /// One agent model, the action that keeps it alive, and an optional callback run just before
    /// the model is destroyed.
    /// </summary>
    public class AgentElement
    {
        public NxObjModel model;
        public string strActive;
        public Action onDestroy;

        public AgentElement(NxObjModel model, string strActive, Action call)
        {
            this.model = model;
            this.strActive = strActive;
            this.onDestroy = call;
        }
    }

    /// <summary>
    /// Per-sprite view properties; RoleViewBasicLogic reads intSex and intCareer from it.
    /// </summary>
    public class ViewPropertyVo
    {
        public int intSex;
        public int intCareer;
        public int intServerUID;
        public int intConfigId;
        public int intSceneId;
        public bool bIsPerformType;
    }
}
