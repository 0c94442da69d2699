namespace Selronex.Toolkit.Plf.MessageParser
{
    using System.Collections.Generic;

    /// <summary>
    /// A group of configuration sets, as a .ConfigGroup file holds them (a .ConfigSet file holds one).
    /// </summary>
    public class ConfigSetMulti
    {
        /// <summary>Gets the sets of the group, one per device.</summary>
        public List<ConfigSetSingle> Sets { get; } = new List<ConfigSetSingle>();
    }
}
