using System;
using Selronex.Toolkit.Logging;

namespace Selronex.Toolkit.Plf.DeviceInfo
{
   /// <summary>
    /// Represents a single device type
    /// </summary>
    public partial class DeviceType : IComparable
    {
        #region Fields

        private readonly ICfgOptions cfgOptions;

        private readonly ILoggingService logger;

        /// <summary>
        /// Name text used to mark pump-set device types.
        /// </summary>
        private const string pumpSetText = "PUMP-SET";

        private int generation;

        private string name;

        private string xmlFileName;

        private ParameterDetails parameterDetails;

        private ConfigurationItems configurationItems;

        private VariantTemplate variantTemplate;

        private DerivedParameters derivedParameters;

        private Variants variants;

        private bool hasVariants;

        private bool hasProductVariants;

        /// <summary>
        /// Backing delegate for DataFileParsed; the explicit add/remove accessors change only this
        /// field.
        /// </summary>
        private EventHandler DataFileParsedEventHandler;
        #endregion

       /// <summary>
       /// Event handler
       /// </summary>
       public event EventHandler DataFileParsed
      {
         add
         {
            this.DataFileParsedEventHandler += value;
         }
         remove
         {
            this.DataFileParsedEventHandler -= value;
         }
      }

       /// <summary>
       /// The generation
       /// </summary>
        public int Generation
        {
            get
            {
                return this.generation;
            }
        }

       /// <summary>
       /// The name
       /// </summary>
        public string Name
        {
            get
            {
                return this.name;
            }
        }

       /// <summary>
       /// The XML file name
       /// </summary>
        public string XmlFileName
        {
            get
            {
                return this.xmlFileName;
            }
        }

       /// <summary>
       /// The full file name path
       /// </summary>
        public string FullXmlFileName
        {
            get
            {
                // RepositoryLocation must already end in "\" because the parts are joined by plain
                // concatenation; for "C:\Repo\" and "D1.xml" this gives "C:\Repo\Exml\D1.xml".
                return RepositoryData.RepositoryLocation + @"Exml\" +
                                    this.xmlFileName;
            }
        }

       /// <summary>
       /// The parameter details
       /// </summary>
        public ParameterDetails ParameterDetails
        {
            get
            {
                return this.parameterDetails;
            }
        }

       /// <summary>
       /// The configuration items
       /// </summary>
        public ConfigurationItems ConfigurationItems
        {
            get
            {
                return this.configurationItems;
            }
        }

       /// <summary>
       /// The variant template
       /// </summary>
        public VariantTemplate VariantTemplate
        {
            get
            {
                return this.variantTemplate;
            }
        }

       /// <summary>
       /// The variants
       /// </summary>
        public Variants Variants
        {
            get
            {
                return this.variants;
            }
        }

       /// <summary>
       /// The derived parameters
       /// </summary>
        public DerivedParameters DerivedParameters
        {
            get
            {
                return this.derivedParameters;
            }
        }

       /// <summary>
       /// Whether this device type has variants
       /// </summary>
        public bool HasVariants
        {
            get
            {
                return this.hasVariants;
            }
        }

       /// <summary>
       /// Whether this device type has product variants
       /// </summary>
        public bool HasProductVariants
        {
            get
            {
                return this.hasProductVariants;
            }
        }

       /// <summary>
       /// Whether the device type has been parsed
       /// </summary>
        public bool Parsed
        {
            get
            {
                // Parameter details are only set once the file is parsed, so a null value means it
                // is not parsed yet.
                return this.parameterDetails != null;
            }
        }
    }
}
