namespace Selronex.Toolkit.Plf.MessageParser
{
    using System.ComponentModel;

    /// <summary>
    /// A store of configurations that a form holds as a designer component.
    /// The config handler's acquire and transfer forms hold it; no member of it is called.
    /// </summary>
    public class ConfigStore : Component
    {
    }
}
