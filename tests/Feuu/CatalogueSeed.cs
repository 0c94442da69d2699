namespace Selronex.Toolkit.Tests.Feuu
{
    using System;
    using Selronex.Toolkit.Addins.Feuu.Business;

    /// <summary>
    /// Puts a generation's firmware into the FEUU catalogue through the BL, as the FTP and FEUU
    /// pads read it: a generation, its D-number (of the equipment given), a file type, the executive firmware (with its
    /// file) and, when given, a PLC program as support software (with its file).
    /// Call after TestProgram.Start(), which creates the empty database.
    /// </summary>
    public static class CatalogueSeed
    {
        public sealed class Seeded
        {
            public Guid GenerationID;
            public Guid DNumberID;
            public Guid FirmwareID;
            public Guid FirmwareFileID;
            public Guid PlcID;
            public Guid PlcFileID;
        }

        public static Seeded Generation(int generationNumber, string firmwareFileName, byte[] firmware, string plcFileName = null, byte[] plc = null, string equipment = "controller")
        {
            var seeded = new Seeded();
            Guid equipmentID = EquipmentTypeBL.CreateEquipmentType(equipment, equipment);
            seeded.GenerationID = GenerationBL.CreateGeneration(Guid.Empty, generationNumber, "Generation " + generationNumber, "seeded");
            seeded.DNumberID = DNumberBL.CreateDNumber(equipmentID, seeded.GenerationID, "D" + generationNumber + "001", "A");
            Guid executiveType = FileTypeBL.CreateFileType("executive processor").ID;
            seeded.FirmwareFileID = FileDataBL.CreateFile(executiveType, firmwareFileName, firmware, string.Empty);
            seeded.FirmwareID = ExecutiveEmbeddedSoftwareBL.CreateExecutiveEmbeddedSoftware(
                firmwareFileName, "seeded firmware", seeded.DNumberID, seeded.FirmwareFileID, "test", DateTime.Today.ToString("d"), true, true);
            if (plc != null)
            {
                Guid supportType = FileTypeBL.CreateFileType("support processor").ID;
                seeded.PlcFileID = FileDataBL.CreateFile(supportType, plcFileName, plc, string.Empty);
                seeded.PlcID = SupportEmbeddedSoftwareBL.CreateSupportEmbeddedSoftware(
                    plcFileName, "seeded PLC", seeded.DNumberID, seeded.PlcFileID, "test", DateTime.Today.ToString("d"), true, true);
            }

            return seeded;
        }
    }
}
