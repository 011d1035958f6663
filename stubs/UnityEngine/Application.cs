// Stand-in for the Unity engine's Application class: only the two folders that LuaConst reads.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        /// <summary>
        /// The Assets folder under the current directory, as in the editor, whose working
        /// directory is the project folder.
        /// </summary>
        public static string dataPath
        {
            get { return Path.Combine(Directory.GetCurrentDirectory(), "Assets").Replace('\\', '/'); }
        }

        public static string persistentDataPath
        {
            get { return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create).Replace('\\', '/'); }
        }
    }
}
