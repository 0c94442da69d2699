using System;
using System.Collections.Generic;

namespace Selronex.Toolkit.Plf.DeviceInfo
{
   /// <summary>
   /// Implements DerivedFrom tag
   /// </summary>
   public partial class ParameterDerivation
   {
       #region Fields

       /// <summary>
       /// ID of the parameter whose value picks one of the ranges.
       /// </summary>
       private int sourceParameter;

       private ParameterDerivationRanges ranges;
       #endregion

      /// <summary>
      /// Source parameter to use if derived
      /// </summary>
      public int SourceParam
      {
         get
         {
            return this.sourceParameter;
         }
      }

      /// <summary>
      /// The descriptions (applicable to tag SourceParam)
      /// </summary>
      public ParameterDerivationRanges Ranges
      {
         get
         {
            return this.ranges;
         }
      }
   }


   /// <summary>
   /// Implements an individual derivation range
   /// </summary>
   public partial class ParameterDerivationRange
   {
       #region Fields
       private int optionReference;

       /// <summary>
       /// Upper bound, checked with UpperCondition.
       /// </summary>
       private float valueLimit;

       /// <summary>
       /// Lower bound, checked with LowerCondition.
       /// </summary>
       private float valueLowerLimit;
       
       /// <summary>
       /// The comparison operator is kept as text from the file.
       /// </summary>
       private string condition;

       private string lowerCondition;

       #endregion
      /// <summary>
      /// The option reference if the "From" attribute (for the parent DerivedFrom tag) is "Opt"
      /// </summary>
      public int OptRef
      {
         get
         {
            return this.optionReference;
         }
      }

      /// <summary>
      /// The upper limit condition
      /// </summary>
      public string UpperCondition
      {
         get
         {
            return this.condition;
         }
      }


      /// <summary>
      /// The top limit
      /// </summary>
      public float UpperLimit
      {
         get
         {
            return this.valueLimit;
         }
      }

      /// <summary>
      /// The lower limit condition
      /// </summary>
      public string LowerCondition
      {
         get
         {
            return this.lowerCondition;
         }
      }

      /// <summary>
      /// The value for the limit
      /// </summary>
      public float LowerLimit
      {
         get
         {
            return this.valueLowerLimit;
         }
      }
   }

   /// <summary>
   /// Container for several ParameterDerivationRange instances
   /// </summary>
   public partial class ParameterDerivationRanges
   {
       #region Fields
       /// <summary>
       /// Order matters when more than one range could match; a value in none of them leads to
       /// ValueNotInAnyRangeException.
       /// </summary>
       private List<ParameterDerivationRange> derivedRanges;
       #endregion

      /// <summary>
      /// The count
      /// </summary>
      public int Count
      {
         get { return this.derivedRanges.Count; }
      }

      /// <summary>
      /// Retrieves a trait by index
      /// </summary>
      /// <param name="index">Index [0 - (Count-1)]</param>
      /// <returns>The trait or null if the index is invalid</returns>
      public ParameterDerivationRange this[int index]
      {
         get
         {
            if ((index >= 0) &&
                (index < this.derivedRanges.Count))
            {
               return this.derivedRanges[index];
            }

            return null;
         }
      }
   }
}
