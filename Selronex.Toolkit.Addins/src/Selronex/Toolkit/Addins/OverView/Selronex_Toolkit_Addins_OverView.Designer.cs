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

        /// <summary>Reads every string from the embedded Selronex.Toolkit.Addins.OverView.Selronex_Toolkit_Addins_OverView resources.</summary>
        static Selronex_Toolkit_Addins_OverView()
        {
            resourceMan = new global::System.Resources.ResourceManager("Selronex.Toolkit.Addins.OverView.Selronex_Toolkit_Addins_OverView", typeof(Selronex_Toolkit_Addins_OverView).Assembly);
            OverViewTitle = resourceMan.GetString(nameof(OverViewTitle), resourceCulture);
            OverViewDescription = resourceMan.GetString(nameof(OverViewDescription), resourceCulture);
        }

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
