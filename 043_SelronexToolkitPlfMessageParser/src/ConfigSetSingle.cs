namespace Selronex.Toolkit.Plf.MessageParser
{
    /// <summary>
    /// One configuration set: the configurations of one device, as a .ConfigSet file holds them.
    /// The config handler holds it; no member of it is called.
    /// </summary>
    public class ConfigSetSingle
    {
    }
}
