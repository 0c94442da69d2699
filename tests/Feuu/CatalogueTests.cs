/*
 * Round-trips each kind of FEUU catalogue record through the BL classes, against the database that
 * TestProgram.Start sets up in a new temporary folder. Each test calls Start first, so it works on
 * a database of its own. CatalogueSeed fills one generation, and the reads check the records and
 * the links between them, from generation to D-number to firmware and file. Further records are
 * made directly through the BL, and the last test shows what the BL returns or throws when an ID
 * matches no row.
 */
namespace Selronex.Toolkit.Tests.Feuu
{
    using System;
    using System.IO;
    using System.Linq;
    using Selronex.Toolkit.Addins.Feuu.Business;
    using Selronex.Toolkit.Addins.Feuu.DataObjects;
    using Xunit;

    public class CatalogueTests
    {
        [Fact]
        public void StoresAndReadsBackEachKindOfRecord()
        {
            TestProgram.Start();
            // Generation 41 gets a three-byte executive file and a two-byte PLC file, so both of
            // the seed's branches run.
            var seeded = CatalogueSeed.Generation(41, "exec.bin", new byte[] { 1, 2, 3 }, "plc.bin", new byte[] { 4, 5 });

            Generation generation = GenerationBL.GetGenerationByGeneration(41);
            Assert.Equal(seeded.GenerationID, generation.ID);
            DNumber dNumber = DNumberBL.GetDNumbersByGenerationID(generation.ID).Single();
            // The seed builds the D-number as "D" + 41 + "001" with issue "A", and NumberAndIssue
            // joins the two with a space.
            Assert.Equal("D41001 A", dNumber.NumberAndIssue);
            Assert.Equal("controller", EquipmentTypeBL.GetEquipmentTypeByID(dNumber.EquipmentID).Name);
            ExecutiveEmbeddedSoftware firmware = ExecutiveEmbeddedSoftwareBL.GetDefaultExecutiveEmbeddedSoftwareByDNumberID(dNumber.ID);
            Assert.Equal(seeded.FirmwareID, firmware.ID);
            // The default executive firmware links back to its stored file, and the file's bytes
            // come back unchanged.
            Assert.Equal(new byte[] { 1, 2, 3 }, FileDataBL.GetFileByID(firmware.ExecFileID).Data);
            SupportEmbeddedSoftware plc = SupportEmbeddedSoftwareBL.GetSupportEmbeddedSoftwareByDNumberID(dNumber.ID).Single();
            Assert.Equal("plc.bin", FileDataBL.GetFileByID(plc.SupportFileID).FileName);
            // The seed makes exactly these two file types, so the sorted list must hold them and
            // nothing else.
            Assert.Equal(new[] { "executive processor", "support processor" }, FileTypeBL.GetFileTypes().Select(t => t.Type).OrderBy(t => t));
            // Every row from GetFilesWithOutData comes back with Data null, whatever bytes were
            // stored.
            Assert.All(FileDataBL.GetFilesWithOutData(), f => Assert.Null(f.Data));

            Guid binary = FileTypeBL.CreateFileType("inverter binary").ID;
            Guid binFile = FileDataBL.CreateFile(binary, "inv.bin", new byte[] { 9 }, "1");
            // Most optional arguments are null or empty. binFile is passed among the trailing
            // Guids and comes back as BinFileLink, and "1234" comes back as FileCRC.
            Guid inverter = InverterEmbeddedSoftwareBL.CreateInverterEmbeddedSoftware(
                Guid.Empty, dNumber.ID, "inv", "inverter", "F1", "fw", "test", "2020", null, null, null, null, null, "1234", true, true, Guid.Empty, binFile, Guid.Empty);
            InverterEmbeddedSoftware inverterRead = InverterEmbeddedSoftwareBL.GetInverterEmbeddedSoftwareListByDNumberID(dNumber.ID).Single();
            Assert.Equal(inverter, inverterRead.ID);
            Assert.Equal(binFile, inverterRead.BinFileLink);
            Assert.Equal("1234", inverterRead.FileCRC);
            // A look-up by the new file type finds only the inverter binary.
            Assert.Equal(binFile, FileDataBL.GetFileByFileTypeID(binary).Single().GUID);

            // The fifth string packs three values split on "|": GeneratedOn "2020-01-02",
            // InstalledSoftwareVersion "v3" and Calibrated true, as the asserts below show. The
            // part number "P-1" and generation 41 are the keys the row is read back by.
            Guid parameters = InverterParameterInformationBL.CreateInverterParameterInformation(
                binFile, "7", "set 7", "test", "2020-01-02|v3|true", null, null, null, true, false, 41, "P-1");
            InverterParameterInformation parameterRead = InverterParameterInformationBL.GetInverterParameterInformationListByPartNumber("P-1", 41).Single();
            Assert.Equal(parameters, parameterRead.ID);
            Assert.Equal("2020-01-02", parameterRead.GeneratedOn);
            Assert.Equal("v3", parameterRead.InstalledSoftwareVersion);
            Assert.True(parameterRead.Calibrated);
            // The update returns the row's ID, and a second read shows that the three packed
            // values survive the write.
            Assert.Equal(parameters, InverterParameterInformationBL.UpdateInverterParameterInformationByID(parameterRead));
            parameterRead = InverterParameterInformationBL.GetInverterParameterInformationListByPartNumber("P-1", 41).Single();
            Assert.Equal(new object[] { "2020-01-02", "v3", true }, new object[] { parameterRead.GeneratedOn, parameterRead.InstalledSoftwareVersion, parameterRead.Calibrated });

            generation.Name = "renamed";
            // UpdateGenerationByID returns the ID it changed, and GetGenerationByID then shows the
            // new name.
            Assert.Equal(generation.ID, GenerationBL.UpdateGenerationByID(generation));
            Assert.Equal("renamed", GenerationBL.GetGenerationByID(generation.ID).Name);
            // The database file lies in the folder set as the domain's DataDirectory.
            Assert.True(File.Exists(Path.Combine((string)AppDomain.CurrentDomain.GetData("DataDirectory"), "FeuuData.db")));
        }

        [Fact]
        public void TakenOverRowsKeepTheirIdAndTimeStamp()
        {
            TestProgram.Start();
            var stamp = new DateTime(2019, 5, 6, 7, 8, 9);
            var type = new FileType(Guid.NewGuid(), "next binary", stamp);

            // The insert keeps the caller's ID and time stamp instead of making new ones.
            Assert.Equal(type.ID, FileTypeBL.InsertFileTypeWithTimeStampSet(type));
            type.Type = "next header";
            Assert.Equal(type.ID, FileTypeBL.UpdateFileTypeByGuid(type));

            // This read comes after the update and still shows the inserted stamp, so
            // UpdateFileTypeByGuid changes the type text but not the time stamp.
            FileType read = FileTypeBL.GetFileTypeByID(type.ID);
            Assert.Equal("next header", read.Type);
            Assert.Equal(stamp, read.TimeStamp);
            // A second insert with the same ID hits the existing key, and Entity Framework reports
            // that as a DbUpdateException.
            Assert.Throws<System.Data.Entity.Infrastructure.DbUpdateException>(() => FileTypeBL.InsertFileTypeWithTimeStampSet(type));
        }

        [Fact]
        public void UnknownIdsGiveEmptyResultsOrThrowWhereTheBlRethrows()
        {
            TestProgram.Start();
            Guid unknown = Guid.NewGuid();

            // Read misses give placeholder objects rather than null: a generation with an empty
            // ID, or a file with no data.
            Assert.Equal(Guid.Empty, GenerationBL.GetGenerationByID(unknown).ID);
            Assert.Null(FileDataBL.GetFileByID(unknown).Data);
            Assert.Empty(DNumberBL.GetDNumbersByGenerationID(unknown));
            Assert.False(DNumberBL.DeleteDNumberByID(unknown));
            // Update misses differ by class. A generation update returns Guid.Empty and a file
            // type update returns null, while equipment type and file data updates let an
            // InvalidOperationException or a subclass escape.
            Assert.Equal(Guid.Empty, GenerationBL.UpdateGenerationByID(new Generation(unknown, 1, "x", "x", DateTime.Now)));
            Assert.Null(FileTypeBL.UpdateFileType(new FileType(unknown, "x")));
            Assert.ThrowsAny<InvalidOperationException>(() => EquipmentTypeBL.UpdateEquipmentTypeByID(new EquipmentType(unknown, "x", "x", DateTime.Now)));
            Assert.ThrowsAny<InvalidOperationException>(() => FileDataBL.UpdateFileDataByGuid(new FileData(unknown, Guid.Empty, "x", null, "0")));

            // Creating and then deleting one generation leaves the list empty, which also shows
            // that the fresh database started with none.
            Guid generation = GenerationBL.CreateGeneration(Guid.Empty, 48, "G48", "d");
            Assert.True(GenerationBL.DeleteGenerationByID(generation));
            Assert.Empty(GenerationBL.GetGenerationList());
        }
    }
}
