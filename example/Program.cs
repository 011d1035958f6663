using System;
using admob;
using LuaInterface;

/// <summary>
/// Does the host's part: creates the Lua state, binds Admob and runs the game's Lua script, named
/// by the first argument, from LuaConst.luaDir.
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        LuaState state = new LuaState();
        admob_AdmobWrap.Register(state);
        // The game's own bindings of these types are not part of this code.
        state["adProperties"] = new AdProperties();
        state["adSize"] = new AdSize();
        try
        {
            state.DoFile(args.Length > 0 ? args[0] : "Main.lua");
            return 0;
        }
        catch (Exception e)
        {
            Console.Error.WriteLine(e.Message);
            return 1;
        }
    }
}
