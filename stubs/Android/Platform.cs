// Stand-in for the Android platform classes the app calls (Android.App, Android.Content, Android.OS,
// Android.Runtime): activities and their lifecycle, the application context, dialogs, shared
// preferences, the vibrator and the main thread's looper. Output goes through Device.Print.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool NoHistory { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
    }

    public class Application : Context
    {
        public static Context Context { get; internal set; }
    }

    public class Activity : Context
    {
        public string Title { get; set; }

        public View ContentView { get; private set; }

        public Context ApplicationContext => Application.Context;

        protected internal virtual void OnCreate(Bundle savedInstanceState) { }

        protected internal virtual void OnResume() { }

        protected internal virtual void OnPause() { }

        public virtual void SetContentView(int layoutResID) => SetContentView(LayoutInflater.Inflate(layoutResID, null));

        public void SetContentView(View view) => ContentView = view;

        public View FindViewById(int id) => ContentView?.FindViewById(id);

        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        /// <summary>
        /// In this stub, finishing happens at once: OnPause runs and the activity below resumes
        /// inside the call. On Android, finish is asynchronous and the lifecycle calls come later.
        /// </summary>
        public void Finish() => Device.Finish(this);
    }

    public class Dialog
    {
        public virtual void Show() { }
    }

    public class AlertDialog : Dialog
    {
        private readonly string _title, _message;

        private AlertDialog(string title, string message)
        {
            _title = title;
            _message = message;
        }

        public override void Show() => Device.Print("[dialog] " + _title + ": " + _message);

        public class Builder
        {
            private string _title, _message;

            public Builder(Context context) { }

            public Builder SetTitle(string title) { _title = title; return this; }

            public Builder SetMessage(string message) { _message = message; return this; }

            /// <summary>
            /// This stub ignores the button text and handler, so the dialog has no button. On
            /// Android, this adds a negative button whose click calls the handler.
            /// </summary>
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => this;

            public AlertDialog Create() => new AlertDialog(_title, _message);
        }
    }
}

namespace Android.Content
{
    public class Context
    {
        public const string VibratorService = "vibrator";

        public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            lock (Device.Preferences)
            {
                if (!Device.Preferences.TryGetValue(name, out var preferences))
                    Device.Preferences[name] = preferences = new Dictionary<string, string>();
                return new SharedPreferences(preferences);
            }
        }

        /// <summary>
        /// This stub returns null for every name except the vibrator and gives a new Vibrator each
        /// call. Android returns the other system services as well.
        /// </summary>
        public object GetSystemService(string name) => name == VibratorService ? new Vibrator() : null;
    }

    public interface ISharedPreferences
    {
        string GetString(string key, string defValue);
    }

    internal class SharedPreferences : ISharedPreferences
    {
        private readonly Dictionary<string, string> _values;

        internal SharedPreferences(Dictionary<string, string> values) { _values = values; }

        public string GetString(string key, string defValue)
        {
            lock (_values)
                return _values.TryGetValue(key, out var value) ? value : defValue;
        }
    }

    public enum FileCreationMode { Private }

    public class DialogClickEventArgs : EventArgs { }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation { Unspecified, Portrait }
}

namespace Android.OS
{
    public class Bundle { }

    public class Vibrator
    {
        public void Vibrate(long milliseconds) => Device.Print("[vibrate] " + milliseconds);
    }

    /// <summary>
    /// The main thread and its queue. Lifecycle calls, commands and async continuations run here;
    /// pending counts queued work, the running item and unfinished async void operations.
    /// </summary>
    public sealed class Looper : SynchronizationContext
    {
        private readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();
        private readonly object _gate = new object();
        private int _pending;

        public static Looper MainLooper { get; private set; }

        internal static void Prepare()
        {
            MainLooper = new Looper();
            new Thread(MainLooper.Loop) { IsBackground = true, Name = "main" }.Start();
        }

        private void Loop()
        {
            SetSynchronizationContext(this);
            foreach (var action in _queue.GetConsumingEnumerable())
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    // In this stub, an uncaught exception is printed and the loop goes on with the
                    // next item. On Android, an uncaught exception on the main thread ends the
                    // process.
                    Device.Print("[crash] " + e.GetBaseException().Message);
                }
                OperationCompleted();
            }
        }

        public void Post(Action action)
        {
            OperationStarted();
            _queue.Add(action);
        }

        public override void Post(SendOrPostCallback d, object state) => Post(() => d(state));

        public override SynchronizationContext CreateCopy() => this;

        public override void OperationStarted()
        {
            lock (_gate)
                _pending++;
        }

        public override void OperationCompleted()
        {
            lock (_gate)
                if (--_pending == 0)
                    Monitor.PulseAll(_gate);
        }

        /// <summary>Runs the action on the main thread and waits until nothing is pending.</summary>
        public void Run(Action action)
        {
            Post(action);
            lock (_gate)
                while (_pending > 0)
                    Monitor.Wait(_gate);
        }
    }
}

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        /// <summary>Hands the app's resource ids to the libraries, as the runtime does at start.</summary>
        public static void UpdateIdValues()
            => Device.Resources?.GetMethod("UpdateIdValues")?.Invoke(null, null);
    }
}
