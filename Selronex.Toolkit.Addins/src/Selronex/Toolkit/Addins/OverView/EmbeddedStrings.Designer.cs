using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace Selronex.Toolkit.Addins.OverView
{
    [GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [DebuggerNonUserCodeAttribute()]
    internal sealed class EmbeddedStrings
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        /// <summary>Reads every string from the embedded Selronex.Toolkit.Addins.OverView.EmbeddedStrings resources.</summary>
        static EmbeddedStrings()
        {
            resourceMan = new global::System.Resources.ResourceManager("Selronex.Toolkit.Addins.OverView.EmbeddedStrings", typeof(EmbeddedStrings).Assembly);
            ButtonCaptionOk = resourceMan.GetString(nameof(ButtonCaptionOk), resourceCulture);
            ButtonCaptionCancel = resourceMan.GetString(nameof(ButtonCaptionCancel), resourceCulture);
            ButtonCaptionClose = resourceMan.GetString(nameof(ButtonCaptionClose), resourceCulture);
            ButtonCaptionApply = resourceMan.GetString(nameof(ButtonCaptionApply), resourceCulture);
            ButtonCaptionClear = resourceMan.GetString(nameof(ButtonCaptionClear), resourceCulture);
            ColumnHeaderName = resourceMan.GetString(nameof(ColumnHeaderName), resourceCulture);
            ColumnHeaderValue = resourceMan.GetString(nameof(ColumnHeaderValue), resourceCulture);
            ColumnHeaderUnit = resourceMan.GetString(nameof(ColumnHeaderUnit), resourceCulture);
            ColumnHeaderStatus = resourceMan.GetString(nameof(ColumnHeaderStatus), resourceCulture);
        }

        internal static string ButtonCaptionOk
        {
            get;
        }

        internal static string ButtonCaptionCancel
        {
            get;
        }

        internal static string ButtonCaptionClose
        {
            get;
        }

        internal static string ButtonCaptionApply
        {
            get;
        }

        internal static string ButtonCaptionClear
        {
            get;
        }

        internal static string ColumnHeaderName
        {
            get;
        }

        internal static string ColumnHeaderValue
        {
            get;
        }

        internal static string ColumnHeaderUnit
        {
            get;
        }

        internal static string ColumnHeaderStatus
        {
            get;
        }
    }
}
