/*
 * Exposes the game's C# types and delegate types to Lua scripts running in a ToLua LuaState. Bind
 * walks a fixed tree of modules, opening each with BeginModule and closing it with EndModule. In
 * between, it hands L to each Wrap class's Register method or adds a function with RegFunction,
 * and whatever is registered lands in the innermost open module. The private static methods are
 * those functions: each takes a Lua function as argument 1, wraps it in a C# delegate of one fixed
 * type through DelegateFactory, and pushes that delegate back as its single result. Bind times
 * itself and logs the elapsed seconds once every module is closed.
 */
using System;

/// <summary>
/// Holds no fields, so all state lives in the LuaState passed to Bind. The delegate factories below
/// are private and are reached from Lua only through the RegFunction entries that Bind makes.
/// </summary>
public static class LuaBinder
{
	/// <summary>
	/// Must run on a LuaState before scripts refer to anything it registers. Within a module, types
	/// and functions are added in the order of the calls below.
	/// </summary>
	public static void Bind(LuaInterface.LuaState L)
	{
		// Seconds since startup, read before any registration so the log at the end covers the
		// whole binding. realtimeSinceStartup is unaffected by Time.timeScale, so the measured
		// cost is real elapsed time even if the game is paused.
		float t = UnityEngine.Time.realtimeSinceStartup;
		
		// A null name opens the global table itself, so types registered before the next
		// BeginModule become top-level Lua names such as UILabel or UIPanel. The last EndModule in
		// this method closes it.
		L.BeginModule(null);
		// Each Register call adds one type to whichever module is open at that moment. Moving a
		// call past a BeginModule or EndModule changes the Lua path that scripts must use to reach
		// the type.
		DebuggerWrap.Register(L);
		UICameraWrap.Register(L);
		NGUITextWrap.Register(L);
		UIRectWrap.Register(L);
		UIWidgetWrap.Register(L);
		UIPanelWrap.Register(L);
		UILabelWrap.Register(L);
		UISpriteWrap.Register(L);
		UITextureWrap.Register(L);
		UIButtonColorWrap.Register(L);
		UIButtonWrap.Register(L);
		UIButtonScaleWrap.Register(L);
		UIInputWrap.Register(L);
		UIScrollViewWrap.Register(L);
		SpringPanelWrap.Register(L);
		NxScrollPageWrap.Register(L);
		UIToggleWrap.Register(L);
		UITweenerWrap.Register(L);
		TweenPositionWrap.Register(L);
		TweenRotationWrap.Register(L);
		TweenScaleWrap.Register(L);
		TweenAlphaWrap.Register(L);
		TweenBezierWrap.Register(L);
		TweenFillWrap.Register(L);
		TweenScrollPositionWrap.Register(L);
		EventDelegateWrap.Register(L);
		UIEventListenerWrap.Register(L);
		NxScrollPageEventWrap.Register(L);
		UIGridWrap.Register(L);
		UIPopupListWrap.Register(L);
		UITableWrap.Register(L);
		UIRootWrap.Register(L);
		ByteBufferWrap.Register(L);
		GameModelPoolWrap.Register(L);
		GameModelItemWrap.Register(L);
		NxEffectResetWrap.Register(L);
		LutifyWrap.Register(L);
		UIBasicSpriteWrap.Register(L);
		UIWidgetContainerWrap.Register(L);
		// Opens a UnityEngine table inside the global one, so these engine types are reached as
		// UnityEngine.Transform, UnityEngine.GameObject and so on, mirroring their C# namespace.
		L.BeginModule("UnityEngine");
		UnityEngine_ComponentWrap.Register(L);
		UnityEngine_TransformWrap.Register(L);
		UnityEngine_MaterialWrap.Register(L);
		UnityEngine_LightWrap.Register(L);
		UnityEngine_RigidbodyWrap.Register(L);
		UnityEngine_CameraWrap.Register(L);
		UnityEngine_BehaviourWrap.Register(L);
		UnityEngine_MonoBehaviourWrap.Register(L);
		UnityEngine_GameObjectWrap.Register(L);
		UnityEngine_ApplicationWrap.Register(L);
		UnityEngine_PhysicsWrap.Register(L);
		UnityEngine_ColliderWrap.Register(L);
		UnityEngine_PlayerPrefsWrap.Register(L);
		UnityEngine_TimeWrap.Register(L);
		UnityEngine_TextureWrap.Register(L);
		UnityEngine_Texture2DWrap.Register(L);
		UnityEngine_ShaderWrap.Register(L);
		UnityEngine_RendererWrap.Register(L);
		UnityEngine_WWWWrap.Register(L);
		UnityEngine_WWWFormWrap.Register(L);
		UnityEngine_ScreenWrap.Register(L);
		// Enums such as CameraClearFlags, KeyCode and Space are registered the same way as
		// classes, so scripts read their members through UnityEngine.KeyCode and the like.
		UnityEngine_CameraClearFlagsWrap.Register(L);
		UnityEngine_AssetBundleWrap.Register(L);
		UnityEngine_ParticleSystemWrap.Register(L);
		UnityEngine_AsyncOperationWrap.Register(L);
		UnityEngine_SleepTimeoutWrap.Register(L);
		UnityEngine_AnimatorWrap.Register(L);
		UnityEngine_InputWrap.Register(L);
		UnityEngine_KeyCodeWrap.Register(L);
		UnityEngine_SkinnedMeshRendererWrap.Register(L);
		UnityEngine_SpaceWrap.Register(L);
		UnityEngine_MeshRendererWrap.Register(L);
		UnityEngine_ParticleEmitterWrap.Register(L);
		UnityEngine_ParticleRendererWrap.Register(L);
		UnityEngine_ParticleAnimatorWrap.Register(L);
		UnityEngine_BoxCollider2DWrap.Register(L);
		UnityEngine_BoxColliderWrap.Register(L);
		UnityEngine_MeshColliderWrap.Register(L);
		UnityEngine_SphereColliderWrap.Register(L);
		UnityEngine_CapsuleColliderWrap.Register(L);
		UnityEngine_RaycastHit2DWrap.Register(L);
		UnityEngine_AnimationWrap.Register(L);
		UnityEngine_AnimationClipWrap.Register(L);
		UnityEngine_AnimationStateWrap.Register(L);
		UnityEngine_AnimationBlendModeWrap.Register(L);
		UnityEngine_QueueModeWrap.Register(L);
		UnityEngine_PlayModeWrap.Register(L);
		UnityEngine_WrapModeWrap.Register(L);
		UnityEngine_QualitySettingsWrap.Register(L);
		UnityEngine_RenderSettingsWrap.Register(L);
		UnityEngine_BlendWeightsWrap.Register(L);
		UnityEngine_RenderTextureWrap.Register(L);
		UnityEngine_NetworkReachabilityWrap.Register(L);
		UnityEngine_RuntimePlatformWrap.Register(L);
		UnityEngine_StackTraceUtilityWrap.Register(L);
		UnityEngine_ProfilerWrap.Register(L);
		UnityEngine_TextAssetWrap.Register(L);
		UnityEngine_ResourcesWrap.Register(L);
		UnityEngine_AudioClipWrap.Register(L);
		UnityEngine_AudioSourceWrap.Register(L);
		UnityEngine_FilterModeWrap.Register(L);
		UnityEngine_RectWrap.Register(L);
		UnityEngine_Collider2DWrap.Register(L);
		UnityEngine_TrackedReferenceWrap.Register(L);
		// Closes UnityEngine only. The global module stays open, so Game is created beside
		// UnityEngine rather than inside it.
		L.EndModule();
		// Game and Brivotra are opened as two nested modules, so scripts reach these types as
		// Game.Brivotra.<Name>. Both need their own EndModule, which is why two EndModule calls follow
		// the callback list.
		L.BeginModule("Game");
		L.BeginModule("Brivotra");
		Game_Brivotra_NetLuaInterfaceWrap.Register(L);
		Game_Brivotra_CSToLuaInterManagerWrap.Register(L);
		Game_Brivotra_NxActiveEventListenerWrap.Register(L);
		Game_Brivotra_NxNewBieEventListenerWrap.Register(L);
		Game_Brivotra_LayerManagerWrap.Register(L);
		Game_Brivotra_ServerTimeToolsWrap.Register(L);
		Game_Brivotra_NxEventWrap.Register(L);
		Game_Brivotra_NxDataWrap.Register(L);
		Game_Brivotra_NxListDataWrap.Register(L);
		Game_Brivotra_NxTableDataWrap.Register(L);
		Game_Brivotra_UIModelManagerWrap.Register(L);
		Game_Brivotra_IconModelPoolWrap.Register(L);
		Game_Brivotra_WigetInfoWrap.Register(L);
		Game_Brivotra_NxWidgetWrap.Register(L);
		Game_Brivotra_NxLuaWidgetWrap.Register(L);
		Game_Brivotra_NxMultiWidgetPannelWrap.Register(L);
		Game_Brivotra_WidgetStateWrap.Register(L);
		Game_Brivotra_NxLayoutWrap.Register(L);
		Game_Brivotra_NxEffectModelWrap.Register(L);
		Game_Brivotra_NxRegionEffectModelWrap.Register(L);
		Game_Brivotra_NxUIEffectModelWrap.Register(L);
		Game_Brivotra_NxUIRegionEffectModelWrap.Register(L);
		Game_Brivotra_ProxyLuaIterfaceWrap.Register(L);
		Game_Brivotra_RequestArgsWrap.Register(L);
		Game_Brivotra_NxObjWrap.Register(L);
		Game_Brivotra_NxSceneObjWrap.Register(L);
		Game_Brivotra_NxMapObjWrap.Register(L);
		Game_Brivotra_NxSpriteObjWrap.Register(L);
		Game_Brivotra_TerrainCacheWrap.Register(L);
		Game_Brivotra_MapCellWrap.Register(L);
		Game_Brivotra_TerrainDataWrap.Register(L);
		Game_Brivotra_SceneNaviManagerWrap.Register(L);
		Game_Brivotra_CustomHeadManagerWrap.Register(L);
		Game_Brivotra_PhoneToolsWrap.Register(L);
		Game_Brivotra_ClientConfigWrap.Register(L);
		Game_Brivotra_GameNetWorkWrap.Register(L);
		Game_Brivotra_TcpSocketClientWrap.Register(L);
		Game_Brivotra_ChatVoiceManagerWrap.Register(L);
		Game_Brivotra_CameraManagerWrap.Register(L);
		Game_Brivotra_ResourceUtilsWrap.Register(L);
		Game_Brivotra_LittleDownHelperWrap.Register(L);
		Game_Brivotra_ToolsWrap.Register(L);
		Game_Brivotra_FileToolsWrap.Register(L);
		Game_Brivotra_NxUIFigureObjWrap.Register(L);
		Game_Brivotra_NxScreenClickListenerWrap.Register(L);
		Game_Brivotra_LuaSpriteObjWrap.Register(L);
		Game_Brivotra_LuaMapObjWrap.Register(L);
		Game_Brivotra_WebReqDataWrap.Register(L);
		Game_Brivotra_ThreadDownDataWrap.Register(L);
		Game_Brivotra_ThreadDownHelperWrap.Register(L);
		Game_Brivotra_FakeTruckCameraWrap.Register(L);
		Game_Brivotra_LuaTruckCameraStrategyWrap.Register(L);
		Game_Brivotra_FakeBranchCameraWrap.Register(L);
		Game_Brivotra_LuaBranchCameraStrategyWrap.Register(L);
		Game_Brivotra_ClientErrorManagerWrap.Register(L);
		Game_Brivotra_LuaErrorManagerWrap.Register(L);
		Game_Brivotra_AndroidClientErrorManagerWrap.Register(L);
		Game_Brivotra_NxPanelWrap.Register(L);
		Game_Brivotra_NxBasicWidgetWrap.Register(L);
		Game_Brivotra_LuaSpriteDataObjWrap.Register(L);
		Game_Brivotra_LoginSerInfoWrap.Register(L);
		// RegFunction adds a plain function, not a type, to the open Game.Brivotra module. Its name
		// matches the delegate type that the static method builds. A script calls
		// Game.Brivotra.OnLuaSocketMessage(fn) to get a delegate that can be handed to C# code
		// expecting that type.
		L.RegFunction("OnLuaSocketMessage", new LuaInterface.LuaCSFunction(Game_Brivotra_OnLuaSocketMessage));
		// Each RegFunction name here is the bare delegate name. The C# method it points to carries
		// a Game_Brivotra_ prefix only to stay distinct from the other factories in this class.
		L.RegFunction("SelectCallback", new LuaInterface.LuaCSFunction(Game_Brivotra_SelectCallback));
		L.RegFunction("OnDataRequest", new LuaInterface.LuaCSFunction(Game_Brivotra_OnDataRequest));
		L.RegFunction("UITriggerHandler", new LuaInterface.LuaCSFunction(Game_Brivotra_UITriggerHandler));
		L.RegFunction("OnNotifyObserver", new LuaInterface.LuaCSFunction(Game_Brivotra_OnNotifyObserver));
		L.RegFunction("DownlistFilterFunc", new LuaInterface.LuaCSFunction(Game_Brivotra_DownlistFilterFunc));
		L.RegFunction("TextureLoadedCall", new LuaInterface.LuaCSFunction(Game_Brivotra_TextureLoadedCall));
		L.RegFunction("CbOnActive", new LuaInterface.LuaCSFunction(Game_Brivotra_CbOnActive));
		L.RegFunction("CbOnStep", new LuaInterface.LuaCSFunction(Game_Brivotra_CbOnStep));
		L.RegFunction("CbWidgetActive", new LuaInterface.LuaCSFunction(Game_Brivotra_CbWidgetActive));
		L.RegFunction("CbWidgetStep", new LuaInterface.LuaCSFunction(Game_Brivotra_CbWidgetStep));
		L.RegFunction("cbOnObjTimer", new LuaInterface.LuaCSFunction(Game_Brivotra_cbOnObjTimer));
		L.RegFunction("OnSocketMessage", new LuaInterface.LuaCSFunction(Game_Brivotra_OnSocketMessage));
		L.RegFunction("OnBytesToObject", new LuaInterface.LuaCSFunction(Game_Brivotra_OnBytesToObject));
		// The first EndModule closes Brivotra and the second closes Game. Removing either one shifts
		// System and everything after it into the wrong parent.
		L.EndModule();
		L.EndModule();
		// System holds factories for the generic delegate types the game passes between C# and
		// Lua. Lua names can't contain angle brackets or commas, so each name joins the type
		// arguments with underscores. For example, Action_bool_UnityEngine_Texture2D stands for
		// Action<bool, Texture2D>.
		L.BeginModule("System");
		L.RegFunction("Action", new LuaInterface.LuaCSFunction(System_Action));
		L.RegFunction("Action_bool", new LuaInterface.LuaCSFunction(System_Action_bool));
		L.RegFunction("Action_UnityEngine_Texture", new LuaInterface.LuaCSFunction(System_Action_UnityEngine_Texture));
		L.RegFunction("Action_bool_UnityEngine_Texture2D", new LuaInterface.LuaCSFunction(System_Action_bool_UnityEngine_Texture2D));
		// Predicate, Action and Comparison come in sets for int, string and float. Those three
		// delegate types match the parameters of List<T>.Find, List<T>.ForEach and List<T>.Sort
		// for the same T, and List wrappers for those element types are registered below.
		L.RegFunction("Predicate_int", new LuaInterface.LuaCSFunction(System_Predicate_int));
		L.RegFunction("Action_int", new LuaInterface.LuaCSFunction(System_Action_int));
		L.RegFunction("Comparison_int", new LuaInterface.LuaCSFunction(System_Comparison_int));
		L.RegFunction("Predicate_string", new LuaInterface.LuaCSFunction(System_Predicate_string));
		L.RegFunction("Action_string", new LuaInterface.LuaCSFunction(System_Action_string));
		L.RegFunction("Comparison_string", new LuaInterface.LuaCSFunction(System_Comparison_string));
		L.RegFunction("Predicate_float", new LuaInterface.LuaCSFunction(System_Predicate_float));
		L.RegFunction("Action_float", new LuaInterface.LuaCSFunction(System_Action_float));
		L.RegFunction("Comparison_float", new LuaInterface.LuaCSFunction(System_Comparison_float));
		L.RegFunction("Comparison_UnityEngine_Transform", new LuaInterface.LuaCSFunction(System_Comparison_UnityEngine_Transform));
		L.RegFunction("Comparison_Game_Brivotra_NxData", new LuaInterface.LuaCSFunction(System_Comparison_Game_Brivotra_NxData));
		L.RegFunction("Action_UnityEngine_WWW", new LuaInterface.LuaCSFunction(System_Action_UnityEngine_WWW));
		L.RegFunction("Predicate_Game_Brivotra_WebReqData", new LuaInterface.LuaCSFunction(System_Predicate_Game_Brivotra_WebReqData));
		L.RegFunction("Action_Game_Brivotra_WebReqData", new LuaInterface.LuaCSFunction(System_Action_Game_Brivotra_WebReqData));
		L.RegFunction("Comparison_Game_Brivotra_WebReqData", new LuaInterface.LuaCSFunction(System_Comparison_Game_Brivotra_WebReqData));
		L.RegFunction("Action_Resource_AssetBundleFileInfo", new LuaInterface.LuaCSFunction(System_Action_Resource_AssetBundleFileInfo));
		L.RegFunction("Action_string_string_string", new LuaInterface.LuaCSFunction(System_Action_string_string_string));
		// Collections and Generic nest two deep under System, giving paths such as
		// System.Collections.Generic.List_int. Two EndModule calls close them before IO is opened.
		L.BeginModule("Collections");
		L.BeginModule("Generic");
		// Each closed generic type needs its own wrapper, named with underscores in place of type
		// arguments. For example, List_int is List<int> and Dictionary_string_string is
		// Dictionary<string, string>.
		System_Collections_Generic_List_intWrap.Register(L);
		System_Collections_Generic_List_stringWrap.Register(L);
		System_Collections_Generic_List_floatWrap.Register(L);
		System_Collections_Generic_KeyValuePair_object_Game_Brivotra_NxDataWrap.Register(L);
		System_Collections_Generic_List_Game_Brivotra_WebReqDataWrap.Register(L);
		System_Collections_Generic_Dictionary_string_stringWrap.Register(L);
		// Closes Generic. The next call closes Collections, which leaves System open so that IO
		// nests inside it.
		L.EndModule();
		L.EndModule();
		// Gives scripts System.IO.File and System.IO.Directory under the same path as the C#
		// namespace.
		L.BeginModule("IO");
		System_IO_FileWrap.Register(L);
		System_IO_DirectoryWrap.Register(L);
		L.EndModule();
		// Closes System and returns to the global module for the per-class modules that follow.
		L.EndModule();
		// UIWidget is opened as a module to hold names nested in that class: the Pivot enum and
		// three delegate factories. A script therefore calls UIWidget.HitCheck(fn) to build that
		// delegate. The UIWidget type itself was registered at global level near the top.
		L.BeginModule("UIWidget");
		UIWidget_PivotWrap.Register(L);
		L.RegFunction("OnDimensionsChanged", new LuaInterface.LuaCSFunction(UIWidget_OnDimensionsChanged));
		L.RegFunction("OnPostFillCallback", new LuaInterface.LuaCSFunction(UIWidget_OnPostFillCallback));
		L.RegFunction("HitCheck", new LuaInterface.LuaCSFunction(UIWidget_HitCheck));
		L.EndModule();
		// Same layout for UILabel: its Effect enum plus a factory for its ModifierFunc delegate.
		L.BeginModule("UILabel");
		UILabel_EffectWrap.Register(L);
		L.RegFunction("ModifierFunc", new LuaInterface.LuaCSFunction(UILabel_ModifierFunc));
		L.EndModule();
		// UIButtonColor contributes only its State enum.
		L.BeginModule("UIButtonColor");
		UIButtonColor_StateWrap.Register(L);
		L.EndModule();
		// UIInput nests the KeyboardType enum and a factory for its OnValidate delegate.
		L.BeginModule("UIInput");
		UIInput_KeyboardTypeWrap.Register(L);
		L.RegFunction("OnValidate", new LuaInterface.LuaCSFunction(UIInput_OnValidate));
		L.EndModule();
		// UIScrollView and NxScrollPage each carry their own Movement enum. Keeping them in
		// separate modules stops the two same-named enums from replacing one another.
		L.BeginModule("UIScrollView");
		UIScrollView_MovementWrap.Register(L);
		L.RegFunction("OnDragNotification", new LuaInterface.LuaCSFunction(UIScrollView_OnDragNotification));
		L.EndModule();
		L.BeginModule("NxScrollPage");
		NxScrollPage_MovementWrap.Register(L);
		L.EndModule();
		// UIBasicSprite contributes only its Flip enum; the class was registered at global level
		// earlier.
		L.BeginModule("UIBasicSprite");
		UIBasicSprite_FlipWrap.Register(L);
		L.EndModule();
		// UIRoot gets two enums and no delegate factories.
		L.BeginModule("UIRoot");
		UIRoot_ScalingWrap.Register(L);
		UIRoot_ConstraintWrap.Register(L);
		L.EndModule();
		// Resource is only a module here, since no ResourceWrap is registered at global level. It
		// groups the update, version and asset classes with the two callback factories they use.
		L.BeginModule("Resource");
		Resource_ResourceManagerWrap.Register(L);
		Resource_UpdateFileInfoWrap.Register(L);
		Resource_UpdateManagerWrap.Register(L);
		Resource_NetworkTypeWrap.Register(L);
		Resource_VersionTypeWrap.Register(L);
		Resource_VersionInfoWrap.Register(L);
		Resource_AssetListManagerWrap.Register(L);
		L.RegFunction("ResourceCallback", new LuaInterface.LuaCSFunction(Resource_ResourceCallback));
		L.RegFunction("UpdateFinishCallback", new LuaInterface.LuaCSFunction(Resource_UpdateFinishCallback));
		L.EndModule();
		// SDK pairs its two classes with three callback factories, which differ only in the
		// delegate type they build.
		L.BeginModule("SDK");
		SDK_NxSDKInterfaceWrap.Register(L);
		SDK_NxSyvemexSDKWrap.Register(L);
		L.RegFunction("OnSDKBackVoid", new LuaInterface.LuaCSFunction(SDK_OnSDKBackVoid));
		L.RegFunction("OnSDKBackString", new LuaInterface.LuaCSFunction(SDK_OnSDKBackString));
		L.RegFunction("OnSDKBackBoolString", new LuaInterface.LuaCSFunction(SDK_OnSDKBackBoolString));
		L.EndModule();
		// Holds only the SplitMode enum, because LutifyWrap itself was registered at global level
		// above.
		L.BeginModule("Lutify");
		Lutify_SplitModeWrap.Register(L);
		L.EndModule();
		// Closes the global module opened first. Every BeginModule in this method has a matching
		// EndModule, and a missing or extra one would nest every later registration under the
		// wrong parent.
		L.EndModule();
		
		// Logs the elapsed seconds. For example, a start of 1.20 and an end of 1.26 log 0.06.
		Game.Brivotra.Debugger.Log("Register lua type cost time: {0}", UnityEngine.Time.realtimeSinceStartup - t);
    }

	/// <summary>
	/// Factory for the Game.Brivotra.OnLuaSocketMessage delegate. The attribute lets native Lua
	/// call this static method through a LuaCSFunction pointer, which ahead-of-time builds such as
	/// IL2CPP need. The int result is the number of values left on the Lua stack. Every factory
	/// below has this same body and differs only in the delegate type passed to CreateDelegate.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Game_Brivotra_OnLuaSocketMessage(System.IntPtr L)
	{
		try
		{
			// Argument 1 must be a Lua function. A table, number or other non-function value fails
			// this check instead of producing a delegate that would break when invoked.
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			// The typeof argument selects the signature DelegateFactory builds. It must be exactly
			// the type the Lua name promises, because C# members expecting a delegate type accept
			// only that type and not another delegate with the same shape.
			System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(Game.Brivotra.OnLuaSocketMessage), func);
			// Pushes the delegate as a C# object, so Lua holds a userdata it can pass to wrapped
			// C# members that take this delegate type.
			LuaInterface.ToLua.Push(L, arg0);
			// Exactly one value, the delegate, was pushed. Returning 0 would discard it, and the
			// Lua call would yield nothing.
			return 1;
		}
		catch(System.Exception e)
		{
		    // Converts any C# exception into a Lua error on L instead of letting it unwind into
		    // native Lua code, and returns what that call reports.
		    return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds a Game.Brivotra.SelectCallback from the Lua function in argument 1. When C# invokes
	/// the result, control passes back into that Lua function with the delegate's arguments.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Game_Brivotra_SelectCallback(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(Game.Brivotra.SelectCallback), func);
			LuaInterface.ToLua.Push(L, arg0);
			return 1;
		}
		catch(System.Exception e)
		{
		    return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua usage: Game.Brivotra.OnDataRequest(function(...) end) yields a delegate of that type.
	/// The Lua function receives whatever arguments the C# side invokes the delegate with.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Game_Brivotra_OnDataRequest(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(Game.Brivotra.OnDataRequest), func);
			LuaInterface.ToLua.Push(L, arg0);
			return 1;
		}
		catch(System.Exception e)
		{
		    return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps argument 1 as a Game.Brivotra.UITriggerHandler. Passing a table or number in place of
	/// a function fails the argument check and surfaces as a Lua error through the catch block.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Game_Brivotra_UITriggerHandler(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(Game.Brivotra.UITriggerHandler), func);
			LuaInterface.ToLua.Push(L, arg0);
			return 1;
		}
		catch(System.Exception e)
		{
		    return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds a Game.Brivotra.OnNotifyObserver from the Lua function in argument 1 and returns it
	/// as the call's sole result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Game_Brivotra_OnNotifyObserver(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(Game.Brivotra.OnNotifyObserver), func);
			LuaInterface.ToLua.Push(L, arg0);
			return 1;
		}
		catch(System.Exception e)
		{
		    return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds a Game.Brivotra.DownlistFilterFunc. Any value the C# caller reads back from the
	/// delegate comes from the Lua function's return value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Game_Brivotra_DownlistFilterFunc(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(Game.Brivotra.DownlistFilterFunc), func);
			LuaInterface.ToLua.Push(L, arg0);
			return 1;
		}
		catch(System.Exception e)
		{
		    return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds a Game.Brivotra.TextureLoadedCall around argument 1, so a Lua function can be handed
	/// to C# code that expects this callback type.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Game_Brivotra_TextureLoadedCall(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(Game.Brivotra.TextureLoadedCall), func);
			LuaInterface.ToLua.Push(L, arg0);
			return 1;
		}
		catch(System.Exception e)
		{
		    return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The Lua path is Game.Brivotra.CbOnActive. This C# name adds the module prefix only to stay
	/// distinct inside this class.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Game_Brivotra_CbOnActive(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(Game.Brivotra.CbOnActive), func);
			LuaInterface.ToLua.Push(L, arg0);
			return 1;
		}
		catch(System.Exception e)
		{
		    return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds a Game.Brivotra.CbOnStep. Each time C# invokes it, the wrapped Lua function runs with
	/// that call's arguments.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Game_Brivotra_CbOnStep(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(Game.Brivotra.CbOnStep), func);
			LuaInterface.ToLua.Push(L, arg0);
			return 1;
		}
		catch(System.Exception e)
		{
		    return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds a Game.Brivotra.CbWidgetActive from argument 1, following the same check, create,
	/// push and return-1 sequence as the factories above.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Game_Brivotra_CbWidgetActive(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(Game.Brivotra.CbWidgetActive), func);
			LuaInterface.ToLua.Push(L, arg0);
			return 1;
		}
		catch(System.Exception e)
		{
		    return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds a Game.Brivotra.CbWidgetStep, registered alongside CbWidgetActive under the same
	/// Game.Brivotra module.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Game_Brivotra_CbWidgetStep(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(Game.Brivotra.CbWidgetStep), func);
			LuaInterface.ToLua.Push(L, arg0);
			return 1;
		}
		catch(System.Exception e)
		{
		    return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The lowercase cbOnObjTimer is kept as is in both the RegFunction string and the typeof
	/// target, so the Lua name must be written with the same case.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Game_Brivotra_cbOnObjTimer(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(Game.Brivotra.cbOnObjTimer), func);
			LuaInterface.ToLua.Push(L, arg0);
			return 1;
		}
		catch(System.Exception e)
		{
		    return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds a Game.Brivotra.OnSocketMessage. It is a separate delegate type from
	/// OnLuaSocketMessage, so a delegate from one factory can't be supplied where the other is
	/// expected.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Game_Brivotra_OnSocketMessage(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(Game.Brivotra.OnSocketMessage), func);
			LuaInterface.ToLua.Push(L, arg0);
			return 1;
		}
		catch(System.Exception e)
		{
		    return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds a Game.Brivotra.OnBytesToObject, the last factory registered inside Game.Brivotra
	/// before both modules are closed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Game_Brivotra_OnBytesToObject(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(Game.Brivotra.OnBytesToObject), func);
			LuaInterface.ToLua.Push(L, arg0);
			return 1;
		}
		catch(System.Exception e)
		{
		    return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua calls System.Action(f) to get a parameterless System.Action. Invoking it from C# runs f
	/// with no arguments.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Action(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(System.Action), func);
			LuaInterface.ToLua.Push(L, arg0);
			return 1;
		}
		catch(System.Exception e)
		{
		    return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Example: System.Action_bool(function(ok) end) gives an Action&lt;bool&gt;, and C# invoking
	/// it with true runs the Lua function with ok set to true.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Action_bool(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(System.Action<System.Boolean>), func);
			LuaInterface.ToLua.Push(L, arg0);
			return 1;
		}
		catch(System.Exception e)
		{
		    return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Gives an Action&lt;Texture&gt;. The Texture passed by the C# caller reaches the Lua function
	/// as a wrapped UnityEngine object.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Action_UnityEngine_Texture(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(System.Action<UnityEngine.Texture>), func);
			LuaInterface.ToLua.Push(L, arg0);
			return 1;
		}
		catch(System.Exception e)
		{
		    return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The type arguments appear in the name in order, bool first and Texture2D second, matching
	/// Action&lt;bool, Texture2D&gt;. The Lua function receives them in that order.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Action_bool_UnityEngine_Texture2D(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(System.Action<System.Boolean, UnityEngine.Texture2D>), func);
			LuaInterface.ToLua.Push(L, arg0);
			return 1;
		}
		catch(System.Exception e)
		{
		    return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Predicate&lt;int&gt; expects a boolean back. Used with List&lt;int&gt;.Find, the element
	/// returned is the first one for which the Lua function answers true.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Predicate_int(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(System.Predicate<System.Int32>), func);
			LuaInterface.ToLua.Push(L, arg0);
			return 1;
		}
		catch(System.Exception e)
		{
		    return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Action&lt;int&gt;. Used with List&lt;int&gt;.ForEach, it calls the Lua function once per
	/// element, in list order.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Action_int(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(System.Action<System.Int32>), func);
			LuaInterface.ToLua.Push(L, arg0);
			return 1;
		}
		catch(System.Exception e)
		{
		    return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Comparison&lt;int&gt; reads the result as negative, zero or positive. For ascending order,
	/// comparing 3 with 7 must give a negative number, 7 with 3 a positive one, and equal values
	/// zero.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Comparison_int(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(System.Comparison<System.Int32>), func);
			LuaInterface.ToLua.Push(L, arg0);
			return 1;
		}
		catch(System.Exception e)
		{
		    return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Predicate&lt;string&gt;, the string counterpart of Predicate_int. The Lua function must
	/// return a boolean for each string it is given.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Predicate_string(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(System.Predicate<System.String>), func);
			LuaInterface.ToLua.Push(L, arg0);
			return 1;
		}
		catch(System.Exception e)
		{
		    return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Action&lt;string&gt;. The Lua function receives one string per invocation and its return
	/// value is not used.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Action_string(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(System.Action<System.String>), func);
			LuaInterface.ToLua.Push(L, arg0);
			return 1;
		}
		catch(System.Exception e)
		{
		    return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Comparison&lt;string&gt;. The Lua function must order two strings consistently; for example,
	/// "a" against "b" gives a negative number when sorting alphabetically.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Comparison_string(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(System.Comparison<System.String>), func);
			LuaInterface.ToLua.Push(L, arg0);
			return 1;
		}
		catch(System.Exception e)
		{
		    return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Predicate&lt;float&gt;. The Lua function receives one float per test and answers true or
	/// false.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Predicate_float(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(System.Predicate<System.Single>), func);
			LuaInterface.ToLua.Push(L, arg0);
			return 1;
		}
		catch(System.Exception e)
		{
		    return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Action&lt;float&gt;. The Lua function receives one float per invocation.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Action_float(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(System.Action<System.Single>), func);
			LuaInterface.ToLua.Push(L, arg0);
			return 1;
		}
		catch(System.Exception e)
		{
		    return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Comparison&lt;float&gt;. Like the int version, the sign of the Lua result decides which of
	/// the two floats comes first.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Comparison_float(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(System.Comparison<System.Single>), func);
			LuaInterface.ToLua.Push(L, arg0);
			return 1;
		}
		catch(System.Exception e)
		{
		    return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Comparison&lt;Transform&gt;, so a Lua rule can order Transform objects. Each call passes two
	/// Transforms and expects a signed result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Comparison_UnityEngine_Transform(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(System.Comparison<UnityEngine.Transform>), func);
			LuaInterface.ToLua.Push(L, arg0);
			return 1;
		}
		catch(System.Exception e)
		{
		    return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Comparison&lt;NxData&gt;. The type argument is namespaced, so its full path appears in the
	/// name with dots replaced by underscores.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Comparison_Game_Brivotra_NxData(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(System.Comparison<Game.Brivotra.NxData>), func);
			LuaInterface.ToLua.Push(L, arg0);
			return 1;
		}
		catch(System.Exception e)
		{
		    return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Action&lt;WWW&gt;. The WWW object reaches the Lua function as a wrapped UnityEngine object,
	/// whose wrapper was registered under UnityEngine above.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Action_UnityEngine_WWW(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(System.Action<UnityEngine.WWW>), func);
			LuaInterface.ToLua.Push(L, arg0);
			return 1;
		}
		catch(System.Exception e)
		{
		    return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Predicate&lt;WebReqData&gt;, the first of a Predicate, Action and Comparison set for this
	/// type. Together they match the List_Game_Brivotra_WebReqData wrapper under
	/// Collections.Generic.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Predicate_Game_Brivotra_WebReqData(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(System.Predicate<Game.Brivotra.WebReqData>), func);
			LuaInterface.ToLua.Push(L, arg0);
			return 1;
		}
		catch(System.Exception e)
		{
		    return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Action&lt;WebReqData&gt;. The Lua function receives one WebReqData per invocation.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Action_Game_Brivotra_WebReqData(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(System.Action<Game.Brivotra.WebReqData>), func);
			LuaInterface.ToLua.Push(L, arg0);
			return 1;
		}
		catch(System.Exception e)
		{
		    return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Comparison&lt;WebReqData&gt;. It completes the set, so a Lua rule can order lists of
	/// WebReqData values.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Comparison_Game_Brivotra_WebReqData(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(System.Comparison<Game.Brivotra.WebReqData>), func);
			LuaInterface.ToLua.Push(L, arg0);
			return 1;
		}
		catch(System.Exception e)
		{
		    return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Action&lt;AssetBundleFileInfo&gt;. The type argument is in the Resource namespace, so the
	/// name carries Resource_AssetBundleFileInfo even though the factory is registered under
	/// System.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Action_Resource_AssetBundleFileInfo(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(System.Action<Resource.AssetBundleFileInfo>), func);
			LuaInterface.ToLua.Push(L, arg0);
			return 1;
		}
		catch(System.Exception e)
		{
		    return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Action&lt;string, string, string&gt;. The three strings reach the Lua function as three
	/// arguments, in the order the C# caller supplies them.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Action_string_string_string(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(System.Action<System.String, System.String, System.String>), func);
			LuaInterface.ToLua.Push(L, arg0);
			return 1;
		}
		catch(System.Exception e)
		{
		    return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua path UIWidget.OnDimensionsChanged. The delegate type is nested in UIWidget, which is why
	/// its factory sits in the UIWidget module.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UIWidget_OnDimensionsChanged(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UIWidget.OnDimensionsChanged), func);
			LuaInterface.ToLua.Push(L, arg0);
			return 1;
		}
		catch(System.Exception e)
		{
		    return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds UIWidget.OnPostFillCallback, the second of the three delegate factories in the
	/// UIWidget module.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UIWidget_OnPostFillCallback(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UIWidget.OnPostFillCallback), func);
			LuaInterface.ToLua.Push(L, arg0);
			return 1;
		}
		catch(System.Exception e)
		{
		    return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds UIWidget.HitCheck. Any answer the C# side reads back from the delegate comes from the
	/// Lua function's return value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UIWidget_HitCheck(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UIWidget.HitCheck), func);
			LuaInterface.ToLua.Push(L, arg0);
			return 1;
		}
		catch(System.Exception e)
		{
		    return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds UILabel.ModifierFunc, registered in the UILabel module next to the Effect enum.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UILabel_ModifierFunc(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UILabel.ModifierFunc), func);
			LuaInterface.ToLua.Push(L, arg0);
			return 1;
		}
		catch(System.Exception e)
		{
		    return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds UIInput.OnValidate, registered in the UIInput module next to the KeyboardType enum.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UIInput_OnValidate(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UIInput.OnValidate), func);
			LuaInterface.ToLua.Push(L, arg0);
			return 1;
		}
		catch(System.Exception e)
		{
		    return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds UIScrollView.OnDragNotification. It is the only delegate factory in the UIScrollView
	/// module.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UIScrollView_OnDragNotification(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UIScrollView.OnDragNotification), func);
			LuaInterface.ToLua.Push(L, arg0);
			return 1;
		}
		catch(System.Exception e)
		{
		    return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds Resource.ResourceCallback. Its type is in the Resource namespace, so it is registered
	/// inside the Resource module rather than under System.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Resource_ResourceCallback(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(Resource.ResourceCallback), func);
			LuaInterface.ToLua.Push(L, arg0);
			return 1;
		}
		catch(System.Exception e)
		{
		    return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds Resource.UpdateFinishCallback, the second callback factory in the Resource module.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Resource_UpdateFinishCallback(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(Resource.UpdateFinishCallback), func);
			LuaInterface.ToLua.Push(L, arg0);
			return 1;
		}
		catch(System.Exception e)
		{
		    return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds SDK.OnSDKBackVoid, the first of three SDK callback factories that differ only in
	/// delegate type.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SDK_OnSDKBackVoid(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(SDK.OnSDKBackVoid), func);
			LuaInterface.ToLua.Push(L, arg0);
			return 1;
		}
		catch(System.Exception e)
		{
		    return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds SDK.OnSDKBackString. A delegate from this factory fits only members typed as
	/// OnSDKBackString, not the Void or BoolString variants.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SDK_OnSDKBackString(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(SDK.OnSDKBackString), func);
			LuaInterface.ToLua.Push(L, arg0);
			return 1;
		}
		catch(System.Exception e)
		{
		    return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds SDK.OnSDKBackBoolString, the last factory in this class. Like every one above it, it
	/// returns 1 on success and routes any exception through toluaL_exception.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SDK_OnSDKBackBoolString(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(SDK.OnSDKBackBoolString), func);
			LuaInterface.ToLua.Push(L, arg0);
			return 1;
		}
		catch(System.Exception e)
		{
		    return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
