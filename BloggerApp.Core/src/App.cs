/*
 * Registers every creatable type whose name ends in Service as a lazy singleton behind its
 * interfaces, then starts the app on FirstViewModel.
 */
using BloggerApp.Core.ViewModels;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform.IoC;

namespace BloggerApp.Core
{
    public class App : MvxApplication
    {
        public App()
        {
        }

        public override void Initialize()
        {
            var types = CreatableTypes().EndingWith("Service");
			types.AsInterfaces().RegisterAsLazySingleton();
			RegisterAppStart<FirstViewModel>();
        }
    }
}
