using System;
using Selronex.Toolkit.Addins.Feuu.DBHelper;

namespace Selronex.Toolkit.Addins.Feuu.Business
{
    /// <summary>
    /// Wipes the whole database. Failures are passed on to the caller, so callers know when the reset
    /// did not happen.
    /// </summary>
    public class ResetBL
    {
        /// <summary>
        /// Delete all entries in the database
        /// </summary>
        public static void ResetDatabase()
        {
            try
            {
                DatabaseAPI.DeleteAll();
            }
            catch (Exception)
            { throw; }
        }
    }
}
