// Stand-in for SharpDevelop's ICSharpCode.Core service manager (the library is not served):
// hands out services by type through the function the host sets.
namespace ICSharpCode.Core
{
    using System;

    public class ServiceManager
    {
        public static ServiceManager Instance { get; set; } = new ServiceManager();

        public Func<Type, object> Resolver { get; set; }

        public object GetService(Type serviceType)
        {
            return Resolver?.Invoke(serviceType);
        }
    }
}
