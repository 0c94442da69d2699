namespace Selronex.Toolkit.Plf.MessageParser
{
    using System.Collections.Generic;

    /// <summary>
    /// The fields of a configuration, in the order of the description's elements.
    /// </summary>
    public class ConfigurationFields : List<ConfigurationField>
    {
    }
}
