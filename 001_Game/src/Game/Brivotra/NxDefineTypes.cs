/*
 * Declares the enums, small value structs and interfaces that the scene, sprite, camera, map and
 * UI layers code against; none of it holds logic. IActive, IImageEffect, IMapActive, IShaderEffect
 * and ICustomStrategy share a lifecycle: OnStart, a per-frame OnProcess taking current time and
 * tick, OnPause/OnResume, and OnEnd. All of them except IMapActive also add OnRender. Sprite
 * behaviour is layered through settable parent links: a phase points up to its ISpritePerfrom, and
 * during, term and range logic point up to their phase. Several enums make 0 their default or
 * leave it unnamed, which decides what an unset field reads as.
 */
namespace Game.Brivotra
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    /// <summary>
    /// 模型類型
    /// </summary>
    public enum CharacterImageType
    {
        /// <summary>
        /// Values run 1 through 7 in hex notation but are not bit flags. Weapon | Cloth gives 0x3,
        /// which is Aura, so members cannot be combined with |. Zero names no member and is the
        /// default.
        /// </summary>
        Weapon = 0x1,
        Cloth = 0x2,
        Aura = 0x3,
        Aperture = 0x4,
        Pet = 0x5,
        Mount = 0x6,
        Wing = 0x7,
    }
    public enum DisType
    {
        /// <summary>
        /// Exception is 0, so an unassigned DisType reads as Exception.
        /// </summary>
        Exception = 0,
        Disconnect = 1,
        Failed = 2,
    }
    /// <summary>
    /// 調試繪圖類型
    /// </summary>
    public enum DrawType
    {
        None,
        Line,
        Rect,
    }
    /// <summary>
    /// A mutable value type. ICameraBranchStrategy.Start and Render get it by ref and write into
    /// the caller's copy, while OnProcess receives a copy whose changes the caller never sees.
    /// </summary>
    public struct FakeBranchCamera
    {
        public Vector3 position;
        public Vector3 forward;
        public bool result;
    }
    /// <summary>
    /// The pose without a result flag. ICameraTruckStrategy.Render returns void, so a truck
    /// strategy reports back only through the ref pose.
    /// </summary>
    public struct FakeTruckCamera
    {
        public Vector3 position;
        public Vector3 forward;
    }
    public enum GridType
    {
        Normal,
        Obstacle,
    }

    /// <summary>
    /// 動畫人物狀態
    /// </summary>
    public enum LuaSpriteEventEum
    {
        /// <summary>
        /// Members count up implicitly from None = 0: MoveState is 4, FaqiStatusChange 10 and
        /// ForceLeaveHorse 11. Inserting a member before the end renumbers every later one.
        /// </summary>
        None,
        AppearState,
        RobotState,
        /// <summary>
        /// 入定狀態
        /// </summary>
        InvolveState,
        /// <summary>
        /// 移動狀態
        /// </summary>
        MoveState,
        /// <summary>
        /// 跳躍狀態
        /// </summary>
        JumpFlagChange,
        ShowViewState,
        CollectToState,

        ActiveMovePulse,
        AreaJumpPulse,
        /// <summary>
        /// 法器狀態
        /// </summary>
        FaqiStatusChange,
        /// <summary>
        /// 强制下骑状态
        /// </summary>
        ForceLeaveHorse
    }
    /// <summary>
    /// 地圖元素播放方式
    /// </summary>
    public enum MapActiveElementPlayType
    {
        /// <summary>
        /// Starts at 1, so default(MapActiveElementPlayType) is 0 and is neither sequence nor
        /// parallel. SceneEditor declares a separate enum with the same names and numbers, which
        /// converts to this one only by cast.
        /// </summary>
        sequence = 1,
        parallel = 2,
    }
    /// <summary>
    /// 地圖元素類型
    /// </summary>
    public enum MapActiveElementType
    {
        animation = 1,
    }

    public enum ObjType
    {
        OBJ_NULL,
        /// <summary>
        /// 场景
        /// </summary>
        OBJ_SCENCE,
        /// <summary>
        /// 地图
        /// </summary>
        OBJ_MAP,
        OBJ_MAP_SPIRIT,
    }
    public enum StateChange
    {
        /// <summary>
        /// Success is 0, so default(StateChange) reads as Success; IState.onStart and onEnd return
        /// this type.
        /// </summary>
        Success = 0,
        Failed = 1,
        OutOfRange = 2,
    }
    /// <summary>
    /// Backed by byte, so each value takes one byte; the four members are 0 to 3 in order, with
    /// Destroy at 3.
    /// </summary>
    public enum SceneLoadState : byte
    {
        Freeze,
        Loading,
        LoadedEnd,
        Destroy,//描述为捣毁期
    }
    public enum SpritePhaseState
    {
        /// <summary>
        /// Returned by ISpriteTermPerfrom.OnProcess in place of the bool that other OnProcess
        /// methods here return; Hold is 0 and End is 1.
        /// </summary>
        Hold = 0,
        End = 1,
    }
    public enum StateId
    {
        /// <summary>
        /// The only named state number. IState.strState and the state callbacks carry states as
        /// int, so comparing them with this member needs a cast.
        /// </summary>
        Invalid_StateId = -1,
    }
    public enum StateProc
    {
        /// <summary>
        /// Returned by IState.OnProcess; Hold is 0 and so is the default.
        /// </summary>
        Hold = 0,
        Suspend = 1,
        End = 2,
    }
    public enum ValidPointId
    {
        /// <summary>
        /// Each value equals the point count in its name, so casting to int gives 4 or 3 directly;
        /// 0 is not a member.
        /// </summary>
        fourPoint = 4,
        threePoint = 3,
    }
    public enum WidgetState
    {
        /// <summary>
        /// Null is 0, so a state reads Null until assigned; INxWidget.state exposes this type.
        /// </summary>
        Null,
        Loading,
        Open,
        Close,
        Destory,
    }
    public interface IActive
    {
        /// <summary>
        /// IActive and IShaderEffect start with a GameModelItem, while IImageEffect, IMapActive and
        /// ICustomStrategy start with no argument.
        /// </summary>
        void OnStart(GameModelItem item);

        bool OnProcess(float curTime, float tick);

        bool OnRender(float curTime, float tick);

        void OnEnd();

        void OnPause();
        void OnResume();
        bool IsActiving();
        void SetSpeed(float speed);
    }
    public interface IAutoPattern
    {
        void OnStart();
        bool OnProcess(NxSpriteObj objSprite, float curTime, float tick);
        void OnEnd();
        bool ValidSprite(NxSpriteObj fromSprite, NxSpriteObj objSprite);
        Vector2 GetNextPosition(NxSpriteObj objSprite);
        int intPatternKey { get; }
    }
    public interface ICameraBranchStrategy
    {
        /// <summary>
        /// Start and Render take the camera by ref and OnProcess takes it by value. Render returns
        /// bool here, whereas ICameraTruckStrategy.Render returns void.
        /// </summary>
        void Start(ref FakeBranchCamera fakeCamera, float curTimer);
        bool Render(ref FakeBranchCamera fakeCamera, float curTimer, float tick);
        void OnProcess(FakeBranchCamera fakeCamera, float curTimer, float tick);
        void End();
    }
    public interface ICameraTruckStrategy
    {
        void Start(ref FakeTruckCamera fakeCamera, float curTimer);
        void Render(ref FakeTruckCamera fakeCamera, float curTimer, float tick);
        void OnProcess(FakeTruckCamera fakeCamera, float curTimer, float tick);
        void End();
    }
    public interface ICameraZoomEvent
    {
        void OnCameraZoom(float distance);
    }
    public interface ICommonSubView
    {
        void Load(GameObject obj);

        void Open();
        void Close();
        void Destroy();
        void UpdateView();
    }

    public interface ICustomStrategy
    {
        void OnStart();
        void OnEnd();
        void OnProcess(float curTime, float tick);
        void OnRender(float curTime, float tick);
        void OnPause();
        void OnResume();
        void SceneLoaded();
    }
    public interface IFrameFucAgentHandle
    {
        void OnCallHandle(object args);
    }
    /// <summary>
    /// 图像效果播放接口
    /// </summary>
    public interface IImageEffect
    {
        void OnStart();

        bool OnProcess(float curTime, float tick);

        bool OnRender(float curTime, float tick);

        void OnEnd();

        void OnPause();
        void OnResume();
        void OnRenderImage(RenderTexture source, RenderTexture destination);

    }
    public interface ILinear
    {
        /// <summary>
        /// Header and header are separate parameters because C# names are case-sensitive. The two
        /// Get...Collision methods take header by ref and may overwrite the caller's vector while
        /// also returning a bool.
        /// </summary>
        bool BeEnterLine(Vector2 posCenter, Vector2 Header, Vector2 posFrom, Vector2 header);

        bool GetEnterCollision(Vector2 posCenter, Vector2 Header, Vector2 posFrom, ref Vector2 header);

        bool BeLeaveLine(Vector2 posCenter, Vector2 Header, Vector2 posFrom, Vector2 header);

        bool GetLeaveCollision(Vector2 posCenter, Vector2 Header, Vector2 posFrom, ref Vector2 header);

        void DrawLine(Vector2 posCenter, Vector2 Header, int height, Color drawColor);
    }
    public interface IListDataEvent
    {
        void OnAdd(int index, NxData data, string strContext);
        void OnDel(int index, NxData data, string strContext);
    }
    /// <summary>
    /// 地图活动元素接口
    /// </summary>
    public interface IMapActive
    {
        /// <summary>
        /// 地图活动开始接口
        /// </summary>
        void OnStart();
        /// <summary>
        /// 地图活动进行中
        /// </summary>
        bool OnProcess(float curTime, float tick);
        /// <summary>
        /// 结束
        /// </summary>
        void OnEnd();
        void OnPause();
        void OnResume();
        bool IsActiving();
    }
    public interface IMapBarrier
    {
        /// <summary>
        /// Each check has a Vector2 and a float overload. The CheckAdjust pair takes toStep by ref
        /// so an implementation can change the caller's step, while the CheckPosition pair only
        /// receives copies.
        /// </summary>
        bool CheckAdjustByBarrier(NxSpriteObj objSprite, Vector2 fromPostion, ref Vector2 toStep);
        bool CheckAdjustByBarrier(NxSpriteObj objSprite, float fromHeight, ref float toStep);
        bool CheckPositionByBarrier(NxSpriteObj objSprite, Vector2 fromPostion, Vector2 toStep);
        bool CheckPositionByBarrier(NxSpriteObj objSprite, float fromPostion, float toStep);
    }
    public interface IMapSpriteFilter
    {
        List<NxSpriteObj> GetSpriteObjList(object key);
        void Destroy();
    }
    public interface IMapTrigger
    {
        /// <summary>
        /// Same two overloads as IMapBarrier, but steps arrive by value and nothing is returned.
        /// </summary>
        void UpdateSpriteByTrigger(NxSpriteObj objSprite, Vector2 fromPostion, Vector2 toStep);
        void UpdateSpriteByTrigger(NxSpriteObj objSprite, float fromHeight, float toStep);
    }
    public interface IModelAnchor
    {
        Vector3 position { get; }

        Quaternion rotation { get; }

        AnchorMoment frameType { get; }

        void OnAttach();

        void OnProcess(float curTime, float tick);

        bool OnRender(float curTime, float tick);

        void OnDetach();

    }
    /// <summary>
    /// NxObj 类工厂
    /// </summary>
    public interface INxObjConstruct
    {
        /// <summary>
        /// C# fills in default arguments at the call site from the declared type, so a call through
        /// this interface passes null even if an implementation declares another default.
        /// </summary>
        void OnNxObjInit(NxObj obj, NxData data = null);
    }
    public interface INxObjStateEvent
    {
        void OnObjStateChange(SpriteStateLogic logic, float curTime, int fromState, int toState);
    }
    /// <summary>
    /// 场景逻辑阶段
    /// </summary>
    public interface INxUIDefineStrategy
    {
        void Init();
        void InitDelay();
        void Destroy();
    }
    /// <summary>
    /// 场景UI界面
    /// </summary>
    public interface INxWidget
    {
        /// <summary>
        /// cbOnStep defaults to null, so a caller may supply only cbOnActive.
        /// </summary>
        void Load(CbOnActive cbOnActive, CbOnStep cbOnStep = null);
        void Destroy();

        void Open();
        void Close();
        void Update();
        NxPanel parent { get; }
        WidgetState state { get; }
    }
    public interface IOnProcessHandle
    {
        void OnProcess(float time, float tick, object data);
    }
    public interface IOptimalScrollPanelCell
    {
        int intLineIndex { get; set; }
        int intSubIndex { get; set; }

        void Open();
        void Close();
        void SetPosition(float x, float y);
        void Destroy();
        /// <summary>
        /// 設置列表中cell的显示数据
        /// </summary>
        void SetData(object data);
    }
    public interface IPanelEvent
    {
        void OnPanelOpen(NxWidget widget, string strPanel);
        void OnPanelClose(NxWidget widget, string strPanel);
        void OnPanelDel(NxWidget widget, string strPanel);

    }
    public interface IRegion
    {
        bool IsInRegion(Vector2 posCenter, Vector2 Header, Vector2 postion);
        bool IsInRegion(Vector2 posCenter, Vector2 Header, Vector2 postion, float extand);
        void DrawRegion(NxMapObj mapObj, Vector2 posCenter, Vector2 Header, float drawHeight);
    }
    /// <summary>
    /// 場景人物工廠
    /// </summary>
    public interface IScenceSpriteConstruct
    {
        void OnScenceSpriteInit(NxSpriteObj objSprite);
    }
    public interface IScene
    {
        void OnStart();
        bool OnLoading();
        void OnActive();
        void OnFree();
    }
    public interface ISceneEvent
    {
        void OnAddMap(NxMapObj objSprite, Vector3 position);
        void OnRemoveMap(NxMapObj objSprite);
    }
    public interface IScreenClickEvent
    {
        /// <summary>
        /// bubble is passed by ref, so an implementation can set the caller's flag besides
        /// returning whether it intercepts.
        /// </summary>
        bool IsIntercept(int intFingerId, Vector2 pos, ref bool bubble);
        void OnClick(int intFingerId, Vector2 pos);
        void OnPress(int intFingerId, Vector2 pos, bool state);
    }

    public interface IShaderEffect
    {
        void OnStart(GameModelItem gameItem);

        bool OnProcess(float curTime, float tick);

        bool OnRender(float curTime, float tick);

        void OnEnd();

        void OnPause();
        void OnResume();
    }
    public interface ISimpleWidget
    {
        void Load(GameObject obj);

        void Destroy();
        void Open();
        void Close();
        void Update();
        void OnProcess(float curTime, float tick);
    }
    public interface ISkillFilter
    {
        /// <summary>
        /// Takes and returns a skill list, so one filter's output fits the next filter's input;
        /// ISpriteSkillArm.GetSkillInfos accepts a list of them.
        /// </summary>
        List<SpriteSkillInfo> FilterSkillList(NxSpriteObj objSprite, List<SpriteSkillInfo> listSkillInfo);
    }
    public interface ISpriteDuringPerfrom
    {
        void OnStart(NxSpriteObj objSpirit);
        void OnProcess(NxSpriteObj objSpirit, float curTime, float deltaTime, float tick);
        void OnEnd(NxSpriteObj objSpirit);
        ISpritePhasePerfrom parentPhase { get; set; }

    }
    /// <summary>
    /// 人物綜合事件
    /// </summary>
    public interface ISpriteEvent
    {
        void UpdateSpritePosition(NxSpriteObj objSprite, Vector2 fromPostion, Vector2 toPosition);
        void UpdateSpriteHeight(NxSpriteObj objSprite, float fromHeight, float toHeight);
        void UpdateSpriteMap(NxSpriteObj objSprite, NxMapObj fromMap, NxMapObj toMap);
    }
    /// <summary>
    /// 场景人物表现层
    /// </summary>
    public interface ISpritePerfrom
    {
        /// <summary>
        /// OnStart returns bool here, whereas phase and term OnStart return void, and OnProcess
        /// lacks the deltaTime the lower levels receive.
        /// </summary>
        bool OnStart(NxSpriteObj objSpirit);
        void OnEnd(NxSpriteObj objSpirit);
        bool OnProcess(NxSpriteObj objSpirit, float curTime, float tick);
    }
    /// <summary>
    /// 人物窗口阶段
    /// </summary>
    public interface ISpritePhasePerfrom
    {
        void OnStart(NxSpriteObj objSpirit);
        void OnEnd(NxSpriteObj objSpirit);
        bool OnProcess(NxSpriteObj objSpirit, float curTime, float deltaTime, float tick);
        /// <summary>
        /// Upward link to the owning performance, one level above the parentPhase links of during,
        /// term and range logic.
        /// </summary>
        ISpritePerfrom parentPerfrom { get; set; }

        int PhaseCount { get;}
    }
    public interface ISpriteRangeDisplay
    {
        void OnMoment(NxSpriteObj objSpirit);
    }
    public interface ISpriteRangeEvent
    {
        void OnRange(NxSpriteObj objSprite, List<NxSpriteObj> listSpirit);
    }

    public interface ISpriteRangeLogic
    {
        bool RegisterEvent(ISpriteRangeEvent pEvent);
        void RemoveEvent();
        void OnStart(NxSpriteObj objSpirit);
        void OnProcess(NxSpriteObj objSpirit, float curTime, float deltaTime, float tick);
        void OnEnd(NxSpriteObj objSpirit);
        ISpritePhasePerfrom parentPhase { get; set; }

    }
    /// <summary>
    /// 人物技能武器
    /// </summary>
    public interface ISpriteSkillArm
    {
        void Start();
        void OnProcess(float curTime, float tick);
        void End();
        void SortSkillByReadyTime();
        SpriteSkillInfo AddSkill(int intId, int intLv);
        void RemoveSkill(int intId);
        List<SpriteSkillInfo> GetSkillInfos(List<ISkillFilter> listFilter = null);
        SpriteSkillInfo GetSkillInfo(int intSkillId);
        NxSpriteObj objSprite { get; set; }
    }
    public interface ISpriteTermPerfrom
    {
        void OnStart(NxSpriteObj objSpirit);
        void OnEnd(NxSpriteObj objSpirit);
        SpritePhaseState OnProcess(NxSpriteObj objSpirit, float curTime, float deltaTime, float tick);
        ISpritePhasePerfrom parentPhase { get; set; }

    }
    /// <summary>
    /// 场景人物状态
    /// </summary>
    public interface IState
    {
        /// <summary>
        /// An int state number, the same type cbOnState, IStateEvent and INxObjStateEvent pass as
        /// fromState and toState.
        /// </summary>
        int strState { get; set; }
        StateMachine machine { get; set; } 
        /// <summary>
        ///状态机成功注册 
        /// </summary>
        void OnRegister();

        bool BreakCondition(float curTime, IState fromState);
        StateChange onStart(float curTime);
        StateChange onEnd(float curTime);
        StateProc OnProcess(float curTime, float deltaTime, float tick);
        void OnRender(float curTime, float tick);

        void OnPause(float curTime);
        void OnResume(float curTime);
        

    }
    public interface IStateEvent
    {
        void OnStateChange(float curTime, int fromState, int toState);
    }

    public interface ITargetFilter
    {
        bool IsTargetSprite(NxSpriteObj fromSprite, NxSpriteObj toSprite, NxSpriteObj closeSprite);

    }
    public interface IV2Path
    {
        /// <summary>
        /// point and tagent are out parameters, so every implementation must assign both before
        /// returning, even when it returns false.
        /// </summary>
        bool GetPoint(float length, out Vector2 point, out Vector2 tagent);

        float fltLength { get; }
    }
    public interface IV3Path
    {
        bool GetPoint(float length, out Vector3 point, out Vector3 tagent);

        float fltLength { get; }
    }
    //坐骑状态
    public enum MountState
    {
        /// <summary>
        /// Leave is 0, so default(MountState) is Leave rather than Null; a field meant to start as
        /// Null must be set to it explicitly.
        /// </summary>
        Null = -1,//未初始化状态
        Leave = 0,
        Fight = 1,
        Ride = 2,
    }
    internal struct StrategyBranchNode
    {
        public ICameraBranchStrategy pStategy;
        public string strName;
    }
    internal struct StrategyTruckNode
    {
        public ICameraTruckStrategy pStategy;
        public string strName;
    }
}
