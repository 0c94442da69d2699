/*
 * Plain data row exposed as FeuuDataEntities.ExecutiveEmbeddedSoftwares, describing a named item
 * with generation details and two release flags.
 */
using System;

namespace Selronex.Toolkit.Addins.Feuu.DbHelper
{
    public class ExecutiveEmbeddedSoftware
    {
        public System.Guid ID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Both Guid links are nullable, so a row can be saved without either one being set.
        /// </summary>
        public Nullable<System.Guid> ExecDNumberID { get; set; }
        public Nullable<System.Guid> ExecFileID { get; set; }
        public string GeneratedBy { get; set; }
        public string GeneratedOn { get; set; }
        public bool ReleaseVersion { get; set; }
        public bool CurrentReleaseVersion { get; set; }
        public System.DateTime TimeStamp { get; set; }
    }
}
