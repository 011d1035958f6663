/*
 * Binds the admob.Admob type into a ToLua Lua state so Lua scripts can create it, call its ad
 * methods and subscribe to its events. Register builds the Lua class table by mapping each Lua
 * name to one static callback, and each callback follows the Lua C-function contract: read
 * arguments off the Lua stack, call Admob, push any result and return how many values were pushed.
 * Methods called on an object expect it at stack index 1. Methods with optional trailing arguments
 * choose the call by argument count and supply a default offset of 0 and a default banner name.
 * Every exception thrown by Admob or by argument checks that a try block covers is turned into a
 * Lua error instead of crossing back into native code.
 */
using LuaInterface;
using admob;

public class admob_AdmobWrap
{
	/// <summary>
	/// Must be called on the LuaState while it is registering types; every name registered here
	/// becomes a field or method on the Lua-side Admob class table.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Opens the class table that every following RegFunction and RegVar call attaches to, so
		// EndClass at the end must stay after the last registration.
		L.BeginClass(typeof(Admob), typeof(System.Object), null);
		L.RegFunction("UpdateCheck", new LuaInterface.LuaCSFunction(UpdateCheck));
		L.RegFunction("Instance", new LuaInterface.LuaCSFunction(Instance));
		L.RegFunction("removeAllBanner", new LuaInterface.LuaCSFunction(removeAllBanner));
		L.RegFunction("initSDK", new LuaInterface.LuaCSFunction(initSDK));
		L.RegFunction("showBannerRelative", new LuaInterface.LuaCSFunction(showBannerRelative));
		L.RegFunction("showBannerAbsolute", new LuaInterface.LuaCSFunction(showBannerAbsolute));
		L.RegFunction("removeBanner", new LuaInterface.LuaCSFunction(removeBanner));
		L.RegFunction("loadInterstitial", new LuaInterface.LuaCSFunction(loadInterstitial));
		L.RegFunction("isInterstitialReady", new LuaInterface.LuaCSFunction(isInterstitialReady));
		L.RegFunction("showInterstitial", new LuaInterface.LuaCSFunction(showInterstitial));
		L.RegFunction("loadRewardedVideo", new LuaInterface.LuaCSFunction(loadRewardedVideo));
		L.RegFunction("isRewardedVideoReady", new LuaInterface.LuaCSFunction(isRewardedVideoReady));
		L.RegFunction("showRewardedVideo", new LuaInterface.LuaCSFunction(showRewardedVideo));
		L.RegFunction("showNativeBannerRelative", new LuaInterface.LuaCSFunction(showNativeBannerRelative));
		L.RegFunction("showNativeBannerAbsolute", new LuaInterface.LuaCSFunction(showNativeBannerAbsolute));
		L.RegFunction("removeNativeBanner", new LuaInterface.LuaCSFunction(removeNativeBanner));
		L.RegFunction("reloadNativeBanner", new LuaInterface.LuaCSFunction(reloadNativeBanner));
		// Lua constructs instances with Admob.New(), which goes through _CreateAdmob instead of a
		// C# constructor call.
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateAdmob));
		// Gives Lua's tostring() on an Admob userdata the shared ToLua string conversion.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// RegVar pairs a getter with a setter, so reading the Lua field calls get_ and assigning
		// to it calls set_.
		L.RegVar("admobQueue", new LuaInterface.LuaCSFunction(get_admobQueue), new LuaInterface.LuaCSFunction(set_admobQueue));
		L.RegVar("bannerEventHandler", new LuaInterface.LuaCSFunction(get_bannerEventHandler), new LuaInterface.LuaCSFunction(set_bannerEventHandler));
		L.RegVar("interstitialEventHandler", new LuaInterface.LuaCSFunction(get_interstitialEventHandler), new LuaInterface.LuaCSFunction(set_interstitialEventHandler));
		L.RegVar("rewardedVideoEventHandler", new LuaInterface.LuaCSFunction(get_rewardedVideoEventHandler), new LuaInterface.LuaCSFunction(set_rewardedVideoEventHandler));
		L.RegVar("nativeBannerEventHandler", new LuaInterface.LuaCSFunction(get_nativeBannerEventHandler), new LuaInterface.LuaCSFunction(set_nativeBannerEventHandler));
		// Lua needs this factory to turn a Lua function into an Admob.AdmobEventHandler delegate
		// before adding it to one of the event fields.
		L.RegFunction("AdmobEventHandler", new LuaInterface.LuaCSFunction(admob_Admob_AdmobEventHandler));
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets AOT platforms such as IL2CPP marshal this static method as a native
	/// callback; every callback here carries it for that reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateAdmob(System.IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The constructor takes no arguments, so any value passed to New reaches the error
			// branch.
			if (count == 0)
			{
				Admob obj = new Admob();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// luaL_throw raises a Lua error; its return value is only handed back to satisfy
				// the int signature.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: admob.Admob.New");
			}
		}
		catch(System.Exception e)
		{
			// Converts the managed exception into a Lua error so it surfaces in the calling Lua
			// script.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UpdateCheck(System.IntPtr L)
	{
		try
		{
			// Called as a static function (Admob.UpdateCheck() with a dot), so no object is
			// expected on the stack.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			Admob.UpdateCheck();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Instance(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			// Pushes whatever Admob.Instance() returns, with one result value for Lua.
			Admob o = Admob.Instance();
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int removeAllBanner(System.IntPtr L)
	{
		try
		{
			// Instance methods are called from Lua with colon syntax, so the object counts as
			// argument 1; a count of 1 here means the object alone.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Admob obj = (Admob)LuaInterface.ToLua.CheckObject<Admob>(L, 1);
			obj.removeAllBanner();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int initSDK(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Admob obj = (Admob)LuaInterface.ToLua.CheckObject<Admob>(L, 1);
			// Both the object and the AdProperties must be ToLua userdata of the right type, or
			// CheckObject raises an error.
			AdProperties arg0 = (AdProperties)LuaInterface.ToLua.CheckObject<AdProperties>(L, 2);
			obj.initSDK(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int showBannerRelative(System.IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The overload is chosen by argument count. For example, ad:showBannerRelative(id,
			// size, pos) gives count 4 and becomes showBannerRelative(id, size, pos, 0,
			// "defaultBanner").
			if (count == 4)
			{
				Admob obj = (Admob)LuaInterface.ToLua.CheckObject<Admob>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				AdSize arg1 = (AdSize)LuaInterface.ToLua.CheckObject<AdSize>(L, 3);
				// luaL_checknumber returns a double; the cast truncates toward zero, so 2.7
				// becomes 2.
				System.Int32 arg2 = (System.Int32)LuaDLL.luaL_checknumber(L, 4);
				obj.showBannerRelative(arg0, arg1, arg2, 0, "defaultBanner");
				return 0;
			}
			else if (count == 5)
			{
				Admob obj = (Admob)LuaInterface.ToLua.CheckObject<Admob>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				AdSize arg1 = (AdSize)LuaInterface.ToLua.CheckObject<AdSize>(L, 3);
				System.Int32 arg2 = (System.Int32)LuaDLL.luaL_checknumber(L, 4);
				System.Int32 arg3 = (System.Int32)LuaDLL.luaL_checknumber(L, 5);
				obj.showBannerRelative(arg0, arg1, arg2, arg3, "defaultBanner");
				return 0;
			}
			else if (count == 6)
			{
				Admob obj = (Admob)LuaInterface.ToLua.CheckObject<Admob>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				AdSize arg1 = (AdSize)LuaInterface.ToLua.CheckObject<AdSize>(L, 3);
				System.Int32 arg2 = (System.Int32)LuaDLL.luaL_checknumber(L, 4);
				System.Int32 arg3 = (System.Int32)LuaDLL.luaL_checknumber(L, 5);
				System.String arg4 = LuaInterface.ToLua.CheckString(L, 6);
				obj.showBannerRelative(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else
			{
				// Any other count, including a call without the object, is rejected here.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: admob.Admob.showBannerRelative");
			}
		}
		catch(System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int showBannerAbsolute(System.IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The absolute form needs both coordinates, so its shortest accepted call has 5
			// arguments and there is no 4-argument variant.
			if (count == 5)
			{
				Admob obj = (Admob)LuaInterface.ToLua.CheckObject<Admob>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				AdSize arg1 = (AdSize)LuaInterface.ToLua.CheckObject<AdSize>(L, 3);
				System.Int32 arg2 = (System.Int32)LuaDLL.luaL_checknumber(L, 4);
				System.Int32 arg3 = (System.Int32)LuaDLL.luaL_checknumber(L, 5);
				obj.showBannerAbsolute(arg0, arg1, arg2, arg3, "defaultBanner");
				return 0;
			}
			else if (count == 6)
			{
				Admob obj = (Admob)LuaInterface.ToLua.CheckObject<Admob>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				AdSize arg1 = (AdSize)LuaInterface.ToLua.CheckObject<AdSize>(L, 3);
				System.Int32 arg2 = (System.Int32)LuaDLL.luaL_checknumber(L, 4);
				System.Int32 arg3 = (System.Int32)LuaDLL.luaL_checknumber(L, 5);
				System.String arg4 = LuaInterface.ToLua.CheckString(L, 6);
				obj.showBannerAbsolute(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: admob.Admob.showBannerAbsolute");
			}
		}
		catch(System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int removeBanner(System.IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Without a name this removes "defaultBanner", the same name the show methods use when
			// none is given.
			if (count == 1)
			{
				Admob obj = (Admob)LuaInterface.ToLua.CheckObject<Admob>(L, 1);
				obj.removeBanner("defaultBanner");
				return 0;
			}
			else if (count == 2)
			{
				Admob obj = (Admob)LuaInterface.ToLua.CheckObject<Admob>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				obj.removeBanner(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: admob.Admob.removeBanner");
			}
		}
		catch(System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int loadInterstitial(System.IntPtr L)
	{
		try
		{
			// Takes exactly the object plus one string, which is passed to Admob.loadInterstitial.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Admob obj = (Admob)LuaInterface.ToLua.CheckObject<Admob>(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.loadInterstitial(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int isInterstitialReady(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Admob obj = (Admob)LuaInterface.ToLua.CheckObject<Admob>(L, 1);
			// The Admob result goes back as a Lua boolean, and the callback returns 1 for that
			// single value.
			System.Boolean o = obj.isInterstitialReady();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int showInterstitial(System.IntPtr L)
	{
		try
		{
			// Takes the object only; callers can first ask isInterstitialReady whether there is
			// anything to show.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Admob obj = (Admob)LuaInterface.ToLua.CheckObject<Admob>(L, 1);
			obj.showInterstitial();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int loadRewardedVideo(System.IntPtr L)
	{
		try
		{
			// Same shape as loadInterstitial: the object plus one string argument.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Admob obj = (Admob)LuaInterface.ToLua.CheckObject<Admob>(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.loadRewardedVideo(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int isRewardedVideoReady(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Admob obj = (Admob)LuaInterface.ToLua.CheckObject<Admob>(L, 1);
			// Pushed as a Lua boolean so scripts can test it directly in an if.
			System.Boolean o = obj.isRewardedVideoReady();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int showRewardedVideo(System.IntPtr L)
	{
		try
		{
			// Takes the object only; any extra argument makes CheckArgsCount raise an error.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Admob obj = (Admob)LuaInterface.ToLua.CheckObject<Admob>(L, 1);
			obj.showRewardedVideo();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int showNativeBannerRelative(System.IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Native banners default to "defaultNativeBanner", a name kept apart from
			// "defaultBanner", so the two default slots are independent.
			if (count == 4)
			{
				Admob obj = (Admob)LuaInterface.ToLua.CheckObject<Admob>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				AdSize arg1 = (AdSize)LuaInterface.ToLua.CheckObject<AdSize>(L, 3);
				System.Int32 arg2 = (System.Int32)LuaDLL.luaL_checknumber(L, 4);
				obj.showNativeBannerRelative(arg0, arg1, arg2, 0, "defaultNativeBanner");
				return 0;
			}
			else if (count == 5)
			{
				Admob obj = (Admob)LuaInterface.ToLua.CheckObject<Admob>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				AdSize arg1 = (AdSize)LuaInterface.ToLua.CheckObject<AdSize>(L, 3);
				System.Int32 arg2 = (System.Int32)LuaDLL.luaL_checknumber(L, 4);
				System.Int32 arg3 = (System.Int32)LuaDLL.luaL_checknumber(L, 5);
				obj.showNativeBannerRelative(arg0, arg1, arg2, arg3, "defaultNativeBanner");
				return 0;
			}
			else if (count == 6)
			{
				Admob obj = (Admob)LuaInterface.ToLua.CheckObject<Admob>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				AdSize arg1 = (AdSize)LuaInterface.ToLua.CheckObject<AdSize>(L, 3);
				System.Int32 arg2 = (System.Int32)LuaDLL.luaL_checknumber(L, 4);
				System.Int32 arg3 = (System.Int32)LuaDLL.luaL_checknumber(L, 5);
				System.String arg4 = LuaInterface.ToLua.CheckString(L, 6);
				obj.showNativeBannerRelative(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: admob.Admob.showNativeBannerRelative");
			}
		}
		catch(System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int showNativeBannerAbsolute(System.IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// As with showBannerAbsolute, both coordinates are required and the optional sixth
			// argument names the native banner.
			if (count == 5)
			{
				Admob obj = (Admob)LuaInterface.ToLua.CheckObject<Admob>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				AdSize arg1 = (AdSize)LuaInterface.ToLua.CheckObject<AdSize>(L, 3);
				System.Int32 arg2 = (System.Int32)LuaDLL.luaL_checknumber(L, 4);
				System.Int32 arg3 = (System.Int32)LuaDLL.luaL_checknumber(L, 5);
				obj.showNativeBannerAbsolute(arg0, arg1, arg2, arg3, "defaultNativeBanner");
				return 0;
			}
			else if (count == 6)
			{
				Admob obj = (Admob)LuaInterface.ToLua.CheckObject<Admob>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				AdSize arg1 = (AdSize)LuaInterface.ToLua.CheckObject<AdSize>(L, 3);
				System.Int32 arg2 = (System.Int32)LuaDLL.luaL_checknumber(L, 4);
				System.Int32 arg3 = (System.Int32)LuaDLL.luaL_checknumber(L, 5);
				System.String arg4 = LuaInterface.ToLua.CheckString(L, 6);
				obj.showNativeBannerAbsolute(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: admob.Admob.showNativeBannerAbsolute");
			}
		}
		catch(System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int removeNativeBanner(System.IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Without a name this removes the "defaultNativeBanner" slot that the show methods
			// fill when no name is given.
			if (count == 1)
			{
				Admob obj = (Admob)LuaInterface.ToLua.CheckObject<Admob>(L, 1);
				obj.removeNativeBanner("defaultNativeBanner");
				return 0;
			}
			else if (count == 2)
			{
				Admob obj = (Admob)LuaInterface.ToLua.CheckObject<Admob>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				obj.removeNativeBanner(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: admob.Admob.removeNativeBanner");
			}
		}
		catch(System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int reloadNativeBanner(System.IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Uses the same default name rule as removeNativeBanner: one argument targets
			// "defaultNativeBanner", two take the name from Lua.
			if (count == 1)
			{
				Admob obj = (Admob)LuaInterface.ToLua.CheckObject<Admob>(L, 1);
				obj.reloadNativeBanner("defaultNativeBanner");
				return 0;
			}
			else if (count == 2)
			{
				Admob obj = (Admob)LuaInterface.ToLua.CheckObject<Admob>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				obj.reloadNativeBanner(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: admob.Admob.reloadNativeBanner");
			}
		}
		catch(System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_admobQueue(System.IntPtr L)
	{
		try
		{
			// admobQueue is a static field, so the getter reads no object from the stack.
			LuaInterface.ToLua.PushObject(L, Admob.admobQueue);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_bannerEventHandler(System.IntPtr L)
	{
		// An event cannot be read as a value, so the getter pushes a new placeholder that carries
		// only the delegate type; Lua's += and -= combine it with a handler and pass the result
		// back to set_bannerEventHandler. The other three event getters work the same way.
		LuaInterface.ToLua.Push(L, new LuaInterface.EventObject(typeof(Admob.AdmobEventHandler)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_interstitialEventHandler(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, new LuaInterface.EventObject(typeof(Admob.AdmobEventHandler)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_rewardedVideoEventHandler(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, new LuaInterface.EventObject(typeof(Admob.AdmobEventHandler)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_nativeBannerEventHandler(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, new LuaInterface.EventObject(typeof(Admob.AdmobEventHandler)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_admobQueue(System.IntPtr L)
	{
		try
		{
			// The assigned value is at stack index 2 and must be a Queue<Action> userdata, which
			// replaces the static queue for all callers.
			Admob.admobQueue = (System.Collections.Generic.Queue<System.Action>)LuaInterface.ToLua.CheckObject<System.Collections.Generic.Queue<System.Action>>(L, 2);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_bannerEventHandler(System.IntPtr L)
	{
		try
		{
			// The object whose event is being changed is at index 1; the value produced by += or
			// -= is at index 2.
			Admob obj = (Admob)LuaInterface.ToLua.CheckObject(L, 1, typeof(Admob));
			LuaInterface.EventObject op = null;

			// Only userdata produced by += or -= passes, so a plain assignment such as
			// ad.bannerEventHandler = f is rejected like a C# event assignment from outside its
			// type.
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				op = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'admob.Admob.bannerEventHandler' can only appear on the left hand side of += or -= when used outside of the type 'admob.Admob'");
			}

			// Only Add and Sub change the subscription list; any other operation falls through and
			// returns 0 with no change.
			if (op.op == LuaInterface.EventOp.Add)
			{
				// op.func must already be an Admob.AdmobEventHandler, usually made with
				// Admob.AdmobEventHandler(f); a failed cast throws and is reported as a Lua error.
				Admob.AdmobEventHandler ev = (Admob.AdmobEventHandler)op.func;
				obj.bannerEventHandler += ev;
			}
			else if (op.op == LuaInterface.EventOp.Sub)
			{
				Admob.AdmobEventHandler ev = (Admob.AdmobEventHandler)op.func;
				// Removal goes through the delegate's equality rules, so it takes effect only when
				// the delegate matches one that was added.
				obj.bannerEventHandler -= ev;
			}

			return 0;
		}
		catch(System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_interstitialEventHandler(System.IntPtr L)
	{
		try
		{
			// Same rules as set_bannerEventHandler, applied to interstitialEventHandler.
			Admob obj = (Admob)LuaInterface.ToLua.CheckObject(L, 1, typeof(Admob));
			LuaInterface.EventObject op = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				op = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'admob.Admob.interstitialEventHandler' can only appear on the left hand side of += or -= when used outside of the type 'admob.Admob'");
			}

			if (op.op == LuaInterface.EventOp.Add)
			{
				Admob.AdmobEventHandler ev = (Admob.AdmobEventHandler)op.func;
				obj.interstitialEventHandler += ev;
			}
			else if (op.op == LuaInterface.EventOp.Sub)
			{
				Admob.AdmobEventHandler ev = (Admob.AdmobEventHandler)op.func;
				obj.interstitialEventHandler -= ev;
			}

			return 0;
		}
		catch(System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_rewardedVideoEventHandler(System.IntPtr L)
	{
		try
		{
			// Same rules as set_bannerEventHandler, applied to rewardedVideoEventHandler.
			Admob obj = (Admob)LuaInterface.ToLua.CheckObject(L, 1, typeof(Admob));
			LuaInterface.EventObject op = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				op = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'admob.Admob.rewardedVideoEventHandler' can only appear on the left hand side of += or -= when used outside of the type 'admob.Admob'");
			}

			if (op.op == LuaInterface.EventOp.Add)
			{
				Admob.AdmobEventHandler ev = (Admob.AdmobEventHandler)op.func;
				obj.rewardedVideoEventHandler += ev;
			}
			else if (op.op == LuaInterface.EventOp.Sub)
			{
				Admob.AdmobEventHandler ev = (Admob.AdmobEventHandler)op.func;
				obj.rewardedVideoEventHandler -= ev;
			}

			return 0;
		}
		catch(System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_nativeBannerEventHandler(System.IntPtr L)
	{
		try
		{
			// Same rules as set_bannerEventHandler, applied to nativeBannerEventHandler.
			Admob obj = (Admob)LuaInterface.ToLua.CheckObject(L, 1, typeof(Admob));
			LuaInterface.EventObject op = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				op = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'admob.Admob.nativeBannerEventHandler' can only appear on the left hand side of += or -= when used outside of the type 'admob.Admob'");
			}

			if (op.op == LuaInterface.EventOp.Add)
			{
				Admob.AdmobEventHandler ev = (Admob.AdmobEventHandler)op.func;
				obj.nativeBannerEventHandler += ev;
			}
			else if (op.op == LuaInterface.EventOp.Sub)
			{
				Admob.AdmobEventHandler ev = (Admob.AdmobEventHandler)op.func;
				obj.nativeBannerEventHandler -= ev;
			}

			return 0;
		}
		catch(System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int admob_Admob_AdmobEventHandler(System.IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// With one argument the delegate wraps just the Lua function.
			if (count == 1)
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate arg0 = LuaInterface.DelegateTraits<Admob.AdmobEventHandler>.Create(func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				// Any other count reads a function at index 1 and a table at index 2 and passes
				// both to Create. A call with no arguments fails at CheckLuaFunction, and values
				// after the second are not read.
				LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = LuaInterface.DelegateTraits<Admob.AdmobEventHandler>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			// One value, the new delegate, is returned, ready to be used with += or -= on the
			// event fields.
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
