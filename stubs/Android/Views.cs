// Stand-in for Android's views and widgets (Android.Views, Android.Widget, Android.Webkit) and the
// layout inflater, which builds views from Resources/layout/<name>.axml in the build output and
// applies each local:MvxBind to the given binding context.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Widget;
using MvvmCross.Binding;
using MvvmCross.Binding.Droid.Views;

namespace Android.Views
{
    public enum ViewStates { Visible, Invisible, Gone }

    public class View
    {
        public View(Context context) { }

        public int Id { get; set; }
        public ViewStates Visibility { get; set; }
        public string ContentDescription { get; set; }

        public event EventHandler Click;

        public bool PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null;
        }

        public virtual View FindViewById(int id) => Id == id ? this : null;
    }

    public class ViewGroup : View
    {
        private readonly List<View> _children = new List<View>();

        public ViewGroup(Context context) : base(context) { }

        public IReadOnlyList<View> Children => _children;

        /// <summary>
        /// This stub does not track the child's parent, so the same view can be added twice. On
        /// Android, AddView throws when the child already has a parent.
        /// </summary>
        public void AddView(View child) => _children.Add(child);

        public void RemoveAllViews() => _children.Clear();

        public override View FindViewById(int id)
            => base.FindViewById(id) ?? _children.Select(c => c.FindViewById(id)).FirstOrDefault(v => v != null);
    }

    public static class LayoutInflater
    {
        public static View Inflate(int layoutId, object bindingContext)
            => Build(XElement.Load(Device.ResourceFile("layout", Device.ResourceName("Layout", layoutId) + ".axml")), bindingContext);

        private static View Build(XElement element, object bindingContext)
        {
            var name = element.Name.LocalName;
            // This stub matches the element name only against view types in the stub assembly and
            // throws for any other. Android also resolves fully qualified custom view classes from
            // the app.
            var type = typeof(View).Assembly.GetTypes().First(t => typeof(View).IsAssignableFrom(t) && (t.FullName == name || t.Name == name));
            var view = (View)Activator.CreateInstance(type, Application.Context);
            string binding = null;
            foreach (var attribute in element.Attributes())
            {
                var value = attribute.Value;
                var resource = value.Substring(value.IndexOf('/') + 1);
                switch (attribute.Name.LocalName)
                {
                    case "id": view.Id = Device.ResourceId("Id", resource); break;
                    case "text": ((TextView)view).Text = Device.Text(value); break;
                    case "src": ((ImageView)view).Drawable = value; break;
                    case "visibility": view.Visibility = Enum.Parse<ViewStates>(value, true); break;
                    case "MvxItemTemplate": ((MvxListView)view).ItemTemplateId = Device.ResourceId("Layout", resource); break;
                    case "MvxBind": binding = value; break;
                }
            }
            foreach (var child in element.Elements())
                ((ViewGroup)view).AddView(Build(child, bindingContext));
            if (binding != null && bindingContext != null)
                MvxBinder.Apply(view, binding, bindingContext);
            return view;
        }
    }
}

namespace Android.Widget
{
    using Android.Views;

    public enum ToastLength { Short, Long }

    public class Toast
    {
        private readonly string _text;

        private Toast(string text) { _text = text; }

        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);

        public void Show() => Device.Print("[toast] " + _text);
    }

    public class TextView : View
    {
        private string _text;

        public TextView(Context context) : base(context) { }

        public string Text
        {
            get => _text;
            set { _text = value; TextChanged?.Invoke(this, EventArgs.Empty); }
        }

        public string Hint { get; set; }

        public event EventHandler TextChanged;
    }

    public class CheckedTextView : TextView
    {
        public CheckedTextView(Context context) : base(context) { }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }
    }

    public class CompoundButton : Button
    {
        private bool _checked;

        public CompoundButton(Context context) : base(context) { }

        public bool Checked
        {
            get => _checked;
            // This stub raises CheckedChange on every set, including one with an unchanged value.
            // On Android, the listener fires only when the checked state actually changes.
            set { _checked = value; CheckedChange?.Invoke(this, EventArgs.Empty); }
        }

        public event EventHandler CheckedChange;
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context) { }
    }

    public class Switch : CompoundButton
    {
        public Switch(Context context) : base(context) { }
    }

    public class SeekBar : View
    {
        private int _progress;

        public SeekBar(Context context) : base(context) { }

        public int Progress
        {
            get => _progress;
            // This stub stores any value and always raises ProgressChanged. On Android, progress
            // is clamped between 0 and the bar's maximum, and listeners are notified only on a
            // change.
            set { _progress = value; ProgressChanged?.Invoke(this, EventArgs.Empty); }
        }

        public event EventHandler ProgressChanged;
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }

        /// <summary>The drawable reference the layout gives, such as "@drawable/refresh".</summary>
        public string Drawable { get; set; }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
    }
}

namespace Android.Webkit
{
    public class WebSettings
    {
        public bool JavaScriptEnabled { get; set; }
        public bool DomStorageEnabled { get; set; }
    }

    public class WebViewClient { }

    public class WebView : Android.Views.View
    {
        public WebView(Context context) : base(context) { }

        public WebSettings Settings { get; } = new WebSettings();

        public string Url { get; private set; }

        public void SetWebViewClient(WebViewClient client) { }

        public void LoadUrl(string url)
        {
            Url = url;
            Device.Print("[web] " + url);
        }
    }
}
