/*
 * Plain data row exposed as FeuuDataEntities.SupportEmbeddedSoftwares, shaped like
 * ExecutiveEmbeddedSoftware but with its own names for the two nullable links.
 */
using System;

namespace Selronex.Toolkit.Addins.Feuu.DbHelper
{
    public class SupportEmbeddedSoftware
    {
        public System.Guid ID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public Nullable<System.Guid> SupportDnumberID { get; set; }
        public Nullable<System.Guid> SupportFileID { get; set; }
        public string GeneratedBy { get; set; }
        public string GeneratedOn { get; set; }
        /// <summary>
        /// ReleaseVersion and CurrentReleaseVersion are separate flags; nothing in this class ties
        /// them together, so callers set each one.
        /// </summary>
        public bool ReleaseVersion { get; set; }
        public bool CurrentReleaseVersion { get; set; }
        public System.DateTime TimeStamp { get; set; }
    }
}
