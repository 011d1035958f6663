// Stand-in for the ToLua runtime (namespace LuaInterface) that the wraps are written against: only
// the members they call, handing the Lua work on to KeraLua (Lua 5.4).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using KeraLua;

namespace LuaInterface
{
    public delegate int LuaCSFunction(IntPtr L);

    /// <summary>
    /// Only marks a callback that native code calls.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type)
        {
        }
    }

    public enum EventOp
    {
        None,
        Add,
        Sub,
    }

    /// <summary>
    /// What Lua reads from an event; "ev + f" and "ev - f" give one that adds or removes f.
    /// </summary>
    public class EventObject
    {
        public EventOp op = EventOp.None;
        public Delegate func;
        public Type type;

        public EventObject(Type t)
        {
            type = t;
        }
    }

    public static class LuaDLL
    {
        /// <summary>
        /// The error a bound function recorded. A Lua error raised from C# jumps over managed
        /// frames and crashes the process, so LuaState has Lua raise it once the function has
        /// returned.
        /// </summary>
        [ThreadStatic] internal static string error;

        public static int lua_gettop(IntPtr L)
        {
            return Lua.FromIntPtr(L).GetTop();
        }

        /// <summary>
        /// As Lua's, but a non-number throws, to be raised as the recorded error is.
        /// </summary>
        public static double luaL_checknumber(IntPtr L, int stackPos)
        {
            Lua lua = Lua.FromIntPtr(L);
            if (!lua.IsNumber(stackPos))
            {
                throw ToLua.ArgError(L, stackPos, "number");
            }
            return lua.ToNumber(stackPos);
        }

        public static void lua_pushboolean(IntPtr L, bool value)
        {
            Lua.FromIntPtr(L).PushBoolean(value);
        }

        public static int lua_isuserdata(IntPtr L, int stackPos)
        {
            return Lua.FromIntPtr(L).IsUserData(stackPos) ? 1 : 0;
        }

        public static int luaL_throw(IntPtr L, string message)
        {
            error = message;
            return 0;
        }

        public static int toluaL_exception(IntPtr L, Exception e)
        {
            return luaL_throw(L, e.Message);
        }
    }

    public static class ToLua
    {
        // Every object handed to Lua, by the id that its userdata holds.
        static readonly List<object> objects = new List<object>();
        static readonly Dictionary<object, int> ids = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);

        /// <summary>
        /// Pushes nil for null, else the object's userdata, the same one each time for the same
        /// object, with the metatable of its class or of its nearest registered base class.
        /// </summary>
        public static void PushObject(IntPtr L, object obj)
        {
            Lua lua = Lua.FromIntPtr(L);
            if (obj == null)
            {
                lua.PushNil();
                return;
            }

            int id;
            lock (objects)
            {
                if (!ids.TryGetValue(obj, out id))
                {
                    id = objects.Count;
                    objects.Add(obj);
                    ids.Add(obj, id);
                }
            }

            lua.GetField(LuaRegistry.Index, LuaState.ObjectsKey);
            if (lua.RawGetInteger(-1, id) == LuaType.Nil)
            {
                lua.Pop(1);
                Marshal.WriteInt32(lua.NewUserData(sizeof(int)), id);
                for (Type t = obj.GetType(); lua.GetMetaTable(t.FullName) == LuaType.Nil; t = t.BaseType)
                {
                    lua.Pop(1);
                }
                lua.SetMetaTable(-2);
                lua.PushCopy(-1);
                lua.RawSetInteger(-3, id);
            }
            lua.Remove(-2);
        }

        public static void Push(IntPtr L, object value)
        {
            Lua lua = Lua.FromIntPtr(L);
            if (value is string s)
            {
                lua.PushString(s);
            }
            else if (value is bool b)
            {
                lua.PushBoolean(b);
            }
            else if (value != null && value.GetType().IsPrimitive)
            {
                lua.PushNumber(Convert.ToDouble(value));
            }
            else
            {
                PushObject(L, value);
            }
        }

        public static object ToObject(IntPtr L, int stackPos)
        {
            Lua lua = Lua.FromIntPtr(L);
            if (lua.Type(stackPos) != LuaType.UserData || lua.RawLen(stackPos) != sizeof(int))
            {
                return null;
            }
            lock (objects)
            {
                return objects[Marshal.ReadInt32(lua.ToUserData(stackPos))];
            }
        }

        internal static Exception ArgError(IntPtr L, int stackPos, string expected)
        {
            object obj = ToObject(L, stackPos);
            string got = obj != null ? obj.GetType().ToString() : Lua.FromIntPtr(L).TypeName(stackPos);
            return new Exception(string.Format("bad argument #{0} ({1} expected, got {2})", stackPos, expected, got));
        }

        public static void CheckArgsCount(IntPtr L, int count)
        {
            int n = LuaDLL.lua_gettop(L);
            if (n != count)
            {
                throw new Exception(string.Format("{0} arguments expected, got {1}", count, n));
            }
        }

        public static object CheckObject<T>(IntPtr L, int stackPos)
        {
            return CheckObject(L, stackPos, typeof(T));
        }

        public static object CheckObject(IntPtr L, int stackPos, Type type)
        {
            object obj = ToObject(L, stackPos);
            if (!type.IsInstanceOfType(obj))
            {
                throw ArgError(L, stackPos, type.ToString());
            }
            return obj;
        }

        public static string CheckString(IntPtr L, int stackPos)
        {
            Lua lua = Lua.FromIntPtr(L);
            if (!lua.IsString(stackPos))
            {
                throw ArgError(L, stackPos, "string");
            }
            return lua.ToString(stackPos, false);
        }

        public static LuaFunction CheckLuaFunction(IntPtr L, int stackPos)
        {
            if (Lua.FromIntPtr(L).Type(stackPos) != LuaType.Function)
            {
                throw ArgError(L, stackPos, "function");
            }
            return new LuaFunction(L, stackPos);
        }

        public static LuaTable CheckLuaTable(IntPtr L, int stackPos)
        {
            if (Lua.FromIntPtr(L).Type(stackPos) != LuaType.Table)
            {
                throw ArgError(L, stackPos, "table");
            }
            return new LuaTable(L, stackPos);
        }

        public static int op_ToString(IntPtr L)
        {
            Lua.FromIntPtr(L).PushString(Convert.ToString(ToObject(L, 1)));
            return 1;
        }

        /// <summary>
        /// The __add and __sub of an EventObject: a new one that carries the operation and the
        /// delegate.
        /// </summary>
        internal static int EventCombine(IntPtr L, EventOp op)
        {
            try
            {
                EventObject ev = (EventObject)CheckObject<EventObject>(L, 1);
                PushObject(L, new EventObject(ev.type) { op = op, func = (Delegate)CheckObject<Delegate>(L, 2) });
                return 1;
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }
    }
}
