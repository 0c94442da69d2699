using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace Selronex.Toolkit.Addins.OverView
{
    [GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [DebuggerNonUserCodeAttribute()]
    internal sealed class Embedded
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        /// <summary>Reads every string from the embedded Selronex.Toolkit.Addins.OverView.Embedded resources.</summary>
        static Embedded()
        {
            resourceMan = new global::System.Resources.ResourceManager("Selronex.Toolkit.Addins.OverView.Embedded", typeof(Embedded).Assembly);
            ErrorCaption = resourceMan.GetString(nameof(ErrorCaption), resourceCulture);
            WarningCaption = resourceMan.GetString(nameof(WarningCaption), resourceCulture);
            InfoMessage = resourceMan.GetString(nameof(InfoMessage), resourceCulture);
            ErrorMessage = resourceMan.GetString(nameof(ErrorMessage), resourceCulture);
            PromptMessage = resourceMan.GetString(nameof(PromptMessage), resourceCulture);
            HelpText = resourceMan.GetString(nameof(HelpText), resourceCulture);
            StatusText = resourceMan.GetString(nameof(StatusText), resourceCulture);
        }

        internal static string ErrorCaption
        {
            get;
        }

        internal static string WarningCaption
        {
            get;
        }

        internal static string InfoMessage
        {
            get;
        }

        internal static string ErrorMessage
        {
            get;
        }

        internal static string PromptMessage
        {
            get;
        }

        internal static string HelpText
        {
            get;
        }

        internal static string StatusText
        {
            get;
        }
    }
}
