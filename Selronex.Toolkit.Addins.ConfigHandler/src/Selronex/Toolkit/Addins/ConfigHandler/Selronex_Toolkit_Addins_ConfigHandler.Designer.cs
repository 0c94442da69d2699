using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace Selronex.Toolkit.Addins.ConfigHandler
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [DebuggerNonUserCode]
    internal class Selronex_Toolkit_Addins_ConfigHandler
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal static string ResourceText
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("Selronex.Toolkit.Addins.ConfigHandler.Selronex_Toolkit_Addins_ConfigHandler", typeof(Selronex_Toolkit_Addins_ConfigHandler).Assembly);
                }
                return resourceMan.GetString("ResourceText", resourceCulture);
            }
        }
    }
}
