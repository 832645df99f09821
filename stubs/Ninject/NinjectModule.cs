// Stand-in for Ninject's NinjectModule (not served by NuGet here): a set of bindings loaded into a kernel.
namespace Ninject.Modules
{
    public abstract class NinjectModule
    {
        internal IKernel Kernel;

        public abstract void Load();

        protected BindingSyntax<T> Bind<T>()
        {
            return Kernel.Bind<T>();
        }
    }
}
