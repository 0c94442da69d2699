/*
 * Maps one row of the Sessions table, keyed by an auto-incremented SequenceID and linked to a
 * device through DeviceID. ParameterRepository creates this table and its DeleteParameters clears
 * a device's rows from it.
 */
namespace Selronex.Toolkit.Data.Dal
{
    using System;
    using SQLite;

    /// <summary>
    /// One session record read from a device's internal log.
    /// </summary>
    [Table("Sessions")]
    public class SessionTable
    {
        [PrimaryKey, AutoIncrement, NotNull, Column("SequenceID")]
        public int SequenceId { get; set; }

        [Column("DeviceID"), NotNull]
        public int DeviceId { get; set; }

        [NotNull]
        public DateTime LogTime { get; set; }

        public int LogType { get; set; }

        public int LogCounter { get; set; }

        public string RawHexData { get; set; }
    }
}
