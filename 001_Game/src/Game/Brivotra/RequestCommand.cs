/*
 * Dispatches integer-coded requests on game objects to handler methods. Each command id indexes a
 * fixed array of delegates, which Init fills once, the first time Instance is read. A caller
 * passes an NxObj and a RequestArgs bag. Each handler reads positional arguments from the bag,
 * finds a logic or driver component on the object by group, and then either sets trigger flags on
 * that component or forwards to one of its methods. Request returns the handler's result, or null
 * when no handler is registered for the id. Movement handlers first pass SitDown with false
 * through obj.RequestLogic, so the object stands up before it moves.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Game.Brivotra
{
    public class RequestCommand
    {
        /// <summary>
        /// Signature shared by every handler. The returned object is whatever the command yields (a
        /// bool, a view, a sprite, an array, a state id) or null.
        /// </summary>
        public delegate object OnNxObjRequst(NxObj obj, RequestArgs args);

        /// <summary>
        /// Each command id is also an index into m_arrCommand, so it must be below Length. Ids 13,
        /// 43 and 44 are unused. These are assignable statics and Init reads them once, so changing
        /// one later leaves its handler registered under the old index.
        /// </summary>
        public static int AddView = 0;
        public static int RemoveView = 1;
        public static int ReAttachAnchor = 2;
        public static int RemoveAllView = 3;
        public static int StartActive = 4;
        public static int StopActive = 5;
        public static int IsActiving = 6;
        public static int AddUIView = 7;
        public static int RemoveUIView = 8;
        public static int EmptyView = 9;
        public static int IsModel = 10;
        public static int GetUIView = 11;
        public static int InvolveBeHurt = 12;
        public static int NaviAdjust = 14;
        public static int NaviDown = 15;
        public static int NaviPos = 16;
        public static int CancelNavi = 17;
        public static int SkillSilence = 18;
        public static int MoveFrozen = 19;
        public static int WalkPos = 20;
        public static int Passive = 21;
        public static int JumpPos = 22;
        public static int SpriteFilter = 23;
        public static int ReleaseSkill = 24;
        public static int StartBufferLogic = 25;
        public static int AddSprite = 26;
        public static int RemoveSprite = 27;
        public static int NaviCellPos = 28;
        public static int RobotAuto = 29;
        public static int ClickObjEvent = 30;
        public static int TargetObj = 31;
        public static int ChaseObj = 32;
        public static int Collect = 33;
        public static int AddMapView = 34;
        public static int RemoveMapView = 35;
        public static int AreaJump = 36;
        public static int AddDecoSprite = 37;
        public static int RemoveDecoSprite = 38;
        public static int GetDcoSprite = 39;
        public static int SitDown = 40;
        public static int ShowHurt = 41;
		public static int GetLogicState = 42;


        /// <summary>
        /// Size of the handler table: valid ids are 0 to 44. A negative id, or one of 45 or more,
        /// makes Request and RegRequest throw IndexOutOfRangeException.
        /// </summary>
        public const int Length = 45;
        /// <summary>
        /// Static, so it is shared by every RequestCommand. Slots that Init never fills stay null,
        /// and Request returns null for them.
        /// </summary>
        static OnNxObjRequst[] m_arrCommand = new OnNxObjRequst[Length];

        private static RequestCommand m_instance;
        /// <summary>
        /// An instance made with this constructor registers nothing itself. It still dispatches to
        /// whatever Instance's Init stored, because the table is static.
        /// </summary>
        public RequestCommand()
        { }
        /// <summary>
        /// the instance of request call.
        /// </summary>
        public static RequestCommand Instance
        {
            get
            {
                // Lazily creates the instance and registers all handlers on first access. Reading
                // Instance at least once is what makes Request work.
                if (m_instance == null)
                {
                    m_instance = new RequestCommand();
                    m_instance.Init();
                }
                return m_instance;
            }
        }
        /// <summary>
        /// Looks up the handler by id and invokes it. An unregistered id returns null, which looks
        /// the same as a handler that returns null.
        /// </summary>
        public object Request(NxObj obj, int intCommand, RequestArgs args)
        {
            if (m_arrCommand[intCommand] != null)
            {
                return m_arrCommand[intCommand](obj, args);
            }
            return null;
        }
        /// <summary>
        /// Binds handlers to ids. NaviAdjust and NaviDown get no handler here, so requesting either
        /// returns null.
        /// </summary>
        void Init()
        {
            RegRequest(AddView, OnAddView);
            RegRequest(RemoveView, OnRemoveView);
            RegRequest(RemoveAllView, OnRemoveAllView);
            RegRequest(ReAttachAnchor, OnReAttachAnchor);
            RegRequest(StartActive, OnStartActive);
            RegRequest(StopActive, OnStopActive);
            RegRequest(IsActiving, OnIsActiving);
            RegRequest(AddUIView, OnAddUIView);
            RegRequest(RemoveUIView, OnRemoveUIView);
            RegRequest(EmptyView, OnEmptyView);
            RegRequest(IsModel, OnIsModel);
            RegRequest(GetUIView, OnGetUIView);
            RegRequest(AddDecoSprite, OnAddDecoSprite);
            RegRequest(RemoveDecoSprite, OnRemoveDecoSprite);
            RegRequest(GetDcoSprite, OnGetDcoSprite);

            RegRequest(NaviPos, OnNaviPos);
            RegRequest(NaviCellPos, OnNaviCellPos);
            RegRequest(CancelNavi, OnCancelNavi);
            RegRequest(WalkPos, OnWalkPos);
            RegRequest(Passive, OnPassive);
            RegRequest(JumpPos, OnJumpPos);
            RegRequest(AreaJump, OnAreaJump);
            RegRequest(InvolveBeHurt, OnInvolveBeHurt);
            RegRequest(SkillSilence, OnSkillSilence);
            RegRequest(MoveFrozen, OnMoveFrozen);
            RegRequest(SitDown, OnSitDown);
            RegRequest(SpriteFilter, OnSpriteFilter);
            RegRequest(ReleaseSkill, OnReleaseSkill);
            RegRequest(StartBufferLogic, OnStartBufferLogic);
            RegRequest(AddSprite, OnAddSprite);
            RegRequest(RemoveSprite, OnRemoveSprite);
            RegRequest(RobotAuto, OnRobotAuto);
            RegRequest(ClickObjEvent, OnClickObjEvent);
            RegRequest(TargetObj, OnTargetObj);
            RegRequest(ChaseObj, OnChaseObj);
            RegRequest(Collect, OnCollect);
            RegRequest(AddMapView, OnAddMapView);
            RegRequest(RemoveMapView, OnRemoveMapView);

            RegRequest(ShowHurt , OnShowHurt);
			RegRequest (GetLogicState , OnGetLogicState);
        }

        /// <summary>
        /// Overwrites any earlier handler stored under the same id, so the last registration wins.
        /// </summary>
        void RegRequest(int intcommand, OnNxObjRequst call)
        {
            m_arrCommand[intcommand] = call;
        }
        /// <summary>
        /// Arguments: 0 is the view id, 1 the model name, 2 a second string for the model
        /// constructor, 3 the anchor type, and 4 onward are anchor-specific. The object must be an
        /// NxSpriteObj. Nothing is added when it has no view logic, when the anchor type is not 1
        /// to 7 or 9, or when type 3 finds no target view. The method always returns null.
        /// </summary>
        object OnAddView(NxObj obj,RequestArgs args)
        {
            int intId = args.GetArg<int>(0);
            string strName = args.GetArg<string>(1);
            NxSpriteObj spriteObj = obj as NxSpriteObj;
            SpriteViewLogic logic = spriteObj.logic<SpriteViewLogic>(LogicGroup.View);
            if (logic == null)
            {
                return null;
            }
            // When IsModel reports true for this id and name, the request adds nothing, so
            // repeating it does not stack models.
            if(logic.IsModel(intId,strName))
            {
                return null;
            }
            IModelAnchor anchor = null;
            int intType = args.GetArg<int>(3);
            switch (intType)
            {
                case 1:
                    {
                        anchor = new FrameCenterAnchor(spriteObj);
                    } break;
                case 2:
                    {
                        // Type 2 reads a bottom offset and a center offset from args 4 and 5, each
                        // with 0 as the given default.
                        float fltBottomOffset = args.GetArg<float>(4, 0f);
                        float fltCenterOffset = args.GetArg<float>(5, 0f);
                        anchor = new FrameBottomAnchor(spriteObj, fltBottomOffset,fltCenterOffset);
                    } break;
                case 3:
                    {
                        // Type 3 anchors to a bone on another view of the same object. Arg 4 is
                        // that view's id and arg 5 the bone name; arg 6 equal to 1 turns off
                        // automatic bone loading. If the view is missing, no anchor is made.
                        GameItemModel target = logic.GetView<GameItemModel>(args.GetArg<int>(4));
                        if (target != null)
                        {
                            bool autoLoadBone = true;
                            if (args.GetArg<int>(6) == 1)
                                autoLoadBone = false;
                            anchor = new BoneByObjAnchor(target, args.GetArg<string>(5),autoLoadBone);
                        }
                    } break;
                // Types 4, 5 and 6 each take one float from arg 4, with defaults of 1.3, 0.8 and
                // 1.5 respectively.
                case 4:
                    {
                        anchor = new SpritePetAnchor(spriteObj, args.GetArg<float>(4,1.3f));
                    } break;
                case 5:
                    {
                        anchor = new MagicPetAnchor(spriteObj, args.GetArg<float>(4, 0.8f));
                    } break;
                case 6:
                    {
                        anchor = new SpriteConveyAnchor(spriteObj, args.GetArg<float>(4, 1.5f));
                    } break;
                case 7:
                    {
                        // Type 7 takes an int from arg 4 (default 1). Its callback removes the
                        // view whose id is arg 5. Because args is captured, that id is read when
                        // the callback runs, not when the view is added.
                        anchor = new CountDownBottomAnchor(spriteObj, args.GetArg<int>(4, 1), delegate() {
                            logic.RemoveView(args.GetArg<int>(5));
                        });
                    } break;
                case 9:
                    {
                        // Type 9 takes two floats from args 4 and 5 and two ints from args 6 and
                        // 7.
                        anchor = new NewbieGuideAnchor(spriteObj, args.GetArg<float>(4), args.GetArg<float>(5), args.GetArg<int>(6), args.GetArg<int>(7));
                    } break;
            }
            if (anchor != null)
            {
                // The local player gets an NxPlayerModel. Every other sprite gets an NxSpriteModel
                // with null as its third argument.
                if (spriteObj.strGroupTag == (int)SpriteGroup.SelfPlayer)
                {
                    logic.AddView(intId, new NxPlayerModel(strName, args.GetArg<string>(2)),anchor);
                }
                else
                {
                    logic.AddView(intId, new NxSpriteModel(strName, args.GetArg<string>(2), null), anchor);
                }
            }
            return null;
        }
        /// <summary>
        /// Returns RemoveView's result, or null when the object or its view logic is missing.
        /// </summary>
        object OnRemoveView(NxObj obj, RequestArgs args)
        {
            if (obj != null && obj.logic<SpriteViewLogic>(LogicGroup.View) != null)
            {
                return obj.logic<SpriteViewLogic>(LogicGroup.View).RemoveView(args.GetArg<int>(0));
            }
            return null;
        }
        object OnRemoveAllView(NxObj obj, RequestArgs args)
        {
            if (obj != null && obj.logic<SpriteViewLogic>(LogicGroup.View) != null)
            {
                obj.logic<SpriteViewLogic>(LogicGroup.View).RemoveAllView();
            }
            return null;
        }
        /// <summary>
        /// The layout differs from OnAddView: arg 0 is the view to re-anchor and arg 1 the anchor
        /// type, so anchor-specific args start at 2. The object must be an NxSpriteObj. Type 9 is
        /// not handled here.
        /// </summary>
        object OnReAttachAnchor(NxObj obj, RequestArgs args)
        {
            IModelAnchor anchor = null;
            NxSpriteObj spriteObj = obj as NxSpriteObj;
            SpriteViewLogic logic = spriteObj.logic<SpriteViewLogic>(LogicGroup.View);
            if (logic == null)
            {
                return null;
            }
            int intType = args.GetArg<int>(1);
            switch (intType)
            {
                case 1:
                    {
                        anchor = new FrameCenterAnchor(spriteObj);
                    } break;
                case 2:
                    {
                        // Type 2 always uses zero offsets here and reads no extra args.
                        anchor = new FrameBottomAnchor(spriteObj, 0, 0);
                    } break;
                case 3:
                    {
                        // If arg 2 names no existing view, the bone anchor is built from the view
                        // logic and that id instead of a found model. Automatic bone loading is
                        // always on.
                        GameItemModel target = logic.GetView<GameItemModel>(args.GetArg<int>(2));
                        if (target != null)
                        {
                            anchor = new BoneByObjAnchor(target, args.GetArg<string>(3), true);
                        }else
                        {
                            anchor = new BoneByObjAnchor(logic, args.GetArg<int>(2),args.GetArg<string>(3), true);
                        }
                    } break;
                case 4:
                    {
                        anchor = new SpritePetAnchor(spriteObj, args.GetArg<float>(2, 1.3f));
                    } break;
                case 5:
                    {
                        anchor = new MagicPetAnchor(spriteObj, args.GetArg<float>(2, 0.8f));
                    } break;
                case 6:
                    {
                        anchor = new SpriteConveyAnchor(spriteObj, args.GetArg<float>(2, 1.5f));
                    } break;
                case 7:
                    {
                        // Here arg 2 has no default, and arg 3 is the view removed when the
                        // callback fires; it is read at that moment from the captured args.
                        anchor = new CountDownBottomAnchor(spriteObj, args.GetArg<int>(2), delegate() {
                            logic.RemoveView(args.GetArg<int>(3));
                        });
                    } break;
            }
            if (anchor != null)
            {
                logic.ReAttachAnchor(args.GetArg<int>(0), anchor);
            }
            return null;
        }
        /// <summary>
        /// Passes the action name from arg 0, with fixed values 1 and -1 for the remaining two
        /// parameters.
        /// </summary>
        object OnStartActive(NxObj obj, RequestArgs args)
        {
            if (obj != null && obj.logic<SpriteViewLogic>(LogicGroup.View) != null)
            {
                obj.logic<SpriteViewLogic>(LogicGroup.View).StartActive(args.GetArg<string>(0), 1, -1);
            }
            return null;
        }
        object OnStopActive(NxObj obj, RequestArgs args)
        {
            if (obj != null && obj.logic<SpriteViewLogic>(LogicGroup.View) != null)
            {
                obj.logic<SpriteViewLogic>(LogicGroup.View).StopActive();
            }
            return null;
        }
        /// <summary>
        /// Returns IsActiving's boxed result. When the object or its view logic is missing it
        /// returns null, not false, so callers must handle three outcomes.
        /// </summary>
        object OnIsActiving(NxObj obj, RequestArgs args)
        {
            if (obj != null && obj.logic<SpriteViewLogic>(LogicGroup.View) != null)
            {
                return obj.logic<SpriteViewLogic>(LogicGroup.View).IsActiving(args.GetArg<string>(0));
            }
            return null;
        }
        /// <summary>
        /// Arg 0 is the UI view id and arg 1 the NxLuaWidget. Returns AddUIView's result, or null
        /// when the view logic is missing.
        /// </summary>
        object OnAddUIView(NxObj obj, RequestArgs args)
        {
            if (obj != null && obj.logic<SpriteViewLogic>(LogicGroup.View) != null)
            {
                return obj.logic<SpriteViewLogic>(LogicGroup.View).AddUIView(args.GetArg<int>(0), args.GetArg<NxLuaWidget>(1));
            }
            return null;
        }
        object OnRemoveUIView(NxObj obj, RequestArgs args)
        {
            if (obj != null && obj.logic<SpriteViewLogic>(LogicGroup.View) != null)
            {
                return obj.logic<SpriteViewLogic>(LogicGroup.View).RemoveUIView(args.GetArg<int>(0));
            }
            return null;
        }
        /// <summary>
        /// Returns true when no view with the id in arg 0 exists. Returns null, not false, when the
        /// object has no view logic.
        /// </summary>
        object OnEmptyView(NxObj obj, RequestArgs args)
        {
            if (obj != null && obj.logic<SpriteViewLogic>(LogicGroup.View) != null)
            {
                return (obj.logic<SpriteViewLogic>(LogicGroup.View).GetView(args.GetArg<int>(0)) == null);
            }
            return null;
        }
        /// <summary>
        /// Arg 0 is the view id and arg 1 the model name, the same pair OnAddView checks before
        /// adding.
        /// </summary>
        object OnIsModel(NxObj obj, RequestArgs args)
        {
            if (obj != null && obj.logic<SpriteViewLogic>(LogicGroup.View) != null)
            {
                return obj.logic<SpriteViewLogic>(LogicGroup.View).IsModel(args.GetArg<int>(0),args.GetArg<string>(1));
            }
            return null;
        }
        object OnGetUIView(NxObj obj, RequestArgs args)
        {
            if (obj != null && obj.logic<SpriteViewLogic>(LogicGroup.View) != null)
            {
                return obj.logic<SpriteViewLogic>(LogicGroup.View).GetUIView(args.GetArg<int>(0));
            }
            return null;
        }
        /// <summary>
        /// Arg 0 is the deco sprite name and arg 1 a float. Returns AddDecoSprite's result, or null
        /// without view logic.
        /// </summary>
        object OnAddDecoSprite(NxObj obj, RequestArgs args)
        {
            if (obj != null && obj.logic<SpriteViewLogic>(LogicGroup.View) != null)
            {
                return obj.logic<SpriteViewLogic>(LogicGroup.View).AddDecoSprite(args.GetArg<string>(0),args.GetArg<float>(1));
            }
            return null;
        }
        /// <summary>
        /// Always returns null, whether or not anything was removed.
        /// </summary>
        object OnRemoveDecoSprite(NxObj obj, RequestArgs args)
        {
            if (obj != null && obj.logic<SpriteViewLogic>(LogicGroup.View) != null)
            {
                obj.logic<SpriteViewLogic>(LogicGroup.View).RemoveDecoSprite(args.GetArg<string>(0));
            }
            return null;
        }
        object OnGetDcoSprite(NxObj obj, RequestArgs args)
        {
            if (obj != null && obj.logic<SpriteViewLogic>(LogicGroup.View) != null)
            {
                return obj.logic<SpriteViewLogic>(LogicGroup.View).GetDecoSprite(args.GetArg<string>(0));
            }
            return null;
        }
        /// <summary>
        /// The object must have move logic. First it stands up and sends 0 to the PlayerTarget
        /// driver group. Then it turns idle off and arms navigated movement toward arg 0 in world
        /// units, with arg 1 as the arrival callback.
        /// </summary>
        object OnNaviPos(NxObj obj, RequestArgs args)
        {
            obj.RequestLogic(RequestCommand.SitDown,false);
            obj.Request(DriverGroup.PlayerTarget,0);
            SpriteMoveLogic logic = obj.logic<SpriteMoveLogic>(LogicGroup.Move);
            logic.m_Idle.bTrigger = false;
            logic.m_Active.posTarget = args.GetArg<Vector2>(0);
            logic.m_Active.cbOnArrive = args.GetArg<System.Action>(1);
            logic.m_Active.bNaviMove = true;
            logic.m_Active.bTrigger = true;
            return null;
        }
        object OnNaviCellPos(NxObj obj, RequestArgs args)
        {
            obj.RequestLogic(RequestCommand.SitDown, false);
            obj.Request(DriverGroup.PlayerTarget, 0);
            SpriteMoveLogic logic = obj.logic<SpriteMoveLogic>(LogicGroup.Move);
            logic.m_Idle.bTrigger = false;
            // Same flow as OnNaviPos, except arg 0 is in cells and is scaled by
            // TerrainData.cellSize. For example, cell (3, 4) with a cell size of 32 becomes (96,
            // 128).
            logic.m_Active.posTarget = args.GetArg<Vector2>(0) * TerrainData.cellSize;
            logic.m_Active.cbOnArrive = args.GetArg<System.Action>(1);
            logic.m_Active.bNaviMove = true;
            logic.m_Active.bTrigger = true;
            return null;
        }
        object OnCancelNavi(NxObj obj, RequestArgs args)
        {
			// Zeroes the stored joystick heading first, so OnReleaseSkill stops aiming by the last
			// stick direction. cbOnArrive and bNaviMove are left unchanged.
			obj.nxData["vecJoyHeader"] = Vector2.zero;
            SpriteMoveLogic logic = obj.logic<SpriteMoveLogic>(LogicGroup.Move);
            if (logic != null)
            {
                logic.m_Active.bTrigger = false;
                logic.m_Idle.bTrigger = true;
            }
            return null;
        }
        object OnWalkPos(NxObj obj, RequestArgs args)
        {
            // Arg 0 is a joystick direction, not a position. Arg 1 true skips both storing it as
            // vecJoyHeader and standing up.
            Vector2 posTarget = args.GetArg<Vector2>(0, Vector2.zero);
            bool ignoreHeader = args.GetArg<bool>(1, false);
            if (ignoreHeader == false)
            {
                obj.nxData["vecJoyHeader"] = posTarget;
                obj.RequestLogic(RequestCommand.SitDown, false);
            }
            // A zero direction means the stick is at rest. It clears navigation and the arrival
            // callback, stops active movement and switches idle on.
            if (posTarget == Vector2.zero)
            {
                NxSpriteObj spriteObj = obj as NxSpriteObj;
                SpriteMoveLogic logic = spriteObj.logic<SpriteMoveLogic>(LogicGroup.Move);
                if (logic != null)
                {
                    logic.m_Active.bNaviMove = false;
                    logic.m_Active.cbOnArrive = null;
                    logic.m_Active.bTrigger = false;
                    logic.m_Idle.bTrigger = true;
                }
            }
            else
            {
                NxSpriteObj spriteObj = obj as NxSpriteObj;
                // A non-zero direction becomes a distant target: the direction times 1000, added
                // to the current position. For example, (0.6, 0.8) from (10, 20) targets (610,
                // 820).
                posTarget = spriteObj.position + new Vector2(posTarget.x * 1000, posTarget.y * 1000);
                SpriteMoveLogic logic = spriteObj.logic<SpriteMoveLogic>(LogicGroup.Move);
                if (logic != null)
                {
                    // Unity's Vector2 equality is approximate, so a tiny direction can land here.
                    // In that case only idle is switched on, and active movement state is left as
                    // it was.
                    if (spriteObj.position == posTarget)
                    {
                        logic.m_Idle.bTrigger = true;
                    }
                    else
                    {
                        logic.m_Active.posTarget = posTarget;
                        logic.m_Active.bNaviMove = false;
                        logic.m_Active.cbOnArrive = null;
                        logic.m_Active.bTrigger = true;
                    }
                }
            }
            return null;
        }
        object OnPassive(NxObj obj, RequestArgs args)
        {
            // The object must have move logic. Arg 0 is the push origin, arg 1 the destination and
            // arg 2 the speed. The heading is the unit vector from origin to destination: (0, 0)
            // to (3, 4) gives (0.6, 0.8). Identical points give a zero heading.
            SpriteMoveLogic moveLogic = obj.logic<SpriteMoveLogic>(LogicGroup.Move);
            Vector2 posCenter = args.GetArg<Vector2>(0);
            Vector2 posTarget = args.GetArg<Vector2>(1);
            float fltSpeed = args.GetArg<float>(2);
            moveLogic.m_Passive.position = posTarget;
            moveLogic.m_Passive.header = (posTarget - posCenter).normalized;
            moveLogic.m_Passive.fltSpeed = fltSpeed;
            moveLogic.m_Passive.bTrigger = true;
            return null;
        }
        object OnJumpPos(NxObj obj, RequestArgs args)
        {
            // The target is read from arg 1, not arg 0. The altitude, gravity and action fields of
            // m_areaJump keep whatever values they already had.
            SpriteMoveLogic moveLogic = obj.logic<SpriteMoveLogic>(LogicGroup.Move);
            moveLogic.m_areaJump.posTarget = args.GetArg<Vector2>(1);
            moveLogic.m_areaJump.bTrigger = true;
            return null;
        }

        object OnAreaJump(NxObj obj, RequestArgs args)
        {
            // Arg 0 is the landing point, arg 1 the altitude adjustment, arg 2 the gravity and arg
            // 3 the action name. Setting bTrigger last arms the jump once all of these are filled.
            SpriteMoveLogic moveLogic = obj.logic<SpriteMoveLogic>(LogicGroup.Move);
            moveLogic.m_areaJump.posTarget = args.GetArg<Vector2>(0);
            moveLogic.m_areaJump.adjustAltitude = args.GetArg<float>(1);
            moveLogic.m_areaJump.gravity = args.GetArg<float>(2);
            moveLogic.m_areaJump.active = args.GetArg<string>(3);
            moveLogic.m_areaJump.bTrigger = true;
            return null;
        }

        object OnInvolveBeHurt(NxObj obj, RequestArgs args)
        {
            // Uses no arguments and only raises the hurt flag. It returns null whether or not
            // involve logic exists.
            SpriteInvolveLogic logic = obj.logic<SpriteInvolveLogic>(LogicGroup.Involve);
            if (logic != null)
            {
                logic.m_Involve.bHurt = true;
            }
            return null;
        }
		object OnGetLogicState(NxObj obj,RequestArgs args)
		{
			// Unlike other handlers, this one takes the logic group from arg 0. It returns that
			// logic's current state id, or -1 when the lookup yields null.
			SpriteStateLogic logic = obj.logic<SpriteStateLogic> (args.GetArg<int>(0));
			if (logic != null)
				return logic.curStateId;
			return -1;
		}
        object OnSkillSilence(NxObj obj, RequestArgs args)
        {
            // Arg 0 true marks every skill that GetSkillInfos returns for the current arm (called
            // with an empty filter list) as invalid; false marks them valid again. Returns true
            // when arm logic exists, otherwise false.
            SpriteSkillArmLogic logic = obj.logic<SpriteSkillArmLogic>(LogicGroup.SkillArm);
            if (logic != null)
            {
                List<SpriteSkillInfo> skills = logic.curArm.GetSkillInfos(new List<ISkillFilter>());
                for (int i = 0; i < skills.Count; i++)
                {
                    skills[i].isValid = !args.GetArg<bool>(0);
                }
                return true;
            }
            return false;
        }
        object OnMoveFrozen(NxObj obj, RequestArgs args)
        {
            // Arg 0 sets or clears the frozen flag. Returns true when move logic exists, otherwise
            // false.
            SpriteMoveLogic logic = obj.logic<SpriteMoveLogic>(LogicGroup.Move);
            if (logic != null)
            {
                logic.m_Frozen.bFrozen = args.GetArg<bool>(0);
                return true;
            }
            return false;
        }
        object OnSitDown(NxObj obj, RequestArgs args)
        {
            // Acts only on a change. Sitting arms bTrigger when not already seated; standing sets
            // bBreak when seated. A repeated request therefore changes nothing. The object must
            // have appear logic. Always returns true.
            bool bSitdown = args.GetArg<bool>(0);
            SpriteAppearLogic logic = obj.logic<SpriteAppearLogic>(LogicGroup.Appear);
            bool isSitting = logic.m_sit.bSitdown;
            if (bSitdown)
            {
                if(!isSitting)
                {
                    logic.m_sit.bTrigger = true;
                    logic.m_sit.bBreak = false;
                }
            }else
            {
                if(isSitting)
                {
                    logic.m_sit.bTrigger = false;
                    logic.m_sit.bBreak = true;
                }
            }
            return true;
        }
        /// <summary>
        /// Args as SpriteHurtLogic.AddHurt takes them: attacker, value, hurt type and delay.
        /// </summary>
        object OnShowHurt(NxObj obj , RequestArgs args)
        {
            // Returns true even when the object has no hurt logic and nothing is shown.
            SpriteHurtLogic logic = obj.logic<SpriteHurtLogic>(LogicGroup.Hurt);
            if (logic != null)
            {
                logic.AddHurt(args.GetArg<NxSpriteObj>(0), args.GetArg<int>(1), args.GetArg<int>(2), args.GetArg<float>(3));
            }
            return true;
        }
        object OnSpriteFilter(NxObj obj, RequestArgs args)
        {
            // The object must be an NxMapObj. With no args it returns every sprite from
            // GetSpiritObj as an array. Otherwise arg 0 is passed as an int and arg 1 as a string,
            // defaulting to "GroupFilter".
            if (args.ArgCount == 0)
            {
                return (obj as NxMapObj).GetSpiritObj().ToArray();
            }

            return (obj as NxMapObj).GetSpiritObj(args.GetArg<int>(0) , args.GetArg<string>(1 , "GroupFilter")).ToArray(); 
        }
        object OnReleaseSkill(NxObj obj, RequestArgs args)
        {
            // Arg 0 is the skill group id. Returns false when the current arm lacks that skill or
            // the arm driver will not release it. Otherwise returns true, even when the skill is
            // only queued.
            NxSpriteObj spriteObj = obj as NxSpriteObj;
            int intSkillGroupId = args.GetArg<int>(0);
            SpriteSkillArmLogic aramLogic = spriteObj.logic<SpriteSkillArmLogic>(LogicGroup.SkillArm);
            SpriteSkillInfo info = aramLogic.curArm.GetSkillInfo(intSkillGroupId);
            if (info == null)
            {
                return false;
            }
            SpritePlayerSkillArmDriver armDriver = spriteObj.driver<SpritePlayerSkillArmDriver> (DriverGroup.SkillArm);
            if (armDriver.CanRealseSkill(info))
            {
                SpritePlayerTargetDriver targetDriver = spriteObj.driver<SpritePlayerTargetDriver>(DriverGroup.PlayerTarget);
                NxSpriteObj objAtkTarget = targetDriver.objTarget;
                if (objAtkTarget != null)
                {
                    // NPCs and collectables are not attacked, so a selected one counts as no
                    // target.
                    if (objAtkTarget.strGroupTag == (int)SpriteGroup.Npc 
                        || objAtkTarget.strGroupTag == (int)SpriteGroup.Collect)
                    {
                        objAtkTarget = null;
                    }
                }

                Vector2 jodHeader;                
                // A non-zero vecJoyHeader (set by OnWalkPos, zeroed by OnCancelNavi) takes
                // priority. The caster turns that way and releases at once, ignoring targets.
                var joyVector = spriteObj.nxData.Get<Vector2>("vecJoyHeader", Vector2.zero);
                jodHeader = joyVector.normalized;
                if (Vector2.zero != jodHeader)
                {
                    spriteObj.header = jodHeader;
                    armDriver.ReleaseSkill(info);
                }else
                {
                    // With the stick at rest, a skill that is not Initiative-type, or one with no
                    // valid target, picks the nearest sprite within the skill's chase range. That
                    // sprite becomes the new target, the caster faces it if one was found, and the
                    // skill releases either way.
                    if (objAtkTarget == null || info.intSkillActionType != (int)SkillActionType.Initiative)
                    {
                        NxSpriteObj objTarget = targetDriver.GetNearSprite(new SkillTargetFilter(info.fltChaseRange));
                        targetDriver.objTarget = objTarget;
                        if (objTarget != null)
                        {
                            spriteObj.header = (objTarget.position - spriteObj.position).normalized;
                        }
                        armDriver.ReleaseSkill(info);
                    }
                    else
                    {
                        // Otherwise an Initiative skill with a target is stored as the standby
                        // skill, and the target becomes objChase instead of the skill casting now.
                        if (armDriver.standbySkill != info)
                        {
                            armDriver.standbySkill = info;
                        }
                        targetDriver.objChase = objAtkTarget;
                    }
                }                
             
                return true;
            }

            return false;
        }
        object OnStartBufferLogic(NxObj obj , RequestArgs args)
        {
            // Clears bLazy on the object's buffer logic and returns null.
            obj.logic(LogicGroup.Buffer).bLazy = false;
            return null;
        }
        object OnAddSprite(NxObj obj, RequestArgs args)
        {
            // Returns null when no scene is loaded. The object must be an NxMapObj. Arg 0 goes to
            // ServerSpriteConstruct, and arg 1 is an NxData holding vec2Position, an optional
            // vec2Header (default (1, 1)) and fltAltitude (default 0). The new sprite always joins
            // CampGroup.Justice.
            if (SceneManager.Instance.scene == null)
            {
                return null;
            }
            NxMapObj objMap = obj as NxMapObj;
            int intAppearBornId = args.GetArg<int>(0);
            NxData nxData = args.GetArg<NxData>(1);
            Vector2 vec2Position = nxData.Get<Vector2>("vec2Position");
            Vector2 vec2Header = nxData.Get<Vector2>("vec2Header", Vector2.one);
            float fltAltitude = nxData.Get<float>("fltAltitude", 0);
            // The altitude passed on is relative to the terrain at the spawn point. For example,
            // fltAltitude 5 over ground at altitude 2 gives 3.
            NxSpriteObj spriteObj = SceneManager.Instance.scene.AddSprite(new ServerSpriteConstruct(intAppearBornId,
                new SpriteConstructSceneData(vec2Position, vec2Header,CampGroup.Justice , nxData , objMap , null , (fltAltitude - objMap.terrain.PositionToAltitude(vec2Position)))
                )) as NxSpriteObj;
            return spriteObj;
        }
        object OnRemoveSprite(NxObj obj, RequestArgs args)
        {
            // Returns false only when no scene is loaded. Arg 0 may be the sprite itself or a
            // string resolved through SceneManager.GetSpriteObj; any other type removes nothing
            // but still returns true.
            if (SceneManager.Instance.scene == null)
            {
                return false;
            }
            if (args.m_args[0] is NxSpriteObj)
            {
                SceneManager.Instance.scene.RemoveSprite(args.GetArg<NxSpriteObj>(0));
            }
            else if (args.m_args[0] is string)
            {
                NxSpriteObj spriteObj = SceneManager.Instance.GetSpriteObj(args.GetArg<string>(0));
                SceneManager.Instance.scene.RemoveSprite(spriteObj);
            }
            return true;
        }

        // 机器人自动寻路
        object OnRobotAuto(NxObj obj,RequestArgs args)
        {
            // The object must be an NxSpriteObj. Nothing happens when it has no robot logic. Arg 0
            // turns auto play on or off.
            NxSpriteObj spriteObj = obj as NxSpriteObj;
            PlayerRobotLogic robotLogic = spriteObj.logic<PlayerRobotLogic>(LogicGroup.Robot);
            if(robotLogic != null)
            {
                bool bOpen = args.GetArg<bool>(0);
                if (bOpen)
                {
                    // Arg 1 (default 1) picks the pattern. 1 is fight: nearest target unless arg 2
                    // is true. 2 is pass, with nearest target. 3 is hang-up, using args 2 to 4. 4
                    // is task, using args 2 to 5. Any other value is fight with nearest target.
                    int intCmd = args.GetArg<int>(1,1);
                    switch(intCmd)
                    {
                        case 1:
                            {
                                robotLogic.m_auto.pattern = new FightPatten(true);
                                if (args.GetArg<bool>(2, false) == false)
                                {
                                    robotLogic.m_auto.findClosest = true;
                                }else
                                {
                                    robotLogic.m_auto.findClosest = false;
                                }
                            } break;
                        case 2:
                            {
                                robotLogic.m_auto.pattern = new PassPatten();
                                robotLogic.m_auto.findClosest = true;
                            } break;
                        case 3:
                            {
                                robotLogic.m_auto.pattern = new HangUpPatten(args.GetArg<int>(2), args.GetArg<int>(3), args.GetArg<int>(4));
                                robotLogic.m_auto.findClosest = false;
                            } break;
                        case 4:
                            {
                                robotLogic.m_auto.pattern = new TaskPatten(args.GetArg<int>(2),args.GetArg<int>(3), args.GetArg<int>(4), args.GetArg<int>(5));
                                robotLogic.m_auto.findClosest = false;
                            } break;
                        default:
                            {
                                robotLogic.m_auto.pattern = new FightPatten(true);
                                robotLogic.m_auto.findClosest = true;
                            }
                            break;
                    }
                    robotLogic.m_auto.bAutoOpen = true;
                    // partternChange is set on both the on and off paths, marking that the pattern
                    // was replaced or cleared.
                    robotLogic.m_auto.partternChange = true;

                    // Turning auto on also stands a seated player up, using the same flags as a
                    // SitDown request with false.
                    SpriteAppearLogic appear = spriteObj.logic<SpriteAppearLogic>(LogicGroup.Appear);
                    if (appear != null)
                    {
                        SitMVo vo = appear.m_sit;
                        if(vo.bSitdown)
                        {
                            vo.bTrigger = false;
                            vo.bBreak = true;
                        }
                    }
                }else
                {
                    // Turning auto off stops active movement, switches idle on, sends 0 to the
                    // PlayerTarget driver group and clears the pattern.
                    if (spriteObj.logic<SpriteMoveLogic>(LogicGroup.Move) != null)
                    {
                        spriteObj.logic<SpriteMoveLogic>(LogicGroup.Move).m_Active.bTrigger = false;
                        spriteObj.logic<SpriteMoveLogic>(LogicGroup.Move).m_Idle.bTrigger = true;
                    }
                    spriteObj.Request(DriverGroup.PlayerTarget, 0);
                    robotLogic.m_auto.bAutoOpen = false;
                    robotLogic.m_auto.pattern = null;
                    robotLogic.m_auto.partternChange = true;
                }
            }
            return null;
        }

        // 点击事件
        object OnClickObjEvent(NxObj obj,RequestArgs args)
        {
            // Arg 1 true registers the callback from arg 0 with the map-click logic; false removes
            // it. Nothing happens when the object has no such logic.
            SelectCallback callback = args.GetArg<SelectCallback>(0);
            bool bAdd = args.GetArg<bool>(1);
            SpriteMapClickLogic clickLogic = obj.logic<SpriteMapClickLogic>(LogicGroup.MapClick);
            if(clickLogic != null)
            {
                if(bAdd)
                {
                    clickLogic.AddClickEvent(callback);
                }else
                {
                    clickLogic.RemoveClickEvent(callback);
                }
            }
            return null;
        }

        // 传递选中对象
        object OnTargetObj(NxObj obj,RequestArgs args)
        {
            // Overwrites the selected target. OnReleaseSkill reads this to choose between chasing
            // and auto-targeting.
            SpritePlayerTargetDriver driver = obj.driver<SpritePlayerTargetDriver>(DriverGroup.PlayerTarget);
            driver.objTarget = args.GetArg<NxSpriteObj>(0);
            return null;
        }

        // 传递追击目标
        object OnChaseObj(NxObj obj,RequestArgs args)
        {
            // Sets the same objChase that OnReleaseSkill assigns when it queues an Initiative
            // skill.
            SpritePlayerTargetDriver driver = obj.driver<SpritePlayerTargetDriver>(DriverGroup.PlayerTarget);
            driver.objChase = args.GetArg<NxSpriteObj>(0);
            return null;
        }

        // 采集事件
        object OnCollect(NxObj obj,RequestArgs args)
        {
            // Arg 1 is read before the switch, so it must be a sprite for every action. Its
            // intCollectTime (default 0) is the duration. Arg 0 picks the action: 1 starts, 2
            // resets, and anything else only zeroes the keep time.
            NxSpriteObj tarObj = args.GetArg<NxSpriteObj>(1);
            float fltColectTime = tarObj.nxData.Get<System.Int32>("intCollectTime", 0);
            switch(args.GetArg<int>(0))
            {
                case 1:
                    {
                        obj.logic<SpriteAppearLogic>(LogicGroup.Appear).m_Colt.fltKeepTime = (float)fltColectTime;
                        // Case 1 writes the fltTotalTime and bTigger keys under Collect. Case 2
                        // writes fltCollectTime instead and leaves bTigger as it was.
                        obj.nxData.face["Collect"]["fltTotalTime"] = fltColectTime;
                        obj.nxData.face["Collect"]["bTigger"] = true;
                    } break;
                case 2:
                    {
                        obj.logic<SpriteAppearLogic>(LogicGroup.Appear).m_Colt.fltKeepTime = 0;
                        obj.nxData.face["Collect"]["fltCollectTime"] = 0f;
                    } break;
                default:
                    {
                        obj.logic<SpriteAppearLogic>(LogicGroup.Appear).m_Colt.fltKeepTime = 0;
                    } break;
            }
            return null;
        }
        // 添加地图UI
        object OnAddMapView(NxObj obj,RequestArgs args)
        {
            // Map view ids are strings, unlike the int ids of sprite views. Only anchor type 1
            // (arg 3) is handled: a surface anchor at arg 4, with arg 5 defaulting to (1, 1) and
            // arg 6 to 0. Other types add nothing.
            MapViewAgentLogic logic = obj.logic<MapViewAgentLogic>(LogicGroup.MapView);
            if (logic != null)
            {
                string strId = args.GetArg<string>(0);
                string strName = args.GetArg<string>(1);
                string strEffect = args.GetArg<string>(2);
                IModelAnchor anchor = null;
                int intType = args.GetArg<int>(3);
                switch (intType)
                {
                    case 1:
                        {
                            anchor = new MapSuffaceAnchor(obj as NxMapObj, args.GetArg<Vector2>(4), args.GetArg<Vector2>(5,Vector2.one), args.GetArg<float>(6, 0));
                        } break;
                }
                if (anchor != null)
                {
                    logic.AddView(strId, new NxSpriteModel(strName, strEffect, null), anchor);
                }
            }
            return null;
        }
        object OnRemoveMapView(NxObj obj, RequestArgs args)
        {
            // Removes the map view whose string id is arg 0. Does nothing when the object has no
            // map view logic.
            MapViewAgentLogic logic = obj.logic<MapViewAgentLogic>(LogicGroup.MapView);
            if (logic != null)
            {
                logic.RemoveView(args.GetArg<string>(0));
            }
            return null;
        }
    }
}
