using Selronex.Toolkit.DataAccess.Converter;

namespace Selronex.Toolkit.DataLogger.DataObjects
{
    /// <summary>
    /// Device provides a model for reading the Device table from the iDataLogger database.
    /// </summary>
    public class Device : IDataFiller
    {
        #region Properties
        /// <summary>
        /// Gets or sets the ID.
        /// </summary>
        /// <value>The ID.</value>
        public int ID { get; set; }

        /// <summary>
        /// Gets or sets the system ID.
        /// </summary>
        /// <value>The system ID.</value>
        public int SystemID { get; set; }

        /// <summary>
        /// Gets or sets the generation.
        /// </summary>
        /// <value>The generation.</value>
        public int Generation { get; set; }

        /// <summary>
        /// Gets or sets the pump set.
        /// </summary>
        /// <value>The pump set.</value>
        public string PumpSet { get; set; }

        /// <summary>
        /// Gets or sets the base parameter number.
        /// </summary>
        /// <value>The base parameter number.</value>
        public int BaseParameterNumber { get; set; }
        #endregion
    }
}
