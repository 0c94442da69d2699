using System;
using System.Collections.Generic;
using Selronex.Toolkit.Addins.Feuu.DBHelper;
using Selronex.Toolkit.Addins.Feuu.DataObjects;
using System.Windows.Forms;

namespace Selronex.Toolkit.Addins.Feuu.Business
{
    /// <summary>
    /// Static wrapper for generations. Every member except the timestamped insert turns failures
    /// into an empty list, a default object, false or Guid.Empty.
    /// </summary>
    public class GenerationBL
    {
        /// <summary>
        /// This function return list of generations
        /// </summary>
        /// <returns></returns>
        public static List<Generation> GetGenerationList()
        {
            List<Generation> oGenerationList = new List<Generation>();
            try
            {
                // A failed read gives an empty list.
                oGenerationList = DatabaseAPI.GetGenerationList();
            }
            catch
            { }
            return oGenerationList;
        }

        /// <summary>
        /// This function return Generation based on ID
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static Generation GetGenerationByID(Guid ID)
        {
            Generation oGeneration = new Generation();
            try
            {
                // If the lookup throws, a newly constructed Generation is returned, not null.
                oGeneration = DatabaseAPI.GetGenerationByID(ID);
            }
            catch
            { } // no exception needed, if entry for particular ID is not present, we expect one empty class
            return oGeneration;
        }

        /// <summary>
        /// This function return Generation based on Generation Number
        /// </summary>
        /// <param name="Generation"></param>
        /// <returns></returns>
        public static Generation GetGenerationByGeneration(int Generation)
        {
            Generation oGeneration = new Generation();
            try
            {
                // Looks up by generation number, not by GUID. If the lookup throws, a newly
                // constructed Generation is returned.
                oGeneration = DatabaseAPI.GetGenerationByGeneration(Generation);
            }
            catch
            { } // no exception needed, if entry for particular ID is not present, we expect one empty class
            return oGeneration;
        }

        /// <summary>
        /// Delete a particular generation.
        /// </summary>
        /// <param name="ID">GUID of Generation to be deleted</param>
        /// <returns>Boolean.True: generation deleted successfully, False: problem in delete.</returns>
        public static bool DeleteGenerationByID(Guid ID)
        {
            bool result = false;
            try
            {
                // A thrown exception and a refused delete both return false.
                result = DatabaseAPI.DeleteGenerationByID(ID);
            }
            catch
            { }
            return result;
        }

        /// <summary>
        /// Create an entry in Table for a generation.
        /// </summary>
        /// <param name="GenerationNumber">Generation Number</param>
        /// <param name="Name">Generation Name</param>
        /// <param name="Description">Generation Description</param>
        /// <returns>ID of newly created entry</returns>
        public static Guid CreateGeneration(Guid ID, int GenerationNumber, string Name, string Description)
        {
            Guid result = Guid.Empty;
            try
            {
                // The ID parameter is not passed on, so the returned ID comes from DatabaseAPI.
                // Guid.Empty means the create failed.
                result = DatabaseAPI.CreateGeneration(new Generation(GenerationNumber, Name, Description));
            }
            catch
            { }
            return result;
        }

        /// <summary>
        /// Update Generation item
        /// </summary>
        /// <param name="UpdateGeneration">Object containing data to Update Generation</param>
        public static Guid UpdateGenerationByID(Generation UpdateGeneration)
        {
            Guid ID = Guid.Empty;
            try
            {
                // Guid.Empty in the return value marks a failed update.
                ID = DatabaseAPI.UpdateGenerationByID(UpdateGeneration);
            }
            catch
            { ID = Guid.Empty; }
            return ID;
        }

        /// <summary>
        /// Insert Generation with Create TimeStamp = Update TimeStamp
        /// </summary>
        /// <param name="UpdateGeneration"></param>
        /// <returns></returns>
        public static Guid InsertGenerationWithTimeStampSet(Generation UpdateGeneration)
        {
            Guid ID = Guid.Empty;
            try
            {
                // The exception reaches the caller. "throw e" resets its stack trace.
                ID = DatabaseAPI.InsertGenerationWithTimeStampSet(UpdateGeneration);
            }
            catch (Exception e)
            {
                throw e;
            }
            return ID;

        }
  
    }
}
