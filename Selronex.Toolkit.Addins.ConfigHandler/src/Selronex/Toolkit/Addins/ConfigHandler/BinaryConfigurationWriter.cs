/*
 * Public class holding a file path and one ConfigSetSingle. Both fields are readonly and so fixed
 * once the object is constructed.
 */
#region Using Directives

using Selronex.Toolkit.Plf.MessageParser;

#endregion Using Directives

namespace Selronex.Toolkit.Addins.ConfigHandler
{
    public class BinaryConfigurationWriter
    {

        #region Private Members
        private readonly string m_filepath;
        private readonly ConfigSetSingle m_configSetSingle;
        #endregion Private Members
    }
}
