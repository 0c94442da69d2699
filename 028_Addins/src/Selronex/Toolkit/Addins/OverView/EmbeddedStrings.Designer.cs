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
