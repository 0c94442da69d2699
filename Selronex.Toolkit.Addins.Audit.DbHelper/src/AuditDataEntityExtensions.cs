/*
 * Converts between the database entities and the DataObjects types in both directions, copying
 * each field across by name. For systems, SerialNumber is carried in the data object's SystemID
 * string. ToDataObject never returns null: a null entity yields a data object holding default
 * values. ToEntity has a one-argument form that fills a new entity and a two-argument form that
 * overwrites an existing one, which AuditDataBaseApi uses to update tracked rows in place.
 */
using System;
using Selronex.Toolkit.Addins.Audit.DataObjects;

namespace Selronex.Toolkit.Addins.Audit.DbHelper
{
    public static class AuditDataEntityExtensions
    {
        public static AuditDataSystem ToDataObject(this AuditSystem system)
        {
            var result = new AuditDataSystem();
            if (system != null)
            {
                result.ID = system.Id;
                // On the system data object, SystemID holds the serial number text, whereas on
                // audits SystemID holds the owning system's Guid.
                result.SystemID = system.SerialNumber;
            }
            return result;
        }
        public static AuditDataAudit ToDataObject(this Audit audit)
        {
            var result = new AuditDataAudit();
            if (audit != null)
            {
                result.AuditDate = audit.AuditDate;
                result.Comment = audit.Comment;
                result.Description = audit.Description;
                result.ID = audit.Id;
                result.SystemID = audit.SystemId;
            }
            return result;
        }
        public static AuditDataAuditData ToDataObject(this AuditData data)
        {
            var result = new AuditDataAuditData();
            if (data != null)
            {
                result.AuditID = data.AuditId;
                result.ConfigurationID = data.ConfigurationId;
                result.Data = data.Data;
                result.DataDescription = data.DataDescription;
                result.DeviceBaseID = data.DeviceBaseId;
                result.Generation = data.Generation;
                result.ID = data.Id;
                result.Name = data.Name;
                result.Variant = data.Variant;
            }
            return result;
        }

        public static AuditSystem ToEntity(this AuditDataSystem system)
        {
            return system.ToEntity(new AuditSystem());
        }
        public static AuditSystem ToEntity(this AuditDataSystem system, AuditSystem entity)
        {
            // The target must exist; a null data object leaves it untouched and returns it as it
            // was.
            if (entity == null)
            {
                throw new ArgumentNullException("entity");
            }
            // Casting to object forces a plain reference null check, bypassing any == operator the
            // data object type may overload.
            if ((object)system != null)
            {
                entity.Id = system.ID;
                entity.SerialNumber = system.SystemID;
            }
            return entity;
        }
        public static Audit ToEntity(this AuditDataAudit audit)
        {
            return audit.ToEntity(new Audit());
        }
        public static Audit ToEntity(this AuditDataAudit audit, Audit entity)
        {
            if (entity == null)
            {
                throw new ArgumentNullException("entity");
            }
            if ((object)audit != null)
            {
                entity.AuditDate = audit.AuditDate;
                entity.Comment = audit.Comment;
                entity.Description = audit.Description;
                // Id is overwritten too, so a caller that needs a new key must set it after this
                // call, as CreateAudit does.
                entity.Id = audit.ID;
                entity.SystemId = audit.SystemID;
            }
            return entity;
        }
        public static AuditData ToEntity(this AuditDataAuditData data)
        {
            return data.ToEntity(new AuditData());
        }
        public static AuditData ToEntity(this AuditDataAuditData data, AuditData entity)
        {
            if (entity == null)
            {
                throw new ArgumentNullException("entity");
            }
            if ((object)data != null)
            {
                // AuditId links this row to its parent audit and is copied like every other field,
                // so updates can move a row to another audit.
                entity.AuditId = data.AuditID;
                entity.ConfigurationId = data.ConfigurationID;
                entity.Data = data.Data;
                entity.DataDescription = data.DataDescription;
                entity.DeviceBaseId = data.DeviceBaseID;
                entity.Generation = data.Generation;
                entity.Id = data.ID;
                entity.Name = data.Name;
                entity.Variant = data.Variant;
            }
            return entity;
        }
    }
}
