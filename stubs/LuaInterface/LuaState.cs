// Stand-in for the ToLua runtime (namespace LuaInterface) that the wraps are written against: only
// the members they call, and those that run Lua, handing the Lua work on to KeraLua (Lua 5.4).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using KeraLua;

namespace LuaInterface
{
    public class LuaState
    {
        internal const string ObjectsKey = "tolua_objects";
        const string EndClassKey = "tolua_endclass";
        const string ErrorKey = "tolua_error";
        const string WrapKey = "tolua_wrap";

        // Wraps a C# function in a Lua one that raises the error the C# function returned after
        // ErrorKey's marker.
        const string WrapChunk = @"
local marker = ...
local function check(first, ...)
  if rawequal(first, marker) then error((...), 0) end
  return first, ...
end
return function(f)
  return function(...) return check(f(...)) end
end";

        // Finishes a class: its "__" functions go to the instance metatable, and the class and its
        // instances find their functions in the class and their variables through getters and
        // setters.
        const string EndClassChunk = @"
local mt, cls, get, set, name = ...
local function missing(k)
  error(string.format(""field or property '%s' does not exist"", tostring(k)), 3)
end
local function index(t, k)
  local f = get[k]
  if f then return f(t) end
  f = rawget(cls, k)
  if f == nil then missing(k) end
  return f
end
local function newindex(t, k, v)
  local f = set[k]
  if f == nil then missing(k) end
  f(t, v)
end
for k, v in pairs(cls) do
  if type(k) == 'string' and k:sub(1, 2) == '__' then mt[k] = v end
end
mt.__index, mt.__newindex = index, newindex
setmetatable(cls, {__index = index, __newindex = newindex})
if name then _G[name] = cls end";

        // Lua holds only native pointers to these, so they are kept here from the collector.
        static readonly List<KeraLua.LuaFunction> functions = new List<KeraLua.LuaFunction>();

        readonly Lua lua = new Lua();
        string className;

        public LuaState()
        {
            lua.NewTable();
            lua.SetField((int)LuaRegistry.Index, ObjectsKey);
            lua.NewTable();
            lua.PushCopy(-1);
            lua.SetField((int)LuaRegistry.Index, ErrorKey);
            lua.LoadString(WrapChunk);
            lua.Insert(-2);
            lua.Call(1, 1);
            lua.SetField((int)LuaRegistry.Index, WrapKey);
            lua.LoadString(EndClassChunk);
            lua.SetField((int)LuaRegistry.Index, EndClassKey);
            BeginClass(typeof(object), null);
            RegFunction("__tostring", ToLua.op_ToString);
            EndClass();
            BeginClass(typeof(EventObject), null);
            RegFunction("__add", L => ToLua.EventCombine(L, EventOp.Add));
            RegFunction("__sub", L => ToLua.EventCombine(L, EventOp.Sub));
            EndClass();
        }

        /// <summary>
        /// Sets a Lua global to a C# object.
        /// </summary>
        public object this[string name]
        {
            set
            {
                ToLua.Push(lua.Handle, value);
                lua.SetGlobal(name);
            }
        }

        /// <summary>
        /// Opens the class of type as the global of that name (the type's name when null), with
        /// the metatable of its objects; RegFunction and RegVar fill it until EndClass.
        /// </summary>
        public void BeginClass(Type type, Type baseType, string name)
        {
            BeginClass(type, name ?? type.Name);
        }

        void BeginClass(Type type, string global)
        {
            className = global;
            lua.GetField(LuaRegistry.Index, EndClassKey);
            lua.NewMetaTable(type.FullName);
            lua.NewTable();
            lua.NewTable();
            lua.NewTable();
        }

        public void RegFunction(string name, LuaCSFunction func)
        {
            PushFunction(func);
            lua.SetField(-4, name);
        }

        public void RegVar(string name, LuaCSFunction get, LuaCSFunction set)
        {
            PushFunction(get);
            lua.SetField(-3, name);
            if (set != null)
            {
                PushFunction(set);
                lua.SetField(-2, name);
            }
        }

        public void EndClass()
        {
            lua.PushString(className);
            Check(lua.PCall(5, 0, 0) != LuaStatus.OK);
        }

        /// <summary>
        /// Runs the named file from LuaConst.luaDir, else from LuaConst.toluaDir.
        /// </summary>
        public void DoFile(string fileName)
        {
            string path = LuaConst.luaDir + "/" + fileName;
            Check(lua.DoFile(File.Exists(path) ? path : LuaConst.toluaDir + "/" + fileName));
        }

        public void DoString(string chunk)
        {
            Check(lua.DoString(chunk));
        }

        void Check(bool failed)
        {
            if (failed)
            {
                string error = lua.ToString(-1);
                lua.Pop(1);
                throw new Exception(error);
            }
        }

        /// <summary>
        /// Pushes func for Lua to call. The error that func records is returned after the marker,
        /// and raised by Lua.
        /// </summary>
        void PushFunction(LuaCSFunction func)
        {
            KeraLua.LuaFunction call = L =>
            {
                LuaDLL.error = null;
                int n = func(L);
                string error = LuaDLL.error;
                if (error == null)
                {
                    return n;
                }
                LuaDLL.error = null;
                Lua state = Lua.FromIntPtr(L);
                state.GetField(LuaRegistry.Index, ErrorKey);
                state.PushString(error);
                return 2;
            };
            lock (functions)
            {
                functions.Add(call);
            }
            lua.GetField(LuaRegistry.Index, WrapKey);
            lua.PushCFunction(call);
            lua.Call(1, 1);
        }
    }

    /// <summary>
    /// A reference to a Lua value, kept in the registry of its state.
    /// </summary>
    public abstract class LuaBaseRef
    {
        protected readonly Lua lua;
        internal readonly int reference;

        protected LuaBaseRef(IntPtr L, int stackPos)
        {
            lua = Lua.FromIntPtr(L).MainThread;
            lua.PushCopy(stackPos);
            reference = lua.Ref(LuaRegistry.Index);
        }
    }

    public class LuaTable : LuaBaseRef
    {
        public LuaTable(IntPtr L, int stackPos) : base(L, stackPos)
        {
        }
    }

    public class LuaFunction : LuaBaseRef
    {
        public LuaFunction(IntPtr L, int stackPos) : base(L, stackPos)
        {
        }

        /// <summary>
        /// Calls the function with self first, when given; a Lua error becomes an exception.
        /// </summary>
        public void Call(LuaTable self, object[] args)
        {
            int top = lua.GetTop();
            lua.RawGetInteger(LuaRegistry.Index, reference);
            if (self != null)
            {
                lua.RawGetInteger(LuaRegistry.Index, self.reference);
            }
            foreach (object arg in args)
            {
                ToLua.Push(lua.Handle, arg);
            }
            if (lua.PCall(lua.GetTop() - top - 1, 0, 0) != LuaStatus.OK)
            {
                string error = lua.ToString(-1);
                lua.SetTop(top);
                throw new Exception(error);
            }
        }
    }

    public static class DelegateTraits<T> where T : Delegate
    {
        public static T Create(LuaFunction func)
        {
            return Create(func, null);
        }

        /// <summary>
        /// A T whose call runs func with self first, when given, then the delegate's own arguments.
        /// </summary>
        public static T Create(LuaFunction func, LuaTable self)
        {
            ParameterExpression[] args = typeof(T).GetMethod("Invoke").GetParameters().Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
            Expression call = Expression.Call(Expression.Constant(func), typeof(LuaFunction).GetMethod("Call"), Expression.Constant(self, typeof(LuaTable)),
                Expression.NewArrayInit(typeof(object), args.Select(a => Expression.Convert(a, typeof(object)))));
            return Expression.Lambda<T>(call, args).Compile();
        }
    }
}
