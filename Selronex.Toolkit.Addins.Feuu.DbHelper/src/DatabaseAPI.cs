/*
 * Gives the FEUU firmware catalogue tables simple record operations, and hands back data objects
 * instead of tracked entities. Each table gets a list read, a read by ID, create, update by ID,
 * delete and insert-as-given. FileType and FileData also get an update by Guid. Further lookups
 * filter by generation number, D-number, part number or file type, and two bulk deletes empty
 * tables. Each method opens and disposes its own FeuuDataEntities, so no entity, change tracking
 * or transaction is carried from one call to the next. The ToEntity and ToDataObject extension
 * methods convert in both directions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Selronex.Toolkit.Addins.Feuu.DbHelper;

namespace Selronex.Toolkit.Addins.Feuu.DBHelper
{
    /// <summary>
    /// The firmware catalogue's reads and writes over FeuuDataEntities, one context per call. Reads
    /// by ID give an empty data object when there is no such row (FeuuEntityExtensions.ToDataObject
    /// of null). Create* stores a new row under a new ID with the time of the call, Update*ByID
    /// changes the row of the object's ID (it throws when there is none) and stamps it anew,
    /// Insert*WithTimeStampSet and Update*ByGuid keep the ID and TimeStamp the object brings (rows
    /// taken over from another catalogue). Delete*ByID is false when there was no such row.
    /// </summary>
    public static class DatabaseAPI
    {
        /// <summary>
        /// Loads the whole DNumbers table. ToList ends the database query, so ToDataObject, a plain
        /// C# method, runs in memory on each row. An empty table gives an empty list.
        /// </summary>
        public static List<DataObjects.DNumber> GetDNumberList()
        {
            using (var db = new FeuuDataEntities())
            {
                // The conversion finishes inside the using block, so the returned objects do not
                // depend on the context that is disposed next.
                return db.DNumbers.ToList().Select(e => e.ToDataObject()).ToList();
            }
        }

        /// <summary>
        /// FirstOrDefault stops at the first row with that ID and converts it before the context is
        /// disposed.
        /// </summary>
        public static DataObjects.DNumber GetDNumberByID(Guid ID)
        {
            using (var db = new FeuuDataEntities())
            {
                return db.DNumbers.FirstOrDefault(e => e.ID == ID).ToDataObject();
            }
        }

        /// <summary>
        /// Any ID or TimeStamp already on dNumber is overwritten. Passing the same object twice
        /// therefore stores two rows under two different IDs.
        /// </summary>
        public static Guid CreateDNumber(DataObjects.DNumber dNumber)
        {
            using (var db = new FeuuDataEntities())
            {
                var entity = dNumber.ToEntity();
                entity.ID = Guid.NewGuid();
                // The stamp is local time from DateTime.Now, not UTC.
                entity.TimeStamp = DateTime.Now;
                db.DNumbers.Add(entity);
                db.SaveChanges();
                // The returned ID is the new one, not the one dNumber carried.
                return entity.ID;
            }
        }

        /// <summary>
        /// First throws InvalidOperationException when no row has dNumber.ID, and in that case
        /// nothing is saved. The row is loaded in this same context and handed to ToEntity, so
        /// SaveChanges writes the changes the context sees on it.
        /// </summary>
        public static Guid UpdateDNumberByID(DataObjects.DNumber dNumber)
        {
            using (var db = new FeuuDataEntities())
            {
                var entity = dNumber.ToEntity(db.DNumbers.First(e => e.ID == dNumber.ID));
                // The stamp is set after ToEntity, so the stored TimeStamp is the time of this
                // call, whatever the object carried.
                entity.TimeStamp = DateTime.Now;
                db.SaveChanges();
                return entity.ID;
            }
        }

        /// <summary>
        /// The row is looked up first, so a missing ID returns false without calling SaveChanges.
        /// </summary>
        public static bool DeleteDNumberByID(Guid ID)
        {
            using (var db = new FeuuDataEntities())
            {
                var entity = db.DNumbers.FirstOrDefault(e => e.ID == ID);
                if (entity == null)
                {
                    return false;
                }

                // Remove only marks the row. The DELETE is sent by SaveChanges on the next line.
                db.DNumbers.Remove(entity);
                db.SaveChanges();
                return true;
            }
        }

        /// <summary>
        /// Neither ID nor TimeStamp is assigned here, and no check is made for an existing row with
        /// the same ID before SaveChanges.
        /// </summary>
        public static Guid InsertDNumberWithTimeStampSet(DataObjects.DNumber dNumber)
        {
            using (var db = new FeuuDataEntities())
            {
                var entity = dNumber.ToEntity();
                db.DNumbers.Add(entity);
                db.SaveChanges();
                return entity.ID;
            }
        }

        /// <summary>
        /// Reads the whole EquipmentTypes table and converts each row in memory, as GetDNumberList
        /// does.
        /// </summary>
        public static List<DataObjects.EquipmentType> GetEquipmentTypeList()
        {
            using (var db = new FeuuDataEntities())
            {
                return db.EquipmentTypes.ToList().Select(e => e.ToDataObject()).ToList();
            }
        }

        /// <summary>
        /// With no matching row, FirstOrDefault yields null, and that null goes straight to
        /// ToDataObject.
        /// </summary>
        public static DataObjects.EquipmentType GetEquipmentTypeByID(Guid ID)
        {
            using (var db = new FeuuDataEntities())
            {
                return db.EquipmentTypes.FirstOrDefault(e => e.ID == ID).ToDataObject();
            }
        }

        /// <summary>
        /// Gives the row a fresh Guid and the current local time, then returns that Guid to the
        /// caller.
        /// </summary>
        public static Guid CreateEquipmentType(DataObjects.EquipmentType equipmentType)
        {
            using (var db = new FeuuDataEntities())
            {
                var entity = equipmentType.ToEntity();
                entity.ID = Guid.NewGuid();
                entity.TimeStamp = DateTime.Now;
                db.EquipmentTypes.Add(entity);
                db.SaveChanges();
                return entity.ID;
            }
        }

        /// <summary>
        /// Looks the row up by equipmentType.ID. First throws InvalidOperationException when it is
        /// absent, and then nothing changes.
        /// </summary>
        public static Guid UpdateEquipmentTypeByID(DataObjects.EquipmentType equipmentType)
        {
            using (var db = new FeuuDataEntities())
            {
                var entity = equipmentType.ToEntity(db.EquipmentTypes.First(e => e.ID == equipmentType.ID));
                // Set after ToEntity, so a TimeStamp on the incoming object never reaches the row
                // here.
                entity.TimeStamp = DateTime.Now;
                db.SaveChanges();
                return entity.ID;
            }
        }

        /// <summary>
        /// Returns true only after SaveChanges has removed the row. An unknown ID returns false.
        /// </summary>
        public static bool DeleteEquipmentTypeByID(Guid ID)
        {
            using (var db = new FeuuDataEntities())
            {
                var entity = db.EquipmentTypes.FirstOrDefault(e => e.ID == ID);
                if (entity == null)
                {
                    return false;
                }

                db.EquipmentTypes.Remove(entity);
                db.SaveChanges();
                return true;
            }
        }

        /// <summary>
        /// The caller's ID becomes the row's key as given. The returned Guid is the one passed in.
        /// </summary>
        public static Guid InsertEquipmentTypeWithTimeStampSet(DataObjects.EquipmentType equipmentType)
        {
            using (var db = new FeuuDataEntities())
            {
                var entity = equipmentType.ToEntity();
                db.EquipmentTypes.Add(entity);
                db.SaveChanges();
                return entity.ID;
            }
        }

        /// <summary>
        /// Reads every executive software row, whatever its D-number, and converts each one in
        /// memory.
        /// </summary>
        public static List<DataObjects.ExecutiveEmbeddedSoftware> GetExecutiveEmbeddedSoftwareList()
        {
            using (var db = new FeuuDataEntities())
            {
                return db.ExecutiveEmbeddedSoftwares.ToList().Select(e => e.ToDataObject()).ToList();
            }
        }

        /// <summary>
        /// Matches on the row key, not on ExecDNumberID.
        /// GetExecutiveEmbeddedSoftwareListByDNumberID filters by D-number instead.
        /// </summary>
        public static DataObjects.ExecutiveEmbeddedSoftware GetExecutiveEmbeddedSoftwareByID(Guid ID)
        {
            using (var db = new FeuuDataEntities())
            {
                return db.ExecutiveEmbeddedSoftwares.FirstOrDefault(e => e.ID == ID).ToDataObject();
            }
        }

        /// <summary>
        /// The new row gets its own Guid and stamp. The returned Guid is the only way for the
        /// caller to learn the key.
        /// </summary>
        public static Guid CreateExecutiveEmbeddedSoftware(DataObjects.ExecutiveEmbeddedSoftware executiveEmbeddedSoftware)
        {
            using (var db = new FeuuDataEntities())
            {
                var entity = executiveEmbeddedSoftware.ToEntity();
                entity.ID = Guid.NewGuid();
                entity.TimeStamp = DateTime.Now;
                db.ExecutiveEmbeddedSoftwares.Add(entity);
                db.SaveChanges();
                return entity.ID;
            }
        }

        /// <summary>
        /// Throws InvalidOperationException from First when the ID is unknown. Otherwise it returns
        /// that same ID after saving.
        /// </summary>
        public static Guid UpdateExecutiveEmbeddedSoftwareByID(DataObjects.ExecutiveEmbeddedSoftware executiveEmbeddedSoftware)
        {
            using (var db = new FeuuDataEntities())
            {
                var entity = executiveEmbeddedSoftware.ToEntity(db.ExecutiveEmbeddedSoftwares.First(e => e.ID == executiveEmbeddedSoftware.ID));
                // The stamp is overwritten here, so a release edited twice shows only the time of
                // the later call.
                entity.TimeStamp = DateTime.Now;
                db.SaveChanges();
                return entity.ID;
            }
        }

        /// <summary>
        /// A lookup miss returns false, so calling this twice with one ID gives true and then
        /// false.
        /// </summary>
        public static bool DeleteExecutiveEmbeddedSoftwareByID(Guid ID)
        {
            using (var db = new FeuuDataEntities())
            {
                var entity = db.ExecutiveEmbeddedSoftwares.FirstOrDefault(e => e.ID == ID);
                if (entity == null)
                {
                    return false;
                }

                db.ExecutiveEmbeddedSoftwares.Remove(entity);
                db.SaveChanges();
                return true;
            }
        }

        /// <summary>
        /// Stores the object with its own ID and TimeStamp. Nothing here generates a key or a
        /// stamp.
        /// </summary>
        public static Guid InsertExecutiveEmbeddedSoftwareWithTimeStampSet(DataObjects.ExecutiveEmbeddedSoftware executiveEmbeddedSoftware)
        {
            using (var db = new FeuuDataEntities())
            {
                var entity = executiveEmbeddedSoftware.ToEntity();
                db.ExecutiveEmbeddedSoftwares.Add(entity);
                db.SaveChanges();
                return entity.ID;
            }
        }

        /// <summary>
        /// Reads the whole SupportEmbeddedSoftwares table, with conversion in memory after ToList.
        /// </summary>
        public static List<DataObjects.SupportEmbeddedSoftware> GetSupportEmbeddedSoftwareList()
        {
            using (var db = new FeuuDataEntities())
            {
                return db.SupportEmbeddedSoftwares.ToList().Select(e => e.ToDataObject()).ToList();
            }
        }

        /// <summary>
        /// Matches on ID only and converts the first hit, or null when there is none.
        /// </summary>
        public static DataObjects.SupportEmbeddedSoftware GetSupportEmbeddedSoftwareByID(Guid ID)
        {
            using (var db = new FeuuDataEntities())
            {
                return db.SupportEmbeddedSoftwares.FirstOrDefault(e => e.ID == ID).ToDataObject();
            }
        }

        /// <summary>
        /// Replaces the object's ID with Guid.NewGuid() and stamps it before the single
        /// SaveChanges.
        /// </summary>
        public static Guid CreateSupportEmbeddedSoftware(DataObjects.SupportEmbeddedSoftware supportEmbeddedSoftware)
        {
            using (var db = new FeuuDataEntities())
            {
                var entity = supportEmbeddedSoftware.ToEntity();
                entity.ID = Guid.NewGuid();
                entity.TimeStamp = DateTime.Now;
                db.SupportEmbeddedSoftwares.Add(entity);
                db.SaveChanges();
                return entity.ID;
            }
        }

        /// <summary>
        /// The lookup uses the object's ID. A missing row throws before any change is made.
        /// </summary>
        public static Guid UpdateSupportEmbeddedSoftwareByID(DataObjects.SupportEmbeddedSoftware supportEmbeddedSoftware)
        {
            using (var db = new FeuuDataEntities())
            {
                var entity = supportEmbeddedSoftware.ToEntity(db.SupportEmbeddedSoftwares.First(e => e.ID == supportEmbeddedSoftware.ID));
                entity.TimeStamp = DateTime.Now;
                db.SaveChanges();
                return entity.ID;
            }
        }

        /// <summary>
        /// Deletes a single row, found by key. Any other row with the same SupportDnumberID is
        /// untouched.
        /// </summary>
        public static bool DeleteSupportEmbeddedSoftwareByID(Guid ID)
        {
            using (var db = new FeuuDataEntities())
            {
                var entity = db.SupportEmbeddedSoftwares.FirstOrDefault(e => e.ID == ID);
                if (entity == null)
                {
                    return false;
                }

                db.SupportEmbeddedSoftwares.Remove(entity);
                db.SaveChanges();
                return true;
            }
        }

        /// <summary>
        /// Keeps the ID and TimeStamp carried by the object.
        /// </summary>
        public static Guid InsertSupportEmbeddedSoftwareWithTimeStampSet(DataObjects.SupportEmbeddedSoftware supportEmbeddedSoftware)
        {
            using (var db = new FeuuDataEntities())
            {
                var entity = supportEmbeddedSoftware.ToEntity();
                db.SupportEmbeddedSoftwares.Add(entity);
                db.SaveChanges();
                return entity.ID;
            }
        }

        /// <summary>
        /// Reads the whole InverterEmbeddedSoftwares table and converts each row after it is
        /// loaded.
        /// </summary>
        public static List<DataObjects.InverterEmbeddedSoftware> GetInverterEmbeddedSoftwareList()
        {
            using (var db = new FeuuDataEntities())
            {
                return db.InverterEmbeddedSoftwares.ToList().Select(e => e.ToDataObject()).ToList();
            }
        }

        /// <summary>
        /// Returns the converted first row with that ID. The object comes from FirstOrDefault's
        /// result, null included.
        /// </summary>
        public static DataObjects.InverterEmbeddedSoftware GetInverterEmbeddedSoftwareByID(Guid ID)
        {
            using (var db = new FeuuDataEntities())
            {
                return db.InverterEmbeddedSoftwares.FirstOrDefault(e => e.ID == ID).ToDataObject();
            }
        }

        /// <summary>
        /// Gets a fresh key and stamp. For example, an object arriving with an ID of an existing
        /// row still creates a new row, under a new Guid.
        /// </summary>
        public static Guid CreateInverterEmbeddedSoftware(DataObjects.InverterEmbeddedSoftware inverterEmbeddedSoftware)
        {
            using (var db = new FeuuDataEntities())
            {
                var entity = inverterEmbeddedSoftware.ToEntity();
                entity.ID = Guid.NewGuid();
                entity.TimeStamp = DateTime.Now;
                db.InverterEmbeddedSoftwares.Add(entity);
                db.SaveChanges();
                return entity.ID;
            }
        }

        /// <summary>
        /// Loads the tracked row for inverterEmbeddedSoftware.ID, which throws when it is absent,
        /// and stamps it after ToEntity.
        /// </summary>
        public static Guid UpdateInverterEmbeddedSoftwareByID(DataObjects.InverterEmbeddedSoftware inverterEmbeddedSoftware)
        {
            using (var db = new FeuuDataEntities())
            {
                var entity = inverterEmbeddedSoftware.ToEntity(db.InverterEmbeddedSoftwares.First(e => e.ID == inverterEmbeddedSoftware.ID));
                entity.TimeStamp = DateTime.Now;
                db.SaveChanges();
                return entity.ID;
            }
        }

        /// <summary>
        /// Removes the row if found. Otherwise it returns false, and SaveChanges is never called.
        /// </summary>
        public static bool DeleteInverterEmbeddedSoftwareByID(Guid ID)
        {
            using (var db = new FeuuDataEntities())
            {
                var entity = db.InverterEmbeddedSoftwares.FirstOrDefault(e => e.ID == ID);
                if (entity == null)
                {
                    return false;
                }

                db.InverterEmbeddedSoftwares.Remove(entity);
                db.SaveChanges();
                return true;
            }
        }

        /// <summary>
        /// Inserts with the caller's ID and TimeStamp, and returns that ID.
        /// </summary>
        public static Guid InsertInverterEmbeddedSoftwareWithTimeStampSet(DataObjects.InverterEmbeddedSoftware inverterEmbeddedSoftware)
        {
            using (var db = new FeuuDataEntities())
            {
                var entity = inverterEmbeddedSoftware.ToEntity();
                db.InverterEmbeddedSoftwares.Add(entity);
                db.SaveChanges();
                return entity.ID;
            }
        }

        /// <summary>
        /// Loads every parameter information row for all part numbers and generations.
        /// </summary>
        public static List<DataObjects.InverterParameterInformation> GetInverterParameterInformationList()
        {
            using (var db = new FeuuDataEntities())
            {
                return db.InverterParameterInformations.ToList().Select(e => e.ToDataObject()).ToList();
            }
        }

        /// <summary>
        /// A read by key only. GetInverterParameterInformationListByPartNumber filters by part
        /// number and generation.
        /// </summary>
        public static DataObjects.InverterParameterInformation GetInverterParameterInformationByID(Guid ID)
        {
            using (var db = new FeuuDataEntities())
            {
                return db.InverterParameterInformations.FirstOrDefault(e => e.ID == ID).ToDataObject();
            }
        }

        /// <summary>
        /// Overwrites ID and TimeStamp, then adds and saves in one call.
        /// </summary>
        public static Guid CreateInverterParameterInformation(DataObjects.InverterParameterInformation inverterParameterInformation)
        {
            using (var db = new FeuuDataEntities())
            {
                var entity = inverterParameterInformation.ToEntity();
                entity.ID = Guid.NewGuid();
                entity.TimeStamp = DateTime.Now;
                db.InverterParameterInformations.Add(entity);
                db.SaveChanges();
                return entity.ID;
            }
        }

        /// <summary>
        /// Throws from First when the ID is unknown. Otherwise the row is rewritten and restamped.
        /// </summary>
        public static Guid UpdateInverterParameterInformationByID(DataObjects.InverterParameterInformation inverterParameterInformation)
        {
            using (var db = new FeuuDataEntities())
            {
                var entity = inverterParameterInformation.ToEntity(db.InverterParameterInformations.First(e => e.ID == inverterParameterInformation.ID));
                entity.TimeStamp = DateTime.Now;
                db.SaveChanges();
                return entity.ID;
            }
        }

        /// <summary>
        /// Deletes one row by key. DeleteAllInverterParameterInformation empties the table.
        /// </summary>
        public static bool DeleteInverterParameterInformationByID(Guid ID)
        {
            using (var db = new FeuuDataEntities())
            {
                var entity = db.InverterParameterInformations.FirstOrDefault(e => e.ID == ID);
                if (entity == null)
                {
                    return false;
                }

                db.InverterParameterInformations.Remove(entity);
                db.SaveChanges();
                return true;
            }
        }

        /// <summary>
        /// Inserts the object as given, including its ID and TimeStamp.
        /// </summary>
        public static Guid InsertInverterParameterInformationWithTimeStampSet(DataObjects.InverterParameterInformation inverterParameterInformation)
        {
            using (var db = new FeuuDataEntities())
            {
                var entity = inverterParameterInformation.ToEntity();
                db.InverterParameterInformations.Add(entity);
                db.SaveChanges();
                return entity.ID;
            }
        }

        /// <summary>
        /// Reads every Generations row. Each one carries its GenerationNumber, which
        /// GetGenerationByGeneration matches on.
        /// </summary>
        public static List<DataObjects.Generation> GetGenerationList()
        {
            using (var db = new FeuuDataEntities())
            {
                return db.Generations.ToList().Select(e => e.ToDataObject()).ToList();
            }
        }

        /// <summary>
        /// Looks up by row key, not by GenerationNumber.
        /// </summary>
        public static DataObjects.Generation GetGenerationByID(Guid ID)
        {
            using (var db = new FeuuDataEntities())
            {
                return db.Generations.FirstOrDefault(e => e.ID == ID).ToDataObject();
            }
        }

        /// <summary>
        /// The new row gets a new Guid. Nothing here checks whether its GenerationNumber is already
        /// used.
        /// </summary>
        public static Guid CreateGeneration(DataObjects.Generation generation)
        {
            using (var db = new FeuuDataEntities())
            {
                var entity = generation.ToEntity();
                entity.ID = Guid.NewGuid();
                entity.TimeStamp = DateTime.Now;
                db.Generations.Add(entity);
                db.SaveChanges();
                return entity.ID;
            }
        }

        /// <summary>
        /// First throws when generation.ID is not found. On success the stored TimeStamp is the
        /// call time.
        /// </summary>
        public static Guid UpdateGenerationByID(DataObjects.Generation generation)
        {
            using (var db = new FeuuDataEntities())
            {
                var entity = generation.ToEntity(db.Generations.First(e => e.ID == generation.ID));
                entity.TimeStamp = DateTime.Now;
                db.SaveChanges();
                return entity.ID;
            }
        }

        /// <summary>
        /// Deletes by key and reports whether a row was there.
        /// </summary>
        public static bool DeleteGenerationByID(Guid ID)
        {
            using (var db = new FeuuDataEntities())
            {
                var entity = db.Generations.FirstOrDefault(e => e.ID == ID);
                if (entity == null)
                {
                    return false;
                }

                db.Generations.Remove(entity);
                db.SaveChanges();
                return true;
            }
        }

        /// <summary>
        /// Inserts with the caller's ID and TimeStamp.
        /// </summary>
        public static Guid InsertGenerationWithTimeStampSet(DataObjects.Generation generation)
        {
            using (var db = new FeuuDataEntities())
            {
                var entity = generation.ToEntity();
                db.Generations.Add(entity);
                db.SaveChanges();
                return entity.ID;
            }
        }

        /// <summary>
        /// Reads and converts every FileType row.
        /// </summary>
        public static List<DataObjects.FileType> GetFileTypes()
        {
            using (var db = new FeuuDataEntities())
            {
                return db.FileTypes.ToList().Select(e => e.ToDataObject()).ToList();
            }
        }

        /// <summary>
        /// The first FileType with that key, converted from FirstOrDefault's result.
        /// </summary>
        public static DataObjects.FileType GetFileTypeByID(Guid ID)
        {
            using (var db = new FeuuDataEntities())
            {
                return db.FileTypes.FirstOrDefault(e => e.ID == ID).ToDataObject();
            }
        }

        /// <summary>
        /// Assigns a new Guid and the current local time, then saves.
        /// </summary>
        public static Guid CreateFileType(DataObjects.FileType fileType)
        {
            using (var db = new FeuuDataEntities())
            {
                var entity = fileType.ToEntity();
                entity.ID = Guid.NewGuid();
                entity.TimeStamp = DateTime.Now;
                db.FileTypes.Add(entity);
                db.SaveChanges();
                return entity.ID;
            }
        }

        /// <summary>
        /// Copies onto the tracked row found by fileType.ID and restamps it. It throws when no row
        /// has that ID.
        /// </summary>
        public static Guid UpdateFileTypeByID(DataObjects.FileType fileType)
        {
            using (var db = new FeuuDataEntities())
            {
                var entity = fileType.ToEntity(db.FileTypes.First(e => e.ID == fileType.ID));
                entity.TimeStamp = DateTime.Now;
                db.SaveChanges();
                return entity.ID;
            }
        }

        /// <summary>
        /// A missing ID gives false, and nothing is saved.
        /// </summary>
        public static bool DeleteFileTypeByID(Guid ID)
        {
            using (var db = new FeuuDataEntities())
            {
                var entity = db.FileTypes.FirstOrDefault(e => e.ID == ID);
                if (entity == null)
                {
                    return false;
                }

                db.FileTypes.Remove(entity);
                db.SaveChanges();
                return true;
            }
        }

        /// <summary>
        /// Inserts the FileType with the ID and TimeStamp it carries.
        /// </summary>
        public static Guid InsertFileTypeWithTimeStampSet(DataObjects.FileType fileType)
        {
            using (var db = new FeuuDataEntities())
            {
                var entity = fileType.ToEntity();
                db.FileTypes.Add(entity);
                db.SaveChanges();
                return entity.ID;
            }
        }

        /// <summary>
        /// It is the same lookup and save as UpdateFileTypeByID, without the restamp, so TimeStamp
        /// stays as ToEntity left it. An unknown ID throws the same way.
        /// </summary>
        public static Guid UpdateFileTypeByGuid(DataObjects.FileType fileType)
        {
            using (var db = new FeuuDataEntities())
            {
                var entity = fileType.ToEntity(db.FileTypes.First(e => e.ID == fileType.ID));
                db.SaveChanges();
                return entity.ID;
            }
        }

        /// <summary>
        /// Loads every file row including its content, so the cost grows with the total size of the
        /// stored files. GetFilesWithOutData leaves the content out.
        /// </summary>
        public static List<DataObjects.FileData> GetFiles()
        {
            using (var db = new FeuuDataEntities())
            {
                return db.FileDatas.ToList().Select(e => e.ToDataObject()).ToList();
            }
        }

        /// <summary>
        /// Returns the full record, content included, for the first row with that key.
        /// </summary>
        public static DataObjects.FileData GetFileByID(Guid ID)
        {
            using (var db = new FeuuDataEntities())
            {
                return db.FileDatas.FirstOrDefault(e => e.ID == ID).ToDataObject();
            }
        }

        /// <summary>
        /// Any key or stamp on fileData is replaced. The returned Guid is the new key.
        /// </summary>
        public static Guid CreateFile(DataObjects.FileData fileData)
        {
            using (var db = new FeuuDataEntities())
            {
                var entity = fileData.ToEntity();
                entity.ID = Guid.NewGuid();
                entity.TimeStamp = DateTime.Now;
                db.FileDatas.Add(entity);
                db.SaveChanges();
                return entity.ID;
            }
        }

        /// <summary>
        /// FileData objects carry their key in GUID, not ID, and that property is what is matched
        /// here. First throws when no row has it.
        /// </summary>
        public static Guid UpdateFileByID(DataObjects.FileData fileData)
        {
            using (var db = new FeuuDataEntities())
            {
                var entity = fileData.ToEntity(db.FileDatas.First(e => e.ID == fileData.GUID));
                entity.TimeStamp = DateTime.Now;
                db.SaveChanges();
                return entity.ID;
            }
        }

        /// <summary>
        /// Removes the row and its content in one SaveChanges, or returns false when the key is
        /// unknown.
        /// </summary>
        public static bool DeleteFileByID(Guid ID)
        {
            using (var db = new FeuuDataEntities())
            {
                var entity = db.FileDatas.FirstOrDefault(e => e.ID == ID);
                if (entity == null)
                {
                    return false;
                }

                db.FileDatas.Remove(entity);
                db.SaveChanges();
                return true;
            }
        }

        /// <summary>
        /// Inserts with the key and stamp fileData carries.
        /// </summary>
        public static Guid InsertFileDataWithTimeStampSet(DataObjects.FileData fileData)
        {
            using (var db = new FeuuDataEntities())
            {
                var entity = fileData.ToEntity();
                db.FileDatas.Add(entity);
                db.SaveChanges();
                return entity.ID;
            }
        }

        /// <summary>
        /// Matches on fileData.GUID and saves without restamping. An unknown GUID throws from
        /// First.
        /// </summary>
        public static Guid UpdateFileDataByGuid(DataObjects.FileData fileData)
        {
            using (var db = new FeuuDataEntities())
            {
                var entity = fileData.ToEntity(db.FileDatas.First(e => e.ID == fileData.GUID));
                db.SaveChanges();
                return entity.ID;
            }
        }

        /// <summary>
        /// FirstOrDefault has no OrderBy, so if several rows share a GenerationNumber, which one is
        /// returned is not defined. No match gives what ToDataObject makes of null.
        /// </summary>
        public static DataObjects.Generation GetGenerationByGeneration(int Generation)
        {
            using (var db = new FeuuDataEntities())
            {
                return db.Generations.FirstOrDefault(e => e.GenerationNumber == Generation).ToDataObject();
            }
        }

        /// <summary>
        /// The Where clause runs in the database, and only matching rows are converted. An unknown
        /// GenerationID gives an empty list.
        /// </summary>
        public static List<DataObjects.DNumber> GetDNumbersByGenerationID(Guid GenerationID)
        {
            using (var db = new FeuuDataEntities())
            {
                return db.DNumbers.Where(e => e.GenerationID == GenerationID).ToList().Select(e => e.ToDataObject()).ToList();
            }
        }

        /// <summary>The current release of a D-number's executive software.</summary>
        public static DataObjects.ExecutiveEmbeddedSoftware GetDefaultExecutiveEmbeddedSoftwareByDNumberID(Guid DNumberID)
        {
            // Both conditions must hold. If several releases of one D-number carry
            // CurrentReleaseVersion, the one returned is not defined, and with none the result is
            // what ToDataObject makes of null.
            using (var db = new FeuuDataEntities())
            {
                return db.ExecutiveEmbeddedSoftwares.FirstOrDefault(e => e.ExecDNumberID == DNumberID && e.CurrentReleaseVersion).ToDataObject();
            }
        }

        /// <summary>
        /// Filters on ExecDNumberID. The support and inverter tables use SupportDnumberID and
        /// DNumberID for the same kind of link.
        /// </summary>
        public static List<DataObjects.ExecutiveEmbeddedSoftware> GetExecutiveEmbeddedSoftwareListByDNumberID(Guid DNumberID)
        {
            using (var db = new FeuuDataEntities())
            {
                return db.ExecutiveEmbeddedSoftwares.Where(e => e.ExecDNumberID == DNumberID).ToList().Select(e => e.ToDataObject()).ToList();
            }
        }

        /// <summary>
        /// Returns a list, even though the name does not say so. Rows match on SupportDnumberID,
        /// and an unknown D-number gives an empty list.
        /// </summary>
        public static List<DataObjects.SupportEmbeddedSoftware> GetSupportEmbeddedSoftwareByDNumberID(Guid DNumberID)
        {
            using (var db = new FeuuDataEntities())
            {
                return db.SupportEmbeddedSoftwares.Where(e => e.SupportDnumberID == DNumberID).ToList().Select(e => e.ToDataObject()).ToList();
            }
        }

        /// <summary>
        /// Returns every inverter software row whose DNumberID matches, and an empty list for none.
        /// </summary>
        public static List<DataObjects.InverterEmbeddedSoftware> GetInverterEmbeddedSoftwareByDNumberID(Guid DNumberID)
        {
            using (var db = new FeuuDataEntities())
            {
                return db.InverterEmbeddedSoftwares.Where(e => e.DNumberID == DNumberID).ToList().Select(e => e.ToDataObject()).ToList();
            }
        }

        /// <summary>
        /// Both the part number and the generation must match. For example, ("A1", 3) returns the
        /// A1 rows of generation 3 and leaves out A1 rows of generation 2.
        /// </summary>
        public static List<DataObjects.InverterParameterInformation> GetInverterParameterInformationListByPartNumber(string PartNumber, int generation)
        {
            using (var db = new FeuuDataEntities())
            {
                return db.InverterParameterInformations.Where(e => e.PartNumber == PartNumber && e.GenerationNumber == generation).ToList().Select(e => e.ToDataObject()).ToList();
            }
        }

        /// <summary>Every file's record without its content (Data is null).</summary>
        public static List<DataObjects.FileData> GetFilesWithOutData()
        {
            using (var db = new FeuuDataEntities())
            {
                // The anonymous projection makes the database query read only these five columns,
                // so the file content is never transferred.
                return db.FileDatas
                    .Select(e => new { e.ID, e.FileName, e.Checksum, e.FileTypeID, e.TimeStamp })
                    .ToList()
                    .Select(e => new DbHelper.FileData { ID = e.ID, FileName = e.FileName, Checksum = e.Checksum, FileTypeID = e.FileTypeID, TimeStamp = e.TimeStamp }.ToDataObject())
                    .ToList();
            }
        }

        /// <summary>
        /// Returns full records, content included, for every file whose FileTypeID matches. An
        /// unknown type gives an empty list.
        /// </summary>
        public static List<DataObjects.FileData> GetFilesByFileType(Guid ID)
        {
            using (var db = new FeuuDataEntities())
            {
                return db.FileDatas.Where(e => e.FileTypeID == ID).ToList().Select(e => e.ToDataObject()).ToList();
            }
        }

        /// <summary>
        /// RemoveRange enumerates the DbSet, which loads every row into the context before
        /// SaveChanges deletes them.
        /// </summary>
        public static void DeleteAllInverterParameterInformation()
        {
            using (var db = new FeuuDataEntities())
            {
                // Every parameter information row is marked here. Nothing is deleted until
                // SaveChanges runs.
                db.InverterParameterInformations.RemoveRange(db.InverterParameterInformations);
                db.SaveChanges();
            }
        }

        /// <summary>Empties every table of the catalogue.</summary>
        public static void DeleteAll()
        {
            // All nine tables are marked and then saved by one SaveChanges, so a failure there
            // leaves every table as it was.
            using (var db = new FeuuDataEntities())
            {
                // Each RemoveRange loads its whole table first, file contents included, before
                // anything is deleted.
                db.DNumbers.RemoveRange(db.DNumbers);
                db.EquipmentTypes.RemoveRange(db.EquipmentTypes);
                db.ExecutiveEmbeddedSoftwares.RemoveRange(db.ExecutiveEmbeddedSoftwares);
                db.FileDatas.RemoveRange(db.FileDatas);
                db.FileTypes.RemoveRange(db.FileTypes);
                db.Generations.RemoveRange(db.Generations);
                db.InverterEmbeddedSoftwares.RemoveRange(db.InverterEmbeddedSoftwares);
                db.SupportEmbeddedSoftwares.RemoveRange(db.SupportEmbeddedSoftwares);
                db.InverterParameterInformations.RemoveRange(db.InverterParameterInformations);
                // The single save sends every delete at once. The order of the RemoveRange calls
                // above is not the order in which rows are deleted.
                db.SaveChanges();
            }
        }
    }
}
