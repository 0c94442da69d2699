/*
 * Round-trips audit records through the repositories of AuditRepositoryFactory and the static BL
 * classes, which read the same database, so a write through one layer is checked by a read through
 * the other. The first test creates a system, one audit for it and one data record for that audit,
 * each linked by the ID returned from the previous Create, then updates the audit and deletes. The
 * second test points the database at a folder without the schema and checks which calls swallow
 * the failure and which let it through.
 */
namespace Selronex.Toolkit.Tests.Audit
{
    using System;
    using System.Linq;
    using Selronex.Toolkit.Addins.Audit.Business;
    using Selronex.Toolkit.Addins.Audit.DataObjects;
    using Selronex.Toolkit.DataAccess.Sqlite;
    using Xunit;

    public class AuditTests
    {
        [Fact]
        public void SystemWithAnAuditAndItsDataRoundTrips()
        {
            TestProgram.Start();
            var repositories = new AuditRepositoryFactory();
            // Create hands back the stored record, and its ID is what the audit below is linked
            // by.
            AuditDataSystem system = repositories.AuditSystemRepository.Create(new AuditDataSystem("SN-100"));
            var date = new DateTime(2024, 3, 4, 5, 6, 7);
            AuditDataAudit audit = repositories.AuditRepository.Create(new AuditDataAudit(system.ID, date, "first", "yearly"));
            AuditDataAuditData data = repositories.AuditDataRepository.Create(
                new AuditDataAuditData(audit.ID, "pump", "v1", 4, 100, "cfg-1", "parameters", "<data/>"));

            AuditDataSystem found = repositories.AuditSystemRepository.Retrieve("SN-100");
            Assert.Equal(system.ID, found.ID);
            // Single also proves the system has exactly one audit, failing on none or several.
            AuditDataAudit readAudit = repositories.AuditRepository.RetrieveBySystem(found.ID).Single();
            Assert.Equal(audit.ID, readAudit.ID);
            Assert.Equal(date, readAudit.AuditDate);
            Assert.Equal("yearly", readAudit.Description);
            AuditDataAuditData readData = repositories.AuditDataRepository.RetrieveByAudit(readAudit.ID).Single();
            Assert.Equal(data.ID, readData.ID);
            // Arrays are compared element by element, so all seven fields are checked in one
            // assertion, the two numbers as boxed ints.
            Assert.Equal(new object[] { "pump", "v1", 4, 100, "cfg-1", "parameters", "<data/>" },
                new object[] { readData.Name, readData.Variant, readData.Generation, readData.DeviceBaseID, readData.ConfigurationID, readData.DataDescription, readData.Data });

            readAudit.Comment = "checked";
            repositories.AuditRepository.Update(readAudit);
            Assert.Equal("checked", AuditBL.GetAuditByID(audit.ID).Comment);
            Assert.Equal(audit.ID, AuditBL.GetAuditBySystemIDandDate(system.ID, date).ID);

            // Delete takes no arguments and the BL then lists no audits, so it clears every audit.
            repositories.AuditRepository.Delete();
            Assert.Empty(AuditBL.GetAudits());
            // Lookups of records that do not exist give null rather than throwing.
            Assert.Null(repositories.AuditSystemRepository.Retrieve("SN-999"));
            Assert.Null(repositories.AuditDataRepository.Retrieve());
        }

        [Fact]
        public void ReadsSwallowDatabaseErrorsWhileCreateAndDeleteDoNot()
        {
            TestProgram.Start();
            // A database file without the schema: every query fails.
            SqliteDatabase.SetFolder(TestProgram.NewFolder());

            Assert.Empty(AuditSystemBl.GetSystems());
            // A failed read still returns an object rather than null; the audit lookup below
            // behaves the same way.
            Assert.NotNull(AuditSystemBl.GetSystemBySerialNumber("SN-100"));
            Assert.NotNull(AuditBL.GetAuditByID(Guid.NewGuid()));
            Assert.Empty(AuditDataBL.GetAuditDatabyAuditID(Guid.NewGuid()));
            // A failed system update is reported as Guid.Empty instead of an exception.
            Assert.Equal(Guid.Empty, AuditSystemBl.UpdateSystem(new AuditDataSystem("SN-100")));

            // ThrowsAny accepts any exception type, so only the fact that something is thrown is
            // checked.
            Assert.ThrowsAny<Exception>(() => AuditSystemBl.CreateSystem("SN-100"));
            Assert.ThrowsAny<Exception>(() => AuditBL.CreateAudit(Guid.NewGuid(), DateTime.Now, "c", "d"));
            Assert.ThrowsAny<Exception>(() => AuditDataBL.DeleteAuditDataByID(Guid.NewGuid()));
            Assert.ThrowsAny<Exception>(() => AuditSystemBl.DeleteSystemByID(Guid.NewGuid()));
            // The repository's Update throws where the BL's UpdateSystem above returned
            // Guid.Empty.
            Assert.ThrowsAny<Exception>(() => new AuditRepositoryFactory().AuditSystemRepository.Update(new AuditDataSystem("SN-100")));
        }
    }
}
