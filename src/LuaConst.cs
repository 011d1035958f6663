/*
 * Holds the static paths and switches for Lua loading: where Lua sources, ToLua's own Lua scripts
 * and per-platform Lua resources live, plus socket and debugger flags.
 */
using UnityEngine;

public static class LuaConst
{
    public static string luaDir = Application.dataPath + "/Scripts/LuaFramework/Lua";
    public static string toluaDir = Application.dataPath + "/Scripts/LuaFramework/ToLua/Lua";
    public static string osDir = "Android";

    /// <summary>
    /// Static initializers run in textual order, so osDir must stay declared above this line;
    /// otherwise it would still be null here and the middle path segment would come out empty.
    /// </summary>
    public static string luaResDir = string.Format("{0}/{1}/Lua", Application.persistentDataPath, osDir);

    public static string zbsDir = luaResDir + "/mobdebug/";

    public static bool openLuaSocket = true;
    public static bool openLuaDebugger = false;
}
