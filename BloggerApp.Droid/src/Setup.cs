/*
 * Sets up the Android side of the MvvmCross app. The framework constructs Setup with the
 * application context. It then calls CreateApp, which registers platform services and configures
 * the store-rating prompt before returning the shared Core App, and CreateDebugTrace, which
 * supplies the trace sink. LinkerPleaseInclude only touches widget events and properties, so that
 * a linked build keeps members that bindings reach by reflection. DebugTrace accepts trace calls
 * and writes nothing.
 */
using Android.Content;

using MvvmCross.Platform;

using MvvmCross.Plugins.Messenger;
using MvvmCross.Platform.Platform;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Droid.Platform;
using MvvmCross.Core.ViewModels;
using BloggerApp.Droid.Utility;
using System;
using BloggerApp.Core;

using Android.Content.PM;
using MvvmCross.Platform.IoC;

namespace BloggerApp.Droid
{
    public class Setup : MvxAndroidSetup
    {
        public Setup(Context applicationContext)
            : base(applicationContext)
        {
        }

        /// <summary>
        /// The registrations happen before the App is returned, so Core code can resolve
        /// IBAHelperService and ISQLite through Mvx. Each is registered as a singleton from a
        /// factory lambda, so every resolver receives the same MaHelperDroid or Droid_SQLite
        /// instance.
        /// </summary>
        protected override IMvxApplication CreateApp()
        {
            Mvx.RegisterSingleton<Core.IBAHelperService>(() => { return new MaHelperDroid(); });

            Mvx.RegisterSingleton<ISQLite>(() => { return new Droid_SQLite(); });
            // Prompt settings: TimeUntilPrompt is 60 seconds and UsesUntilPrompt is 0.
            // RemindLaterTimeToWait is TimeSpan(0, 0, 120), which is 120 seconds, so it matches
            // the two minutes promised by RemindLaterButtonText.
            AuditApp.Android.AndroidPlaystoreAudit.Instance.TimeUntilPrompt = new TimeSpan(0, 0, 60);
            AuditApp.Android.AndroidPlaystoreAudit.Instance.UsesUntilPrompt = 0;
            AuditApp.Android.AndroidPlaystoreAudit.Instance.RemindLaterButtonText = "Remind me in 2 minutes";
            AuditApp.Android.AndroidPlaystoreAudit.Instance.RemindLaterTimeToWait = new TimeSpan(0, 0, 120);
            
            return new BloggerApp.Core.App();

        }


        /// <summary>
        /// Framework trace output goes to DebugTrace, whose overloads all return without writing
        /// anything, so trace messages are dropped.
        /// </summary>
        protected override MvvmCross.Platform.Platform.IMvxTrace CreateDebugTrace()
        {
            return new BloggerApp.Droid.DebugTrace();
        }
    }

    /// <summary>
    /// None of these methods is called from the shown code. Each one subscribes to an event or
    /// reads and writes a property, so that a linking build keeps those members for MvvmCross
    /// bindings, which reach them only by reflection.
    /// </summary>
    public class LinkerPleaseInclude
    {
        public void Include(Android.Widget.Button button)
        {
            button.Click += (s, e) => { button.Text = button.Text + ""; };
        }

        public void Include(Android.Widget.CheckBox checkBox)
        {
            checkBox.CheckedChange += (sender, args) =>
            {
                checkBox.Checked = !checkBox.Checked;
            };
        }

        public void Include(Android.Widget.Switch @switch)
        {
            @switch.CheckedChange += (sender, args) =>
            {
                @switch.Checked = !@switch.Checked;
            };
        }

        public void Include(Android.Views.View view)
        {
            view.Click += (s, e) => { view.ContentDescription = view.ContentDescription + ""; };
        }

        public void Include(Android.Widget.TextView text)
        {
            text.TextChanged += (sender, args) => { text.Text = "" + text.Text; };
            text.Hint = "" + text.Hint;
        }

        public void Include(Android.Widget.CheckedTextView text)
        {
            text.TextChanged += (sender, args) => { text.Text = "" + text.Text; };
            text.Hint = "" + text.Hint;
        }

        public void Include(Android.Widget.CompoundButton cb)
        {
            cb.CheckedChange += (sender, args) =>
            {
                cb.Checked = !cb.Checked;
            };
        }

        public void Include(Android.Widget.SeekBar sb)
        {
            sb.ProgressChanged += (sender, args) =>
            {
                sb.Progress = sb.Progress + 1;
            };
        }

        public void Include(Android.App.Activity act)
        {
            act.Title = act.Title + "";
        }

        /// <summary>
        /// Reading every NotifyCollectionChangedEventArgs property keeps them all referenced for
        /// collection bindings.
        /// </summary>
        public void Include(System.Collections.Specialized.INotifyCollectionChanged changed)
        {
            changed.CollectionChanged += (s, e) =>
            {
                var test = string.Format("{0}{1}{2}{3}{4}",
                            e.Action, e.NewItems, e.NewStartingIndex, e.OldItems,
                            e.OldStartingIndex);
            };
        }

        public void Include(System.Windows.Input.ICommand command)
        {
            command.CanExecuteChanged += (s, e) =>
            {
                if (command.CanExecute(null))
                {
                    command.Execute(null);
                }
            };
        }

        /// <summary>
        /// Referencing the parameterless MvxPropertyInjector constructor keeps it in a linked
        /// build.
        /// </summary>
        public void Include(MvvmCross.Platform.IoC.MvxPropertyInjector injector)
        {
            injector = new MvxPropertyInjector();
        }

        public void Include(System.ComponentModel.INotifyPropertyChanged changed)
        {
            changed.PropertyChanged += (sender, e) =>
            {
                var test = e.PropertyName;
            };
        }

        public void Include(MvxTaskBasedBindingContext context)
        {
            context.Dispose();
            var c = new MvxTaskBasedBindingContext();
            c.Dispose();
        }
    }

    public class DebugTrace : IMvxTrace
    {
        /// <summary>
        /// The Func overload never invokes message, so the text is never built.
        /// </summary>
        public void Trace(MvxTraceLevel level, string tag, Func<string> message)
        {
        }

        public void Trace(MvxTraceLevel level, string tag, string message)
        {
        }

        public void Trace(MvxTraceLevel level, string tag, string message, params object[] args)
        {
            try
            {
            }
            catch (FormatException)
            {
                Trace(MvxTraceLevel.Error, tag, "Exception during trace of {0} {1}", level, message);
            }
        }
    }
}
