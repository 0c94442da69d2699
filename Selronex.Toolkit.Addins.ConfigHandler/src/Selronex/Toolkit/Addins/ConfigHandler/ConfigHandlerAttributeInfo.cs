using Selronex.Toolkit.Logging;

namespace Selronex.Toolkit.Addins.ConfigHandler
{
    /// <summary>
    /// A basic class to encapsulate the attributes of a parameter item in the list view. 
    /// </summary>
    public class ConfigHandlerAttributeInfo
    {

        #region [ ===== Member Variables ===== ]


        // The actual value as text
        private string valueBasic;

        // The name of the parameter, attribute or member
        private string attributeName;

        /// <summary>
        /// Text shown in the view, which can differ from valueBasic.
        /// </summary>
        private string valueForViewing;

        /// <summary>
        /// Mapping data stored with the attribute.
        /// </summary>
        private string mapData;

        private string units; // e.g. Units for this config
        private string min; // e.g. Minimum value for this config
        private string max; // e.g. Maximum value for this config

        private readonly ILoggingService loggingService;

        #endregion

        public string AttributeName { get; set; }
        public string ValueBasic { get; set; }
        public string ValueForViewing { get; set; }
        public string MapData { get; set; }
        public string Min { get; set; }
        public string Max { get; set; }
        public string Units { get; set; }
    }
}
