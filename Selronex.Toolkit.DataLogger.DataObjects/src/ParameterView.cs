using System;
using System.Data;
using Selronex.Toolkit.DataAccess.Converter;

/// <summary>
/// Used when returning results from view.
/// </summary>
public class ParameterView : IDataFiller
{
    #region Properties
        /// <summary>
        /// Gets or sets the parameter number.
        /// </summary>
        /// <value>The parameter number.</value>
        public int ParameterNumber { get; set; }

        /// <summary>
        /// Gets or sets the generation.
        /// </summary>
        /// <value>The generation.</value>
        public int Generation { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the parameter is logged from the PC .
        /// </summary>
        /// <value>
        /// 	<c>True</c> if [this parameter is logged from PC]; otherwise, <c>false</c>.
        /// </value>
        public int LogFromPC { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [log from internal].
        /// </summary>
        /// <value><c>true</c> if [log from internal]; otherwise, <c>false</c>.</value>
        public int LogFromInternal{ get; set; }

        /// <summary>
        /// Gets or sets the last log time.
        /// </summary>
        /// <value>The last log time.</value>
        public DateTime LastLogTime { get; set; }

        /// <summary>
        /// Gets or sets the first log time.
        /// </summary>
        /// <value>The first log time.</value>
        public DateTime FirstLogTime { get; set; }

        /// <summary>
        /// Gets or sets the device ID.
        /// </summary>
        /// <value>The device ID.</value>
        public int DeviceID { get; set; }
    #endregion Properties

        /// <summary>
        /// Fills this object from a row whose columns carry the property names.
        /// </summary>
        public void HydrateObject(IDataRecord Row)
        {
            this.ParameterNumber = Helper.GetField<int>(Row, "ParameterNumber");
            this.Generation = Helper.GetField<int>(Row, "Generation");
            this.LogFromPC = Helper.GetField<int>(Row, "LogFromPC");
            this.LogFromInternal = Helper.GetField<int>(Row, "LogFromInternal");
            this.LastLogTime = Helper.GetField<DateTime>(Row, "LastLogTime");
            this.FirstLogTime = Helper.GetField<DateTime>(Row, "FirstLogTime");
            this.DeviceID = Helper.GetField<int>(Row, "DeviceID");
        }
}
