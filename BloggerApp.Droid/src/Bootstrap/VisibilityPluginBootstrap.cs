/*
 * Ties the MvvmCross visibility plugin loader into Android setup.
 */
using MvvmCross.Platform.Plugins;

namespace BloggerApp.Droid.Bootstrap
{
    public class VisibilityPluginBootstrap
        : MvxPluginBootstrapAction<MvvmCross.Plugins.Visibility.PluginLoader>
    {
    }
}
