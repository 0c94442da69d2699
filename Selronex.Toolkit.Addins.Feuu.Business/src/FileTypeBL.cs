using System;
using System.Collections.Generic;
using Selronex.Toolkit.Addins.Feuu.DBHelper;
using Selronex.Toolkit.Addins.Feuu.DataObjects;

namespace Selronex.Toolkit.Addins.Feuu.Business
{
    /// <summary>
    /// Static wrapper for file types. Create and update return the stored row, or null on failure,
    /// and the timestamped insert and UpdateFileTypeByGuid rethrow with the stack trace kept.
    /// </summary>
    public class FileTypeBL
    {
        /// <summary>
        /// This function return list of file types.
        /// </summary>
        /// <returns></returns>
        public static List<FileType> GetFileTypes()
        {
            List<FileType> eqpFileTypeList = new List<FileType>();
            try
            {
                // A failed read gives an empty list.
                eqpFileTypeList = DatabaseAPI.GetFileTypes();
            }
            catch
            { }
            return eqpFileTypeList;
        }

        /// <summary>
        /// This function return FileType based on ID
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static FileType GetFileTypeByID(Guid ID)
        {
            FileType eqpFileType = new FileType();
            try
            {
                // If the lookup throws, a newly constructed FileType is returned, not null.
                eqpFileType = DatabaseAPI.GetFileTypeByID(ID);
            }
            catch
            { } // no exception needed, if entry for particular ID is not present, we expect one empty class
            return eqpFileType;
        }

        /// <summary>
        /// Delete a particular FileType.
        /// </summary>
        /// <param name="ID">GUID of FileType to be deleted</param>
        /// <returns>Boolean.True: FileType deleted successfully, False: problem in delete.</returns>
        public static bool DeleteFileTypeByID(Guid ID)
        {
            bool result = false;
            try
            {
                // A thrown exception and a refused delete both return false.
                result = DatabaseAPI.DeleteFileTypeByID(ID);
            }
            catch
            { }
            return result;
        }

        /// <summary>
        /// Create an entry in Table for a FileType.
        /// </summary>
        /// <param name="Type">New File Type</param>
        /// <returns>Newly created FileType</returns>
        public static FileType CreateFileType(string Type)
        {
            FileType eqpFileType = null;
            try
            {
                // Reads the row back by the new ID, so the caller gets the stored values. Null
                // means either step failed.
                eqpFileType = DatabaseAPI.GetFileTypeByID(DatabaseAPI.CreateFileType(new FileType(Type)));
            }
            catch
            { }
            return eqpFileType;
        }

        /// <summary>
        /// Update FileType item
        /// </summary>
        /// <param name="UpdateFileType">Object containing data to Update FileType</param>
        public static FileType UpdateFileType(FileType UpdateFileType)
        {
            FileType eqpFileType = null;
            try
            {
                // Reads the row back by the ID that the update returns. Null means either step
                // failed.
                eqpFileType = DatabaseAPI.GetFileTypeByID(DatabaseAPI.UpdateFileTypeByID(UpdateFileType));
            }
            catch
            { }
            return eqpFileType;
        }

        /// <summary>
        /// Insert FileType with Create TimeStamp = Update TimeStamp
        /// </summary>
        /// <param name="UpdateFileType"></param>
        /// <returns></returns>
        public static Guid InsertFileTypeWithTimeStampSet(FileType UpdateFileType)
        {
            Guid ID = Guid.Empty;
            try
            {
                ID = DatabaseAPI.InsertFileTypeWithTimeStampSet(UpdateFileType);
            }
            catch (Exception)
            {
                // A bare throw keeps the original stack trace.
                throw;
            }
            return ID;
        }

        /// <summary>
        /// update FileType By Guid
        /// </summary>
        /// <param name="UpdateFileType"></param>
        /// <returns></returns>
        public static Guid UpdateFileTypeByGuid(FileType UpdateFileType)
        {
            Guid ID = Guid.Empty;
            try
            {
                ID = DatabaseAPI.UpdateFileTypeByGuid(UpdateFileType);
            }
            catch (Exception)
            {
                throw;
            }
            return ID;

        }

    }
}
