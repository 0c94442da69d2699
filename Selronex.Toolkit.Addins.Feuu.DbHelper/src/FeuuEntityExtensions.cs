/*
 * Copies property values in both directions between the entity types in the DbHelper namespace and
 * the matching types in the DataObjects namespace, for nine pairs of types. Each pair has three
 * methods. ToDataObject builds a new data object from an entity. The one-argument ToEntity creates
 * a blank entity and hands it to the two-argument ToEntity, which fills an entity supplied by the
 * caller and returns that same instance. The class has no fields, so the methods share no state
 * and can be called in any order. Most pairs copy property for property, but a few rename
 * properties, replace nulls with defaults or pack extra values into a string.
 */
using Selronex.Toolkit.Addins.Feuu.DataObjects;
using System;

namespace Selronex.Toolkit.Addins.Feuu.DBHelper
{
    /// <summary>
    /// Every member is an extension method, so calls read as entity.ToDataObject() or
    /// dataObject.ToEntity(existing), and the compiler picks the pair from the static type of the
    /// receiver.
    /// </summary>
    public static class FeuuEntityExtensions
    {
        /// <summary>
        /// Never returns null. A null entity yields a data object whose properties keep whatever
        /// the DataObjects constructor set, and every ToDataObject below follows the same rule.
        /// </summary>
        public static DataObjects.DNumber ToDataObject(this DbHelper.DNumber dNumber)
        {
            var result = new DataObjects.DNumber();

            if (dNumber != null)
            {
                result.ID = dNumber.ID;
                result.EquipmentID = dNumber.EquipmentID;
                result.GenerationID = dNumber.GenerationID;
                result.Issue = dNumber.Issue;
                result.Number = dNumber.Number;
                result.TimeStamp = dNumber.TimeStamp;


            }

            return result;

        }


        /// <summary>
        /// Delegates to the two-argument overload with a new entity, so a null data object yields a
        /// blank entity rather than null or an exception. Every one-argument ToEntity below works
        /// the same way.
        /// </summary>
        public static DbHelper.DNumber ToEntity(this DataObjects.DNumber dNumber)
        {
            var result = new DbHelper.DNumber();
            return dNumber.ToEntity(result);
        }

        /// <summary>
        /// Overwrites only the listed properties on the given entity and returns it, so a caller
        /// can update an entity it already holds instead of replacing it. Properties not listed
        /// keep their current values.
        /// </summary>
        public static DbHelper.DNumber ToEntity(this DataObjects.DNumber dNumber, DbHelper.DNumber entity)
        {
            // The entity is checked before the source, so a null entity throws even when the
            // source is also null.
            if (entity == null)
                throw new ArgumentNullException("entity");

            // A null source is not an error: the entity is returned unchanged.
            if (dNumber != null)
            {

                entity.ID = dNumber.ID;
                entity.EquipmentID = dNumber.EquipmentID;
                entity.GenerationID = dNumber.GenerationID;
                entity.Issue = dNumber.Issue;
                entity.Number = dNumber.Number;
                entity.TimeStamp = dNumber.TimeStamp;
            }

            return entity;

        }

        public static DataObjects.Generation ToDataObject(this DbHelper.Generation generation)
        {
            var result = new DataObjects.Generation();

            if (generation != null)
            {
                result.Description = generation.Description;
                result.GenerationNumber = generation.GenerationNumber;
                result.ID = generation.ID;
                result.Name = generation.Name;
                result.TimeStamp = generation.TimeStamp;
            }

            return result;

        }

        public static DbHelper.Generation ToEntity(this DataObjects.Generation generation)
        {
            var result = new DbHelper.Generation();
            return generation.ToEntity(result);
        }

        /// <summary>
        /// Writes back the same five properties that ToDataObject reads, under the same names.
        /// </summary>
        public static DbHelper.Generation ToEntity(this DataObjects.Generation generation, DbHelper.Generation entity)
        {
            if (entity == null)
                throw new ArgumentNullException("entity");

            if (generation != null)
            {
                entity.Description = generation.Description;
                entity.GenerationNumber = generation.GenerationNumber;
                entity.ID = generation.ID;
                entity.Name = generation.Name;
                entity.TimeStamp = generation.TimeStamp;
            }

            return entity;

        }


        /// <summary>
        /// The two foreign-key IDs are the only properties in this pair that are not copied
        /// straight across.
        /// </summary>
        public static DataObjects.ExecutiveEmbeddedSoftware ToDataObject(this DbHelper.ExecutiveEmbeddedSoftware software)
        {
            var result = new DataObjects.ExecutiveEmbeddedSoftware();

            if (software != null)
            {
                result.CurrentReleaseVersion = software.CurrentReleaseVersion;
                result.Description = software.Description;
                // A null ExecDNumberID or ExecFileID on the entity arrives as Guid.Empty, so code
                // reading the data object tests for Guid.Empty rather than null.
                result.ExecDNumberID = software.ExecDNumberID ?? Guid.Empty;
                result.ExecFileID = software.ExecFileID ?? Guid.Empty;
                result.GeneratedBy = software.GeneratedBy;
                result.GeneratedOn = software.GeneratedOn;
                result.ID = software.ID;
                result.Name = software.Name;
                result.ReleaseVersion = software.ReleaseVersion;
                result.TimeStamp = software.TimeStamp;
            }

            return result;

        }

        public static DbHelper.ExecutiveEmbeddedSoftware ToEntity(this DataObjects.ExecutiveEmbeddedSoftware software)
        {
            var result = new DbHelper.ExecutiveEmbeddedSoftware();
            return software.ToEntity(result);
        }

        /// <summary>
        /// Copies the same ten properties that ToDataObject reads, under the same names.
        /// </summary>
        public static DbHelper.ExecutiveEmbeddedSoftware ToEntity(this DataObjects.ExecutiveEmbeddedSoftware software, DbHelper.ExecutiveEmbeddedSoftware entity)
        {
            if (entity == null)
                throw new ArgumentNullException("entity");

            if (software != null)
            {
                entity.CurrentReleaseVersion = software.CurrentReleaseVersion;
                entity.Description = software.Description;
                // The IDs are assigned as they stand. A Guid.Empty produced from a null in
                // ToDataObject is therefore written back to the entity as a non-null Guid.Empty.
                entity.ExecDNumberID = software.ExecDNumberID;
                entity.ExecFileID = software.ExecFileID;
                entity.GeneratedBy = software.GeneratedBy;
                entity.GeneratedOn = software.GeneratedOn;
                entity.ID = software.ID;
                entity.Name = software.Name;
                entity.ReleaseVersion = software.ReleaseVersion;
                entity.TimeStamp = software.TimeStamp;
            }

            return entity;

        }

        /// <summary>
        /// The entity spells this property SupportDnumberID with a lower-case n, while the data
        /// object uses SupportDNumberID. As in the executive mapping, a null in either ID becomes
        /// Guid.Empty.
        /// </summary>
        public static DataObjects.SupportEmbeddedSoftware ToDataObject(this DbHelper.SupportEmbeddedSoftware software)
        {
            var result = new DataObjects.SupportEmbeddedSoftware();

            if (software != null)
            {
                result.CurrentReleaseVersion = software.CurrentReleaseVersion;
                result.Description = software.Description;
                result.GeneratedBy = software.GeneratedBy;
                result.GeneratedOn = software.GeneratedOn;
                result.ID = software.ID;
                result.Name = software.Name;
                result.ReleaseVersion = software.ReleaseVersion;
                result.SupportDNumberID = software.SupportDnumberID ?? Guid.Empty;
                result.SupportFileID = software.SupportFileID ?? Guid.Empty;
                result.TimeStamp = software.TimeStamp;
            }

            return result;

        }

        public static DbHelper.SupportEmbeddedSoftware ToEntity(this DataObjects.SupportEmbeddedSoftware software)
        {
            var result = new DbHelper.SupportEmbeddedSoftware();
            return software.ToEntity(result);
        }

        public static DbHelper.SupportEmbeddedSoftware ToEntity(this DataObjects.SupportEmbeddedSoftware software, DbHelper.SupportEmbeddedSoftware entity)
        {
            if (entity == null)
                throw new ArgumentNullException("entity");

            if (software != null)
            {
                entity.CurrentReleaseVersion = software.CurrentReleaseVersion;
                entity.Description = software.Description;
                entity.GeneratedBy = software.GeneratedBy;
                entity.GeneratedOn = software.GeneratedOn;
                entity.ID = software.ID;
                entity.Name = software.Name;
                entity.ReleaseVersion = software.ReleaseVersion;
                // As with the executive software, a Guid.Empty produced by ToDataObject returns to
                // the entity as a non-null Guid.Empty.
                entity.SupportDnumberID = software.SupportDNumberID;
                entity.SupportFileID = software.SupportFileID;
                entity.TimeStamp = software.TimeStamp;
            }

            return entity;

        }

        /// <summary>
        /// FileType is the only pair here whose ToDataObject replaces a null TimeStamp with a
        /// default.
        /// </summary>
        public static DataObjects.FileType ToDataObject(this DbHelper.FileType fileType)
        {
            var result = new DataObjects.FileType();

            if (fileType != null)
            {
                result.ID = fileType.ID;
                // A null entity TimeStamp arrives as DateTime.MinValue. ToEntity later writes that
                // MinValue back as a non-null value, so the null is not restored.
                result.TimeStamp = fileType.TimeStamp ?? DateTime.MinValue;
                result.Type = fileType.Type;
            }

            return result;

        }


        public static DbHelper.FileType ToEntity(this DataObjects.FileType fileType)
        {
            var result = new DbHelper.FileType();
            return fileType.ToEntity(result);
        }

        public static DbHelper.FileType ToEntity(this DataObjects.FileType fileType, DbHelper.FileType entity)
        {
            if (entity == null)
                throw new ArgumentNullException("entity");

            if (fileType != null)
            {
                entity.ID = fileType.ID;
                entity.TimeStamp = fileType.TimeStamp;
                entity.Type = fileType.Type;
            }

            return entity;
        }

        /// <summary>
        /// A one-to-one copy of four properties; the ToEntity below writes back the same four.
        /// </summary>
        public static DataObjects.EquipmentType ToDataObject(this DbHelper.EquipmentType equipmentType)
        {

            var result = new DataObjects.EquipmentType();

            if (equipmentType != null)
            {
                result.Description = equipmentType.Description;
                result.ID = equipmentType.ID;
                result.Name = equipmentType.Name;
                result.TimeStamp = equipmentType.TimeStamp;
            }

            return result;

        }

        public static DbHelper.EquipmentType ToEntity(this DataObjects.EquipmentType equipmentType)
        {
            var result = new DbHelper.EquipmentType();
            return equipmentType.ToEntity(result);
        }

        public static DbHelper.EquipmentType ToEntity(this DataObjects.EquipmentType equipmentType, DbHelper.EquipmentType entity)
        {
            if (entity == null)
                throw new ArgumentNullException("entity");

            if (equipmentType != null)
            {
                entity.Description = equipmentType.Description;
                entity.ID = equipmentType.ID;
                entity.Name = equipmentType.Name;
                entity.TimeStamp = equipmentType.TimeStamp;
            }

            return entity;
        }

        /// <summary>
        /// Three properties have different names on each side: the entity's Checksum, FileTypeID
        /// and ID map to the data object's CheckSum, FileTypeGuid and GUID.
        /// </summary>
        public static DataObjects.FileData ToDataObject(this DbHelper.FileData fileData)
        {
            var result = new DataObjects.FileData();

            if (fileData != null)
            {
                result.CheckSum = fileData.Checksum;
                result.Data = fileData.Data;
                result.FileName = fileData.FileName;
                result.FileTypeGuid = fileData.FileTypeID;
                result.GUID = fileData.ID;
                result.TimeStamp = fileData.TimeStamp;
            }

            return result;

        }


        public static DbHelper.FileData ToEntity(this DataObjects.FileData fileData)
        {
            var result = new DbHelper.FileData();
            return fileData.ToEntity(result);
        }

        public static DbHelper.FileData ToEntity(this DataObjects.FileData fileData, DbHelper.FileData entity)
        {
            if (entity == null)
            {
                throw new ArgumentNullException("entity");
            }


            if (fileData != null)
            {
                // Applies the renames from ToDataObject in reverse, so ID is taken from GUID and
                // FileTypeID from FileTypeGuid.
                entity.Checksum = fileData.CheckSum;
                entity.Data = fileData.Data;
                entity.FileName = fileData.FileName;
                entity.FileTypeID = fileData.FileTypeGuid;
                entity.ID = fileData.GUID;
                entity.TimeStamp = fileData.TimeStamp;

            }

            return entity;
        }

        /// <summary>
        /// Besides the common software fields, several properties are renamed. The entity's
        /// BinFileID, DatFileID and HeaderFileID become BinFileLink, DatFileLink and
        /// HeaderFileLink, and CompatibleBootLoader, CompatibleDriveFirmware,
        /// CompatibleDriveModule, CompatibleProcessorBoard and FileInformation gain a ListXML
        /// suffix. Unlike the executive and support pairs, no ID is defaulted.
        /// </summary>
        public static DataObjects.InverterEmbeddedSoftware ToDataObject(this DbHelper.InverterEmbeddedSoftware software)
        {
            var result = new DataObjects.InverterEmbeddedSoftware();

            if (software != null)
            {
                result.CurrentReleaseVersion = software.CurrentReleaseVersion;
                result.Description = software.Description;
                result.GeneratedBy = software.GeneratedBy;
                result.GeneratedOn = software.GeneratedOn;
                result.ID = software.ID;
                result.Name = software.Name;
                result.ReleaseVersion = software.ReleaseVersion;
                result.BinFileLink = software.BinFileID;
                result.CompatibleBootLoaderListXML = software.CompatibleBootLoader;
                result.CompatibleDriveFirmwareListXML = software.CompatibleDriveFirmware;
                result.CompatibleDriveModuleListXML = software.CompatibleDriveModule;
                result.CompatibleProcessorBoardListXML = software.CompatibleProcessorBoard;
                result.DNumberID = software.DNumberID;
                result.DatFileLink = software.DatFileID;
                result.FileCRC = software.FileCRC;
                result.FileInformationListXML = software.FileInformation;
                result.FirmwareName = software.FirmwareName;
                result.FirmwareNumber = software.FirmwareNumber;
                result.HeaderFileLink = software.HeaderFileID;
                result.TimeStamp = software.TimeStamp;
            }

            return result;

        }

        public static DbHelper.InverterEmbeddedSoftware ToEntity(this DataObjects.InverterEmbeddedSoftware software)
        {
            var result = new DbHelper.InverterEmbeddedSoftware();
            return software.ToEntity(result);
        }

        /// <summary>
        /// Reverses every rename from ToDataObject. A property added to one of the two methods
        /// needs the matching line in the other, or its value is lost on a round trip.
        /// </summary>
        public static DbHelper.InverterEmbeddedSoftware ToEntity(this DataObjects.InverterEmbeddedSoftware software, DbHelper.InverterEmbeddedSoftware entity)
        {
            if (entity == null)
                throw new ArgumentNullException("entity");

            if (software != null)
            {
                entity.CurrentReleaseVersion = software.CurrentReleaseVersion;
                entity.Description = software.Description;
                entity.GeneratedBy = software.GeneratedBy;
                entity.GeneratedOn = software.GeneratedOn;
                entity.ID = software.ID;
                entity.Name = software.Name;
                entity.ReleaseVersion = software.ReleaseVersion;
                entity.BinFileID = software.BinFileLink;
                entity.CompatibleBootLoader = software.CompatibleBootLoaderListXML;
                entity.CompatibleDriveFirmware = software.CompatibleDriveFirmwareListXML;
                entity.CompatibleDriveModule = software.CompatibleDriveModuleListXML;
                entity.CompatibleProcessorBoard = software.CompatibleProcessorBoardListXML;
                entity.DNumberID = software.DNumberID;
                entity.DatFileID = software.DatFileLink;
                entity.FileCRC = software.FileCRC;
                entity.FileInformation = software.FileInformationListXML;
                entity.FirmwareName = software.FirmwareName;
                entity.FirmwareNumber = software.FirmwareNumber;
                entity.HeaderFileID = software.HeaderFileLink;
                entity.TimeStamp = software.TimeStamp;
            }

            return entity;

        }

        /// <summary>
        /// Besides copying, this method unpacks GeneratedOn, which the entity may hold as up to
        /// three '|'-separated parts: a leading text, InstalledSoftwareVersion and a Calibrated
        /// flag.
        /// </summary>
        public static DataObjects.InverterParameterInformation ToDataObject(this DbHelper.InverterParameterInformation paramInfo)
        {
            var result = new DataObjects.InverterParameterInformation();

            if (paramInfo != null)
            {
                result.BoosterInverter = paramInfo.BoosterInverter;
                result.CompatibleDriveFirmwareListXML = paramInfo.CompatibleDriveFirmware;
                result.CompatibleDriveModuleListXML = paramInfo.CompatibleDriveModule;
                result.CompatibleProcessorBoardListXML = paramInfo.CompatibleProcessorBoard;
                result.FileDataID = paramInfo.FileDataID;
                result.GeneratedBy = paramInfo.GeneratedBy;
                // Copied whole first, then replaced below by its first part whenever it is
                // non-empty. A null or empty GeneratedOn is therefore passed through unchanged.
                result.GeneratedOn = paramInfo.GeneratedOn;
                result.GenerationNumber = paramInfo.GenerationNumber;
                result.ID = paramInfo.ID;
                result.MainInverter = paramInfo.MainInverter;
                result.ParameterSetName = paramInfo.ParameterSetName;
                result.ParameterSetNumber = paramInfo.ParameterSetNumber;
                result.PartNumber = paramInfo.PartNumber;
                result.TimeStamp = paramInfo.TimeStamp;

                if (!string.IsNullOrEmpty(paramInfo.GeneratedOn))
                {
                    // The count of 3 caps the split at three parts, so any further '|' stays
                    // inside the third part: 'a|b|c|d' gives 'a', 'b' and 'c|d'.
                    var textArry = paramInfo.GeneratedOn.Split(new char[] { '|' }, 3);
                    // With no '|' present the whole string is the only part, so 'a' stays 'a'.
                    result.GeneratedOn = textArry[0];

                    // A one-part string leaves InstalledSoftwareVersion and Calibrated at the data
                    // object's defaults.
                    if (textArry.Length > 1)
                    {
                        result.InstalledSoftwareVersion = textArry[1];
                    }

                    if (textArry.Length > 2)
                    {
                        // ToUpper makes the comparison case-insensitive, so 'True', 'true' and
                        // 'TRUE' all set Calibrated. Any other text, including 'c|d' from an
                        // over-long string, gives false.
                        result.Calibrated = textArry[2].ToUpper() == "TRUE";
                    }

                }


            }
            return result;

        }

        public static DbHelper.InverterParameterInformation ToEntity(this DataObjects.InverterParameterInformation paramInfo)
        {
            var result = new DbHelper.InverterParameterInformation();
            return paramInfo.ToEntity(result);
        }

        /// <summary>
        /// A GeneratedOn without '|' gets InstalledSoftwareVersion and Calibrated packed back in as
        /// ToDataObject unpacks them, when either differs from its default; a GeneratedOn that is
        /// already packed, or empty, is written as it stands.
        /// </summary>
        public static DbHelper.InverterParameterInformation ToEntity(this DataObjects.InverterParameterInformation paramInfo, DbHelper.InverterParameterInformation entity)
        {
            if (entity == null)
                throw new ArgumentNullException("entity");

            // GeneratedOn is the only property not copied straight across;
            // InstalledSoftwareVersion and Calibrated reach the entity only by being packed into
            // it.
            if (paramInfo != null)
            {
                entity.BoosterInverter = paramInfo.BoosterInverter;
                entity.CompatibleDriveFirmware = paramInfo.CompatibleDriveFirmwareListXML;
                entity.CompatibleDriveModule = paramInfo.CompatibleDriveModuleListXML;
                entity.CompatibleProcessorBoard = paramInfo.CompatibleProcessorBoardListXML;
                entity.FileDataID = paramInfo.FileDataID;
                entity.GeneratedBy = paramInfo.GeneratedBy;
                // For example, GeneratedOn 'a' with version '1.2' and Calibrated true becomes
                // 'a|1.2|True', which ToDataObject splits back into the same three values because
                // a bool prints as 'True' or 'False'. An empty version with Calibrated false gives
                // 'a||False'. An empty version with Calibrated true fails the condition, so plain
                // 'a' is stored, and ToDataObject leaves both values at the data object's
                // defaults.
                entity.GeneratedOn = !string.IsNullOrEmpty(paramInfo.GeneratedOn) && !paramInfo.GeneratedOn.Contains("|")
                    && (!string.IsNullOrEmpty(paramInfo.InstalledSoftwareVersion) || !paramInfo.Calibrated)
                    ? paramInfo.GeneratedOn + "|" + paramInfo.InstalledSoftwareVersion + "|" + paramInfo.Calibrated
                    : paramInfo.GeneratedOn;
                entity.GenerationNumber = paramInfo.GenerationNumber;
                entity.ID = paramInfo.ID;
                entity.MainInverter = paramInfo.MainInverter;
                entity.ParameterSetName = paramInfo.ParameterSetName;
                entity.ParameterSetNumber = paramInfo.ParameterSetNumber;
                entity.PartNumber = paramInfo.PartNumber;
                entity.TimeStamp = paramInfo.TimeStamp;

            }

            return entity;
        }

    }
}
