/*
 * Ties the MvvmCross file plugin loader into Android setup.
 */
using MvvmCross.Platform.Plugins;

namespace BloggerApp.Droid.Bootstrap
{
    public class FilePluginBootstrap
        : MvxPluginBootstrapAction<MvvmCross.Plugins.File.PluginLoader>
    {
    }
}
