using System;
using System.Collections.Generic;
using Selronex.Toolkit.Addins.Feuu.DBHelper;
using Selronex.Toolkit.Addins.Feuu.DataObjects;
using System.Windows.Forms;

namespace Selronex.Toolkit.Addins.Feuu.Business
{
    /// <summary>
    /// Static wrapper over DatabaseAPI for D# records. Failures are swallowed and reported as an
    /// empty list, a default object, false or Guid.Empty, except in the timestamped insert, which
    /// rethrows.
    /// </summary>
    public class DNumberBL
    {
        /// <summary>
        /// This function return list of D#s
        /// </summary>
        /// <returns></returns>
        public static List<DNumber> GetDNumberList()
        {
            List<DNumber> oDNumberList = new List<DNumber>();
            try
            {
                // On any exception the empty list made above is returned, so callers cannot tell a
                // failed read from a table with no rows.
                oDNumberList = DatabaseAPI.GetDNumberList();
            }
            catch
            { }
            return oDNumberList;
        }

        /// <summary>
        /// This function return DNumber based on ID
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static DNumber GetDNumberByID(Guid ID)
        {
            DNumber oDNumber = new DNumber();
            try
            {
                // If the lookup throws, the caller gets a newly constructed DNumber rather than
                // null.
                oDNumber = DatabaseAPI.GetDNumberByID(ID);
            }
            catch
            { } // no exception needed, if entry for particular ID is not present, we expect one empty class
            return oDNumber;
        }

        public static List<DNumber> GetDNumbersByGenerationID(Guid GenerationID)
        {
            List<DNumber> oDNumberList = new List<DNumber>();
            try
            {
                oDNumberList = DatabaseAPI.GetDNumbersByGenerationID(GenerationID);
            }
            catch
            { }
            return oDNumberList;
        }


        /// <summary>
        /// Delete a particular DNumber.
        /// </summary>
        /// <param name="ID">GUID of DNumber to be deleted</param>
        /// <returns>Boolean.True: dNumber deleted successfully, False: problem in delete.</returns>
        public static bool DeleteDNumberByID(Guid ID)
        {
            bool result = false;
            try
            {
                // A thrown exception and a refused delete both come back as false.
                result = DatabaseAPI.DeleteDNumberByID(ID);
            }
            catch
            { }
            return result;
        }

        /// <summary>
        /// Create an entry in Table for a D#
        /// </summary>
        /// <param name="EquipmentID">GUID of Equipment</param>
        /// <param name="GenerationID">GUID Generation</param>
        /// <param name="Number">D# </param>
        /// <param name="Issue">Issue no. for D# item</param>
        /// <returns>ID of newly created entry</returns>
        public static Guid CreateDNumber(Guid EquipmentID, Guid GenerationID, string Number, string Issue)
        {
            Guid result = Guid.Empty;
            try
            {
                // Guid.Empty means the create failed, whatever the cause.
                result = DatabaseAPI.CreateDNumber(new DNumber(EquipmentID,GenerationID,  Number, Issue));
            }
            catch
            { }
            return result;
        }

        /// <summary>
        /// Update DNumber item
        /// </summary>
        /// <param name="UpdateDNumber">Object containing data to Update DNumber</param>
        public static Guid UpdateDNumberByID(DNumber UpdateDNumber)
        {
            Guid ID = Guid.Empty;
            try
            {
                // Guid.Empty in the return value marks a failed update.
                ID = DatabaseAPI.UpdateDNumberByID(UpdateDNumber);
            }
            catch
            { ID = Guid.Empty; }
            return ID;
        }

        /// <summary>
        /// Insert DNumber with Create TimeStamp = Update TimeStamp
        /// </summary>
        /// <param name="UpdateDNumber"></param>
        /// <returns></returns>
        public static Guid InsertDNumberWithTimeStampSet(DNumber UpdateDNumber)
        {
            Guid ID = Guid.Empty;
            try
            {
                // Unlike the other members, this one lets the exception reach the caller. "throw
                // e" resets the stack trace to this line.
                ID = DatabaseAPI.InsertDNumberWithTimeStampSet(UpdateDNumber);
            }
            catch (Exception e)
            {
                throw e;
            }
            return ID;
            
        }
  
    }
}
