// Stand-in for the Ninject container (not served by NuGet here): only the members that 006's LicenseManagerFactory
// and NinjectLoadModule call. Bindings are transient; Get<T> builds the bound type through the constructor with the
// most parameters that it can fill from other bindings or from arguments given by name.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Ninject.Modules;

namespace Ninject
{
    public interface IKernel : IDisposable
    {
        void Load(params NinjectModule[] modules);
        BindingSyntax<T> Bind<T>();
        T Get<T>();
    }

    public class Binding
    {
        internal Type Implementation;
        internal readonly Dictionary<string, object> Arguments = new Dictionary<string, object>();
    }

    public class BindingSyntax<T> : Binding
    {
        public BindingSyntax<T> To<TImplementation>() where TImplementation : T
        {
            Implementation = typeof(TImplementation);
            return this;
        }

        public BindingSyntax<T> WithConstructorArgument(string name, object value)
        {
            Arguments[name] = value;
            return this;
        }
    }

    public class StandardKernel : IKernel
    {
        private readonly Dictionary<Type, Binding> _bindings = new Dictionary<Type, Binding>();

        public StandardKernel(params NinjectModule[] modules)
        {
            Load(modules);
        }

        public void Load(params NinjectModule[] modules)
        {
            foreach (NinjectModule module in modules)
            {
                module.Kernel = this;
                module.Load();
            }
        }

        public BindingSyntax<T> Bind<T>()
        {
            var binding = new BindingSyntax<T>();
            // A second Bind of the same type replaces the first here; Ninject keeps both, and Get
            // then throws because more than one binding matches.
            _bindings[typeof(T)] = binding;
            return binding;
        }

        public T Get<T>()
        {
            return (T)Resolve(typeof(T));
        }

        private object Resolve(Type service)
        {
            Binding binding;
            // An unbound type always throws here, even a concrete class that Ninject would build
            // without a binding.
            if (!_bindings.TryGetValue(service, out binding))
            {
                throw new InvalidOperationException("No binding for " + service.FullName);
            }
            Type implementation = binding.Implementation;
            Dictionary<string, object> arguments = binding.Arguments;

            ConstructorInfo constructor = implementation.GetConstructors()
                .Where(c => c.GetParameters().All(p => arguments.ContainsKey(p.Name) || _bindings.ContainsKey(p.ParameterType)))
                .OrderByDescending(c => c.GetParameters().Length)
                .FirstOrDefault();
            if (constructor == null)
            {
                throw new InvalidOperationException("No constructor of " + implementation.FullName + " can be satisfied");
            }
            object[] values = constructor.GetParameters()
                .Select(p => arguments.ContainsKey(p.Name) ? arguments[p.Name] : Resolve(p.ParameterType))
                .ToArray();
            return constructor.Invoke(values);
        }

        public void Dispose()
        {
        }
    }
}
