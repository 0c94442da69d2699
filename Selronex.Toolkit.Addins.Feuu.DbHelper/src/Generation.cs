/*
 * Plain row exposed as FeuuDataEntities.Generations, holding an integer GenerationNumber alongside
 * its Guid ID, name and description.
 */
using System;

namespace Selronex.Toolkit.Addins.Feuu.DbHelper
{
    public class Generation
    {
        public System.Guid ID { get; set; }
        public int GenerationNumber { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public DateTime TimeStamp { get; set; }
    }
}
