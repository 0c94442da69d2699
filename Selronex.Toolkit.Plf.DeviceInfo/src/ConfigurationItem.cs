using System;
using System.Collections.ObjectModel;
using Selronex.Toolkit.Logging;

namespace Selronex.Toolkit.Plf.DeviceInfo
{
   /// <summary>
    /// A Configuration Item conains either elements (integers, "IEEE754" floating point or strings), item IDs
    /// and structures (one or more elements and/or item IDs)
    /// </summary>
    public partial class ConfigurationItem
    {
        #region Fields

        private readonly ICfgOptions cfgOptions;

        private readonly ILoggingService logger;

        private string id;

        private int paramId;

        /// <summary>
        /// Raw CTp value from the file, kept as an int.
        /// </summary>
        private int configType;

        private string longName;

        private string shortName;

        private bool optional;

        private bool hidden;

        private bool readonlyflag;

        /// <summary>
        /// The device generation this item was read for.
        /// </summary>
        private int generation;

        /// <summary>
        /// Only integer and floating point elements are held here.
        /// </summary>
        private ConfigurationElements elements;

        /// <summary>
        /// Visibility depends on these categories together with Hidden.
        /// </summary>
        private ReadOnlyCollection<string> variantCategories;

        #endregion

        #region Const parameters

        private const string ConfigItemTag = "CfItem";

        private const string ConfigElementTag = "CfEl";

        private const string IdTag = "ID";

        private const string ParamIdTag = "PNum";

        private const string ConfigTypeTag = "CTp";

        private const string ItemNameTag = "Name";

        private const string OptionalTag = "OP";

        private const string HiddenTag = "Hid";

        private const string ReadOnlyTag = "RO";

        #endregion

        /// <summary>
        /// Item id
        /// </summary>
        public string ID
        {
            get
            {
                return this.id;
            }
        }

        /// <summary>
        /// Parameter ID
        /// </summary>
        public int ParameterId
        {
            get
            {
                return this.paramId;
            }
        }

        /// <summary>
        /// Configuration Type
        /// </summary>
        public int ConfigurationType
        {
            get
            {
                return this.configType;
            }
        }

        /// <summary>
        /// Item name
        /// </summary>
        public string Name
        {
            get
            {
                return this.longName;
            }
        }

        /// <summary>
        /// Short name
        /// </summary>
        public string ShortName
        {
            get
            {
                return this.shortName;
            }
        }

        /// <summary>
        /// Optional
        /// </summary>
        public bool Optional
        {
            get
            {
                return this.optional;
            }
        }

        /// <summary>
        /// Hidden
        /// </summary>
        public bool Hidden
        {
            get
            {
                return this.hidden;
            }
        }

        /// <summary>
        /// Read only flag
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return this.readonlyflag;
            }
        }

        /// <summary>
        /// Configuration elements (appicable to an "interger" or "IEEE754" floating point element)
        /// </summary>
        public ConfigurationElements ConfigurationElements
        {
            get
            {
                return this.elements;
            }
        }

        /// <summary>
        /// Which variant categories (e.g. Safety Settings is a variant category) this element should be visible in
        /// </summary>
        public ReadOnlyCollection<string> VariantCategoriesNeeded
        {
            get
            {
                return this.variantCategories;
            }
        }

        /// <summary>
        /// Configuration generation
        /// </summary>
        public int Generation
        {
            get
            {
                return this.generation;
            }
        }

        /// <summary>
        /// String for configurable parameter definition section of gen file
        /// </summary>
        public string XmlHeader { get; }
    }
}
