/*
 * Plain row with a name, description and timestamp, exposed as FeuuDataEntities.EquipmentTypes.
 */
using System;

namespace Selronex.Toolkit.Addins.Feuu.DbHelper
{
    public class EquipmentType
    {
        public System.Guid ID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public System.DateTime TimeStamp { get; set; }
    }
}
