// Stand-in for MvvmCross's plugin bootstrapping and tracing (MvvmCross.Platform), and plain
// stand-ins for the DownloadCache, File and Visibility plugins, which register nothing the app resolves.
using System;
using MvvmCross.Platform.Plugins;

namespace MvvmCross.Platform.Plugins
{
    public interface IMvxPluginLoader
    {
        void EnsureLoaded();
    }

    public interface IMvxBootstrapAction
    {
        void Run();
    }

    public class MvxPluginBootstrapAction<TPlugin> : IMvxBootstrapAction where TPlugin : IMvxPluginLoader, new()
    {
        public virtual void Run() => new TPlugin().EnsureLoaded();
    }
}

namespace MvvmCross.Platform.Platform
{
    public enum MvxTraceLevel
    {
        Diagnostic,
        Warning,
        Error
    }

    public interface IMvxTrace
    {
        void Trace(MvxTraceLevel level, string tag, Func<string> message);
        void Trace(MvxTraceLevel level, string tag, string message);
        void Trace(MvxTraceLevel level, string tag, string message, params object[] args);
    }
}

namespace MvvmCross.Plugins.DownloadCache
{
    public class PluginLoader : IMvxPluginLoader
    {
        public void EnsureLoaded() { }
    }
}

namespace MvvmCross.Plugins.File
{
    public class PluginLoader : IMvxPluginLoader
    {
        public void EnsureLoaded() { }
    }
}

namespace MvvmCross.Plugins.Visibility
{
    public class PluginLoader : IMvxPluginLoader
    {
        public void EnsureLoaded() { }
    }
}
