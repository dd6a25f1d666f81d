// Stand-in for MvvmCross's IoC container (MvvmCross.Platform): lazy singletons with constructor
// injection, and the fluent registration of an assembly's creatable types.
using System;
using System.Collections.Generic;
using System.Linq;
using MvvmCross.Platform.IoC;

namespace MvvmCross.Platform
{
    public static class Mvx
    {
        public static void RegisterSingleton<TInterface>(Func<TInterface> factory) where TInterface : class
            => MvxSimpleIoCContainer.Instance.RegisterSingleton(typeof(TInterface), () => factory());

        public static void RegisterSingleton<TInterface>(TInterface instance) where TInterface : class
            => MvxSimpleIoCContainer.Instance.RegisterSingleton(typeof(TInterface), () => instance);

        public static T Resolve<T>() where T : class => (T)MvxSimpleIoCContainer.Instance.Resolve(typeof(T));

        public static object IocConstruct(Type type) => MvxSimpleIoCContainer.Instance.IoCConstruct(type);
    }
}

namespace MvvmCross.Platform.IoC
{
    public class MvxSimpleIoCContainer
    {
        private static MvxSimpleIoCContainer _instance = new MvxSimpleIoCContainer();
        private readonly Dictionary<Type, Lazy<object>> _singletons = new Dictionary<Type, Lazy<object>>();

        public static MvxSimpleIoCContainer Instance => _instance;

        /// <summary>Replaces the container with an empty one.</summary>
        public static void Initialize() => _instance = new MvxSimpleIoCContainer();

        public void RegisterSingleton(Type serviceType, Func<object> factory)
        {
            lock (_singletons)
                _singletons[serviceType] = new Lazy<object>(factory);
        }

        public object Resolve(Type serviceType)
        {
            Lazy<object> entry;
            lock (_singletons)
                if (!_singletons.TryGetValue(serviceType, out entry))
                    throw new InvalidOperationException("Nothing is registered for " + serviceType.FullName);
            return entry.Value;
        }

        /// <summary>Builds the type through its widest public constructor, resolving each parameter.</summary>
        public object IoCConstruct(Type type)
        {
            var constructor = type.GetConstructors().OrderByDescending(c => c.GetParameters().Length).First();
            return constructor.Invoke(constructor.GetParameters().Select(p => Resolve(p.ParameterType)).ToArray());
        }
    }

    /// <summary>
    /// Empty here, whereas the MvvmCross property injector sets injectable properties on the
    /// objects it is given.
    /// </summary>
    public class MvxPropertyInjector
    {
    }

    public static class MvxTypeExtensions
    {
        public static IEnumerable<Type> EndingWith(this IEnumerable<Type> types, string suffix)
            => types.Where(t => t.Name.EndsWith(suffix, StringComparison.Ordinal));

        public static IEnumerable<(Type Implementation, Type[] Services)> AsInterfaces(this IEnumerable<Type> types)
            => types.Select(t => (t, t.GetInterfaces()));

        public static void RegisterAsLazySingleton(this IEnumerable<(Type Implementation, Type[] Services)> pairs)
        {
            foreach (var pair in pairs)
            {
                var shared = new Lazy<object>(() => Mvx.IocConstruct(pair.Implementation));
                foreach (var service in pair.Services)
                    MvxSimpleIoCContainer.Instance.RegisterSingleton(service, () => shared.Value);
            }
        }
    }
}
