/*
 * Routes scripted commands to a sprite's view, movement, skill, robot, appear and driver logic
 * through one integer-indexed table of handlers. The single static instance's constructor fills
 * the static handler array by calling Init, which binds each command constant to one private
 * handler. A caller passes a sprite, a command constant and loose arguments to DoAction, which
 * wraps the arguments in LuaElements and calls the registered handler. Each handler reads its
 * arguments by position, looks up the sprite logic it needs through LogicGroup or DriverGroup, and
 * either changes that logic's state fields or forwards to its methods. Some handlers call DoAction
 * themselves, for example to stand the sprite up before it moves.
 */
using Game.Brivotra;
using UnityEngine;
using System;

namespace Game.Brivotra
{
    /// <summary>
    /// Holds the command table as shared static state. The only instance is built by the static
    /// initializer, so the table is filled before any caller can reach Instance.
    /// </summary>
    public class LuaSpriteAction
    {
        /// <summary>
        /// DoAction统一调用接口
        /// </summary>
        public object DoAction(NxSpriteObj objSprite, int intcommand, params object[] args)
        {
            // The command must lie in 0..Length-1, or the array index throws. A slot with no
            // registered handler, such as index 39, yields null instead of a call. The params
            // array is wrapped once here, so every handler reads its arguments by position from
            // the same LuaElements.
            return (m_arrCommand[intcommand] != null ? m_arrCommand[intcommand](objSprite, new LuaElements(args)) : null);
        }

        #region SpriteInfo
        /// <summary>
        /// Asks the sprite to run a driver command directly, with the driver index and command id
        /// taken from the arguments.
        /// </summary>
        public const int Driver = 0;
        #endregion

        #region ViewLogic
        /// <summary>
        /// The view constants 1 to 19 select handlers that work on the sprite's SpriteViewLogic,
        /// apart from InvolveBeHurt, which goes to the involve logic.
        /// </summary>
        public const int AddView = 1;
        public const int RemoveView = 2;
        public const int HasView = 3;
        public const int RemoveAllView = 4;
        public const int AddUIView = 5;
        public const int RemoveUIView = 6;
        public const int GetUIView = 7;
        public const int RemoveAllUIView = 8;
        public const int AddBuffView = 9;
        public const int RemoveBuffView = 10;
        public const int GetBuffView = 11;
        public const int RemoveAllBuffView = 12;
        public const int ReAttachAnchor = 13;
        public const int EmptyView = 14;
        public const int IsModel = 15;
        public const int StartActive = 16;
        public const int StopActive = 17;
        public const int IsActiving = 18;
        public const int InvolveBeHurt = 19;
        #endregion

        #region MoveLogic
        /// <summary>
        /// The constants 20 to 34 select handlers for movement, skills, buffering, robot play,
        /// targeting, collecting and jumps.
        /// </summary>
        public const int WalkPos = 20;
        public const int NaviPos = 21;
        public const int NaviCellPos = 22;
        public const int CancelNavi = 23;
        public const int SkillSilence = 24;
        public const int MoveFrozen = 25;
        public const int Passive = 26;
        public const int ReleaseSkill = 27;
        public const int StartBufferLogic = 28;

        public const int RobotAuto = 29;
        public const int TargetObj = 30;
        public const int ChaseObj = 31;
        public const int Collect = 32;
        public const int JumpPos = 33;
        public const int AreaJump = 34;

        #endregion

        #region DecoState
        /// <summary>
        /// Decoration sprites are keyed by a string name, not by an integer view id.
        /// </summary>
        public const int AddDecoSprite = 35;
        public const int RemoveDecoSprite = 36;
        public const int GetDecoSprite = 37;
        #endregion

        /// <summary>
        /// Handled by OnSitDown. OnNaviPos, OnNaviCellPos and OnWalkPos call it with false to stand
        /// the sprite up before moving.
        /// </summary>
        public const int SitDown = 38;


        //逻辑方法总数
        public const int Length = 40;

        /// <summary>
        /// The static initializer runs the private constructor, which allocates m_arrCommand and
        /// registers the handlers. The handlers are instance delegates bound to this object.
        /// </summary>
        static LuaSpriteAction m_instance = new LuaSpriteAction();

        /// <summary> 逻辑实现方法的委托 </summary>
        public delegate object OnSpriteAction(NxSpriteObj objSprite, LuaElements args);
        /// <summary>
        /// Indexed by the command constants. It is sized by Length, so a constant of Length or more
        /// cannot be registered.
        /// </summary>
        static OnSpriteAction[] m_arrCommand;


        private LuaSpriteAction()
        {
            // The array must exist before Init runs, because every RegAction call writes into it.
            m_arrCommand = new LuaSpriteAction.OnSpriteAction[Length];

            // Init registers 38 handlers, one for each constant from 0 to 38 except RobotAuto's
            // neighbour slots, which are all covered; slot 39 stays null.
            Init();
        }

        /// <summary>
        /// 获得LuaSpriteAction的全局唯一实例
        /// </summary>
        public static LuaSpriteAction Instance
        {
            get { return m_instance; }
        }

        /// <summary>
        /// A later registration for the same command replaces the earlier one, since it just
        /// overwrites the slot.
        /// </summary>
        private void RegAction(int intcommand, LuaSpriteAction.OnSpriteAction call)
        {
            m_arrCommand[intcommand] = call;
        }

        //初始化事件接口
        void Init()
        {
            // The order of registration does not matter; each call fills a different slot.
            RegAction(AddView, OnAddView);
            RegAction(RemoveView, OnRemoveView);
            RegAction(HasView, OnCheckView);
            RegAction(EmptyView, OnEmptyView);
            RegAction(RemoveAllView, OnRemoveAllView);
            RegAction(ReAttachAnchor, OnReAttachAnchor);
            RegAction(StartActive, OnStartActive);
            RegAction(StopActive, OnStopActive);
            RegAction(IsActiving, OnIsActiving);

            RegAction(AddUIView, OnAddUIView);
            RegAction(RemoveUIView, OnRemoveUIView);
            RegAction(GetUIView, OnGetUIView);
            RegAction(RemoveAllUIView, OnRemoveAllUIView);

            RegAction(AddBuffView, OnAddBuffView);
            RegAction(RemoveBuffView, OnRemoveBuffView);
            RegAction(GetBuffView, OnGetBuffView);
            RegAction(RemoveAllBuffView, OnRemoveAllBuffView);

            RegAction(IsModel, OnIsModel);

            RegAction(AddDecoSprite, OnAddDecoSprite);
            RegAction(RemoveDecoSprite, OnRemoveDecoSprite);
            RegAction(GetDecoSprite, OnGetDecoSprite);

            RegAction(NaviPos, OnNaviPos);
            RegAction(NaviCellPos, OnNaviCellPos);
            RegAction(CancelNavi, OnCancelNavi);
            RegAction(WalkPos, OnWalkPos);
            RegAction(Passive, OnPassive);
            RegAction(JumpPos, OnJumpPos);
            RegAction(AreaJump, OnAreaJump);
            RegAction(InvolveBeHurt, OnInvolveBeHurt);
            RegAction(SkillSilence, OnSkillSilence);
            RegAction(MoveFrozen, OnMoveFrozen);
            RegAction(SitDown, OnSitDown);
            RegAction(ReleaseSkill, OnReleaseSkill);
            RegAction(StartBufferLogic, OnStartBufferLogic);

            RegAction(RobotAuto, OnRobotAuto);
            RegAction(TargetObj, OnTargetObj);
            RegAction(ChaseObj, OnChaseObj);
            RegAction(Collect, OnCollect);

            RegAction(Driver, OnDriver);
        }

        /// <summary>
        /// Arguments: 0 view id, 1 model name, 2 second model string, 3 anchor type, 4 onward
        /// anchor-specific values. Nothing is added if the sprite has no view logic, if a model
        /// with the same id and name already exists, or if the anchor type has no case here, since
        /// anchor then stays null. Returns null in every case.
        /// </summary>
        private object OnAddView(NxSpriteObj objSprite, LuaElements args)
        {
            int id = args.GetArg<int>(0);
            string name = args.GetArg<string>(1);

            SpriteViewLogic logic = objSprite.logic<SpriteViewLogic>(LogicGroup.View);
            if (logic == null)
                return null;
            // This check keeps a repeated AddView call with the same id and name from stacking a
            // second copy of the model.
            if (logic.IsModel(id, name)) //重复model不加
                return null;
            else
            {
                IModelAnchor anchor = null;
                int intAnchorType = args.GetArg<int>(3);
                switch (intAnchorType)
                {
                    // Anchors to the sprite's frame centre and needs no extra arguments.
                    case SpriteAnchorType.SpriteCenter: //地图中点 
                        anchor = new FrameCenterAnchor(objSprite);
                        break;
                    case SpriteAnchorType.FrameBottom:
                        {
                            // Offsets default to 0 when arguments 4 and 5 are absent, so a call
                            // with only four arguments anchors exactly at the frame bottom.
                            float xOffset = args.GetArg<float>(4, 0f);
                            float yOffset = args.GetArg<float>(5, 0f);
                            anchor = new FrameBottomAnchor(objSprite, xOffset, yOffset);
                        }
                        break;
                    case SpriteAnchorType.BoneAnchor:
                        {
                            // Argument 4 names another view on the same sprite whose bone this
                            // model follows. If that view is not a GameItemModel, or does not
                            // exist, no anchor is built and nothing is added.
                            int intOtherID = args.GetArg<int>(4);
                            GameItemModel objOtherModel = logic.GetView<GameItemModel>(intOtherID);
                            if (objOtherModel != null)
                            {
                                bool useWorldPos = true;
                                // Only the value 1 turns world position off; 0, a missing argument
                                // or any other number keeps it on.
                                int worldPosable = args.GetArg<int>(6);
                                if (worldPosable == 1)
                                    useWorldPos = false;
                                anchor = new BoneByObjAnchor(objOtherModel, args.GetArg<string>(5), useWorldPos);
                            }
                        }
                        break;
                    case SpriteAnchorType.Pet: // 精灵宠物
                        {
                            // The float defaults to 1.3 when argument 4 is not given. The MagicPet
                            // and Convey cases below use 0.8 and 1.5 in the same way.
                            anchor = new SpritePetAnchor(objSprite, args.GetArg<float>(4, 1.3f));
                        }
                        break;
                    case SpriteAnchorType.MagicPet: // 魔法宠物
                        {
                            anchor = new MagicPetAnchor(objSprite, args.GetArg<float>(4, 0.8f));
                        }
                        break;
                    case SpriteAnchorType.Convey: // 精灵传送
                        {
                            anchor = new SpriteConveyAnchor(objSprite, args.GetArg<float>(4, 1.5f));
                        }
                        break;
                    case SpriteAnchorType.CountDownBottom:
                        {
                            // The count defaults to 1. The callback captures logic and args, so
                            // argument 5 is read when the anchor fires, and the view with that id
                            // is removed then, not now.
                            anchor = new CountDownBottomAnchor(objSprite, args.GetArg<int>(4, 1), delegate
                            {
                                logic.RemoveView(args.GetArg<int>(5));
                            });
                        }
                        break;
                    case SpriteAnchorType.NewbieGuide:
                        {
                            // Arguments 4 to 7 are two floats and two ints, passed straight to the
                            // anchor with no defaults.
                            anchor = new NewbieGuideAnchor(objSprite, args.GetArg<float>(4), args.GetArg<float>(5), args.GetArg<int>(6), args.GetArg<int>(7));
                        }
                        break;
                }

                if (anchor != null)
                {
                    // The local player's sprite gets an NxPlayerModel and every other sprite an
                    // NxSpriteModel; both take the name and argument 2.
                    if(objSprite.strGroupTag == SpriteGroup.SelfPlayer)
                        logic.AddView(id, new NxPlayerModel(name, args.GetArg<string>(2)), anchor);
                    else
                        logic.AddView(id, new NxSpriteModel(name, args.GetArg<string>(2)), anchor);
                }
            }
            return null;
        }

        /// <summary>
        /// Returns whatever RemoveView returns for view id 0, or null when the sprite has no view
        /// logic.
        /// </summary>
        private object OnRemoveView(NxSpriteObj objSprite, LuaElements args)
        {
            if (objSprite.logic<SpriteViewLogic>(LogicGroup.View) != null)
            {
                return objSprite.logic<SpriteViewLogic>(LogicGroup.View).RemoveView(args.GetArg<int>(0));
            }
            return null;
        }


        /// <summary>
        /// Returns true when a view with the id in argument 0 exists, and false both when it is
        /// missing and when the sprite has no view logic.
        /// </summary>
        private object OnCheckView(NxSpriteObj objSprite, LuaElements args)
        {
            if (objSprite.logic<SpriteViewLogic>(LogicGroup.View) != null)
            {
                NxObjModel model = objSprite.logic<SpriteViewLogic>(LogicGroup.View).GetView(args.GetArg<int>(0));
                return !(null == model);
            }
            return false;
        }

        /// <summary>
        /// Clears all views on the view logic; it reads no arguments and returns null.
        /// </summary>
        private object OnRemoveAllView(NxSpriteObj objSprite, LuaElements args)
        {
            if (objSprite.logic<SpriteViewLogic>(LogicGroup.View) != null)
            {
                objSprite.logic<SpriteViewLogic>(LogicGroup.View).RemoveAllView(); 
            }
            return null;
        }


        /// <summary>
        /// Arguments: 0 view id, 1 anchor type, 2 onward anchor-specific values, so everything sits
        /// one slot lower than in OnAddView. The anchor is replaced only if the type has a case
        /// here; NewbieGuide and Buff have none, so those types change nothing.
        /// </summary>
        private object OnReAttachAnchor(NxSpriteObj objSprite, LuaElements args)
        {
            IModelAnchor anchor = null;
            SpriteViewLogic logic = objSprite.logic<SpriteViewLogic>(LogicGroup.View);
            if (logic == null)
                return null;
            int intAnchorType = args.GetArg<int>(1);
            switch (intAnchorType)
            {
                case SpriteAnchorType.SpriteCenter: //地图中点 
                    anchor = new FrameCenterAnchor(objSprite);
                    break;
                case SpriteAnchorType.FrameBottom:
                    // Unlike OnAddView, no offsets are read here; the anchor always sits at the
                    // frame bottom with zero offset.
                    anchor = new FrameBottomAnchor(objSprite, 0, 0);
                    break;
                case SpriteAnchorType.BoneAnchor:
                    {
                        // Argument 2 is the other view id and argument 3 the bone name. World
                        // position is always on here.
                        int intOtherID = args.GetArg<int>(2);
                        GameItemModel objOtherModel = logic.GetView<GameItemModel>(intOtherID);
                        if (objOtherModel != null)
                            anchor = new BoneByObjAnchor(objOtherModel, args.GetArg<string>(3), true);
                        else
                            anchor = new BoneByObjAnchor(logic, intOtherID, args.GetArg<string>(3), true);
                    }
                    break;
                case SpriteAnchorType.Pet: // 精灵宠物
                    {
                        anchor = new SpritePetAnchor(objSprite, args.GetArg<float>(2, 1.3f));
                    }
                    break;
                case SpriteAnchorType.MagicPet: // 魔法宠物
                    {
                        anchor = new MagicPetAnchor(objSprite, args.GetArg<float>(2, 0.8f));
                    }
                    break;
                case SpriteAnchorType.Convey: // 精灵传送
                    {
                        anchor = new SpriteConveyAnchor(objSprite, args.GetArg<float>(2, 1.5f));
                    }
                    break;
                case SpriteAnchorType.CountDownBottom:
                    {
                        // Argument 2 is the count with no default, and argument 3 the view id
                        // removed when the callback fires.
                        anchor = new CountDownBottomAnchor(objSprite, args.GetArg<int>(2), delegate
                        {
                            logic.RemoveView(args.GetArg<int>(3));
                        });
                    }
                    break;
            }
            if (anchor != null)
            {
                // The view to re-anchor is the id from argument 0, read only after the anchor was
                // built.
                logic.ReAttachAnchor(args.GetArg<int>(0), anchor);
            }

            return null;
        }

        /// <summary>
        /// Starts the activity named by argument 0 with the fixed values 1f and -1 passed through
        /// to StartActive.
        /// </summary>
        private object OnStartActive(NxSpriteObj objSprite, LuaElements args)
        {
            if (objSprite.logic<SpriteViewLogic>(LogicGroup.View) != null)
            {
                objSprite.logic<SpriteViewLogic>(LogicGroup.View).StartActive(args.GetArg<string>(0), 1f, -1);
            }
            return null;
        }

        private object OnStopActive(NxSpriteObj objSprite, LuaElements args)
        {
            if (objSprite.logic<SpriteViewLogic>(LogicGroup.View) != null)
            {
                objSprite.logic<SpriteViewLogic>(LogicGroup.View).StopActive();
            }
            return null;
        }
        /// <summary>
        /// Returns the view logic's answer for the activity named in argument 0, or null when the
        /// sprite has no view logic.
        /// </summary>
        private object OnIsActiving(NxSpriteObj objSprite, LuaElements args)
        {
            if (objSprite.logic<SpriteViewLogic>(LogicGroup.View) != null)
            {
                return objSprite.logic<SpriteViewLogic>(LogicGroup.View).IsActiving(args.GetArg<string>(0)); 
            }
            return null;
        }

        /// <summary>
        /// Argument 0 is the UI view id and argument 1 the widget; the result of AddUIView is
        /// returned to the caller.
        /// </summary>
        private object OnAddUIView(NxSpriteObj objSprite, LuaElements args)
        {
            if (objSprite.logic<SpriteViewLogic>(LogicGroup.View) != null)
            {
                return objSprite.logic<SpriteViewLogic>(LogicGroup.View).AddUIView(args.GetArg<int>(0), args.GetArg<NxLuaWidget>(1)); 
            }
            return null;
        }

        private object OnRemoveUIView(NxSpriteObj objSprite, LuaElements args)
        {
            if (objSprite.logic<SpriteViewLogic>(LogicGroup.View) != null)
            {
                return objSprite.logic<SpriteViewLogic>(LogicGroup.View).RemoveUIView(args.GetArg<int>(0)); 
            }
            return null;
        }

        private object OnGetUIView(NxSpriteObj objSprite, LuaElements args)
        {
            if (objSprite.logic<SpriteViewLogic>(LogicGroup.View) != null)
            {
                return objSprite.logic<SpriteViewLogic>(LogicGroup.View).GetUIView(args.GetArg<int>(0)); 
            }
            return null;
        }

        private object OnRemoveAllUIView(NxSpriteObj objSprite, LuaElements args)
        {
            if (objSprite.logic<SpriteViewLogic>(LogicGroup.View) != null)
            {
                objSprite.logic<SpriteViewLogic>(LogicGroup.View).RemoveAllUIView(); 
            }
            return null;
        }
        /// <summary>
        /// Same argument layout as OnAddView, but there is no duplicate check and the set of anchor
        /// types differs: there is a Buff case and no pet, convey, countdown or guide case. An
        /// unmatched type adds nothing.
        /// </summary>
        private object OnAddBuffView(NxSpriteObj objSprite, LuaElements args)
        {
            int id = args.GetArg<int>(0);
            string name = args.GetArg<string>(1);

            SpriteViewLogic logic = objSprite.logic<SpriteViewLogic>(LogicGroup.View);
            if (logic == null)
                return null;

            IModelAnchor anchor = null;
            int intAnchorType = args.GetArg<int>(3);
            switch (intAnchorType)
            {
                case SpriteAnchorType.SpriteCenter: //地图中点 
                    anchor = new FrameCenterAnchor(objSprite);
                    break;
                case SpriteAnchorType.FrameBottom:
                    {
                        float xOffset = args.GetArg<float>(4, 0f);
                        float yOffset = args.GetArg<float>(5, 0f);
                        anchor = new FrameBottomAnchor(objSprite, xOffset, yOffset);
                    }
                    break;
                case SpriteAnchorType.BoneAnchor:
                    {
                        int intOtherID = args.GetArg<int>(4);
                        GameItemModel objOtherModel = logic.GetView<GameItemModel>(intOtherID);
                        if (objOtherModel != null)
                        {
                            bool useWorldPos = true;
                            int worldPosable = args.GetArg<int>(6);
                            if (worldPosable == 1)
                                useWorldPos = false;
                            anchor = new BoneByObjAnchor(objOtherModel, args.GetArg<string>(5), useWorldPos);
                        }
                    }
                    break;
                case SpriteAnchorType.Buff:
                    {
                        // Keep time defaults to -1 when argument 4 is absent. The buff anchor gets
                        // the view id itself, so it can refer back to the same buff view.
                        float keepTime = args.GetArg<float>(4,-1);
                        anchor = new SpriteBuffAnchor(objSprite, id, keepTime);
                    }
                    break;
            }
            if (anchor != null)
            {
                // Buff views always use NxSpriteModel, even for the local player's sprite.
                logic.AddBuffView(id, new NxSpriteModel(name, args.GetArg<string>(2)), anchor);
            }

            return null;
        }

        /// <summary>
        /// Returns false rather than null when the sprite has no view logic, unlike most other
        /// remove handlers here.
        /// </summary>
        private object OnRemoveBuffView(NxSpriteObj objSprite, LuaElements args)
        {
            SpriteViewLogic logic = objSprite.logic<SpriteViewLogic>(LogicGroup.View);
            if (logic != null)
                return logic.RemoveBuffView(args.GetArg<int>(0));
            else
                return false;
        }
        private object OnGetBuffView(NxSpriteObj objSprite, LuaElements args)
        {
            SpriteViewLogic logic = objSprite.logic<SpriteViewLogic>(LogicGroup.View);
            if (logic != null)
                return logic.GetBuffView(args.GetArg<int>(0)); 
            else
                return null;
        }

        private object OnRemoveAllBuffView(NxSpriteObj objSprite, LuaElements args)
        {
            if (objSprite.logic<SpriteViewLogic>(LogicGroup.View) != null)
            {
                objSprite.logic<SpriteViewLogic>(LogicGroup.View).RemoveAllBuffView(); 
            }
            return null;
        }


        /// <summary>
        /// The inverse of OnCheckView for an existing view logic: true when no view has the id.
        /// With no view logic it returns null, not true.
        /// </summary>
        private object OnEmptyView(NxSpriteObj objSprite, LuaElements args)
        {
            if (objSprite.logic<SpriteViewLogic>(LogicGroup.View) != null)
            {
                return (null == objSprite.logic<SpriteViewLogic>(LogicGroup.View).GetView(args.GetArg<int>(0)));
            }
            return null;
        }

        /// <summary>
        /// Returns whether a model with id argument 0 and name argument 1 exists, as OnAddView
        /// checks before adding.
        /// </summary>
        private object OnIsModel(NxSpriteObj objSprite, LuaElements args)
        {
            if (objSprite.logic<SpriteViewLogic>(LogicGroup.View) != null)
            {
                return objSprite.logic<SpriteViewLogic>(LogicGroup.View).IsModel(args.GetArg<int>(0), args.GetArg<string>(1));
            }
            return null;
        }

        private object OnAddDecoSprite(NxSpriteObj objSprite, LuaElements args)
        {
            if (objSprite.logic<SpriteViewLogic>(LogicGroup.View) != null)
            {
                // Argument 0 is the decoration's name key and argument 1 a float; the result of
                // AddLuaDecoSprite is returned.
                return objSprite.logic<SpriteViewLogic>(LogicGroup.View).AddLuaDecoSprite(args.GetArg<string>(0), args.GetArg<float>(1)); //传入 标记名字，配表关联到一个表内有configname path 
            }
            return null;
        }

        private object OnRemoveDecoSprite(NxSpriteObj objSprite, LuaElements args)
        {
            if (objSprite.logic<SpriteViewLogic>(LogicGroup.View) != null)
            {
                objSprite.logic<SpriteViewLogic>(LogicGroup.View).RemoveLuaDecoSprite(args.GetArg<string>(0));
            }
            return null;
        }
        private object OnGetDecoSprite(NxSpriteObj objSprite, LuaElements args)
        {
            if (objSprite.logic<SpriteViewLogic>(LogicGroup.View) != null)
            {
                return objSprite.logic<SpriteViewLogic>(LogicGroup.View).GetLuaDecoSprite(args.GetArg<string>(0));
            }
            return null;
        }
        /// <summary>
        /// Only changes state when the request differs from the current seat state: sitting down
        /// when standing sets the trigger, and standing up when seated sets the break flag. A
        /// request that matches the current state does nothing. The sprite is expected to have an
        /// appear logic, and the result is always true.
        /// </summary>
        private object OnSitDown(NxSpriteObj objSprite, LuaElements args)
        {
            bool value = args.GetArg<bool>(0);
            SpriteAppearLogic logic = objSprite.logic<SpriteAppearLogic>(LogicGroup.Appear);
            bool sited = logic.m_sit.bSitdown;
            if (value)
            {
                if (!sited)
                {
                    logic.m_sit.bTrigger = true;
                    logic.m_sit.bBreak = false;
                }
            }
            else
            {
                if (sited)
                {
                    logic.m_sit.bTrigger = false;
                    logic.m_sit.bBreak = true;
                }
            }
            return true;
        }
        /// <summary>
        /// Moves by pathfinding to a position given in argument 0, with an optional arrival
        /// callback in argument 1. It stands the sprite up and releases its player target first, so
        /// a seated or targeting sprite does not fight the new move.
        /// </summary>
        private object OnNaviPos(NxSpriteObj objSprite, LuaElements args)
        {
            DoAction(objSprite, SitDown, false);
            objSprite.Request(DriverGroup.PlayerTarget, DriverTarget.RealseTarget);
            SpriteMoveLogic moveLogic = objSprite.logic<SpriteMoveLogic>(LogicGroup.Move);
            // Idle must be switched off before the active move is triggered, so the two states are
            // not both set.
            moveLogic.m_Idle.bTrigger = false;

            moveLogic.m_Active.posTarget = args.GetArg<Vector2>(0);
            moveLogic.m_Active.cbOnArrive = args.GetArg<Action>(1);
            moveLogic.m_Active.bNaviMove = true;
            moveLogic.m_Active.bTrigger = true;
            return null;
        }
        /// <summary>
        /// Same as OnNaviPos, but argument 0 is in terrain cells; multiplying by
        /// TerrainData.cellSize turns the cell coordinates into positions.
        /// </summary>
        private object OnNaviCellPos(NxSpriteObj objSprite, LuaElements args)
        {
            DoAction(objSprite, SitDown, false);
            objSprite.Request(DriverGroup.PlayerTarget, DriverTarget.RealseTarget);
            SpriteMoveLogic moveLogic = objSprite.logic<SpriteMoveLogic>(LogicGroup.Move);
            moveLogic.m_Idle.bTrigger = false;

            moveLogic.m_Active.posTarget = args.GetArg<Vector2>(0) * TerrainData.cellSize;
            moveLogic.m_Active.cbOnArrive = args.GetArg<Action>(1);
            moveLogic.m_Active.bNaviMove = true;
            moveLogic.m_Active.bTrigger = true;
            return null;
        }
        /// <summary>
        /// Clears the joystick direction too, so OnReleaseSkill will not aim along a stale
        /// direction after navigation is cancelled.
        /// </summary>
        private object OnCancelNavi(NxSpriteObj objSprite, LuaElements args)
        {
            SpriteMoveLogic moveLogic = objSprite.logic<SpriteMoveLogic>(LogicGroup.Move);
            if (moveLogic != null)
            {
                moveLogic.m_Active.vecJoyHeader = Vector2.zero;
                moveLogic.m_Active.bTrigger = false;
                moveLogic.m_Idle.bTrigger = true;
            }
            return null;
        }
        /// <summary>
        /// Argument 0 is a joystick direction and argument 1 a local flag. When local is false, the
        /// direction is stored as the joystick header and the sprite stands up; when true, neither
        /// happens and only the move below is set.
        /// </summary>
        private object OnWalkPos(NxSpriteObj objSprite, LuaElements args)
        {
            Vector2 value = args.GetArg<Vector2>(0, Vector2.zero);
            bool local = args.GetArg<bool>(1, false);
            SpriteMoveLogic moveLogic = objSprite.logic<SpriteMoveLogic>(LogicGroup.Move);
            if (!local)
            {
                if (moveLogic != null)
                {
                    moveLogic.m_Active.vecJoyHeader = value;
                }
                DoAction(objSprite, SitDown, false);
            }
            // A zero direction means the stick is released: navigation, the arrival callback and
            // the active move are cleared and the sprite goes idle.
            if (value == Vector2.zero)
            {
                if (moveLogic != null)
                {
                    moveLogic.m_Active.bNaviMove = false;
                    moveLogic.m_Active.cbOnArrive = null;
                    moveLogic.m_Active.bTrigger = false;
                    moveLogic.m_Idle.bTrigger = true;
                }
                return null;
            }
            // The direction is scaled by 1000 to set a far target along it. For position (100, 50)
            // and direction (0.6, 0.8), the target becomes (700, 850).
            value = objSprite.position + new Vector2(value.x * 1000, value.y * 1000);
            SpriteMoveLogic activeMove = objSprite.logic<SpriteMoveLogic>(LogicGroup.Move);
            if (activeMove != null)
            {
                //如果位置没有改变， 
                if (objSprite.position == value)
                {
                    activeMove.m_Idle.bTrigger = true;
                }
                else
                {
                    activeMove.m_Active.posTarget = value;
                    // A stick move is a straight move, not navigation, and carries no arrival
                    // callback, so any callback from an earlier NaviPos is dropped.
                    activeMove.m_Active.bNaviMove = false;
                    activeMove.m_Active.cbOnArrive = null;
                    activeMove.m_Active.bTrigger = true;
                }
            }
            return null;
        }
        /// <summary>
        /// Pushes the sprite toward a target position at a given speed. The heading is the unit
        /// vector from source to target: source (0, 0) and target (3, 4) give (0.6, 0.8). When the
        /// two points are equal the normalized zero vector is zero.
        /// </summary>
        private object OnPassive(NxSpriteObj objSprite, LuaElements args)
        {
            SpriteMoveLogic moveLogic = objSprite.logic<SpriteMoveLogic>(LogicGroup.Move); //方向锁定
            Vector2 sourcePos = args.GetArg<Vector2>(0);
            Vector2 targetPos = args.GetArg<Vector2>(1);
            float speed = args.GetArg<float>(2);

            moveLogic.m_Passive.position = targetPos;
            moveLogic.m_Passive.header = (targetPos - sourcePos).normalized;
            moveLogic.m_Passive.fltSpeed = speed;
            moveLogic.m_Passive.bTrigger = true;

            return null;
        }

        /// <summary>
        /// Takes the jump target from argument 1, not argument 0, and uses a fixed altitude of 2,
        /// gravity of 24 and the block-jump activity constant.
        /// </summary>
        private object OnJumpPos(NxSpriteObj objSprite, LuaElements args)
        {
            SpriteMoveLogic moveLogic = objSprite.logic<SpriteMoveLogic>(LogicGroup.Move);

            moveLogic.m_areaJump.posTarget = args.GetArg<Vector2>(1);
            moveLogic.m_areaJump.adjustAltitude = 2f;  //调整高度，先来个常用值
            moveLogic.m_areaJump.gravity = 24f;
            moveLogic.m_areaJump.active = SpriteConstDefine.arialActiveJumpBlock;
            moveLogic.m_areaJump.bTrigger = true;

            return null;
        }
        /// <summary>
        /// Same as OnJumpPos, but target, altitude, gravity and activity name all come from
        /// arguments 0 to 3.
        /// </summary>
        private object OnAreaJump(NxSpriteObj objSprite, LuaElements args)
        {
            SpriteMoveLogic moveLogic = objSprite.logic<SpriteMoveLogic>(LogicGroup.Move);

            moveLogic.m_areaJump.posTarget = args.GetArg<Vector2>(0);
            moveLogic.m_areaJump.adjustAltitude = args.GetArg<float>(1);
            moveLogic.m_areaJump.gravity = args.GetArg<float>(2);
            moveLogic.m_areaJump.active = args.GetArg<string>(3);
            moveLogic.m_areaJump.bTrigger = true;

            return null;
        }
        /// <summary>
        /// Only raises the hurt flag; the involve logic acts on it later. Nothing happens if the
        /// sprite has no involve logic.
        /// </summary>
        private object OnInvolveBeHurt(NxSpriteObj objSprite, LuaElements args)
        {
            SpriteInvolveLogic involveLogic = objSprite.logic<SpriteInvolveLogic>(LogicGroup.Involve);
            if (involveLogic != null)
                involveLogic.m_Involve.bHurt = true; //受击为真 下一个进度执行， 有logicstate值为0的，会判断存在store
            return null;
        }

        /// <summary>
        /// Argument 0 true marks every skill of the current arm invalid, and false makes them valid
        /// again. Returns true when the sprite has a skill arm logic, false otherwise.
        /// </summary>
        private object OnSkillSilence(NxSpriteObj objSprite, LuaElements args)
        {
            SpriteSkillArmLogic logic = objSprite.logic<SpriteSkillArmLogic>(LogicGroup.SkillArm);
            if (logic != null)
            {
                System.Collections.Generic.List<SpriteSkillInfo> SkillList = logic.curArm.GetSkillInfos();
                for (int i = 0; i < SkillList.Count; i++)
                {
                    SkillList[i].isValid = !(args.GetArg<bool>(0));
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sets or clears a forced freeze from argument 0; returns true only if a move logic was
        /// found.
        /// </summary>
        private object OnMoveFrozen(NxSpriteObj objSprite, LuaElements args)
        {
            SpriteMoveLogic logic = objSprite.logic<SpriteMoveLogic>(LogicGroup.Move);
            if (logic != null)
            {
                logic.m_Frozen.bForceFrozen = args.GetArg<bool>(0);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Argument 0 is the skill id and argument 1 marks an extra skill. Returns false when the
        /// current arm has no such skill or the driver refuses it, and true once the skill is
        /// released or queued for a chase.
        /// </summary>
        private object OnReleaseSkill(NxSpriteObj objSprite, LuaElements args)
        {
            int intSkillid = args.GetArg<int>(0); // 技能ID
            bool extraSkill = args.GetArg<bool>(1, false);

            SpriteSkillArmLogic logic = objSprite.logic<SpriteSkillArmLogic>(LogicGroup.SkillArm);
            SpriteSkillInfo info = logic.curArm.GetSkillInfo(intSkillid);

            if (info == null)
                return false;

            SpritePlayerSkillArmDriver driver = objSprite.driver<SpritePlayerSkillArmDriver>(DriverGroup.SkillArm);
            // Extra skills go through their own check and release path and ignore target and
            // joystick.
            if (extraSkill)
            {
                //先放到一边，判断第一技能好之后，再等后续再释放。  
                if (driver.CanRealseExtraSkill(info))
                {
                    SpritePlayerTargetDriver driver_tar = objSprite.driver<SpritePlayerTargetDriver>(DriverGroup.PlayerTarget);
                    //驱动释放行为 
                    driver.ReleaseExtraSkill(info);
                    return true;
                }
            }
            else
            {
                if (driver.CanRealseSkill(info))
                {
                    SpritePlayerTargetDriver driver_tar = objSprite.driver<SpritePlayerTargetDriver>(DriverGroup.PlayerTarget);

                    NxSpriteObj objTarget = driver_tar.objTarget;

                    // NPCs and collectable sprites are dropped as skill targets, so the sprite
                    // does not attack them.
                    if (objTarget != null)
                    {
                        if (objTarget.strGroupTag == SpriteGroup.Npc || objTarget.strGroupTag == SpriteGroup.Collect)
                        {
                            objTarget = null;
                        }
                    }
                    //如果是方向键
                    Vector2 vecJoyHeader = Vector2.zero;
                    if (objSprite.logic<SpriteMoveLogic>(LogicGroup.Move) != null)
                    {
                        vecJoyHeader = objSprite.logic<SpriteMoveLogic>(LogicGroup.Move).m_Active.vecJoyHeader;
                    }

                    // A held joystick direction wins: the sprite faces it and releases at once,
                    // whatever the current target.
                    if (Vector2.zero != vecJoyHeader)
                    {
                        objSprite.header = vecJoyHeader.normalized;
                        driver.ReleaseSkill(info); //直接逻辑驱动释放技能
                    }
                    else if (objTarget == null || info.intSkillActionType != SkillActionType.Initiative)  //没有目标点
                    {
                        objTarget = driver_tar.GetNearSprite(new SkillTargetFilter(info.fltChaseRange));
                        driver_tar.objTarget = objTarget;
                        if (objTarget != null)
                            objSprite.header = (objTarget.position - objSprite.position).normalized;
                        driver.ReleaseSkill(info); //直接逻辑驱动释放技能
                    }
                    else
                    {
                        //向前推进
                        if (driver.standbySkill != info)
                            driver.standbySkill = info;
                        driver_tar.objChase = objTarget;
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Clears the lazy flag on the buffer logic so it starts its work; it expects the sprite to
        /// have a buffer logic.
        /// </summary>
        private object OnStartBufferLogic(NxSpriteObj objSprite, LuaElements args)
        {
            BasicObjLogic logic = objSprite.logic(LogicGroup.Buffer);
            logic.bLazy = false; //开始执行 预读缓冲 
            return null;
        }

        /// <summary>
        /// Argument 0 turns robot play on or off. When on, argument 1 picks a pattern (1 to 5,
        /// default 1), and any other number falls back to a fight pattern that looks up and finds
        /// the closest target. Does nothing if the sprite has no robot logic.
        /// </summary>
        private object OnRobotAuto(NxSpriteObj objSprite, LuaElements args)
        {
            PlayerRobotLogic autoLogic = objSprite.logic<PlayerRobotLogic>(LogicGroup.Robot);
            if (autoLogic != null)
            {
                bool value = args.GetArg<bool>(0);
                if (value)
                {
                    int intPatternType = args.GetArg<int>(1, 1);  //1 战斗战圈 2 搬砖模式 3 一指连 
                    switch (intPatternType)
                    {
                        case 1:
                            {
                                bool canLookup = args.GetArg<bool>(2, true);
                                bool canAttack = args.GetArg<bool>(3, true); //附近陷入等待
                                // For pattern 1, arguments 2 and 3 both default to true; argument
                                // 2 goes to the fight pattern and argument 3 sets whether the
                                // closest target is sought.
                                autoLogic.m_auto.pattern = new FightPatten(canLookup);
                                autoLogic.m_auto.findClosest = canAttack;
                            }
                            break;
                        case 2:
                            {
                                autoLogic.m_auto.pattern = new PassPatten();
                                autoLogic.m_auto.findClosest = true;
                            }
                            break;
                        case 3:
                            {
                                autoLogic.m_auto.pattern = new HangUpPatten(args.GetArg<int>(2), args.GetArg<int>(3), args.GetArg<int>(4));
                                autoLogic.m_auto.findClosest = false;
                            }
                            break;
                        case 4:
                            {
                                autoLogic.m_auto.pattern = new TaskPatten(args.GetArg<int>(2), args.GetArg<int>(3), args.GetArg<int>(4), args.GetArg<int>(5));
                                autoLogic.m_auto.findClosest = false;
                            }
                            break;
                        case 5:
                            {
                                // Pattern 5 takes an int, two floats and a callback from arguments
                                // 2 to 5, and an optional int from argument 6 that defaults to -1.
                                autoLogic.m_auto.pattern = new NaviPatten(args.GetArg<int>(2), args.GetArg<float>(3), args.GetArg<float>(4), args.GetArg<Action>(5), args.GetArg<int>(6, -1));
                                autoLogic.m_auto.findClosest = true;
                            }
                            break;
                        default:
                            {
                                autoLogic.m_auto.pattern = new FightPatten(true);
                                autoLogic.m_auto.findClosest = true;
                            }
                            break;
                    }
                    autoLogic.m_auto.bAutoOpen = true;
                    // The change flag is set both when turning on and off, so the robot logic
                    // notices the new pattern, or its removal.
                    autoLogic.m_auto.partternChange = true;
                    if (objSprite.logic<SpriteAppearLogic>(LogicGroup.Appear) != null)
                    {
                        SitMVo sitInfo = objSprite.logic<SpriteAppearLogic>(LogicGroup.Appear).m_sit;
                        // A seated sprite is told to stand up, as OnSitDown does, so the robot can
                        // move it.
                        if (sitInfo.bSitdown)
                        {
                            sitInfo.bTrigger = false;
                            sitInfo.bBreak = true;
                        }
                    }
                }
                else
                {
                    // Turning robot play off stops the current move, idles the sprite and releases
                    // its player target before clearing the pattern.
                    if (objSprite.logic<SpriteMoveLogic>(LogicGroup.Move) != null)
                    {
                        objSprite.logic<SpriteMoveLogic>(LogicGroup.Move).m_Active.bTrigger = false;
                        objSprite.logic<SpriteMoveLogic>(LogicGroup.Move).m_Idle.bTrigger = true; //直接站身 驱动胡乱走位
                    }
                    objSprite.Request(DriverGroup.PlayerTarget, DriverTarget.RealseTarget);
                    autoLogic.m_auto.bAutoOpen = false;
                    autoLogic.m_auto.pattern = null;
                    autoLogic.m_auto.partternChange = true;
                }
            }
            return null;
        }


        /// <summary>
        /// Argument 0 is a LuaSpriteObj that is unwrapped into the sprite to set as the player
        /// target; the sprite must have a player target driver.
        /// </summary>
        private object OnTargetObj(NxSpriteObj objSprite, LuaElements args)
        {
            NxSpriteObj objTarget = args.GetArg<LuaSpriteObj>(0).GetSpriteObj();
            objSprite.driver<SpritePlayerTargetDriver>(DriverGroup.PlayerTarget).objTarget = objTarget;
            return null;
        }


        /// <summary>
        /// Same unwrapping as OnTargetObj, but the sprite is set as the one to chase, leaving the
        /// current target as is.
        /// </summary>
        private object OnChaseObj(NxSpriteObj objSprite, LuaElements args)
        {
            NxSpriteObj objTarget = args.GetArg<LuaSpriteObj>(0).GetSpriteObj();
            objSprite.driver<SpritePlayerTargetDriver>(DriverGroup.PlayerTarget).objChase = objTarget;
            return null;
        }

        /// <summary>
        /// Argument 0 picks the collect state: 1 starts collecting with argument 2 as keep time, 2
        /// marks it done, and any other value cancels it. In the last two cases keep time is reset
        /// to 0.
        /// </summary>
        private object OnCollect(NxSpriteObj objSprite, LuaElements args)
        {
            int intType = args.GetArg<int>(0);
            LuaSpriteObj objLuaSprite = args.GetArg<LuaSpriteObj>(1);
            NxSpriteObj objCollect = objLuaSprite.GetSpriteObj();
            float actSpeed = args.GetArg<float>(2);
            SpriteAppearLogic logic = objSprite.logic<SpriteAppearLogic>(LogicGroup.Appear);
            switch (intType)
            {
                case 1:
                    logic.m_Colt.fltKeepTime = actSpeed;
                    logic.m_Colt.collectState = CollectDeputeId.Doing;
                    break;
                case 2:
                    logic.m_Colt.fltKeepTime = 0;
                    logic.m_Colt.collectState = CollectDeputeId.Done;
                    break;
                default:
                    logic.m_Colt.fltKeepTime = 0;
                    logic.m_Colt.collectState = CollectDeputeId.Cancel;
                    break;
            }
            return null;
        }

        private object OnDriver(NxSpriteObj objSprite, LuaElements args)
        {
            // Arguments from index 2 onward are passed on as the driver command's own arguments,
            // and the result of Request is returned to the caller.
            return objSprite.Request(args.GetArg<int>(0), args.GetArg<int>(1), args.GetArgs(2)); //第一个参数 driverlist 中驱动角标，第二个是parse的指令id
        }


    }
}
