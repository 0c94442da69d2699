namespace Selronex.Toolkit.Addins.ConfigHandler
{
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    internal class Embedded
    {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        private static string GetString(string name)
        {
            if (resourceMan == null)
            {
                resourceMan = new System.Resources.ResourceManager("Selronex.Toolkit.Addins.ConfigHandler.Embedded", typeof(Embedded).Assembly);
            }
            return resourceMan.GetString(name, resourceCulture);
        }

        internal static string LocalizedText01 => GetString("LocalizedText01");
        internal static string LocalizedText02 => GetString("LocalizedText02");
        internal static string LocalizedText03 => GetString("LocalizedText03");
        internal static string LocalizedText04 => GetString("LocalizedText04");
        internal static string LocalizedText05 => GetString("LocalizedText05");
        internal static string LocalizedText06 => GetString("LocalizedText06");
        internal static string LocalizedText07 => GetString("LocalizedText07");
        internal static string LocalizedText08 => GetString("LocalizedText08");
        internal static string LocalizedText09 => GetString("LocalizedText09");
        internal static string LocalizedText10 => GetString("LocalizedText10");
        internal static string LocalizedText11 => GetString("LocalizedText11");
        internal static string LocalizedText12 => GetString("LocalizedText12");
        internal static string LocalizedText13 => GetString("LocalizedText13");
        internal static string LocalizedText14 => GetString("LocalizedText14");
        internal static string LocalizedText15 => GetString("LocalizedText15");
        internal static string LocalizedText16 => GetString("LocalizedText16");
        internal static string LocalizedText17 => GetString("LocalizedText17");
        internal static string LocalizedText18 => GetString("LocalizedText18");
        internal static string LocalizedText19 => GetString("LocalizedText19");
        internal static string LocalizedText20 => GetString("LocalizedText20");
        internal static string LocalizedText21 => GetString("LocalizedText21");
        internal static string LocalizedText22 => GetString("LocalizedText22");
        internal static string LocalizedText23 => GetString("LocalizedText23");
        internal static string LocalizedText24 => GetString("LocalizedText24");
        internal static string LocalizedText25 => GetString("LocalizedText25");
        internal static string LocalizedText26 => GetString("LocalizedText26");
        internal static string LocalizedText27 => GetString("LocalizedText27");
        internal static string LocalizedText28 => GetString("LocalizedText28");
        internal static string LocalizedText29 => GetString("LocalizedText29");
        internal static string LocalizedText30 => GetString("LocalizedText30");
        internal static string LocalizedText31 => GetString("LocalizedText31");
        internal static string LocalizedText32 => GetString("LocalizedText32");
        internal static string LocalizedText33 => GetString("LocalizedText33");
        internal static string LocalizedText34 => GetString("LocalizedText34");
        internal static string LocalizedText35 => GetString("LocalizedText35");
        internal static string LocalizedText36 => GetString("LocalizedText36");
        internal static string LocalizedText37 => GetString("LocalizedText37");
        internal static string LocalizedText38 => GetString("LocalizedText38");
        internal static string LocalizedText39 => GetString("LocalizedText39");
        internal static string LocalizedText40 => GetString("LocalizedText40");
        internal static string LocalizedText41 => GetString("LocalizedText41");
        internal static string LocalizedText42 => GetString("LocalizedText42");
        internal static string LocalizedText43 => GetString("LocalizedText43");
        internal static string LocalizedText44 => GetString("LocalizedText44");
        internal static string LocalizedText45 => GetString("LocalizedText45");
        internal static string LocalizedText46 => GetString("LocalizedText46");
        internal static string LocalizedText47 => GetString("LocalizedText47");
        internal static string LocalizedText48 => GetString("LocalizedText48");
        internal static string LocalizedText49 => GetString("LocalizedText49");
        internal static string LocalizedText50 => GetString("LocalizedText50");
        internal static string LocalizedText51 => GetString("LocalizedText51");
        internal static string LocalizedText52 => GetString("LocalizedText52");
        internal static string LocalizedText53 => GetString("LocalizedText53");
        internal static string LocalizedText54 => GetString("LocalizedText54");
        internal static string LocalizedText55 => GetString("LocalizedText55");
        internal static string LocalizedText56 => GetString("LocalizedText56");
        internal static string LocalizedText57 => GetString("LocalizedText57");
        internal static string LocalizedText58 => GetString("LocalizedText58");
        internal static string LocalizedText59 => GetString("LocalizedText59");
        internal static string LocalizedText60 => GetString("LocalizedText60");
    }
}
