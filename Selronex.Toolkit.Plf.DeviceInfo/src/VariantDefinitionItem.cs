namespace Selronex.Toolkit.Plf.DeviceInfo
{
   /// <summary>
   /// One entry of a parametric variant definition: the value a parameter, or a named element of a
   /// configuration, takes for the variant
   /// </summary>
   public class VariantDefinitionItem
   {
       #region Fields
       private string name;

       private string value;
       #endregion

       internal VariantDefinitionItem(string name, string value)
       {
           this.name = name;
           this.value = value;
       }

       /// <summary>
       /// The element name (empty for a parameter)
       /// </summary>
       public string Name
       {
           get
           {
               return this.name;
           }
       }

       /// <summary>
       /// The value that defines the variant
       /// </summary>
       public string Value
       {
           get
           {
               return this.value;
           }
       }
   }
}
