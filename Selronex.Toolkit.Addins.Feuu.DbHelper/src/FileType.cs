/*
 * Plain row naming a file type; unlike the other classes here, its TimeStamp is nullable.
 */
using System;

namespace Selronex.Toolkit.Addins.Feuu.DbHelper
{
    public class FileType
    {
        public System.Guid ID { get; set; }
        public string Type { get; set; }
        public Nullable<System.DateTime> TimeStamp { get; set; }
    }
}
