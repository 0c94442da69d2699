/*
 * Resolves services for the program. A type found in the registrations map is answered by its
 * stored factory. Any other concrete class is built by reflection, anew on each request. Build
 * fills the chosen constructor's parameters by resolving each of them in the same way. Registering
 * a type again replaces its entry.
 */
namespace Selronex.Toolkit
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using CommonServiceLocator;

    /// <summary>
    /// The program's service container: registered services, and any other class built through
    /// the constructor with the most parameters that the container can fill.
    /// </summary>
    public class ServiceContainer : ServiceLocatorImplBase
    {
        /// <summary>
        /// Keyed by the exact requested type, so an instance is not found through its base types or
        /// other interfaces.
        /// </summary>
        private readonly Dictionary<Type, Func<object>> registrations = new Dictionary<Type, Func<object>>();

        public ServiceContainer()
        {
            this.RegisterInstance<IServiceLocator>(this);
        }

        public void RegisterInstance<TService>(TService instance)
        {
            this.registrations[typeof(TService)] = () => instance;
        }

        /// <summary>Registers one instance of <typeparamref name="TImplementation"/>, built when first asked for.</summary>
        public void RegisterSingleton<TService, TImplementation>()
            where TImplementation : TService
        {
            // Lazy builds the implementation once, on the first request, and hands the same object
            // to later ones.
            var instance = new Lazy<object>(() => this.Build(typeof(TImplementation)));
            this.registrations[typeof(TService)] = () => instance.Value;
        }

        protected override object DoGetInstance(Type serviceType, string key)
        {
            if (this.registrations.TryGetValue(serviceType, out Func<object> factory))
            {
                return factory();
            }

            return this.Build(serviceType);
        }

        /// <summary>
        /// Gives at most one object, and nothing for an unregistered type, because Build is not
        /// tried here.
        /// </summary>
        protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
        {
            if (this.registrations.TryGetValue(serviceType, out Func<object> factory))
            {
                yield return factory();
            }
        }

        private object Build(Type type)
        {
            if (type.IsAbstract || type.IsInterface)
            {
                throw new ActivationException("Nothing is registered for " + type.FullName);
            }

            // CanResolve only looks one level deep, so a chosen constructor can still fail further
            // down when a class parameter has no fillable constructor. Between fillable
            // constructors of equal length, the one GetConstructors lists first wins.
            ConstructorInfo constructor = type
                .GetConstructors(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(c => c.GetParameters().All(p => this.CanResolve(p.ParameterType)))
                .OrderByDescending(c => c.GetParameters().Length)
                .FirstOrDefault();
            if (constructor == null)
            {
                throw new ActivationException("No constructor of " + type.FullName + " can be filled");
            }

            // The key is ignored: parameters are resolved by type alone.
            object[] arguments = constructor.GetParameters().Select(p => this.DoGetInstance(p.ParameterType, null)).ToArray();
            return constructor.Invoke(arguments);
        }

        private bool CanResolve(Type type)
        {
            // For example, an unregistered int, string, array, interface or abstract parameter
            // rules a constructor out, while any unregistered concrete class is accepted.
            return this.registrations.ContainsKey(type)
                || (type.IsClass && !type.IsAbstract && type != typeof(string) && !type.IsArray);
        }
    }
}
