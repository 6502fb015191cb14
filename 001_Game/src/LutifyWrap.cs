/// <summary>
/// Exposes the Lutify component to Lua through the LuaInterface/ToLua binding. Register declares
/// the class with MonoBehaviour as its base and maps each Lua-visible name to one of the static
/// callbacks below. Each callback receives only the raw Lua state pointer and reads its arguments
/// from stack slots, where slot 1 is the Lutify instance and slot 2 is the argument or new value.
/// It then calls the matching Lutify member, pushes any result and returns how many values it
/// pushed. Every callback except Lua_ToString catches exceptions and hands them to
/// toluaL_exception, so failures surface as Lua errors rather than escaping the native callback.
/// </summary>
public class LutifyWrap
{
	/// <summary>
	/// Every RegFunction and RegVar must sit between BeginClass and EndClass so it lands on the
	/// Lutify class table. The strings are the exact keys Lua scripts use, so renaming one breaks
	/// any script that uses the old name.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(Lutify), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("RebuildRenderTexture", RebuildRenderTexture);
		L.RegFunction("ValidDimensions", ValidDimensions);
		// __eq and __tostring are Lua metamethod names, so == and tostring() on a Lutify value are
		// routed to these callbacks.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", Lua_ToString);
		// Each RegVar pairs a getter with a setter, and scripts use them as plain fields: for
		// example, lut.Blend = 0.5 calls set_Blend, and reading lut.Blend calls get_Blend.
		L.RegVar("LookupTexture", get_LookupTexture, set_LookupTexture);
		L.RegVar("Split", get_Split, set_Split);
		L.RegVar("ForceCompatibility", get_ForceCompatibility, set_ForceCompatibility);
		L.RegVar("LutFiltering", get_LutFiltering, set_LutFiltering);
		L.RegVar("Blend", get_Blend, set_Blend);
		L.RegVar("_LastSelectedCategory", get__LastSelectedCategory, set__LastSelectedCategory);
		L.RegVar("_ThumbWidth", get__ThumbWidth, set__ThumbWidth);
		L.RegVar("_ThumbHeight", get__ThumbHeight, set__ThumbHeight);
		L.RegVar("_PreviewRT", get__PreviewRT, set__PreviewRT);
		L.RegVar("renderTexWidth", get_renderTexWidth, set_renderTexWidth);
		L.RegVar("renderTexHeight", get_renderTexHeight, set_renderTexHeight);
		L.RegVar("renderTexDepth", get_renderTexDepth, set_renderTexDepth);
		L.RegVar("m_renderTex", get_m_renderTex, set_m_renderTex);
		L.RegVar("Shader2D", get_Shader2D, set_Shader2D);
		L.RegVar("Shader3D", get_Shader3D, set_Shader3D);
		// A null setter makes IsLinear and Material read-only from Lua, because an assignment has
		// no C# callback to reach.
		L.RegVar("IsLinear", get_IsLinear, null);
		L.RegVar("Material", get_Material, null);
		L.EndClass();
	}

	/// <summary>
	/// Expects exactly one argument, the instance, as passed by a colon call such as
	/// lut:RebuildRenderTexture(). A dot call with no argument fails the count check. It returns 0
	/// because nothing is pushed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int RebuildRenderTexture(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Lutify obj = (Lutify)LuaInterface.ToLua.CheckObject(L, 1, typeof(Lutify));
			obj.RebuildRenderTexture();
			return 0;
		}
		catch(System.Exception e)
		{
			// Turns the C# exception into a Lua error so that it does not escape the native
			// callback.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ValidDimensions(System.IntPtr L)
	{
		try
		{
			// Slot 1 must be a Lutify and slot 2 a Texture2D. A wrong type makes the check throw,
			// and the catch reports it as a Lua error. The boolean answer is the single return
			// value.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Lutify obj = (Lutify)LuaInterface.ToLua.CheckObject(L, 1, typeof(Lutify));
			UnityEngine.Texture2D arg0 = (UnityEngine.Texture2D)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Texture2D));
			bool o = obj.ValidDimensions(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Uses ToObject rather than the checking calls, so neither side is type-checked first. Both
	/// are cast to UnityEngine.Object, and Unity's overloaded == decides, which also treats a
	/// destroyed object as equal to null. An argument that is not a UnityEngine.Object fails the
	/// cast, and the catch reports it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_ToString(System.IntPtr L)
	{
		object obj = LuaInterface.ToLua.ToObject(L, 1);

		// If slot 1 yields no object, nil is pushed instead of a string, so the call still returns
		// exactly one value.
		if (obj != null)
		{
			LuaInterface.LuaDLL.lua_pushstring(L, obj.ToString());
		}
		else
		{
			LuaInterface.LuaDLL.lua_pushnil(L);
		}

		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_LookupTexture(System.IntPtr L)
	{
		// o is declared outside the try so the catch can tell a nil self apart from a failure
		// inside the property. Casting null to Lutify succeeds, the member access then throws, and
		// the catch substitutes an index-style message. Every getter and setter below follows this
		// shape.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Lutify obj = (Lutify)o;
			UnityEngine.Texture2D ret = obj.LookupTexture;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			// For example, reading LookupTexture on a nil instance reports "attempt to index
			// LookupTexture on a nil value", while any other exception keeps its own message.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index LookupTexture on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Split(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Lutify obj = (Lutify)o;
			Lutify.SplitMode ret = obj.Split;
			// The enum result goes through ToLua.Push rather than lua_pushinteger, the same push
			// path used for the SplitMode constants in Lutify_SplitModeWrap.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Split on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ForceCompatibility(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Lutify obj = (Lutify)o;
			bool ret = obj.ForceCompatibility;
			// Primitive results use the matching lua_push call directly: a boolean here, a number
			// for float fields and an integer for int fields.
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ForceCompatibility on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_LutFiltering(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Lutify obj = (Lutify)o;
			UnityEngine.FilterMode ret = obj.LutFiltering;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index LutFiltering on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Blend(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Lutify obj = (Lutify)o;
			float ret = obj.Blend;
			// The float widens to a Lua number (double), so a Blend of 0.3f reads back in Lua as
			// about 0.30000001.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Blend on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get__LastSelectedCategory(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Lutify obj = (Lutify)o;
			int ret = obj._LastSelectedCategory;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _LastSelectedCategory on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get__ThumbWidth(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Lutify obj = (Lutify)o;
			int ret = obj._ThumbWidth;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _ThumbWidth on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get__ThumbHeight(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Lutify obj = (Lutify)o;
			int ret = obj._ThumbHeight;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _ThumbHeight on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get__PreviewRT(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Lutify obj = (Lutify)o;
			UnityEngine.RenderTexture ret = obj._PreviewRT;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _PreviewRT on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_renderTexWidth(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Lutify obj = (Lutify)o;
			int ret = obj.renderTexWidth;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index renderTexWidth on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_renderTexHeight(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Lutify obj = (Lutify)o;
			int ret = obj.renderTexHeight;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index renderTexHeight on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_renderTexDepth(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Lutify obj = (Lutify)o;
			int ret = obj.renderTexDepth;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index renderTexDepth on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_m_renderTex(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Lutify obj = (Lutify)o;
			UnityEngine.RenderTexture ret = obj.m_renderTex;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_renderTex on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Shader2D(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Lutify obj = (Lutify)o;
			UnityEngine.Shader ret = obj.Shader2D;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Shader2D on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Shader3D(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Lutify obj = (Lutify)o;
			UnityEngine.Shader ret = obj.Shader3D;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Shader3D on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_IsLinear(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Lutify obj = (Lutify)o;
			bool ret = obj.IsLinear;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsLinear on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Material(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Lutify obj = (Lutify)o;
			UnityEngine.Material ret = obj.Material;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Material on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_LookupTexture(System.IntPtr L)
	{
		// Setters take the instance from slot 1 and the new value from slot 2, assign it, and
		// return 0 because an assignment gives nothing back to Lua.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Lutify obj = (Lutify)o;
			// CheckUnityObject throws on a value of the wrong type before the assignment runs, so
			// a rejected value leaves LookupTexture unchanged.
			UnityEngine.Texture2D arg0 = (UnityEngine.Texture2D)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Texture2D));
			obj.LookupTexture = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index LookupTexture on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_Split(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Lutify obj = (Lutify)o;
			// SplitMode is read with CheckObject against the enum type, the counterpart of the
			// Push in get_Split. Scripts can obtain such values from the Lutify_SplitModeWrap
			// constants or its IntToEnum.
			Lutify.SplitMode arg0 = (Lutify.SplitMode)LuaInterface.ToLua.CheckObject(L, 2, typeof(Lutify.SplitMode));
			obj.Split = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Split on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_ForceCompatibility(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Lutify obj = (Lutify)o;
			// luaL_checkboolean requires a boolean in slot 2, and because the check runs before
			// the assignment, a rejected value leaves ForceCompatibility unchanged.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.ForceCompatibility = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ForceCompatibility on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_LutFiltering(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Lutify obj = (Lutify)o;
			UnityEngine.FilterMode arg0 = (UnityEngine.FilterMode)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.FilterMode));
			obj.LutFiltering = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index LutFiltering on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_Blend(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Lutify obj = (Lutify)o;
			// Lua numbers arrive as double and are narrowed to float, so 0.1 from Lua is stored as
			// 0.1f.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.Blend = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Blend on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set__LastSelectedCategory(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Lutify obj = (Lutify)o;
			// The double is cast to int, which truncates toward zero: 2.9 stores 2, and -1.5
			// stores -1. The thumb and render-texture size setters below convert the same way.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj._LastSelectedCategory = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _LastSelectedCategory on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set__ThumbWidth(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Lutify obj = (Lutify)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj._ThumbWidth = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _ThumbWidth on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set__ThumbHeight(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Lutify obj = (Lutify)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj._ThumbHeight = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _ThumbHeight on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set__PreviewRT(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Lutify obj = (Lutify)o;
			UnityEngine.RenderTexture arg0 = (UnityEngine.RenderTexture)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.RenderTexture));
			obj._PreviewRT = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _PreviewRT on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_renderTexWidth(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Lutify obj = (Lutify)o;
			// Assigning a size only stores the number, and this wrapper triggers no rebuild.
			// RebuildRenderTexture is a separate call from Lua.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.renderTexWidth = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index renderTexWidth on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_renderTexHeight(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Lutify obj = (Lutify)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.renderTexHeight = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index renderTexHeight on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_renderTexDepth(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Lutify obj = (Lutify)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.renderTexDepth = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index renderTexDepth on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_m_renderTex(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Lutify obj = (Lutify)o;
			UnityEngine.RenderTexture arg0 = (UnityEngine.RenderTexture)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.RenderTexture));
			obj.m_renderTex = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_renderTex on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_Shader2D(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Lutify obj = (Lutify)o;
			UnityEngine.Shader arg0 = (UnityEngine.Shader)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Shader));
			obj.Shader2D = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Shader2D on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_Shader3D(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Lutify obj = (Lutify)o;
			UnityEngine.Shader arg0 = (UnityEngine.Shader)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Shader));
			obj.Shader3D = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Shader3D on a nil value" : e.Message);
		}
	}
}
