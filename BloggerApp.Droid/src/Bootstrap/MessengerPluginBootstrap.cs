/*
 * Ties the MvvmCross messenger plugin loader into Android setup.
 */
using MvvmCross.Platform.Plugins;

namespace BloggerApp.Droid.Bootstrap
{
    public class MessengerPluginBootstrap
        : MvxPluginBootstrapAction<MvvmCross.Plugins.Messenger.PluginLoader>
    {
    }
}
