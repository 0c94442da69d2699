using Selronex.Toolkit.Logging;

namespace Selronex.Toolkit.Plf.DeviceInfo
{
   /// <summary>
    /// Represents the details of a single parameter
    /// </summary>
    public partial class ParameterDetail
    {
        #region Fields

        private readonly ILoggingService logger;

        private int snvt;

        private int paramId;

        private string name;

        private string shortName;

        /// <summary>
        /// Min and Max are limits on the stored value; DMin and DMax are limits on the displayed
        /// value.
        /// </summary>
        private float min;

        private float max;

        private float dmin;

        private float dmax;

        /// <summary>
        /// The unit ID selects the unit within this parameter's SNVT.
        /// </summary>
        private int unitID;

        private string units;

        private bool optional;

        private bool display;

        private bool hidden;

        private string description;

        private ValMap valueMap;

        private ParameterDerivation derivation;

        private int generation;
        #endregion

        /// <summary>
        /// The SNVT type
        /// </summary>
        public int Snvt
        {
            get
            {
                return this.snvt;
            }
        }

        /// <summary>
        /// The parameter ID
        /// </summary>
        public int ParameterId
        {
            get
            {
                return this.paramId;
            }
        }

        /// <summary>
        /// The name of the parameter
        /// </summary>
        public string Name
        {
            get
            {
                return this.name;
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
        /// Minimum value
        /// </summary>
        public float Min
        {
            get
            {
                return this.min;
            }
        }

        /// <summary>
        /// Maximum value
        /// </summary>
        public float Max
        {
            get
            {
                return this.max;
            }
        }

        /// <summary>
        /// Minimum display value
        /// </summary>
        public float DMin
        {
            get
            {
                return this.dmin;
            }
        }

        /// <summary>
        /// Maximum display value
        /// </summary>
        public float DMax
        {
            get
            {
                return this.dmax;
            }
        }

        /// <summary>
        /// The unit ID to use (translated to real unit name using the Snvt part for this parameter)
        /// </summary>
        public int UnitId
        {
            get
            {
                return this.unitID;
            }
        }

        /// <summary>
        /// Current Unit
        /// </summary>
        public string Units
        {
            get
            {
                return this.units;
            }
        }

        /// <summary>
        /// Is the parameter optional?
        /// </summary>
        public bool Optional
        {
            get
            {
                return this.optional;
            }
        }

        /// <summary>
        /// Should the parameter be displayed?
        /// </summary>
        public bool Display
        {
            get
            {
                return this.display;
            }
        }

        /// <summary>
        /// Is the parameter hidden from end users?
        /// </summary>
        public bool Hidden
        {
            get
            {
                return this.hidden;
            }
        }

        /// <summary>
        /// A description of the parameter
        /// </summary>
        public string Description
        {
            get
            {
                return this.description;
            }
        }

        /// <summary>
        /// The value map for the parameter (if applicable - null otherwise)
        /// </summary>
        public ValMap ValMap
        {
            get
            {
                return this.valueMap;
            }
        }

        /// <summary>
        /// The derivation of the parameter (if applicable - null otherwise)
        /// </summary>
        public ParameterDerivation DerivedFrom
        {
            get
            {
               return this.derivation;
            }
        }

        /// <summary>
        /// The generation
        /// </summary>
        public int Generation
        {
            get { return this.generation; }
        }

        /// <summary>
        /// The default delta
        /// </summary>
        public double DefaultDelta
        {
            // Looks up the shared DefaultDeltas by generation and parameter ID. This depends on
            // RepositoryData having loaded deltas for the pair.
            get { return RepositoryData.DefaultDeltas[this.generation, this.paramId].Delta; }
        }

    }
}
