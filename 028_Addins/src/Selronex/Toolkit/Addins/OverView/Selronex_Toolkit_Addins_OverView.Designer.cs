using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace Selronex.Toolkit.Addins.OverView
{
    [GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [DebuggerNonUserCodeAttribute()]
    internal sealed class Selronex_Toolkit_Addins_OverView
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static string OverViewTitle
        {
            get;
        }
        internal static string OverViewDescription
        {
            get;
        }
    }
}
