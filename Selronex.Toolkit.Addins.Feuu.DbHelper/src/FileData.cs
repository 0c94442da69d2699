/*
 * Plain stored-file row holding a name, raw bytes, a Checksum string and a FileTypeID, exposed as
 * FeuuDataEntities.FileDatas.
 */
using System;

namespace Selronex.Toolkit.Addins.Feuu.DbHelper
{
    public class FileData
    {
        public System.Guid ID { get; set; }
        public string FileName { get; set; }
        public byte[] Data { get; set; }
        public string Checksum { get; set; }
        public Guid FileTypeID { get; set; }
        public DateTime TimeStamp { get; set; }
    }
}
