/*
 * Ties the MvvmCross download cache plugin loader into Android setup.
 */
using MvvmCross.Platform.Plugins;

namespace BloggerApp.Droid.Bootstrap
{
    public class DownloadCachePluginBootstrap
        : MvxPluginBootstrapAction<MvvmCross.Plugins.DownloadCache.PluginLoader>
    {
    }
}
