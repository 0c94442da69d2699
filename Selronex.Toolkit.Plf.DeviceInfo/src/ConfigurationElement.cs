using System;
using System.Collections.ObjectModel;
using System.Linq;
using Selronex.Toolkit.Enumerations;
using Selronex.Toolkit.Logging;

namespace Selronex.Toolkit.Plf.DeviceInfo
{
   /// <summary>
    /// Represents an element within a configuration item
    /// </summary>
    public partial class ConfigurationElement
    {
        #region Fields

        /// <summary>
        /// Options shared with the parent item; only stored here, never read by the members below.
        /// </summary>
        private readonly ICfgOptions cfgOptions;

        private readonly ILoggingService logger;

        private string elementName;

        /// <summary>
        /// -1 means no start byte was read from the file.
        /// </summary>
        private int startByte = -1;

        /// <summary>
        /// "NT" with a size of 999 is the default pair, so TypeOfValue gives int unless the file
        /// says otherwise.
        /// </summary>
        private string representationType = "NT";

        private int representationSize = 999;

        /// <summary>
        /// -1 means no Size tag was read.
        /// </summary>
        private int elementSize = -1;

        /// <summary>
        /// -1 means no unit ID was read.
        /// </summary>
        private int unitId = -1;

        private string unit;

        /// <summary>
        /// Min and Max are objects because their .NET type depends on the representation, see
        /// TypeOfValue.
        /// </summary>
        private object min;

        private object max;

        private object displayMin;

        private object displayMax;

        /// <summary>
        /// -1 means the element has no SNVT.
        /// </summary>
        private int snvt = -1;

        /// <summary>
        /// A resolution of 1.0 leaves raw values unscaled.
        /// </summary>
        private float resolution = 1.0F;

        /// <summary>
        /// -1 means the element is not bit-addressed.
        /// </summary>
        private int startBit = -1;

        private bool relative;

        private bool hidden;

        private bool readonlyflag;

        private string description;

        private string details;

        /// <summary>
        /// Null when the element has no value map.
        /// </summary>
        private ValMap valueMap;

        private ReadOnlyCollection<DefaultValue> defaultValues;

        private ReadOnlyCollection<string> variantCategories;

        #endregion

        #region Const Parameters

        private const string ConfigurationElementTag = "CfEl";

        private const string DefaultValueTag = "Val";

        private const string DescriptionTag = "Desc";

        private const string ValueMapTag = "vMap";

        private const string ValueCaseTag = "ValCase";

        private const string NameTag = "Name";

        private const string SizeTag = "Size";

        private const string UnitTag = "Un";

        private const string MinTag = "Min";

        private const string MaxTag = "Max";

        /// <summary>
        /// Tags with the "lw:" prefix need a namespace manager when used in XPath queries.
        /// </summary>
        private const string SnvtTag = "lw:Snvt";

        private const string ResolutionTag = "lw:By1";

        private const string StartBitTag = "lw:Bt1";

        private const string RepresentationTag = "lw:Rep";

        private const string RelativeTag = "Rel";

        private const string HiddenTag = "Hid";

        private const string ReadOnlyTag = "RO";

        #endregion

        /// <summary>
        /// The name of the element, from the Name tag
        /// </summary>
        public string Name
        {
            get
            {
                return this.elementName;
            }
        }

        /// <summary>
        /// The start byte of the element (contains the sign if it is an integer)
        /// </summary>
        public int StartByte
        {
            get
            {
                return this.startByte;
            }
        }

        /// <summary>
        /// Representation type as listed in the configuration file
        /// </summary>
        public string RepresentationType
        {
            get
            {
                return this.representationType;
            }
        }

        /// <summary>
        /// Representation size as listed in the configuration file
        /// </summary>
        public int RepresentationSize
        {
            get
            {
                return this.representationSize;
            }
        }

        /// <summary>
        /// The size of the element as listed by the size tag
        /// </summary>
        public int Size
        {
            get
            {
                return this.elementSize;
            }
        }

        /// <summary>
        /// Unit ID of the element
        /// </summary>
        public int UnitId
        {
            get
            {
                return this.unitId;
            }
        }

        /// <summary>
        /// Units of the element
        /// </summary>
        public string Units
        {
            get
            {
                return this.unit;
            }
        }

        /// <summary>
        /// Minimum value of the element, relative to the element resolution
        /// </summary>
        public object Min
        {
            get
            {
                return this.min;
            }
        }

        /// <summary>
        /// Maximum value of the element, relative to the element resolution
        /// </summary>
        public object Max
        {
            get
            {
                return this.max;
            }
        }

        /// <summary>
        /// SNVT type
        /// </summary>
        public int Snvt
        {
            get
            {
                return this.snvt;
            }
        }


        /// <summary>
        /// Resolution of the element
        /// </summary>
        public float Resolution
        {
            get
            {
                return this.resolution;
            }
        }

        /// <summary>
        /// Start bit of the element
        /// </summary>
        public int StartBit
        {
            get
            {
                return this.startBit;
            }
        }

        /// <summary>
        /// Whether the element value is relative
        /// </summary>
        public bool Relative
        {
            get
            {
                return this.relative;
            }
        }

        /// <summary>
        /// Whether the element is hidden
        /// </summary>
        public bool Hidden
        {
            get
            {
                return this.hidden;
            }
        }

        /// <summary>
        /// ReadOnly flag
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return this.readonlyflag;
            }
        }

        /// <summary>
        /// The description of the element
        /// </summary>
        public string Description
        {
            get
            {
                return this.description;
            }
        }

        /// <summary>
        /// The value map of the element if applicable (usually null if the element does not have a value map)
        /// </summary>
        public ValMap ValMap
        {
            get
            {
                return this.valueMap;
            }
        }

        /// <summary>
        /// Default values
        /// </summary>
        public ReadOnlyCollection<DefaultValue> DefaultValues
        {
            get
            {
                return this.defaultValues;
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
        /// The .NET type to use for this element value
        /// </summary>
        public System.Type TypeOfValue
        {
            get
            {
                // Only "NT", "BS" and "ST" are known. Any other representation throws, so new
                // types in the data files must be added here.
                switch (this.representationType)
                {
                    case "NT":
                        // A size of 0 or 1 is taken as a one-bit flag. The default size of 999
                        // never reaches this branch.
                        if (this.representationSize <= 1)
                        {
                            return typeof(bool);
                        }

                        // The match is on the exact element name. An element named like an
                        // ExitStateEnum member is typed as that enum, not as int.
                        if (Enum.GetNames(typeof(ConfigurationData.ExitStateEnum)).Contains(this.elementName))
                        {
                            return typeof(ConfigurationData.ExitStateEnum);
                        }

                        return typeof(int);

                    case "BS":
                        // Both words must appear in the name, for example "CreditDebitLevel"; a
                        // name with only one of them stays int.
                        if ((this.elementName.Contains("Credit")) &&
                           (this.elementName.Contains("Debit")))
                        {
                            return typeof(ConfigurationData.CreditDebitResetLevelEnum);
                        }

                        return typeof(int);

                    case "ST":
                        return typeof(string);
                }

                // Reached only when the representation type is not one of the cases above.
                throw new ArgumentException("Unanticipated element type");
            }
        }


    }
}
