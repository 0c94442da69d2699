using System;
using System.Collections.Generic;
using Selronex.Toolkit.Addins.Feuu.DBHelper;
using Selronex.Toolkit.Addins.Feuu.DataObjects;
using System.Windows.Forms;

namespace Selronex.Toolkit.Addins.Feuu.Business
{
    /// <summary>
    /// Reads for equipment types swallow failures. Create, update and the timestamped insert
    /// rethrow them, so their callers must handle exceptions.
    /// </summary>
    public class EquipmentTypeBL
    {
        /// <summary>
        /// This function return list of Equipment Types
        /// </summary>
        /// <returns></returns>
        public static List<EquipmentType> GetEquipmentTypeList()
        {
            List<EquipmentType> oEquipmenttypeList = new List<EquipmentType>();
            try
            {
                // A failed read gives an empty list.
                oEquipmenttypeList = DatabaseAPI.GetEquipmentTypeList();
            }
            catch
            { }
            return oEquipmenttypeList;
        }

        /// <summary>
        /// This function return EquipmentType based on ID
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static EquipmentType GetEquipmentTypeByID(Guid ID)
        {
            EquipmentType oEquipmenttype = new EquipmentType();
            try
            {
                // A failed lookup gives a newly constructed EquipmentType, not null.
                oEquipmenttype = DatabaseAPI.GetEquipmentTypeByID(ID);
            }
            catch
            { } // no exception needed, if entry for particular ID is not present, we expect one empty class
            return oEquipmenttype;
        }

        /// <summary>
        /// Delete a particular EquipmentType
        /// </summary>
        /// <param name="ID"> GUID of EquipmentType to be deleted</param>
        /// <returns>Boolean.True: EquipmentType deleted successfully, False: problem in delete.</returns>
        public static bool DeleteEquipmentTypeByID(Guid ID)
        {
            bool result = false;
            try
            {
                // Returns false both on an exception and when the delete is refused.
                result = DatabaseAPI.DeleteEquipmentTypeByID(ID);
            }
            catch
            { }
            return result;
        }

        /// <summary>
        /// Create an entry in Table for a EquipmentType.
        /// </summary>
        /// <returns>ID of newly created entry</returns>
        public static Guid CreateEquipmentType(string Name, string Description)
        {
            Guid result = Guid.Empty;
            try
            {
                // The exception propagates to the caller. "throw e" loses the original stack
                // trace.
                result = DatabaseAPI.CreateEquipmentType(new EquipmentType(Name, Description));
            }
            catch (Exception e)
            { throw e; }
            return result;
        }

        /// <summary>
        /// Update EquipmentType item
        /// </summary>
        /// <param name="UpdateEquipmentType">Object containing data to Update EquipmentType</param>
        public static Guid UpdateEquipmentTypeByID(EquipmentType UpdateEquipmentType)
        {
            Guid ID = Guid.Empty;
            try
            {
                // A failed update throws, unlike the other update wrappers, which return
                // Guid.Empty.
                ID = DatabaseAPI.UpdateEquipmentTypeByID(UpdateEquipmentType);
            }
            catch (Exception e)
            { throw e; }
            return ID;
        }

        /// <summary>
        /// Insert EquipmentType with Create TimeStamp = Update TimeStamp
        /// </summary>
        /// <param name="UpdateEquipmentType"></param>
        /// <returns></returns>
        public static Guid InsertEquipmentTypeWithTimeStampSet(EquipmentType UpdateEquipmentType)
        {
            Guid ID = Guid.Empty;
            try
            {
                ID = DatabaseAPI.InsertEquipmentTypeWithTimeStampSet(UpdateEquipmentType);
            }
            catch (Exception e)
            { throw e; }
            return ID;
        }
  
    }
}
