namespace Selronex.Toolkit.Addins.ConfigHandler
{
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    internal class Strings
    {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("Selronex.Toolkit.Addins.ConfigHandler.Strings", typeof(Strings).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string FORMAT_OPTION_2_1 => ResourceManager.GetString("FORMAT_OPTION_2_1", resourceCulture);
        internal static string FORMAT_OPTION_2_2 => ResourceManager.GetString("FORMAT_OPTION_2_2", resourceCulture);
    }
}
