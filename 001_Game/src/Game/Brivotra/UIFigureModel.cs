/*
 * Shows 3D models inside NGUI widgets by pointing a camera at them and rendering into a
 * RenderTexture shown on a UITexture, and also dispatches figure and anchor requests, wraps
 * screen-click callbacks for Lua and holds trigger data. NxUIFigureBasicModel keeps up to 30 views
 * in keyed slots and steps only the anchored ones each tick. Each instance places its 3D object at
 * its own X offset taken from a shared static counter. NxUIFigureModel builds one body model from
 * a name and serialises its loads so rapid changes collapse into one rebuild. NxUIFigureCommand
 * maps integer keys to handlers that act on an NxUIFigureObj, which keeps sprite views in the same
 * slot scheme without a camera.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

namespace Game.Brivotra
{

    /// <summary>
    /// UI 模型
    /// </summary>
    public class NxUIFigureBasicModel : NxBasicWidget
    {
        /// <summary>
        /// 场时配置信息
        /// </summary>
        public static Dictionary<string, SpriteCameraConfigVo> dicSpriteCameraInfo = new Dictionary<string, SpriteCameraConfigVo>();

        /// <summary>
        /// 临时窗口计数用
        /// </summary>
        protected static int m_intCurrentPluseX = 1000;

        /// <summary>
        /// 资源动作移除时归位
        /// </summary>
        /// The ResetPosition.
        [NoToLuaAttribute]
        public static void ResetPosition()
        {
            // Restores the shared offset to its initial 1000, so instances built afterwards start
            // again at 1000, 1100, 1200 and so on; instances already built keep the offset they
            // copied.
            m_intCurrentPluseX = 1000;
        }
        /// <summary>
        /// 动画控件
        /// </summary>
        private Animator m_anim;

        /// <summary>
        /// 控件贴图
        /// </summary>
        private UITexture m_texFigure;

        /// <summary>
        /// 贴图数据
        /// </summary>
        private RenderTexture m_renderTexture;

        /// <summary>
        /// 资源动作
        /// </summary>
        protected string m_strActive = "bat_idle";

        /// <summary>
        /// 开始角度
        /// </summary>
        protected float m_startAngle;

        /// <summary>
        /// 当前角度
        /// </summary>
        private float m_fltCurrentAngle;

        /// <summary>
        /// 是否可以转动
        /// </summary>
        private bool m_enableTurn = true;

        /// <summary>
        /// 场景缩放级别
        /// </summary>
        protected float m_fltLookScale;

        /// <summary>
        /// 3d渲染摄像机
        /// </summary>
        private Camera m_camera;

        /// <summary>
        /// 摄像机可视范围
        /// </summary>
        protected float m_fltCameraFar = 15f;

        /// <summary>
        /// 摄像机位置设定
        /// </summary>
        protected Vector3 m_vecCameraPos = Vector3.zero;

        /// <summary>
        /// 摄像机角度设置
        /// </summary>
        protected Vector3 m_vecCameraRatation= Vector3.zero;

        /// <summary>
        /// 3D模型上的位置
        /// </summary>
        protected Vector3 m_vecFigruePos = Vector3.zero;

        /// <summary>
        /// Views that have an anchor; only these are stepped by OnProcess and OnRender. A view
        /// added without an anchor sits only in m_view until ReAttachAnchor gives it one.
        /// </summary>
        protected List<GameItemModel> m_listView = new List<GameItemModel>();

        /// <summary>
        /// Slot table indexed by key with 30 slots (keys 0 to 29); a key outside that range throws
        /// IndexOutOfRangeException in every accessor. SpriteModel.SpriteBody and
        /// SpriteModel.SpriteMount name two of these slots.
        /// </summary>
        protected GameItemModel[] m_view = new GameItemModel[30];
        /// <summary>
        /// 不能删掉不然会修改zorder
        /// </summary>
        private int m_intPluseX;
        /// <summary>
        /// 构造
        /// </summary>
        /// 
        /// The NxUIFigureBasicModel.
        public NxUIFigureBasicModel()
        {
            // Each instance copies the current shared offset and advances it by 100, so three
            // instances get 1000, 1100 and 1200. OnOpen places the 3D object at this X.
            m_intPluseX = m_intCurrentPluseX;
            m_intCurrentPluseX += 100;
        }

        /// <summary>
        /// 可以控转动
        /// </summary>
        public bool enableTurnAngle
        {
            // Enabling ensures the texture has a BoxCollider2D so drags reach it, then routes
            // drags to OnDrag. Disabling only turns the collider and listener off and leaves them
            // attached for a later enable. Needs m_texFigure, so SetUIData must have run first.
            set 
            {
                 m_enableTurn = value;
                if(value)
                {
                    BoxCollider2D box = m_texFigure.GetComponent<BoxCollider2D>();
                    if(null == box)
                    {
                        box = m_texFigure.gameObject.AddComponent<BoxCollider2D>();
                        // The collider is sized and centred only when first added; an existing
                        // collider keeps its earlier size if the widget is resized later.
                        box.size = m_texFigure.localSize;
                        box.center = m_texFigure.localCenter;
                    }
                    box.enabled = true;
                    // UIEventListener.Get adds the listener when it is missing, while the disable
                    // branch uses GetComponent and does nothing if no listener exists.
                    UIEventListener listener = UIEventListener.Get(m_texFigure.gameObject);
                    listener.enabled = true;
                    listener.onDrag = OnDrag;
                }
                else
                {
                    BoxCollider2D box = m_texFigure.GetComponent<BoxCollider2D>();
                    if(null != box)
                    {
                        box.enabled = false;
                    }
                    UIEventListener listener = m_texFigure.GetComponent<UIEventListener>();
                    if(null != listener)
                    {
                        listener.enabled = false;
                    }
                }
            }
            get 
            {
                return m_enableTurn;
            }
        }

        /// <summary>
        /// 开始动作
        /// </summary>
        /// <param name='value'>
        /// Value.
        /// </param>
        public void StartActive(string value, GameObject obj = null)
        {
            // A null or empty name skips playback but is still stored below, so a later
            // StartActive(m_strActive) after a rebuild also plays nothing.
            if (!string.IsNullOrEmpty(value))
            {
                // With no object given, this falls back to the body slot's loaded item; if that is
                // not loaded yet, nothing plays, but the name is kept for a later call to replay.
                if(null == obj)
                {
                    GameItemModel model = GetView<GameItemModel>(SpriteModel.SpriteBody);
                    if (null != model && null != model.gameItem)
                    {
                        obj = model.gameItem.gameObject;
                    }
                }

                if(null != obj)
                {
                    Transform trObj = obj.transform;

                    // The Animator found is kept in m_anim, which IsActiving reads. The search
                    // covers descendants only, not obj itself.
                    m_anim = GetComponentInChild<Animator>(obj.transform);
                    if (null != m_anim)
                    {
                        // Plays on layer 0 from normalized time 0, restarting the state even when
                        // it is already playing.
                        m_anim.Play(value, 0, 0);
                    }
                }
            }
            m_strActive = value;
        }

        /// <summary>
        /// 是否在做动作
        /// </summary>
        public bool IsActiving()
        {
            if (null != m_anim)
            {
                AnimatorStateInfo info = m_anim.GetCurrentAnimatorStateInfo(0);
                // True only while the stored state plays on layer 0 strictly between start and
                // end: normalizedTime 0.5 counts, 0 and 1 do not. A looping state reads false
                // after its first pass because its normalizedTime keeps growing past 1.
                if (info.IsName(m_strActive) && 0 < info.normalizedTime && 1 > info.normalizedTime)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 设置UI数据，进行模型显示的贴图
        /// </summary>
        /// <param name='tex'>
        /// Tex.
        /// </param>
        /// <param name='startAngle'>
        /// Start angle.
        /// </param>
        public void SetUIData(UITexture tex, float startAngle, bool enableTurn)
        {
            m_texFigure = tex;
            // Switches the widget to the shader at ShaderConfig.UIColorAdditivePath; MarkAsChanged
            // makes NGUI redraw it.
            m_texFigure.shader = ShaderManager.Instance.GetShader(ShaderConfig.UIColorAdditivePath);
            m_texFigure.MarkAsChanged();

            m_startAngle = startAngle;
            // The current angle restarts at the start angle, so a later TurnAngle(0) shows the
            // model at startAngle.
            m_fltCurrentAngle = m_startAngle;
            // The render target matches the widget's pixel size and has a 16-bit depth buffer. For
            // example, a 256x512 widget gets a 256x512 target. It is allocated on every call, and
            // the previous one is released once the camera has moved to the new one.
            RenderTexture oldTexture = m_renderTexture;
            m_renderTexture = new RenderTexture((int)m_texFigure.width, (int)m_texFigure.height, 16);
            // Two samples of antialiasing on the render target.
            m_renderTexture.antiAliasing = 2;
            // Before the first open there is no camera; OnOpen then binds the camera to this
            // texture itself.
            if (null != gv && null != m_camera)
            {
                m_camera.targetTexture = m_renderTexture;
                m_camera.ResetAspect();
            }
            if (null != oldTexture)
            {
                oldTexture.Release();
            }
            // Left empty until CameraLookAt has placed the camera and assigns the render texture
            // again.
            m_texFigure.mainTexture = null;

            enableTurnAngle = enableTurn;
            // Showing or hiding the texture's object opens or closes this widget through
            // OnTexActive.
            NxActiveEventListener.Get(tex.gameObject).onActiveSelf = OnTexActive;

            // Only a widget that has never loaded starts loading here; later calls only rebind
            // texture, angle and turning.
            if(WidgetState.Null == state)
            {
                Load(null, null);
            }
        }

        /// <summary>
        /// 设置UI数据，进行模型显示的贴图
        /// </summary>
        /// The SetUIData.
        public void SetUIData(UITexture tex, float startAngle)
        {
            // Turning is enabled by default.
            SetUIData(tex, startAngle, true);
        }

        /// <summary>
        /// 设置UI数据，进行模型显示的贴图
        /// </summary>
        /// The SetUIData.
        public void SetUIData(UITexture tex)
        {
            // Start angle 0 and turning enabled.
            SetUIData(tex, 0, true);
        }

        /// <summary>
        /// Only stores the values. The far plane is applied in OnOpen when the object arrives, and
        /// position and rotation in CameraLookAt, so this must run before the model is built to
        /// take effect. A non-zero position takes priority over both the per-model config and the
        /// buff/UICamera node.
        /// </summary>
        public void SetCameraState(float fltFar, Vector3 pos, Vector3 rotation)
        {
            m_fltCameraFar = fltFar;
            m_vecCameraPos = pos;
            m_vecCameraRatation = rotation;
        }

        /// <summary>
        /// 停止所有模型
        /// </summary>
        public void ClearFigure()
        {
            // Destroys every view and blanks the texture; the camera object stays in place.
            RemoveAllView();
            m_texFigure.mainTexture = null;
            m_texFigure.MarkAsChanged();
        }

        /// <summary>
        /// 逻辑处理
        /// </summary>
        /// <param name='curTime'>
        /// Current Time.
        /// </param>
        /// <param name='tick'>
        /// Tick.
        /// </param>
        [NoToLuaAttribute]
        public override void OnProcess(float curTime, float tick)
        {
            // Only anchored views in m_listView are stepped; views held only in slots are skipped.
            for (int i = 0; i < m_listView.Count; i++)
            {
                m_listView[i].Process(curTime, tick);
            }
        }

        /// <summary>
        /// 处理渲染
        /// </summary>
        /// <param name='curTime'>
        /// Current Time.
        /// </param>
        /// <param name='tick'>
        /// Tick.
        /// </param>
        [NoToLuaAttribute]
        public override void OnRender(float curTime, float tick)
        {
            for (int i = 0; i < m_listView.Count; i++)
            {
                m_listView[i].Render(curTime, tick);
            }
        }

        /// <summary>
        /// 转动角度
        /// </summary>
        public void TurnAngle(float angle, bool bReset = false)
        {
            // Prefers the mount slot and falls back to the body slot; with neither loaded, the
            // stored angle is left unchanged.
            NxSpriteModel view = GetView<NxSpriteModel>(SpriteModel.SpriteMount);
            if(null == view)
            {
                view = GetView<NxSpriteModel>(SpriteModel.SpriteBody);
            }
            
            if (null != view && null != view.gameItem)
            {
                if(bReset)
                {
                    // A reset measures from the start angle: start 30 and angle 10 give 40.
                    // Otherwise the angle accumulates: 40 and then -5 give 35.
                    m_fltCurrentAngle = m_startAngle + angle;
                } else
                {
                    m_fltCurrentAngle += angle;
                }
                
                // Rotates only about the world Y axis and replaces any other rotation the item
                // had.
                NxUICommonTools.SetRotation(view.gameItem.transform, Quaternion.AngleAxis(m_fltCurrentAngle, new Vector3(0, 1, 0)));
            }
        }

        protected override void OnLoad()
        {
            this.Step(0);
        }

        protected override void OnDestroy()
        {
            // The 3D object and its views are torn down only if gv is set; the texture references
            // are dropped in either case.
            if(null != gv)
            {
                RemoveAllView();
                UIModelManager.Instance.DestroyUIGameObject("UICommon/UIFigureModel", gv);
                gv = null;
            }
            m_texFigure = null;

            // Frees the render target's GPU memory.
            m_renderTexture.Release();
            m_renderTexture = null;
        }

        protected override void OnActive()
        {
            base.OnActive();
            // Opens only when the texture is visible in the hierarchy; otherwise OnTexActive opens
            // it once it becomes visible.
            if(m_texFigure.gameObject.activeInHierarchy)
            {
                Open();
            }
        }

        protected override void OnOpen()
        {
            // Each open resets the turn to the start angle.
            m_fltCurrentAngle = m_startAngle;
            if (null == gv)
            {
                // The object arrives through a callback under LayerManager.Instance.ui3dRoot; if
                // the widget was destroyed in the meantime, the callback stores nothing.
                UIModelManager.Instance.GetUIGameObject("UICommon/UIFigureModel", delegate(GameObject obj, object data)
                {
                    if (state != WidgetState.Destory)
                    {
                        gv = obj;
                        m_camera = NxUICommonTools.GetChild<Camera>(gv, "Camera");
                        
                        ResigestProcess(gv);
                        ResigestRender(gv);

                        // The camera is bound to the render texture made in SetUIData and given
                        // the far plane stored by SetCameraState.
                        m_camera.targetTexture = m_renderTexture;
                        m_camera.ResetAspect();
                        m_camera.farClipPlane = m_fltCameraFar;
                        // Places it at this instance's own X offset, for example 1100 for the
                        // second instance.
                        NxUICommonTools.SetLocalPosition(gv, m_intPluseX, 0, 0);
                        gv.SetActive(true);

                        // Building runs only after the camera is bound, because it leads on to
                        // CameraLookAt, which moves m_camera.
                        BuildView();
                    }

                }, LayerManager.Instance.ui3dRoot, true, "UIPrefabs/{0}");
            }
            else
            {
                BuildView();
            }
        }

        /// <summary>
        /// Views are destroyed and the object is returned to UIModelManager. The render texture is
        /// released but kept, and Unity re-creates a released RenderTexture when it is next used,
        /// so a reopen reuses it.
        /// </summary>
        protected override void OnClose()
        {
            if(null != gv)
            {
                m_texFigure.mainTexture = null; 
                m_renderTexture.Release();
                RemoveAllView();
                UIModelManager.Instance.DestroyUIGameObject("UICommon/UIFigureModel", gv);
                gv = null;
            }
        }

        /// <summary>
        /// With gv null, nothing is built here; OnOpen's callback builds once the object arrives.
        /// </summary>
        protected void BuildView()
        {
            if(null != gv)
            {
                OnBuildView();
            }
        }

        /// <summary>
        /// Hook for subclasses; the base class builds nothing.
        /// </summary>
        protected virtual void OnBuildView()
        {

        }

        private void OnDrag(GameObject obj, Vector2 delta)
        {
            // The horizontal drag is negated: a drag of 12 units to the right subtracts 12
            // degrees.
            TurnAngle(-delta.x);
        }

        protected void CameraLookAt(GameObject obj)
        {
            // Strips the "(Clone)" suffix Unity adds to instantiated objects so the name matches
            // its dicSpriteCameraInfo key. Placement has three sources in priority order: a
            // position set through SetCameraState, the per-model config entry, then the model's
            // own buff/UICamera child or a look at the model.
            string sName = obj.name.Replace("(Clone)", string.Empty);
            if (m_vecCameraPos != Vector3.zero)
            {
                m_camera.transform.localPosition = m_vecCameraPos;

                if (Vector3.zero == m_vecCameraRatation)
                {
                    Transform monster = obj.transform.Find("buff/UICamera");
                    // Without a set rotation, the camera looks at a point 1 unit above the model's
                    // origin; a model at (1100, 0, 0) gives the target (1100, 1, 0).
                    m_camera.transform.LookAt(obj.transform.position + new Vector3(0f, 1f, 0f));
                }
                else
                {
                    m_camera.transform.rotation = Quaternion.Euler(m_vecCameraRatation);
                }
            }
            else if (dicSpriteCameraInfo.ContainsKey(sName))
            {
                SpriteCameraConfigVo cvo = dicSpriteCameraInfo[sName];
                // Config values are read by index: three position components, then the
                // quaternion's x, y, z and w.
                m_camera.transform.localPosition = new Vector3(cvo.listPos[0], cvo.listPos[1], cvo.listPos[2]);
                m_camera.transform.rotation = new Quaternion(cvo.listRotation[0], cvo.listRotation[1], cvo.listRotation[2], cvo.listRotation[3]);
            }
            else
            {
                //根据镜头位置，确定模型大小
                Transform monster = obj.transform.Find("buff/UICamera");
                
	            if (null != monster)
                {
                    // Copies the marker node's world position and rotation, so the model's own
                    // node frames the shot.
                    m_camera.transform.position = monster.position;
                    m_camera.transform.rotation = monster.rotation;
                } else
                {
                    // Without the marker, the camera keeps its position and only turns toward the
                    // model, and only when some Renderer is found among its descendants.
                    Renderer render = GetComponentInChild<Renderer>(obj.transform);

                    if (null != render)
                    {
                        m_camera.transform.LookAt(obj.transform.position + new Vector3(0f, 1f, 0f));
                    }
                }
            }

            // The texture shows the camera output only once the camera has been placed.
            m_texFigure.mainTexture = m_renderTexture;
            m_texFigure.MarkAsChanged();
        }

        /// <summary>
        /// 获得子对象属性
        /// </summary>
        protected T GetComponentInChild<T>(Transform tr) where T : Component
        {
            // Checks each direct child first, then recurses into the children in order, so a match
            // on the first level wins over a deeper one. The root itself is never checked, and
            // null comes back when nothing matches.
            T find = null;
            Transform child;
            for (int i = 0; i < tr.childCount; i++)
            {
                child = tr.GetChild(i);
                find = child.GetComponent<T>();
                if (null != find)
                    return find;
            }

            for (int i = 0; i < tr.childCount; i++)
            {
                child = tr.GetChild(i);
                find = GetComponentInChild<T>(child);
                if (null != find)
                    break;
            }
            return find;
        }

        public bool AddView(int intKey, GameItemModel model, IModelAnchor anchor)
        {
            // A filled slot is never overwritten: the call returns false and the new model is not
            // stored, so RemoveView must run first to replace it. Without an anchor the model is
            // stored but not stepped each tick.
            if (m_view[intKey] == null)
            {
                m_view[intKey] = model;
                if (anchor != null)
                {
                    m_listView.Add(model);
                    model.AttachAnchor(anchor);
                }
                return true;
            }
            return false;
        }

        public void ReAttachAnchor(int intKey, IModelAnchor anchor)
        {
            // An empty slot is ignored. A null anchor drops the view from per-tick stepping but
            // keeps it in its slot, and Contains stops a view being listed twice.
            if (m_view[intKey] != null)
            {
                if (anchor != null)
                {
                    m_view[intKey].AttachAnchor(anchor);
                    if (!m_listView.Contains(m_view[intKey]))
                    {
                        m_listView.Add(m_view[intKey]);
                    }
                }
                else
                {
                    m_listView.Remove(m_view[intKey]);
                }
            }
        }

        public void RemoveView(int intKey)
        {
            if (m_view[intKey] != null)
            {
                // Taken off the tick list before destruction, so no further Process or Render call
                // reaches it.
                m_listView.Remove(m_view[intKey]);
                DestroyGameItem(m_view[intKey]);
                m_view[intKey] = null;
            }
        }

        public T GetView<T>(int intKey) where T : GameItemModel
        {
            if (m_view[intKey] != null)
            {
                // The cast throws InvalidCastException if the slot holds another GameItemModel
                // subtype.
                return (T)(m_view[intKey]);
            }
            return null;
        }

        public GameItemModel GetView(int intKey)
        {
            if (m_view[intKey] != null)
            {
                return m_view[intKey];
            }
            return null;
        }

        public virtual void RemoveAllView()
        {
            // Walks all 30 slots, and every listed view also sits in a slot, so clearing the list
            // afterwards leaves nothing undestroyed.
            for (int i = 0; i < m_view.Length; i++)
            {
                if (m_view[i] != null)
                {
                    DestroyGameItem(m_view[i]);
                    m_view[i] = null;
                }
            }

            m_listView.Clear();
        }

        private void DestroyGameItem(GameItemModel value)
        {
            if (null != value)
            {
                // Before Destory, a loaded object is moved back under
                // LayerManager.Instance.ModelRoot, put on layer 0 and placed at the world origin.
                if(null != value.gameItem && null != value.gameItem.gameObject)
                {
                    GameObject go = value.gameItem.gameObject;
                    NxUICommonTools.SetGameObjectParent(go, LayerManager.Instance.ModelRoot);
                    NxUICommonTools.SetGameObjectLayer(go, 0);
                    go.transform.rotation = Quaternion.AngleAxis(180f, new Vector3(0, 0, 0));
                    go.transform.position = Vector3.zero;
                }
                value.Destory();
            }
        }

        /// <summary>
        /// 贴图显隐时打开或关闭
        /// </summary>
        private void OnTexActive(bool value)
        {
            // Receives the visibility hook set in SetUIData.
            if (value)
            {
                Open();
            }
            else
            {
                Close();
            }
        }
    }

    /// <summary>
    /// 单角色逻辑处理
    /// </summary>
    /// The NxUIFigureModel.
    public class NxUIFigureModel : NxUIFigureBasicModel
    {
        /// <summary>
        /// Scale of the first loaded body, saved before it is forced to one; RemoveAllView writes
        /// it back before destroying.
        /// </summary>
        protected Vector3 m_vecScale = Vector3.one;

        /// <summary>
        /// 是否已保存缩放
        /// </summary>
        private bool m_bSaveScale;

        /// <summary>
        /// Set while a body load is pending; a SetModelData call during that time only sets
        /// m_bRebuild.
        /// </summary>
        private bool m_bBuilding;

        /// <summary>
        /// Marks that the data changed during a pending load, so the result of that load is thrown
        /// away and a new build starts.
        /// </summary>
        private bool m_bRebuild;

        private string m_strModel;

        private string m_strTag;

        /// <summary>
        /// Last attached body; SetScale and OnSetRotation act on it.
        /// </summary>
        private GameModelItem m_gameItem;

        /// <summary>
        /// Identity means no rotation is stored; GameBodyModelLoaded then applies TurnAngle(0)
        /// instead.
        /// </summary>
        private Quaternion m_quaternion = Quaternion.identity;

        /// <summary>
        /// 构造
        /// </summary>
        /// The NxUIFigureModel.
        public NxUIFigureModel()
            : base()
        {
          
        }

        /// <summary>
        /// Stored so that a body loaded later gets the same rotation.
        /// </summary>
        protected override void OnSetRotation(Quaternion q)
        {
            m_quaternion = q;
            if(m_gameItem != null)
            {
                m_gameItem.transform.rotation = q;
            }
        }
        /// <summary>
        /// Acts only on an already loaded body and is not stored, so a rebuild sets the scale back
        /// to one.
        /// </summary>
        public void SetScale(Vector3 scaleVec3)
        {

            if (m_gameItem != null)
            {
                m_gameItem.transform.localScale = scaleVec3;
            }
        
        }
        /// <summary>
        /// Writes the saved scale back to every filled slot before the base destroys them, and
        /// clears the flag so the next loaded body's scale is captured afresh.
        /// </summary>
        public override void RemoveAllView()
        {
            for (int i = 0; i < m_view.Length; i++)
            {
                if (m_view[i] != null && null != m_view[i].gameItem)
                {
                    m_view[i].gameItem.transform.localScale = m_vecScale;
                }
            }
            m_bSaveScale = false;
            base.RemoveAllView();
        }

        /// <summary>
        /// 设置模型数据
        /// </summary>
        /// The SetModelData.
        public void SetModelData(string strModel, string strTag, string strActive)
        {
            this.m_strModel = strModel;
            this.m_strTag = strTag;
            m_strActive = strActive;
            // Builds at once only while open; when closed, the values wait for OnOpen. During a
            // pending load the build waits until that load completes, so rapid calls collapse into
            // one rebuild with the latest data.
            if (state == WidgetState.Open && m_strModel != null)
            {
                if (m_bBuilding)
                {
                    m_bRebuild = true;
                }
                else
                {
                    BuildView();
                }
            }
        }

        public void SetModelData(string strModel, string strTag)
        {
            SetModelData(strModel, strTag, m_strActive);
        }

        protected override void OnBuildView()
        {
            // The old body is destroyed first; a null or empty name leaves the slot empty.
            RemoveView(SpriteModel.SpriteBody);
            if (!string.IsNullOrEmpty(m_strModel))
            {
                m_bBuilding = true;
                GameItemModel body = new NxSpriteModel(m_strModel, m_strTag, GameBodyModelLoaded);
                // Added without an anchor, so the base class does not step the body each tick.
                AddView(SpriteModel.SpriteBody, body, null);
                // When the item is already present after construction, the load callback is
                // invoked directly here.
                if (null != body.gameItem)
                {
                    GameBodyModelLoaded(body.gameItem, null);
                }
            }
        }

        /// <param name='modelItem'>
        /// Model item.
        /// </param>
        /// <param name='data'>
        /// Data.
        /// </param>
        private void GameBodyModelLoaded(GameModelItem modelItem, object data)
        {
            m_bBuilding = false;
            // A pending rebuild throws away this result and builds again with the latest data, but
            // only if the widget is still open.
            if (m_bRebuild)
            {
                m_bRebuild = false;
                if (state == WidgetState.Open)
                {
                    BuildView();
                    return;
                }
            }
            // Nothing is attached when the item is null or gv is null, for example after a close.
            if (null != modelItem && null != gv)
            {
                m_gameItem = modelItem;
                NxUICommonTools.SetGameObjectParent(modelItem.gameObject, gv);
                NxUICommonTools.SetGameObjectLayer(modelItem.gameObject, gv.layer);

                if(!m_bSaveScale)
                {
                    m_bSaveScale = true;
                    m_vecScale = modelItem.transform.localScale;
                }
                // Local scale is forced to one and the position set to m_vecFigruePos under gv.
                modelItem.transform.localScale = Vector3.one;
                modelItem.transform.localPosition = m_vecFigruePos;
                // Camera placement, animation and rotation follow the reparenting, so CameraLookAt
                // sees the model in its final place.
                CameraLookAt(modelItem.gameObject);
                StartActive(m_strActive);
                if (Quaternion.identity == m_quaternion)
                {
                    TurnAngle(0);
                }else
                {
                    modelItem.transform.rotation = m_quaternion;
                }
            }
        }
    }

    /// <summary>
    /// Request keys index the handler table; AddView is 0 by default. They are static ints rather
    /// than constants, and the table is filled from their values once, when the singleton is built.
    /// </summary>
    public class NxUIFigureCommand
    {
        public delegate object OnNxFigureRequst(NxUIFigureObj obj, RequestArgs args);
        public static int AddView;
        public static int RemoveView = 1;
        public static int ReAttachAnchor = 2;
        public static int RemoveAllView = 3;
        public static int StartActive = 4;
        public static int StopActive = 5;
        public static int IsActiving = 6;
        public static int Position = 7;
        public static int Header = 8;

        /// <summary>
        /// 挂件的类型
        /// </summary>
        enum NxUISpriteAnchor
        {
            UIHostAnchor = 1,  //< GameObject父子关系
            UIBoneAnchor = 2,  //< 绑定到骨骼节点
            UIDisAnchor = 3,  //< 跟随摄像机
            UIModelBAnchor = 4, //< 跟随模型自身点与摄像机
        }
        private static NxUIFigureCommand m_instance;
        /// <summary>
        /// Created on first access and then reused.
        /// </summary>
        public static NxUIFigureCommand Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new NxUIFigureCommand();
                }
                return m_instance;
            }
        }

        /// <summary>
        /// Ten slots for keys 0 to 9; slot 9 has no handler, so Request returns null for it.
        /// </summary>
        private OnNxFigureRequst[] m_commands = new OnNxFigureRequst[10];

        private NxUIFigureCommand()
        {
            m_commands[AddView] = OnAddView;
            m_commands[RemoveView] = OnRemoveView;
            m_commands[ReAttachAnchor] = OnReAttachAnchor;
            m_commands[RemoveAllView] = OnRemoveAllView;

            m_commands[StartActive] = OnStartActive;
            m_commands[StopActive] = OnStopActive;
            m_commands[IsActiving] = OnIsActiving;

            m_commands[Position] = OnPosition;
            m_commands[Header] = OnHeader;
        }

        /// <summary>
        /// Keys without a handler return null; keys outside 0 to 9 throw.
        /// </summary>
        public object Request(NxUIFigureObj obj, int intKey, RequestArgs args)
        {
            if (m_commands[intKey] != null)
            {
                return m_commands[intKey](obj, args);
            }
            return null;
        }

        private object OnAddView(NxUIFigureObj obj, RequestArgs args)
        {
            IModelAnchor anchor = null;
            // Arguments: 0 is the slot key, 1 and 2 are the model and tag strings, 3 is the anchor
            // type, 4 is the offset (or, for a bone anchor, the slot of the host view) and 5 is
            // the bone name.
            int intAnchor = args.GetArg<int>(3);
            switch (intAnchor)
            {
                case (int)NxUISpriteAnchor.UIHostAnchor:
                    {
                        anchor = new UIHostAnchor(obj, args.GetArg<Vector3>(4, Vector3.zero));
                        break;
                    }
                case (int)NxUISpriteAnchor.UIBoneAnchor:
                    {
                        // A bone anchor needs its host view already in its slot; otherwise no
                        // anchor is made and false is returned.
                        NxSpriteModel model = obj.GetView(args.GetArg<int>(4));
                        if (model != null)
                        {
                            anchor = new BoneByObjAnchor(model, args.GetArg<string>(5));
                        }
                        break;
                    }
                case (int)NxUISpriteAnchor.UIDisAnchor:
                    {
                        anchor = new UIDisAnchor(obj, args.GetArg<Vector3>(4, Vector3.zero));
                        break;
                    }
                case (int)NxUISpriteAnchor.UIModelBAnchor:
                    {
                        anchor = new UIModelBAnchor(obj, args.GetArg<Vector3>(4, Vector3.zero));
                        break;
                    }
            }

            // An unknown anchor type creates nothing and returns false. True means an anchor was
            // made, even if AddView then refused an occupied slot.
            if (anchor != null)
            {
                obj.AddView(args.GetArg<int>(0), new NxSpriteModel(args.GetArg<string>(1), args.GetArg<string>(2)), anchor);
                return true;
            }
            return false;
        }

        private object OnRemoveView(NxUIFigureObj obj, RequestArgs args)
        {
            obj.RemoveView(args.GetArg<int>(0));
            return true;
        }

        private object OnRemoveAllView(NxUIFigureObj obj, RequestArgs args)
        {
            obj.RemoveAllView();
            return true;
        }

        private object OnReAttachAnchor(NxUIFigureObj obj, RequestArgs args)
        {
            IModelAnchor anchor = null;
            // Arguments: 0 is the slot, 1 the anchor type, 2 the offset or host slot, 3 the bone
            // name. Only the host and bone types are handled here, and any other type returns
            // false.
            int intAnchor = args.GetArg<int>(1);
            switch (intAnchor)
            {
                case (int)NxUISpriteAnchor.UIHostAnchor:
                {
                    anchor = new UIHostAnchor(obj, args.GetArg<Vector3>(2, Vector3.zero));
                    break;
                }
                case (int)NxUISpriteAnchor.UIBoneAnchor:
                {
                    NxSpriteModel model = obj.GetView(args.GetArg<int>(2));
                    if (model != null)
                    {
                        anchor = new BoneByObjAnchor(model, args.GetArg<string>(3));
                    }
                    break;
                }
            }

            if (anchor != null)
            {
                obj.ReAttachAnchor(args.GetArg<int>(0), anchor);
                return true;
            }
            return false;
        }

        private object OnStartActive(NxUIFigureObj obj, RequestArgs args)
        {
            // Arguments from index 2 on are extra slot keys to animate together with the body; for
            // example ("run", 1.5f, 3, 4) plays on the body and on slots 3 and 4 at speed 1.5.
            List<int> keyArr = new List<int>();
            for (int i = 0; i < args.ArgCount; i++)
            {
                if (i >= 2)
                {
                    keyArr.Add(args.GetArg<int>(i));
                }
            }
            // Index 0 is the action name and index 1 the speed, passed to GetArg with 1 as its
            // fallback.
            obj.StartActive(args.GetArg<string>(0), args.GetArg<float>(1, 1), keyArr);
            return true;
        }

        private object OnStopActive(NxUIFigureObj obj, RequestArgs args)
        {
            obj.StopActive();
            return true;
        }

        private object OnIsActiving(NxUIFigureObj obj, RequestArgs args)
        {
            return obj.IsActiving(args.GetArg<string>(0));
        }

        private object OnHeader(NxUIFigureObj obj, RequestArgs args)
        {
            // GetArg is given identity as its fallback for a missing rotation.
            obj.rotation = args.GetArg<Quaternion>(0, Quaternion.identity);
            return true;
        }

        private object OnPosition(NxUIFigureObj obj, RequestArgs args)
        {
            // GetArg is given the zero vector as its fallback for a missing position.
            obj.position = args.GetArg<Vector3>(0, Vector3.zero);
            return true;
        }
    }

    /// <summary>
    /// Uses the same keyed-slot and anchored-list scheme as NxUIFigureBasicModel, but for
    /// NxSpriteModel and without camera or texture; position and rotation are only stored here.
    /// </summary>
    public class NxUIFigureObj
    {
        private List<NxSpriteModel> m_listView = new List<NxSpriteModel>();
        private NxSpriteModel[] m_view = new NxSpriteModel[30];
        UnityEngine.Vector3 m_position = UnityEngine.Vector3.zero;
        UnityEngine.Quaternion m_rotation = UnityEngine.Quaternion.identity;

        public NxUIFigureObj()
        {
        }

        [NoToLuaAttribute]
        public Vector3 position
        {
            get
            {
                return m_position;
            }
            set
            {
                m_position = value;
            }
        }

        [NoToLuaAttribute]
        public Quaternion rotation
        {
            get
            {
                return m_rotation;
            }
            set
            {
                m_rotation = value;
            }
        }

        /// <summary>
        /// Ties fixed update to OnProcess, update to OnRender and destruction of obj to OnDestroy;
        /// calling again on the same object replaces the three hooks.
        /// </summary>
        public void Start(GameObject obj)
        {
            if (null != obj)
            {
                NxWidgetUpdateListener listener = NxWidgetUpdateListener.Get(obj);
                listener.onFixedUpdate = OnProcess;
                listener.onUpdate = OnRender;
                listener.onDestroy = OnDestroy;
            }
        }

        public void Stop()
        {
            RemoveAllView();
        }

        public object Request(int intKey, params object[] args)
        {
            return NxUIFigureCommand.Instance.Request(this, intKey, new RequestArgs(args));
        }

        [NoToLuaAttribute]
        public void StartActive(string strActive, float fltSpeed = 1, List<int> keyArr = null)
        {
            // The body slot plays first, then each listed slot, skipping empty ones; a listed key
            // equal to the body slot starts the body a second time.
            NxSpriteModel model = GetView(SpriteModel.SpriteBody);
            if (model != null)
            {
                model.StartActive(strActive, fltSpeed);
            }

            if (keyArr != null && keyArr.Count > 0)
            {
                for (int i = 0; i < keyArr.Count; i++)
                {
                    NxSpriteModel modelX = GetView(keyArr[i]);
                    if (modelX != null)
                    {
                        modelX.StartActive(strActive, fltSpeed);
                    }
                }
            }
        }

        [NoToLuaAttribute]
        public bool IsActiving(string strActive)
        {
            NxSpriteModel model = GetView(SpriteModel.SpriteBody);
            // False when the body slot is empty.
            return model != null ? model.IsActiving(strActive) : false;
        }

        [NoToLuaAttribute]
        public void StopActive()
        {
            NxSpriteModel model = GetView(SpriteModel.SpriteBody);
            if (model != null)
            {
                model.StopActive();
            }
        }

        [NoToLuaAttribute]
        public bool AddView(int intKey, NxSpriteModel model, IModelAnchor anchor)
        {
            // A filled slot is never overwritten and returns false; without an anchor the model is
            // stored but not stepped.
            if (m_view[intKey] == null)
            {
                m_view[intKey] = model;
                if (anchor != null)
                {
                    m_listView.Add(model);
                    model.AttachAnchor(anchor);
                }
                return true;
            }
            return false;
        }

        [NoToLuaAttribute]
        public void ReAttachAnchor(int intKey, IModelAnchor anchor)
        {
            // A null anchor removes the view from per-tick stepping but keeps it in its slot.
            if (m_view[intKey] != null)
            {
                if (anchor != null)
                {
                    m_view[intKey].AttachAnchor(anchor);
                    if (!m_listView.Contains(m_view[intKey]))
                    {
                        m_listView.Add(m_view[intKey]);
                    }
                }
                else
                {
                    m_listView.Remove(m_view[intKey]);
                }
            }
        }
        [NoToLuaAttribute] 
        public void RemoveView(int intKey)
        {
            if (m_view[intKey] != null)
            {
                // Removed from the tick list before destruction, so no later tick reaches it.
                m_listView.Remove(m_view[intKey]);
                DestroyGameItem(m_view[intKey]);
                m_view[intKey] = null;
            }
        }
        [NoToLuaAttribute] 
        public void RemoveAllView()
        {
            // All 30 slots are destroyed, then the tick list is emptied.
            for (int i = 0; i < m_view.Length; i++)
            {
                if (m_view[i] != null)
                {
                    DestroyGameItem(m_view[i]);
                    m_view[i] = null;
                }
            }
            
            m_listView.Clear();
        }

        [NoToLuaAttribute]
        public NxSpriteModel GetView(int intKey)
        {
            if (m_view[intKey] != null)
            {
                return m_view[intKey];
            }
            return null;
        }

        private void DestroyGameItem(NxSpriteModel value)
        {
            if (null != value)
            {
                // Moves a loaded object back under ModelRoot with identity rotation at the world
                // origin before Destory.
                ChangeParent(value, LayerManager.Instance.ModelRoot);
                value.Destory();
            }
        }

        private void ChangeParent(NxSpriteModel value, GameObject parent)
        {
            ChangeParent(value, parent, Quaternion.identity, Vector3.zero);
        }

        private void ChangeParent(NxSpriteModel value, GameObject parent, Quaternion rotation, Vector3 pos)
        {
            // Objects that never loaded are left where they are.
            if (null != value.gameItem && null != value.gameItem.gameObject)
            {
                GameObject go = value.gameItem.gameObject;

                NxUICommonTools.SetGameObjectParent(go, parent);
                go.transform.rotation = rotation;
                go.transform.position = Vector3.zero;
            }
        }

        private void OnProcess(float curTime, float tick)
        {
            // Only anchored views are stepped, on each fixed update.
            for (int i = 0; i < m_listView.Count; i++)
            {
                m_listView[i].Process(curTime, tick);
            }
        }

        private void OnRender(float curTime, float tick)
        {
            for (int i = 0; i < m_listView.Count; i++)
            {
                m_listView[i].Render(curTime, tick);
            }
        }

        /// <summary>
        /// Destruction of the object given to Start destroys all views.
        /// </summary>
        private void OnDestroy()
        {
            RemoveAllView();
        }
    }

    /// <summary>
    /// 点击监听
    /// </summary>
    public class NxScreenClickListener
    {
        /// <summary>
        /// Lua reaches this object through AddScreenEvent and RemoveScreenEvent and calls its On
        /// methods; the delegate types and constructor are hidden from Lua.
        /// </summary>
        [NoToLuaAttribute]
        public delegate bool IsIntercept(int intFingerId, Vector3 pos, ref bool bubble);
        [NoToLuaAttribute]
        public delegate void OnClick(int intFingerId, Vector3 pos);
        [NoToLuaAttribute]
        public delegate void OnPress(int intFingerId, Vector3 pos, bool state);

        /// <summary>
        /// Public depth value stored from the constructor for the Lua side to read.
        /// </summary>
        public int intDepth;
        private IsIntercept m_funcIntercept;
        private OnClick m_funcClick;
        private OnPress m_funcPress;

        [NoToLuaAttribute] 
        public NxScreenClickListener(int intDepth, IsIntercept funcIntercept, OnClick funcClick, OnPress funcPress)
        {
            this.intDepth = intDepth;
            m_funcIntercept = funcIntercept;
            m_funcClick = funcClick;
            m_funcPress = funcPress;
        }
        [NoToLuaAttribute] 
        public void Start()
        {
            // Does nothing when no LuaManager exists, so Start and Stop before Lua is set up are
            // ignored.
            if (null != LuaManager.Instance)
            {
                LuaManager.Instance.CallFunction("AddScreenEvent", this);
            }
        }
        [NoToLuaAttribute] 
        public void Stop()
        {
            if (null != LuaManager.Instance)
            {
                LuaManager.Instance.CallFunction("RemoveScreenEvent", this);
            }
        }

        public object OnIsIntercept(int intFingerId, Vector3 pos)
        {
            // The bubble flag starts false and the callback may set it; both it and the result are
            // packed into a two-element array so the caller receives both values.
            bool bubble = false;
            bool result = m_funcIntercept(intFingerId, pos, ref bubble);
            return new object[] { result, bubble };
        }

        public void OnOnClick(int intFingerId, Vector3 pos)
        {
            // Calls the click delegate given at construction.
            m_funcClick(intFingerId, pos);
        }

        public void OnOnPress(int intFingerId,Vector3 pos ,bool state)
        {
             // Forwards the press state from the caller to the press delegate unchanged.
             m_funcPress(intFingerId,pos,state);
        }
    }

    /// <summary>
    /// 触发处理
    /// </summary>
    public class TriggerData
    {
        /// <summary>
        /// Data for a trigger area: target, size, pivot and callback, plus bubbling (off by
        /// default) and widget depth (0 by default).
        /// </summary>
        public GameObject targetObj;
        public bool isBubble;
        public int intWidgetDepth;
        public Vector2 size;
        public UIWidget.Pivot pivot;
        public UITriggerHandler callback;

        public TriggerData(GameObject target, Vector2 size, UIWidget.Pivot pivot, UITriggerHandler callback, bool isBubble = false, int depth = 0)
        {
            this.targetObj = target;
            this.size = size;
            this.pivot = pivot;
            this.callback = callback;
            this.isBubble = isBubble;
            this.intWidgetDepth = depth;
        }
    }
}
