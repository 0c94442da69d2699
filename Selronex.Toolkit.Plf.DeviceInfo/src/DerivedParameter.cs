using System;
using System.Collections.Generic;

namespace Selronex.Toolkit.Plf.DeviceInfo
{
   /// <summary>
   /// Represents a derived parameter
   /// </summary>
   public partial class DerivedParameter
   {
       #region Fields
       /// <summary>
       /// -1 means no source parameter was read.
       /// </summary>
       private int sourceParameter = -1;

       /// <summary>
       /// -1 means no derived ID was read.
       /// </summary>
       private int parameterId = -1;

       #endregion

      /// <summary>
      /// Source
      /// </summary>
      public int SourceId
      {
         get
         {
            return sourceParameter;
         }
      }

      /// <summary>
      /// Derived ID
      /// </summary>
      public int DerivedId
      {
         get
         {
            return parameterId;
         }
      }
    }


   /// <summary>
   /// Parent container for DerivedParameter
   /// </summary>
   public partial class DerivedParameters
   {
       #region Fields

       /// <summary>
       /// Kept in file order.
       /// </summary>
       private List<DerivedParameter> derivedParameters;

       #endregion

      /// <summary>
      /// Count of describved parameters
      /// </summary>
      public int Count
      {
         get { return this.derivedParameters.Count; }
      }

      /// <summary>
      /// Retrieves a derived parameter by index
      /// </summary>
      /// <param name="Index">Index [0 - (Count-1)]</param>
      /// <returns>The derived parameter or null if the id is invalid</returns>
        public DerivedParameter this[int Index]
      {
         get
         {
            if ((Index >= 0) &&
                (Index < this.derivedParameters.Count))
            {
               return this.derivedParameters[Index];
            }

            return null;
         }
      }
   }
}
