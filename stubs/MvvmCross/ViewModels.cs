// Stand-in for MvvmCross's core view-model layer (MvvmCross.Core): application, app start, view
// models with change notification and navigation, and commands.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using MvvmCross.Core.Views;
using MvvmCross.Platform;

namespace MvvmCross.Core.Views
{
    /// <summary>Shows the view of a view model; the platform layer registers it.</summary>
    public interface IMvxViewPresenter
    {
        void Show(Type viewModelType);
    }
}

namespace MvvmCross.Core.ViewModels
{
    public interface IMvxApplication
    {
        void Initialize();
    }

    public interface IMvxAppStart
    {
        void Start();
    }

    public class MvxAppStart<TViewModel> : IMvxAppStart where TViewModel : MvxViewModel
    {
        public void Start() => Mvx.Resolve<IMvxViewPresenter>().Show(typeof(TViewModel));
    }

    public class MvxApplication : IMvxApplication
    {
        public virtual void Initialize()
        {
        }

        /// <summary>The concrete classes of the application's assembly that have a public constructor.</summary>
        protected IEnumerable<Type> CreatableTypes()
            => GetType().Assembly.GetTypes().Where(t => t.IsClass && !t.IsAbstract && t.GetConstructors().Length > 0);

        protected void RegisterAppStart<TViewModel>() where TViewModel : MvxViewModel
            => Mvx.RegisterSingleton<IMvxAppStart>(new MvxAppStart<TViewModel>());
    }

    public class MvxViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            if (Equals(storage, value))
                return false;
            storage = value;
            RaisePropertyChanged(propertyName);
            return true;
        }

        public void RaisePropertyChanged(string whichProperty)
            => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(whichProperty));

        public void RaisePropertyChanged<T>(Expression<Func<T>> property)
            => RaisePropertyChanged(((MemberExpression)property.Body).Member.Name);

        protected bool ShowViewModel<TViewModel>() where TViewModel : MvxViewModel
        {
            Mvx.Resolve<IMvxViewPresenter>().Show(typeof(TViewModel));
            return true;
        }
    }

    public interface IMvxCommand : ICommand
    {
    }

    public class MvxCommand<T> : IMvxCommand
    {
        private readonly Action<T> _execute;

        public MvxCommand(Action<T> execute)
        {
            _execute = execute;
        }

        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// Always true, and CanExecuteChanged is never raised, unlike MvvmCross's MvxCommand, which
        /// accepts a canExecute function and offers RaiseCanExecuteChanged.
        /// </summary>
        public bool CanExecute(object parameter) => true;

        public void Execute(object parameter) => _execute((T)parameter);
    }

    public class MvxCommand : MvxCommand<object>
    {
        public MvxCommand(Action execute) : base(_ => execute())
        {
        }
    }
}
