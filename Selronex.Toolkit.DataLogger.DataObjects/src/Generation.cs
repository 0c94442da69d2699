using System.Data;
using Selronex.Toolkit.DataAccess.Converter;

namespace Selronex.Toolkit.DataLogger.DataObjects
{
    /// <summary>
    /// Generation data bean
    /// </summary>
    public class Generation : IDataFiller
    {
        #region Properties
        /// <summary>
        /// Gets or sets the ID for the Generation.
        /// </summary>
        /// <value>The ID .</value>
        public int ID { get; set; }
        #endregion

        /// <summary>
        /// Fills this object from a row whose columns carry the property names.
        /// </summary>
        public void HydrateObject(IDataRecord Row)
        {
            this.ID = Helper.GetField<int>(Row, "ID");
        }
    }
}
