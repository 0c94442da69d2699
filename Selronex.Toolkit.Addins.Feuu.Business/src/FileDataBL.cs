using System;
using System.Collections.Generic;
using System.IO;
using Selronex.Toolkit.Addins.Feuu.DBHelper;
using Selronex.Toolkit.Addins.Feuu.DataObjects;

namespace Selronex.Toolkit.Addins.Feuu.Business
{
    /// <summary>
    /// Static wrapper for stored firmware files. Reads, create, delete and UpdateFileByID swallow
    /// failures. The timestamped insert and UpdateFileDataByGuid rethrow them.
    /// </summary>
    public class FileDataBL
    {
        /// <summary>
        /// This function return list of files with out data
        /// </summary>
        /// <returns></returns>
        public static List<FileData> GetFilesWithOutData()
        {
            List<FileData> oFileList = new List<FileData>();
            try
            {
                // A failed read gives an empty list.
                oFileList = DatabaseAPI.GetFilesWithOutData();
            }
            catch
            { }
            return oFileList;
        }

        /// <summary>
        /// This function return list of files
        /// </summary>
        /// <returns></returns>
        public static List<FileData> GetFiles()
        {
            List<FileData> oFileList = new List<FileData>();
            try
            {
                // Loads every file's content. A failure gives an empty list.
                oFileList = DatabaseAPI.GetFiles();
            }
            catch
            { }
            return oFileList;
        }
        /// <summary>
        /// This function return FileData based on ID
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static FileData GetFileByID(Guid ID)
        {
            FileData oFileData = new FileData();
            try
            {
                // If the lookup throws, a newly constructed FileData is returned, not null.
                oFileData = DatabaseAPI.GetFileByID(ID);
            }
            catch
            { } // no exception needed, if entry for particular ID is not present, we expect one empty class
            return oFileData;
        }

        /// <summary>
        /// This function return List of File Data By File type id
        /// </summary>
        /// <param name="ID">File type ID</param>
        /// <returns></returns>
        public static List<FileData> GetFileByFileTypeID(Guid ID)
        {
            List<FileData> filesList = new List<FileData>();
            try
            {
                // A failed read gives an empty list.
                filesList = DatabaseAPI.GetFilesByFileType(ID);
            }
            catch
            { } // no exception needed, if entry for particular ID is not present, we expect one empty class
            return filesList;
        }

        /// <summary>
        /// Delete a particular File Data.
        /// </summary>
        /// <param name="ID">GUID of File Data to be deleted</param>
        /// <returns>Boolean.True: File Data deleted successfully, False: problem in delete.</returns>
        public static bool DeleteFileByID(Guid ID)
        {
            bool result = false;
            try
            {
                // A thrown exception and a refused delete both return false.
                result = DatabaseAPI.DeleteFileByID(ID);
            }
            catch
            { }
            return result;
        }

        /// <summary>
        /// Create an entry in Table for a File Data.
        /// </summary>
        /// <param name="FileTypeID">File Type ID</param>
        /// <param name="FileName">File Name</param>
        /// <param name="Data">File content</param>
        /// <param name="CheckSum">File checksum</param>
        /// <returns>ID of newly created entry</returns>
        public static Guid CreateFile(Guid FileTypeID, string FileName, byte[] Data, string CheckSum)
        {
            Guid result = Guid.Empty;
            try
            {
                // The checksum is stored as given and is not recomputed here. Guid.Empty means the
                // create failed.
                result = DatabaseAPI.CreateFile(new FileData(FileTypeID, FileName, Data, CheckSum));
            }
            catch
            { }
            return result;
        }

        /// <summary>
        /// Update File Data item
        /// </summary>
        /// <param name="UpdateFileData">Object containing data to Update File Data</param>
        public static Guid UpdateFileByID(FileData UpdateFileData)
        {
            Guid ID = Guid.Empty;
            try
            {
                // Guid.Empty in the return value marks a failed update.
                ID = DatabaseAPI.UpdateFileByID(UpdateFileData);
            }
            catch
            { ID = Guid.Empty; }
            return ID;
        }

        /// <summary>
        /// Insert FileData with Create TimeStamp = Update TimeStamp
        /// </summary>
        /// <param name="UpdateFileData"></param>
        /// <returns></returns>
        public static Guid InsertFileDataWithTimeStampSet(FileData UpdateFileData)
        {
            Guid ID = Guid.Empty;
            try
            {
                // The exception reaches the caller. "throw e" resets its stack trace.
                ID = DatabaseAPI.InsertFileDataWithTimeStampSet(UpdateFileData);
            }
            catch (Exception e)
            {
                throw e;
            }
            return ID;

        }

        /// <summary>
        /// Update FileData By Guid 
        /// </summary>
        /// <param name="UpdateFileData"></param>
        /// <returns></returns>
        public static Guid UpdateFileDataByGuid(FileData UpdateFileData)
        {
            Guid ID = Guid.Empty;
            try
            {
                // This update propagates exceptions, unlike UpdateFileByID, which returns
                // Guid.Empty on failure.
                ID = DatabaseAPI.UpdateFileDataByGuid(UpdateFileData);
            }
            catch (Exception e)
            {
                throw e;
            }
            return ID;

        }

    }
}
