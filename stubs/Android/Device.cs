// Stand-in for the Android device itself: the app's private folder, its activity stack, the app's
// resources in the build output, and the output of toasts, dialogs, ads, web views and vibration.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.OS;

namespace Android.App
{
    public static class Device
    {
        private static readonly object PrintLock = new object();
        private static readonly List<Activity> Stack = new List<Activity>();
        internal static readonly Dictionary<string, Dictionary<string, string>> Preferences = new Dictionary<string, Dictionary<string, string>>();

        public static TextWriter Out { get; set; } = Console.Out;

        public static Assembly App { get; private set; }

        /// <summary>The app's generated Resource class.</summary>
        public static Type Resources { get; private set; }

        public static Activity Top => Stack.LastOrDefault();

        /// <summary>
        /// Gives the app its private folder (HOME, with Documents in it), then starts its
        /// MainLauncher activity on a new main thread and waits until nothing is pending.
        /// </summary>
        public static void Start(Assembly app, string dataDir)
        {
            dataDir = Path.GetFullPath(dataDir);
            Directory.CreateDirectory(Path.Combine(dataDir, "Documents"));
            Environment.SetEnvironmentVariable("HOME", dataDir);
            App = app;
            Resources = app.GetTypes().First(t => t.Name == "Resource" && t.GetMethod("UpdateIdValues") != null);
            Stack.Clear();
            Preferences.Clear();
            AuditApp.Android.AndroidPlaystoreAudit.Reset();
            Application.Context = new Application();
            Looper.Prepare();
            Looper.MainLooper.Run(() =>
            {
                Runtime.ResourceIdManager.UpdateIdValues();
                StartActivity(app.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true));
            });
        }

        public static void Print(string line)
        {
            lock (PrintLock)
                Out.WriteLine(line);
        }

        /// <summary>Queues the start, as Android does: the new activity is created after the caller returns.</summary>
        public static void StartActivity(Type activityType) => Looper.MainLooper.Post(() =>
        {
            var previous = Top;
            previous?.OnPause();
            var activity = (Activity)Activator.CreateInstance(activityType);
            Stack.Add(activity);
            if (previous != null && previous.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true)
                Stack.Remove(previous);
            activity.OnCreate(null);
            activity.OnResume();
        });

        internal static void Finish(Activity activity)
        {
            var wasTop = activity == Top;
            if (wasTop)
                activity.OnPause();
            if (Stack.Remove(activity) && wasTop)
                Top?.OnResume();
        }

        private static Type ResourceClass(string kind) => Resources.GetNestedType(kind);

        public static string ResourceName(string kind, int id)
            => ResourceClass(kind).GetFields().FirstOrDefault(f => f.IsLiteral && (int)f.GetRawConstantValue() == id)?.Name;

        public static int ResourceId(string kind, string name)
            => (int)(ResourceClass(kind).GetField(name) ?? throw new InvalidOperationException("No resource " + kind + "." + name)).GetRawConstantValue();

        public static string ResourceFile(params string[] parts)
            => Path.Combine(new[] { AppContext.BaseDirectory, "Resources" }.Concat(parts).ToArray());

        /// <summary>Resolves "@string/name" from Resources/values/Strings.xml; other text is returned as it is.</summary>
        public static string Text(string value)
        {
            if (value == null || !value.StartsWith("@string/"))
                return value;
            return XElement.Load(ResourceFile("values", "Strings.xml")).Elements("string")
                .First(e => (string)e.Attribute("name") == value.Substring(8)).Value;
        }

        public static string Label(Activity activity) => Text(activity.GetType().GetCustomAttribute<ActivityAttribute>()?.Label);
    }
}
