namespace Selronex.Toolkit.Plf.MessageParser
{
    /// <summary>
    /// A group of configuration sets, as a .ConfigGroup file holds them.
    /// The config handler holds it; no member of it is called.
    /// </summary>
    public class ConfigSetMulti
    {
    }
}
