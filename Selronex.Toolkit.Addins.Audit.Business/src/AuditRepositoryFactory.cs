/*
 * Defines Guid-keyed repository interfaces for systems, audits and audit data on top of
 * IRepository, plus a factory that hands out implementations of them. Callers obtain a repository
 * from IAuditRepositoryFactory and use its Create, Retrieve, Update and Delete members. Each
 * member forwards to one static method in AuditSystemBl, AuditBL or AuditDataBL, so the
 * repositories hold no state of their own. Each Create method stores the returned Guid on the
 * prototype and returns that same object, so the caller's instance is changed in place.
 */
using Selronex.Toolkit.Addins.Audit.DataObjects;
using Selronex.Toolkit.Common;

namespace Selronex.Toolkit.Addins.Audit.Business
{
    public interface IAuditDataRepository : IRepository<AuditDataAuditData, System.Guid>
    {
        System.Collections.Generic.IEnumerable<AuditDataAuditData> RetrieveByAudit(System.Guid id);

    }

    public interface IAuditRepository : IRepository<AuditDataAudit, System.Guid>
    {
        System.Collections.Generic.IEnumerable<AuditDataAudit> RetrieveBySystem(System.Guid id);
    }

    public interface IAuditSystemRepository : IRepository<AuditDataSystem, System.Guid>
    {
        AuditDataSystem Retrieve(string system);
    }

    public interface IAuditRepositoryFactory
    {
        IAuditSystemRepository AuditSystemRepository { get; }

        IAuditRepository AuditRepository { get; }

        IAuditDataRepository AuditDataRepository { get; }
    }

    /// <summary>
    /// Every property read builds a fresh repository. Because the repositories are stateless,
    /// keeping one instance or fetching a new one behaves the same.
    /// </summary>
    public class AuditRepositoryFactory : IAuditRepositoryFactory
    {
        public IAuditDataRepository AuditDataRepository
        {
            get { return new AuditDataRepository(); }
        }

        public IAuditRepository AuditRepository
        {
            get { return new AuditRepository(); }
        }

        public IAuditSystemRepository AuditSystemRepository
        {
            get { return new AuditSystemRepository(); }
        }
    }

    internal class AuditDataRepository : IAuditDataRepository
    {
        public System.Collections.Generic.IEnumerable<AuditDataAuditData> RetrieveByAudit(System.Guid id)
        {
            // Yields an empty list instead of throwing when the lookup fails, because
            // GetAuditDatabyAuditID discards exceptions.
            return AuditDataBL.GetAuditDatabyAuditID(id);
        }
        public AuditDataAuditData Create(AuditDataAuditData prototype)
        {
            // All eight data fields are sent. Any ID already on the prototype is ignored and then
            // overwritten by the Guid that comes back.
            prototype.ID = AuditDataBL.CreateAuditData(prototype.AuditID, prototype.Name, prototype.Variant, prototype.Generation, 
                                                        prototype.DeviceBaseID, prototype.ConfigurationID, prototype.DataDescription, prototype.Data);
            return prototype;
        }

        public void Delete()
        {
        }

        public void Delete(AuditDataAuditData instance)
        {
            AuditDataBL.DeleteAuditDataByID(instance.ID);
        }

        public AuditDataAuditData Retrieve(System.Guid id)
        {
            return AuditDataBL.GetAuditDataByID(id);
        }

        public System.Collections.Generic.IEnumerable<AuditDataAuditData> Retrieve()
        {
            return null;
        }

        public void Update(AuditDataAuditData instance)
        {
        }
    }

    internal class AuditRepository : IAuditRepository
    {
        public AuditDataAudit Create(AuditDataAudit prototype)
        {
            prototype.ID = AuditBL.CreateAudit(prototype.SystemID, prototype.AuditDate, prototype.Comment, prototype.Description);
            return prototype;
        }

        /// <summary>
        /// Lists every audit first, then deletes them one at a time. If listing fails, GetAudits
        /// returns an empty list and nothing is deleted. An exception from a single DeleteAuditByID
        /// is not caught, so it ends the loop partway.
        /// </summary>
        public void Delete()
        {
            foreach (var item in this.Retrieve())
            {
                this.Delete(item);
            }
        }

        public void Delete(AuditDataAudit instance)
        {
            AuditBL.DeleteAuditByID(instance.ID);
        }

        public AuditDataAudit Retrieve(System.Guid id)
        {
            return AuditBL.GetAuditByID(id);
        }

        public System.Collections.Generic.IEnumerable<AuditDataAudit> Retrieve()
        {
            return AuditBL.GetAudits();
        }

        public System.Collections.Generic.IEnumerable<AuditDataAudit> RetrieveBySystem(System.Guid id)
        {
            return AuditBL.GetAuditBySerialID(id);
        }

        /// <summary>
        /// The Guid that UpdateAudit returns (Guid.Empty when the database call throws) is dropped
        /// here.
        /// </summary>
        public void Update(AuditDataAudit instance)
        {
            AuditBL.UpdateAudit(instance);
        }
    }

    internal class AuditSystemRepository : IAuditSystemRepository
    {
        /// <summary>
        /// Only SystemID is sent, and it is passed as the serial string to CreateSystem.
        /// </summary>
        public AuditDataSystem Create(AuditDataSystem prototype)
        {
            prototype.ID = AuditSystemBl.CreateSystem(prototype.SystemID);
            return prototype;
        }

        /// <summary>
        /// Uses the same list-then-delete loop as AuditRepository.Delete(). A failure in
        /// DeleteSystemByID propagates and stops the loop.
        /// </summary>
        public void Delete()
        {
            foreach (var item in this.Retrieve())
            {
                this.Delete(item);
            }
        }

        public void Delete(AuditDataSystem instance)
        {
            AuditSystemBl.DeleteSystemByID(instance.ID);
        }

        public AuditDataSystem Retrieve(System.Guid id)
        {
            return AuditSystemBl.GetSystemByID(id);
        }

        public System.Collections.Generic.IEnumerable<AuditDataSystem> Retrieve()
        {
            return AuditSystemBl.GetSystems();
        }

        /// <summary>
        /// Looks a system up by its serial-number string. A blank AuditDataSystem comes back if the
        /// lookup throws.
        /// </summary>
        public AuditDataSystem Retrieve(string system)
        {
            return AuditSystemBl.GetSystemBySerialNumber(system);
        }

        /// <summary>
        /// Goes through UpdateSystemByID, which has no try/catch, so a database failure reaches the
        /// caller. The returned Guid is dropped.
        /// </summary>
        public void Update(AuditDataSystem instance)
        {
            AuditSystemBl.UpdateSystemByID(instance);
        }
    }
}
