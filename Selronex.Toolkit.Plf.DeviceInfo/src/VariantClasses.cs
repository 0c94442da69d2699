using System;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Selronex.Toolkit.Plf.DeviceInfo
{
    /// <summary>
    /// A container for configurations bound to a given variant
    /// </summary>
    public partial class BoundConfigurations
    {
        #region Fields
        /// <summary>
        /// Holds the configuration item IDs as strings.
        /// </summary>
        private StringCollection configurationIDs;
        #endregion

        /// <summary>
        /// The number of bound configurations
        /// </summary>
        public int Count
        {
            get { return this.configurationIDs.Count; }
        }

        /// <summary>
        /// Retrieves a configuration by index
        /// </summary>
        /// <param name="Index">The index [0 - (Count-1)]</param>
        /// <returns>The configuration ID at the index or null if the index is invalid</returns>
        public string this[int Index]
        {
            get
            {
                if ((Index >= 0) && (Index < this.configurationIDs.Count))
                {
                    return this.configurationIDs[Index];
                }

                return null;
            }
        }
    }

   /// <summary>
    /// A container for parameters bound to a given variant
    /// </summary>
    public partial class BoundParameters
    {
        #region Fields
        /// <summary>
        /// Holds parameter IDs as ints.
        /// </summary>
        private List<int> parameterIDs;
        #endregion

        /// <summary>
        /// The number of bound parameters
        /// </summary>
        public int Count
        {
            get { return this.parameterIDs.Count; }
        }

        /// <summary>
        /// Retrieves a parameter by index
        /// </summary>
        /// <param name="Index">The index [0 - (Count-1)]</param>
        /// <returns>The parameter ID at the index or -1 if the index is invalid</returns>
        public int this[int Index]
        {
            get
            {
                if ((Index >= 0) && (Index < this.parameterIDs.Count))
                {
                    return this.parameterIDs[Index];
                }

                // -1 stands for an invalid index, since an int cannot be null. Valid parameter IDs
                // therefore cannot be -1.
                return -1;
            }
        }

    }

   /// <summary>
   /// Represents a variant
   /// </summary>
   public partial class Variant
   {
       #region fields

       private string name;

      private BoundParameters boundParameters;

      private BoundConfigurations boundConfigurations;

      /// <summary>
      /// Null for variants that are not parametric.
      /// </summary>
      private VariantDefinition variantDefinition;
       #endregion

      /// <summary>
      /// The variant name
      /// </summary>
       public string Name
       {
           get
           {
               return this.name;
           }
       }

      /// <summary>
      /// The bound parameters
      /// </summary>
      public BoundParameters BoundParameters
      {
         get
         {
            return this.boundParameters;
         }
      }

      /// <summary>
      /// The bound configurations
      /// </summary>
      public BoundConfigurations BoundConfigurations
      {
         get
         {
            return this.boundConfigurations;
         }
      }

      /// <summary>
      /// The variant definition (if applicable)
      /// </summary>
      public VariantDefinition VariantDefinition
      {
          get
          {
              return this.variantDefinition;
          }
      }

   }

   /// <summary>
   /// Represents a variant category
   /// </summary>
   public partial class VariantCategory
   {
       #region Fields
       private string name;

      /// <summary>
      /// Sorted by variant name, so index order is alphabetical and not the file order.
      /// </summary>
      private SortedList<string, Variant> variants;

       #endregion
      /// <summary>
      /// The name of the variant category
      /// </summary>
      public string Name
      {
         get
         {
            return name;
         }
      }

      /// <summary>
      /// The count of variants
      /// </summary>
      public int VariantCount
      {
         get { return this.variants.Count; }
      }

      /// <summary>
      /// Retrieves a variant by index
      /// </summary>
      /// <param name="Index">Index [0 - (Count-1)]</param>
      /// <returns>The variant or null if the id is invalid</returns>
      public Variant this[int Index]
      {
         get
         {
            if ((Index >= 0) &&
                (Index < this.variants.Count))
            {
               // Values follows the sort order of the keys.
               return this.variants.Values[Index];
            }

            return null;
         }
      }

   }

   /// <summary>
   /// Represents a parametric variant definition
   /// </summary>
   public partial class VariantDefinition
   {
       #region Fields

       private VariantDefinitionParameters parameters;

      private VariantDefinitionConfigurations configurations;

       #endregion
      /// <summary>
      /// The parameters
      /// </summary>
      public VariantDefinitionParameters Parameters
      {
         get
         {
            return this.parameters;
         }
      }

      /// <summary>
      /// The configurations
      /// </summary>
      public VariantDefinitionConfigurations Configurations
      {
         get
         {
            return this.configurations;
         }
      }
   }

   /// <summary>
   /// A container for configuration definitions making up a variant definition
   /// </summary>
   public partial class VariantDefinitionConfiguration
   {
       #region Fields
       private VariantDefinitionItems elements;

      /// <summary>
      /// Unique only within one variant definition.
      /// </summary>
      private string uniqueId;

       #endregion
      /// <summary>
      /// The list of configuration elements
      /// </summary>
      public VariantDefinitionItems Elements
      {
         get
         {
            return this.elements;
         }
      }

      /// <summary>
      /// The unique configuration (item) ID within the variant definition
      /// </summary>
      public string UID
      {
         get
         {
            return this.uniqueId;
         }
      }
   }

    /// <summary>
   /// A container for <see cref="VariantDefinitionConfiguration"/>
   /// </summary>
   public partial class VariantDefinitionConfigurations
   {
       #region Fields
       /// <summary>
       /// Kept in file order.
       /// </summary>
       private List<VariantDefinitionConfiguration> configurations;

       #endregion
      /// <summary>
      /// Count of configurations
      /// </summary>
      public int Count
      {
         get { return this.configurations.Count; }
      }

      /// <summary>
      /// Retrieves a configuration by index
      /// </summary>
      /// <param name="Index">Index [0 - (Count-1)]</param>
      /// <returns>The parameter or null if the index is invalid</returns>
      public VariantDefinitionConfiguration this[int Index]
      {
         get
         {
            if ((Index >= 0) &&
                (Index < this.configurations.Count))
            {
               return this.configurations[Index];
            }

            return null;
         }
      }

   }

   /// <summary>
   /// A container for <see cref="VariantDefinitionItem"/>
   /// </summary>
   public partial class VariantDefinitionItems
   {
       #region Fields
       /// <summary>
       /// Holds both parameter and configuration entries, because each is a VariantDefinitionItem.
       /// </summary>
       private List<VariantDefinitionItem> elements;

       #endregion
      /// <summary>
      /// Count of variant definition items
      /// </summary>
      public int Count
      {
         get { return this.elements.Count; }
      }

      /// <summary>
      /// Retrieves an element by index
      /// </summary>
      /// <param name="Index">Index [0 - (Count-1)]</param>
      /// <returns>The parameter or null if the index is invalid</returns>
      public VariantDefinitionItem this[int Index]
      {
         get
         {
            if ((Index >= 0) &&
                (Index < this.elements.Count))
            {
               return this.elements[Index];
            }

            return null;
         }
      }
   }

 /// <summary>
   /// A container for a variant parameter definition
   /// </summary>
   public partial class VariantDefinitionParameter : VariantDefinitionItem
   {
       #region Fields
       private int parameterId;

       #endregion
      /// <summary>
      /// The parameter ID
      /// </summary>
      public int ParameterId
      {
         get
         {
            return this.parameterId;
         }
      }
   }

   /// <summary>
   /// A container for <see cref="VariantDefinitionParameter"/>
   /// </summary>
   public partial class VariantDefinitionParameters
   {
       #region Fields
       private List<VariantDefinitionParameter> parameters;

       #endregion
      /// <summary>
      /// Count of variant definition parameters
      /// </summary>
      public int Count
      {
         get { return this.parameters.Count; }
      }

      /// <summary>
      /// Retrieves a parameter by index
      /// </summary>
      /// <param name="Index">Index [0 - (Count-1)]</param>
      /// <returns>The parameter or null if the index is invalid</returns>
      public VariantDefinitionParameter this[int Index]
      {
         get
         {
            if ((Index >= 0) &&
                (Index < this.parameters.Count))
            {
                return this.parameters[Index];
            }

            return null;
         }
      }

   }

   /// <summary>
   /// A container for <see cref="VariantCategory"/>s
   /// </summary>
   public partial class Variants
   {
       #region Fields
       /// <summary>
       /// Keyed by category name; index order is alphabetical.
       /// </summary>
       private SortedList<string, VariantCategory> variantCategories;

       #endregion

      /// <summary>
      /// The count of variant categories
      /// </summary>
      public int CategoryCount
      {
         get { return this.variantCategories.Count; }
      }

      /// <summary>
      /// Retrieves a variant category by index
      /// </summary>
      /// <param name="Index">Index [0 - (Count-1)]</param>
      /// <returns>The variant category or null if the id is invalid</returns>
      public VariantCategory this[int Index]
      {
         get
         {
            if ((Index >= 0) &&
                (Index < this.variantCategories.Count))
            {
               return this.variantCategories.Values[Index];
            }

            return null;
         }
      }
   }

   /// <summary>
   /// A list of all parameters and configurations that may be impacted by installed variants
   /// </summary>
   public partial class VariantTemplate
   {
       #region Fields
       /// <summary>
       /// Every parameter that any installed variant may change.
       /// </summary>
       private List<int> parameterIDs;

       /// <summary>
       /// Every configuration that any installed variant may change.
       /// </summary>
       private StringCollection configurationIDs;

       #endregion

      /// <summary>
      /// The number of parameters in the list
      /// </summary>
      public int ParameterCount
      {
         get { return parameterIDs.Count; }
      }

      /// <summary>
      /// The number of configs in the list
      /// </summary>
      public int ConfigurationCount
      {
         get { return configurationIDs.Count; }
      }
   }
}
