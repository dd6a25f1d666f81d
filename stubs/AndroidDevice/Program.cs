// The stand-in device, a console program: starts the app's MainLauncher activity on the Android
// stand-in with the app's private folder (--data DIR, default device-data/), then takes commands
// on standard input until quit or the end of input.
using System;
using Android.App;

namespace AndroidDevice
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var dataDir = "device-data";
            for (var i = 0; i + 1 < args.Length; i++)
                if (args[i] == "--data")
                    dataDir = args[++i];
            Device.Start(typeof(BloggerApp.Droid.SplashScreen).Assembly, dataDir);
            string line;
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
                DeviceConsole.Execute(line);
        }
    }
}
