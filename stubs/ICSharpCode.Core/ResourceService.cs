// Stand-in for SharpDevelop's ICSharpCode.Core resource service (the library is not served):
// strings are looked up in the resource managers that RegisterStrings registered, newest first.
namespace ICSharpCode.Core
{
    using System.Collections.Generic;
    using System.Reflection;
    using System.Resources;

    public interface IResourceService
    {
        string GetString(string name);

        void RegisterStrings(string baseResourceName, Assembly assembly);
    }

    public static class ResourceService
    {
        private static readonly List<ResourceManager> Managers = new List<ResourceManager>();

        public static IResourceService Instance { get; } = new Service();

        /// <summary>The registered string for the key; the key itself when none holds it.</summary>
        public static string GetString(string name)
        {
            lock (Managers)
            {
                for (int i = Managers.Count - 1; i >= 0; i--)
                {
                    try
                    {
                        string value = Managers[i].GetString(name);
                        if (value != null)
                        {
                            return value;
                        }
                    }
                    catch (MissingManifestResourceException)
                    {
                    }
                }
            }

            return name;
        }

        public static void RegisterStrings(string baseResourceName, Assembly assembly)
        {
            lock (Managers)
            {
                Managers.Add(new ResourceManager(baseResourceName, assembly));
            }
        }

        private sealed class Service : IResourceService
        {
            public string GetString(string name) => ResourceService.GetString(name);

            public void RegisterStrings(string baseResourceName, Assembly assembly) => ResourceService.RegisterStrings(baseResourceName, assembly);
        }
    }
}
