using Selronex.Toolkit.DataAccess.Converter;
using Selronex.Toolkit.Plf.CommsCore;

namespace Selronex.Toolkit.DataLogger.DataObjects
{
    /// <summary>
    /// Data class used on the original EquipmentListScreen.
    /// </summary>
    public class EquipmentList
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EquipmentList"/> class for one core's equipment.
        /// </summary>
        public EquipmentList(AbstractCommsCore commsCore, string serialNumber, bool isChecked)
        {
            this.CommsCore = commsCore;
            this.CommsName = commsCore?.Name;
            this.SerialNumber = serialNumber;
            this.Checked = isChecked;
        }

        #region Properties
        /// <summary>
        /// Gets or sets the comms core.
        /// </summary>
        /// <value>The comms core.</value>
        public AbstractCommsCore CommsCore { get; set; }

        /// <summary>
        /// Gets the name of the comms.
        /// </summary>
        /// <value>The name of the comms.</value>
        public string CommsName { get; }

        /// <summary>
        /// Gets or sets the serial number.
        /// </summary>
        /// <value>The serial number.</value>
        public string SerialNumber { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="EquipmentList"/> is checked.
        /// </summary>
        /// <value><c>true</c> if checked; otherwise, <c>false</c>.</value>
        public bool Checked { get; set; }
        #endregion
    }
}
