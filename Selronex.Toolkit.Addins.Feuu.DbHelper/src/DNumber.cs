/*
 * Plain data row exposed as FeuuDataEntities.DNumbers, pairing a Number and Issue string with two
 * Guid key fields.
 */
using System;

namespace Selronex.Toolkit.Addins.Feuu.DbHelper
{
    public class DNumber
    {
        public System.Guid ID { get; set; }
        public System.Guid EquipmentID { get; set; }
        public System.Guid GenerationID { get; set; }
        public string Number { get; set; }
        public string Issue { get; set; }
        public System.DateTime TimeStamp { get; set; }
    }
}
