/*
 * Static create, read, update and delete operations over the three tables of AuditDataEntities:
 * systems, audits and audit data rows. Each method opens its own context in a using block, so no
 * connection or tracked entity outlives a call and calls share no state. Values cross this
 * boundary as DataObjects types, converted by the ToDataObject and ToEntity extensions.
 * Single-item lookups return null when nothing matches, list methods return an empty list, and
 * insert or update methods return the stored row's Guid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Selronex.Toolkit.Addins.Audit.DataObjects;


namespace Selronex.Toolkit.Addins.Audit.DbHelper
{
    public static class AuditDataBaseApi
    {
        /// <summary>
        /// Removes each system row whose Id matches, then saves; returns true whenever SaveChanges
        /// does not throw, including when no row matched.
        /// </summary>
        public static bool DeleteSystemById(Guid id)
        {
            using (var db = new AuditDataEntities())
            {
                var qry = db.AuditSystems.Where(s => s.Id == id);
                foreach (var entity in qry)
                {
                    db.AuditSystems.Remove(entity);
                }
                db.SaveChanges();
            }
            return true;
        }
        /// <summary>
        /// Upserts by item.ID: a matching row is overwritten in place, and because this context
        /// tracks it, SaveChanges issues an update; otherwise a new row is inserted that keeps
        /// item.ID as its key, unlike CreateSystem.
        /// </summary>
        public static Guid UpdateSystemById(AuditDataSystem item)
        {
            using (var db = new AuditDataEntities())
            {
                var qry = db.AuditSystems.Where(s => s.Id == item.ID);
                AuditSystem entity;
                if (qry.Any())
                {
                   // Copying Id onto the matched row leaves the key unchanged, because the row was
                   // found by that same Id.
                   entity = item.ToEntity(qry.First());
                }
                else
                {
                    entity = item.ToEntity();
                    db.AuditSystems.Add(entity);
                }

                db.SaveChanges();
                return entity.Id;
            }
        }
        /// <summary>
        /// Inserts unconditionally; any ID on item is replaced by a fresh Guid, and that Guid is
        /// returned.
        /// </summary>
        public static Guid CreateSystem(AuditDataSystem item)
        {
            using (var db = new AuditDataEntities())
            {
                var entity = item.ToEntity();
                entity.Id = Guid.NewGuid();
                db.AuditSystems.Add(entity);
                db.SaveChanges();
                return entity.Id;
            }
        }
        /// <summary>
        /// Gets a system from the database
        /// </summary>
        /// <param name="serialNumber">The serial number of the system</param>
        public static AuditDataSystem GetSystemBySerialNumber(string serialNumber)
        {
            using (var db = new AuditDataEntities())
            {
                var qry = db.AuditSystems.Where(s => s.SerialNumber == serialNumber);
                // Any and First run as two separate queries; with several rows sharing a serial
                // number, which one First returns is not fixed, since no order is given.
                if (qry.Any())
                {
                    return qry.First().ToDataObject();
                }
            }
            return null;
        }
        /// <summary>
        /// Gets a system from the database
        /// </summary>
        /// <param name="id">The unique id of the system</param>
        public static AuditDataSystem GetSystemById(Guid id)
        {
            using (var db = new AuditDataEntities())
            {
                var qry = db.AuditSystems.Where(s => s.Id == id);
                if (qry.Any())
                {
                    return qry.First().ToDataObject();
                }
            }
            return null;
        }
        /// <summary>
        /// Gets a list of all systems in the database
        /// </summary>
        public static List<AuditDataSystem> GetSystems()
        {
            var results = new List<AuditDataSystem>();
            using (var db = new AuditDataEntities())
            {
                // ToList loads every system before sorting, so OrderBy uses the default .NET
                // string comparison and ToDataObject runs on loaded objects rather than being
                // translated to SQL.
                results = db.AuditSystems.ToList().OrderBy(s => s.SerialNumber).Select(s => s.ToDataObject()).ToList();
                
            }
            return results;
        }

        /// <summary>
        /// Same pattern as DeleteSystemById: removes matching audits and returns true unless saving
        /// throws.
        /// </summary>
        public static bool DeleteAuditById(Guid id)
        {
            using (var db = new AuditDataEntities())
            {
                var qry = db.Audits.Where(a => a.Id == id);
                foreach (var entity in qry)
                {
                    db.Audits.Remove(entity);
                }
                db.SaveChanges();
                return true;
            }

        }
        /// <summary>
        /// Same upsert rules as UpdateSystemById: update in place when item.ID matches, otherwise
        /// insert with item.ID as the key.
        /// </summary>
        public static Guid UpdateAuditById(AuditDataAudit item)
        {
            using (var db = new AuditDataEntities())
            {
                var qry = db.Audits.Where(a => a.Id == item.ID);
                Audit entity;
                if (qry.Any())
                {
                    entity = item.ToEntity(qry.First());

                }
                else
                {
                    entity = item.ToEntity();
                    db.Audits.Add(entity);
                }

                db.SaveChanges();
                return entity.Id;
            }
        }
        /// <summary>
        /// The Guid assigned after ToEntity overrides item.ID, so callers get a new key every time.
        /// </summary>
        public static Guid CreateAudit(AuditDataAudit item)
        {
            using (var db = new AuditDataEntities())
            {
                var entity = item.ToEntity();
                entity.Id = Guid.NewGuid();
                db.Audits.Add(entity);
                db.SaveChanges();
                return entity.Id;
            }
        }
        public static AuditDataAudit GetAuditBySystemIDandDate(Guid serialId, DateTime date)
        {
            using (var db = new AuditDataEntities())
            {
                // serialId is compared with the audit's SystemId Guid, and the date must match
                // exactly, time of day included; a date-only value such as midnight on a given day
                // matches only audits stored at midnight.
                var qry = db.Audits.Where(a => a.SystemId == serialId && a.AuditDate == date);
                if (qry.Any())
                {
                    return qry.First().ToDataObject();
                }
            }
            return null;
        }
        public static List<AuditDataAudit> GetAuditBySerialId(Guid serialId)
        {
            var results = new List<AuditDataAudit>();
            using (var db = new AuditDataEntities())
            {
                // The SystemId filter runs in the database; sorting and conversion happen in
                // memory after ToList, oldest audit first.
                results = db.Audits.Where(a => a.SystemId == serialId).ToList().OrderBy(a => a.AuditDate).Select(a => a.ToDataObject()).ToList();

            }
            return results;
        }
        public static AuditDataAudit GetAuditById(Guid id)
        {
            using (var db = new AuditDataEntities())
            {
                var qry = db.Audits.Where(a => a.Id == id);
                if (qry.Any())
                {
                    return qry.First().ToDataObject();
                }
            }
            return null;
        }
        public static List<AuditDataAudit> GetAudits()
        {
            var results = new List<AuditDataAudit>();
            using (var db = new AuditDataEntities())
            {
                // Returns audits for all systems together, oldest first, sorted in memory after
                // loading every row.
                results = db.Audits.ToList().OrderBy(a => a.AuditDate).Select(a => a.ToDataObject()).ToList();

            }
            return results;
        }

        public static bool DeleteAuditDataById(Guid id)
        {
            using (var db = new AuditDataEntities())
            {
                var qry = db.AuditDatas.Where(d => d.Id == id);
                foreach (var entity in qry)
                {
                    db.AuditDatas.Remove(entity);
                }
                db.SaveChanges();
                return true;
            }
        }
        /// <summary>
        /// Same upsert rules as UpdateSystemById, applied to audit data rows.
        /// </summary>
        public static Guid UpdateAuditDataById(AuditDataAuditData item)
        {
            using (var db = new AuditDataEntities())
            {
                var qry = db.AuditDatas.Where(a => a.Id == item.ID);
                AuditData entity;
                if (qry.Any())
                {
                    entity = item.ToEntity(qry.First());

                }
                else
                {
                    entity = item.ToEntity();
                    db.AuditDatas.Add(entity);
                }

                db.SaveChanges();
                return entity.Id;
            }
        }
        public static Guid CreateAuditData(AuditDataAuditData item)
        {
            using (var db = new AuditDataEntities())
            {
                var entity = item.ToEntity();
                // A fresh key replaces any ID carried by item.
                entity.Id = Guid.NewGuid();
                db.AuditDatas.Add(entity);
                db.SaveChanges();
                return entity.Id;
            }
        }
        public static AuditDataAuditData GetAuditDataById(Guid id)
        {
            using (var db = new AuditDataEntities())
            {
                var qry = db.AuditDatas.Where(d => d.Id == id);
                if (qry.Any())
                {
                    return qry.First().ToDataObject();
                }
            }
            return null;
        }
        public static List<AuditDataAuditData> GetAuditdataByAuditId(Guid auditId)
        {
            var results = new List<AuditDataAuditData>();
            using (var db = new AuditDataEntities())
            {
                // No ordering is applied, so rows come back in whatever order the database returns
                // them.
                results = db.AuditDatas.Where(d => d.AuditId == auditId).ToList().Select(d => d.ToDataObject()).ToList();

            }
            return results;
        }


    }
}
