using Selronex.Toolkit.Logging;
using System;
using System.Collections.Generic;

namespace Selronex.Toolkit.Addins.ConfigHandler
{

    #region Class ConfigDataSection

    /// <summary>
    /// One section of a config file. It holds a config ID, a parameter ID and a list of fields.
    /// </summary>
    public class ConfigDataSection
    {
        /// <summary>
        /// The fieldList, sectionName, configId and parameterId fields are separate from the
        /// auto-properties below.
        /// </summary>
        private List<Tuple<string, string, string>> fieldList;

        private string sectionName;

        private int configId;

        private int parameterId;

        /// <summary>
        /// An arbitrary name for the section
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// This is the root config ID for the section
        /// </summary>
        public int ConfigId { get; set; }
        /// <summary>
        /// This is the parameter ID for this config ID for this product
        /// </summary>
        public int ParameterId { get; set; }
        /// <summary>
        /// This list holds the information about each item in the section.
        /// </summary>
        public List<Tuple<string, string, string>> Fields { get; set; }
    }

    #endregion
}
