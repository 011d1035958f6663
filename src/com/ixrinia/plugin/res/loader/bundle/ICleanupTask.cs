using UnityEngine;

namespace com.ixrinia.plugin.res.loader.bundle
{
    /// <summary>
    /// Cleanup任务接口
    /// </summary>
    internal interface ICleanupTask
    {
        /// <summary>
        /// Called before the first TickCleanup, so each job is bound to the loader it works for
        /// before it is ticked; the loader is passed in, not owned.
        /// </summary>
        void SetResourceLoader(ResourceLoader resourceLoader);

        /// <summary>
        /// Cleanup 任务Tick调用
        /// </summary>
        /// <param name="uDeltaTimeMS">ms为单位的距离上次调用的时间</param>
        /// <returns>返回值代表任务是否完成；任务未完成会被顺延到下一帧执行。</returns>
        bool TickCleanup(uint uDeltaTimeMS);

        /// <summary>
        /// Cleanup结束调用
        /// </summary>
        void Cleanup();

        /// <summary>
        /// 从AssetMgr中移除,并回收
        /// </summary>
        void Release();
    }
}
