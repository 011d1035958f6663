namespace com.ixrinia.plugin.res.loader.bundle
{
    /// <summary>
    /// The resource loader that a cleanup task is bound to through ICleanupTask.SetResourceLoader.
    /// </summary>
    internal class ResourceLoader
    {
    }
}
