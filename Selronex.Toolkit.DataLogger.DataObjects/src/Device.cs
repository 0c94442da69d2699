using System.Data;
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

        /// <summary>
        /// Fills this object from a row whose columns carry the property names.
        /// </summary>
        public void HydrateObject(IDataRecord Row)
        {
            this.ID = Helper.GetField<int>(Row, "ID");
            this.SystemID = Helper.GetField<int>(Row, "SystemID");
            this.Generation = Helper.GetField<int>(Row, "Generation");
            this.PumpSet = Helper.GetField<string>(Row, "PumpSet");
            this.BaseParameterNumber = Helper.GetField<int>(Row, "BaseParameterNumber");
        }
    }
}
