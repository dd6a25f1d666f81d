// The stand-in device's commands: screen, tap N, click NAME, back. Each runs on the main thread,
// and the device waits until nothing is pending before it takes the next one.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Gms.Ads;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using MvvmCross.Binding.Droid.Views;

namespace AndroidDevice
{
    public static class DeviceConsole
    {
        public const string Usage = "usage: screen | tap N | click NAME | back | quit";

        public static void Execute(string line)
        {
            var words = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
            var command = words.FirstOrDefault();
            if (command == "screen" && words.Length == 1)
                Looper.MainLooper.Run(Screen);
            else if (command == "tap" && words.Length == 2 && int.TryParse(words[1], out var item))
                Looper.MainLooper.Run(() => Tap(item));
            else if (command == "click" && words.Length == 2)
                Looper.MainLooper.Run(() => Click(words[1]));
            else if (command == "back" && words.Length == 1)
                Looper.MainLooper.Run(() => Device.Top?.Finish());
            else
                Device.Print(Usage);
        }

        private static IEnumerable<View> All(View view)
            => new[] { view }.Concat(view is ViewGroup group ? group.Children.SelectMany(All) : Enumerable.Empty<View>());

        private static IEnumerable<View> TopViews()
            => Device.Top?.ContentView == null ? Enumerable.Empty<View>() : All(Device.Top.ContentView);

        private static void Tap(int item)
        {
            var list = TopViews().OfType<MvxListView>().FirstOrDefault();
            var count = list?.ItemsSource?.Cast<object>().Count() ?? 0;
            if (item < 1 || item > count)
                Device.Print("no list item " + item);
            else
                list.PerformItemClick(item - 1);
        }

        private static void Click(string name)
        {
            var view = TopViews().FirstOrDefault(v => v.Id != 0 && Device.ResourceName("Id", v.Id) == name);
            if (view == null)
                Device.Print("no view " + name);
            else if (view.Visibility != ViewStates.Visible)
                Device.Print("view " + name + " is not visible");
            else
                view.PerformClick();
        }

        private static void Screen()
        {
            if (Device.Top == null)
            {
                Device.Print("(no activity)");
                return;
            }
            Device.Print("== " + Device.Label(Device.Top) + " ==");
            if (Device.Top.ContentView != null)
                Show(Device.Top.ContentView, "");
        }

        private static string Describe(View view)
        {
            var text = view switch
            {
                TextView t => "\"" + t.Text + "\"",
                MvxImageView i => "image " + i.ImageUrl,
                ImageView i => i.Drawable,
                WebView w => "url " + w.Url,
                AdView a => "ad " + a.AdUnitId,
                _ => null
            };
            return (view.Id != 0 ? Device.ResourceName("Id", view.Id) + " " : "") + text
                + (view.Visibility != ViewStates.Visible ? " (" + view.Visibility.ToString().ToLowerInvariant() + ")" : "");
        }

        private static void Show(View view, string indent)
        {
            Device.Print((indent + view.GetType().Name + " " + Describe(view)).TrimEnd());
            if (view is MvxListView list)
            {
                var number = 1;
                foreach (var item in list.Children)
                    Device.Print(indent + "  " + number++ + ". " + string.Join("  ", All(item).Select(Describe).Where(d => d.Trim().Length > 0)));
            }
            else if (view is ViewGroup group)
                foreach (var child in group.Children)
                    Show(child, indent + "  ");
        }
    }
}
