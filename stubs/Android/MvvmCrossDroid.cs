// Stand-in for MvvmCross's Android layer (MvvmCross.Droid.*, MvvmCross.Binding.*): setup, the
// splash screen and view-model activities, the view presenter, bindings and the bindable views.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Input;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using MvvmCross.Core.ViewModels;
using MvvmCross.Core.Views;
using MvvmCross.Droid.Platform;
using MvvmCross.Droid.Views;
using MvvmCross.Platform;
using MvvmCross.Platform.IoC;
using MvvmCross.Platform.Platform;
using MvvmCross.Platform.Plugins;

namespace MvvmCross.Droid.Platform
{
    public abstract class MvxAndroidSetup
    {
        protected MvxAndroidSetup(Context applicationContext)
        {
            ApplicationContext = applicationContext;
        }

        protected Context ApplicationContext { get; }

        protected abstract IMvxApplication CreateApp();

        protected virtual IMvxTrace CreateDebugTrace() => null;

        /// <summary>
        /// A fresh container, the trace, the presenter, the app assembly's plugin bootstraps, then
        /// the app and its Initialize().
        /// </summary>
        public void Initialize()
        {
            MvxSimpleIoCContainer.Initialize();
            var trace = CreateDebugTrace();
            if (trace != null)
                Mvx.RegisterSingleton(trace);
            Mvx.RegisterSingleton<IMvxViewPresenter>(new MvxAndroidViewPresenter(GetType().Assembly));
            foreach (var bootstrap in GetType().Assembly.GetTypes().Where(t => !t.IsAbstract && typeof(IMvxBootstrapAction).IsAssignableFrom(t)))
                ((IMvxBootstrapAction)Activator.CreateInstance(bootstrap)).Run();
            var app = CreateApp();
            Mvx.RegisterSingleton(app);
            app.Initialize();
        }
    }
}

namespace MvvmCross.Droid.Views
{
    /// <summary>Starts the activity named after the view model without "Model" (FirstViewModel: FirstView).</summary>
    public class MvxAndroidViewPresenter : IMvxViewPresenter
    {
        private readonly Assembly _views;

        public MvxAndroidViewPresenter(Assembly views)
        {
            _views = views;
        }

        public void Show(Type viewModelType)
        {
            var viewName = viewModelType.Name.Substring(0, viewModelType.Name.Length - "Model".Length);
            Device.StartActivity(_views.GetTypes().First(t => t.Name == viewName && typeof(Activity).IsAssignableFrom(t)));
        }
    }

    public class MvxActivity : Activity
    {
        public MvxViewModel ViewModel { get; set; }

        /// <summary>Creates the view model named after this activity through the container, then calls its Init().</summary>
        protected internal override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            var viewModelType = Mvx.Resolve<IMvxApplication>().GetType().Assembly.GetTypes()
                .First(t => t.Name == GetType().Name + "Model" && typeof(MvxViewModel).IsAssignableFrom(t));
            ViewModel = (MvxViewModel)Mvx.IocConstruct(viewModelType);
            // This stub calls only a parameterless Init and never Start. MvvmCross, by contrast,
            // passes navigation parameters to Init and then calls Start on the view model.
            viewModelType.GetMethod("Init", Type.EmptyTypes)?.Invoke(ViewModel, null);
        }

        public override void SetContentView(int layoutResID) => SetContentView(LayoutInflater.Inflate(layoutResID, ViewModel));
    }

    /// <summary>Shows its layout, builds and initializes the app's setup, then shows the app start.</summary>
    public class MvxSplashScreenActivity : Activity
    {
        private readonly int _resourceId;

        protected MvxSplashScreenActivity(int resourceId)
        {
            _resourceId = resourceId;
        }

        protected internal override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(_resourceId);
            // This stub builds the setup and starts the app synchronously inside OnCreate.
            // MvvmCross's splash screen runs the setup's initialization in the background and
            // starts the app when that finishes.
            var setupType = GetType().Assembly.GetTypes().First(t => typeof(MvxAndroidSetup).IsAssignableFrom(t));
            ((MvxAndroidSetup)Activator.CreateInstance(setupType, ApplicationContext)).Initialize();
            Mvx.Resolve<IMvxAppStart>().Start();
        }
    }
}

namespace MvvmCross.Binding
{
    /// <summary>Binds target properties to source properties and follows the source's PropertyChanged.</summary>
    public static class MvxBinder
    {
        /// <summary>Applies a description such as "ItemsSource Items; ItemClick SelectCommand".</summary>
        public static void Apply(object target, string description, object source)
        {
            foreach (var part in description.Split(';', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
            {
                var words = part.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
                Bind(target, words[0], source, words[1]);
            }
        }

        public static void Bind(object target, string targetName, object source, string sourceName)
        {
            var sourceProperty = source.GetType().GetProperty(sourceName);
            // This stub runs the command on click but never enables or disables the view.
            // MvvmCross's click binding also follows CanExecuteChanged to update the view's
            // Enabled state.
            if (targetName == "Click")
            {
                ((View)target).Click += (sender, e) =>
                {
                    if (sourceProperty.GetValue(source) is ICommand command && command.CanExecute(null))
                        command.Execute(null);
                };
                return;
            }
            var targetProperty = target.GetType().GetProperty(targetName);
            // In this stub, bindings flow only from source to target. By default, MvvmCross also
            // writes user changes back, such as an EditText's Text or a CompoundButton's Checked.
            void Update() => targetProperty.SetValue(target, sourceProperty.GetValue(source));
            Update();
            if (source is INotifyPropertyChanged notifier)
                notifier.PropertyChanged += (sender, e) => { if (e.PropertyName == sourceName) Update(); };
        }
    }
}

namespace MvvmCross.Binding.BindingContext
{
    public class MvxTaskBasedBindingContext : IDisposable
    {
        public void Dispose() { }
    }

    public static class MvxBindingContextOwnerExtensions
    {
        public static MvxFluentBindingDescriptionSet<TOwningTarget, TSource> CreateBindingSet<TOwningTarget, TSource>(this TOwningTarget owner)
            where TOwningTarget : MvxActivity
            => new MvxFluentBindingDescriptionSet<TOwningTarget, TSource>(owner.ViewModel);
    }

    public class MvxFluentBindingDescriptionSet<TOwningTarget, TSource>
    {
        private readonly object _source;
        private readonly List<Action<object>> _bindings = new List<Action<object>>();

        internal MvxFluentBindingDescriptionSet(object source)
        {
            _source = source;
        }

        public MvxFluentBindingDescription<TChildTarget, TSource> Bind<TChildTarget>(TChildTarget childTarget)
        {
            var description = new MvxFluentBindingDescription<TChildTarget, TSource>();
            _bindings.Add(source => MvxBinder.Bind(childTarget, description.TargetName, source, description.SourceName));
            return description;
        }

        public void Apply() => _bindings.ForEach(bind => bind(_source));
    }

    public class MvxFluentBindingDescription<TTarget, TSource>
    {
        internal string TargetName, SourceName;

        private static string Name(LambdaExpression property)
            => ((MemberExpression)(property.Body is UnaryExpression convert ? convert.Operand : property.Body)).Member.Name;

        public MvxFluentBindingDescription<TTarget, TSource> For(Expression<Func<TTarget, object>> targetProperty)
        {
            TargetName = Name(targetProperty);
            return this;
        }

        public MvxFluentBindingDescription<TTarget, TSource> To(Expression<Func<TSource, object>> sourceProperty)
        {
            SourceName = Name(sourceProperty);
            return this;
        }
    }
}

namespace MvvmCross.Binding.Droid.Views
{
    /// <summary>Inflates its item template once per item, bound to that item.</summary>
    public class MvxListView : ViewGroup
    {
        private IEnumerable _itemsSource;

        public MvxListView(Context context) : base(context) { }

        public int ItemTemplateId { get; set; }

        public ICommand ItemClick { get; set; }

        public IEnumerable ItemsSource
        {
            get => _itemsSource;
            // This stub re-inflates every item only when the property is set, ignoring
            // INotifyCollectionChanged. MvvmCross's adapter follows collection changes and
            // recycles item views.
            set
            {
                _itemsSource = value;
                RemoveAllViews();
                foreach (var item in value ?? Array.Empty<object>())
                    AddView(LayoutInflater.Inflate(ItemTemplateId, item));
            }
        }

        public void PerformItemClick(int position)
        {
            var item = ItemsSource.Cast<object>().ElementAt(position);
            if (ItemClick != null && ItemClick.CanExecute(item))
                ItemClick.Execute(item);
        }
    }

    public class MvxImageView : ImageView
    {
        public MvxImageView(Context context) : base(context) { }

        /// <summary>
        /// This stub only stores the URL, unlike MvvmCross, which downloads the image and displays
        /// it.
        /// </summary>
        public string ImageUrl { get; set; }
    }
}

namespace MvvmCross.Binding.Droid
{
    public partial class Resource
    {
        public partial class Attribute
        {
            public static int MvxBind, MvxDropDownItemTemplate, MvxGroupItemTemplate, MvxItemTemplate, MvxLang, MvxSource, MvxTemplate;
        }

        public partial class Id
        {
            public static int MvvmCrossTagId, MvxBindingTagUnique;
        }

        public partial class Styleable
        {
            public static int[] MvxBinding, MvxControl, MvxExpandableListView, MvxImageView, MvxListView;
            public static int MvxBinding_MvxBind, MvxBinding_MvxLang, MvxControl_MvxTemplate, MvxExpandableListView_MvxGroupItemTemplate;
            public static int MvxImageView_MvxSource, MvxListView_MvxDropDownItemTemplate, MvxListView_MvxItemTemplate;
        }
    }
}
