using System;
using System.Data;
using Selronex.Toolkit.DataAccess.Converter;

namespace Selronex.Toolkit.DataLogger.DataObjects
{
    /// <summary>
    /// An adapter class for the database table which tracks Selronex system (or 'equipment') IDs. 
    /// (never serailized, but we can't get rid of the name because it's serialized in datalogger file download)
    /// </summary>
    public class SelronexSystem : IDataFiller
    {
        #region Properties
        /// <summary>
        /// Gets or sets the ID.
        /// </summary>
        /// <value>The ID.</value>
        public int ID { get; set; }

        /// <summary>
        /// Gets or sets the serial number.
        /// </summary>
        /// <value>The serial number.</value>
        public string SerialNumber { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the log time.
        /// </summary>
        /// <value>The log time.</value>
        public DateTime LogTime { get; set; }
        #endregion

        /// <summary>
        /// Fills this object from a row whose columns carry the property names.
        /// </summary>
        public void HydrateObject(IDataRecord Row)
        {
            this.ID = Helper.GetField<int>(Row, "ID");
            this.SerialNumber = Helper.GetField<string>(Row, "SerialNumber");
            this.Description = Helper.GetField<string>(Row, "Description");
            this.Name = Helper.GetField<string>(Row, "Name");
            this.LogTime = Helper.GetField<DateTime>(Row, "LogTime");
        }
    }
}
