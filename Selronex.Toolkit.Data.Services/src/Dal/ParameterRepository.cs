/*
 * Holds one SQLite connection per repository. The connection is opened lazily by Run on the first
 * operation, which also creates the folder and any missing tables. Every query and change goes
 * through Run under one lock, so calls from several threads take turns on that connection. Rows
 * are written with the library's Insert and read with its LINQ table queries, while the device
 * summary and deletes use raw SQL.
 */
namespace Selronex.Toolkit.Data.Dal
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Selronex.Toolkit.Data.Services;
    using Selronex.Toolkit.DataLogger.DataObjects;
    using SQLite;

    /// <summary>
    /// The data logger's tables in one SQLite file, created on first use.
    /// </summary>
    public class ParameterRepository : IParameterRepository
    {
        /// <summary>
        /// Returns one row per device joined to its system, so systems without devices are left
        /// out. The subqueries add the system's device count, the device's parameter rows counted
        /// separately for FromInternalLog 0 and 1, and the earliest and latest parameter LogTime.
        /// Aliases match LoggerDeviceData's property names because Query maps columns by name.
        /// </summary>
        private const string LoggerDeviceDataQuery =
            "SELECT s.SerialNumber AS SystemSerialNumber, s.Name AS Name, s.Description AS Description, s.LogTime AS LogTime, " +
            "s.ID AS SystemId, d.DeviceID AS DeviceID, d.Generation AS Generation, d.PumpSet AS PumpSet, " +
            "d.BaseParameterNumber AS BaseParameterNumber, " +
            "(SELECT COUNT(*) FROM Devices d2 WHERE d2.SystemID = s.ID) AS DeviceCount, " +
            "(SELECT COUNT(*) FROM Parameters p WHERE p.DeviceID = d.DeviceID AND p.FromInternalLog = 0) AS LogFromPCCount, " +
            "(SELECT COUNT(*) FROM Parameters p WHERE p.DeviceID = d.DeviceID AND p.FromInternalLog = 1) AS LogFromInternalCount, " +
            "(SELECT MIN(p.LogTime) FROM Parameters p WHERE p.DeviceID = d.DeviceID) AS FirstLogTime, " +
            "(SELECT MAX(p.LogTime) FROM Parameters p WHERE p.DeviceID = d.DeviceID) AS LastLogTime " +
            "FROM Devices d JOIN SelronexSystem s ON s.ID = d.SystemID ORDER BY s.SerialNumber, d.DeviceID";

        private readonly object gate = new object();
        /// <summary>
        /// This is null until the first Run opens it.
        /// </summary>
        private SQLiteConnection connection;

        public ParameterRepository(string databasePath)
        {
            // Null or empty paths are both rejected here; the file itself is not touched until
            // first use.
            if (string.IsNullOrEmpty(databasePath))
            {
                throw new ArgumentNullException(nameof(databasePath));
            }

            this.DatabasePath = databasePath;
        }

        public string DatabasePath { get; }

        public int ParameterCount => this.Run(c => c.Table<ParameterTable>().Count());

        public int DeviceCount => this.Run(c => c.Table<ParameterTable.DeviceTable>().Count());

        public int SystemCount => this.Run(c => c.Table<SelronexSystem>().Count());

        /// <summary>Creates the tables in a database file (the file too when missing).</summary>
        public static void CreateTables(SQLiteConnection connection)
        {
            // ImplicitPK makes the ID property the primary key and AutoIncPK makes it
            // auto-increment. CreateTable keeps existing tables and rows, so this runs on every
            // open.
            connection.CreateTable<SelronexSystem>(CreateFlags.ImplicitPK | CreateFlags.AutoIncPK);
            connection.CreateTable<ParameterTable.DeviceTable>();
            connection.CreateTable<ParameterTable>();
            connection.CreateTable<SessionTable>();
        }

        public SelronexSystem FindSystem(string serialNumber, string name, string description)
        {
            // All three fields must match exactly; if several rows do, the first is returned.
            return this.Run(c => c.Table<SelronexSystem>()
                .FirstOrDefault(s => s.SerialNumber == serialNumber && s.Name == name && s.Description == description));
        }

        public SelronexSystem GetSystem(int systemId)
        {
            return this.Run(c => c.Table<SelronexSystem>().FirstOrDefault(s => s.ID == systemId));
        }

        /// <summary>
        /// The library's Insert writes the new auto-incremented key back onto the object, which
        /// gives the "sets its ID" that the interface promises.
        /// </summary>
        public void InsertSystem(SelronexSystem system) => this.Run(c => c.Insert(system));

        public ParameterTable.DeviceTable FindDevice(int systemId, int generation, int baseParameterNumber)
        {
            return this.Run(c => c.Table<ParameterTable.DeviceTable>()
                .FirstOrDefault(d => d.SystemID == systemId && d.Generation == generation && d.BaseParameterNumber == baseParameterNumber));
        }

        public void InsertDevice(ParameterTable.DeviceTable device) => this.Run(c => c.Insert(device));

        public void InsertParameter(ParameterTable parameter) => this.Run(c => c.Insert(parameter));

        public void InsertSession(SessionTable session) => this.Run(c => c.Insert(session));

        public IEnumerable<LoggerDeviceData> GetLoggerDeviceData()
        {
            // Query returns a filled list, so callers enumerate it after the lock is released
            // without touching the connection.
            return this.Run(c => c.Query<LoggerDeviceData>(LoggerDeviceDataQuery));
        }

        public IEnumerable<ParameterTable> GetParameters(int deviceId)
        {
            // ToList runs the query while the lock is held. SequenceId orders rows that share a
            // LogTime.
            return this.Run(c => c.Table<ParameterTable>().Where(p => p.DeviceId == deviceId)
                .OrderBy(p => p.LogTime).ThenBy(p => p.SequenceId).ToList());
        }

        public void DeleteParameters(int deviceId)
        {
            // The two deletes are separate locked calls with no transaction, so another call can
            // run between them. The device row itself stays.
            this.Run(c => c.Execute("DELETE FROM Parameters WHERE DeviceID = ?", deviceId));
            this.Run(c => c.Execute("DELETE FROM Sessions WHERE DeviceID = ?", deviceId));
        }

        public void DeleteDevice(int deviceId)
        {
            // Deletes by primary key only; the device's parameter and session rows remain unless
            // DeleteParameters is called too.
            this.Run(c => c.Delete<ParameterTable.DeviceTable>(deviceId));
        }

        /// <summary>Runs an action on the one connection, opened (and the tables created) on first use.</summary>
        private T Run<T>(Func<SQLiteConnection, T> action)
        {
            lock (this.gate)
            {
                // The lock also covers opening, so two first calls at once cannot open two
                // connections.
                return action(this.connection ?? (this.connection = this.Open()));
            }
        }

        private SQLiteConnection Open()
        {
            // GetFullPath keeps a bare file name from giving an empty directory name.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(this.DatabasePath)));
            var opened = new SQLiteConnection(this.DatabasePath);
            CreateTables(opened);
            return opened;
        }
    }
}
