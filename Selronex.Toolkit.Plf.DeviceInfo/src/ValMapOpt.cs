namespace Selronex.Toolkit.Plf.DeviceInfo
{
   /// <summary>
   /// Represents a single Option within a value map
   /// </summary>
   public partial class ValMapOpt
   {
       #region Fields
       /// <summary>
       /// -1 means no value was read.
       /// </summary>
       private int val = -1;

       private string name;
       #endregion

      /// <summary>
      /// The value of the option
      /// </summary>
      public int Value
      {
         get
         {
            return this.val;
         }
      }

      /// <summary>
      /// The name of the option (physical i.e. exact string)
      /// </summary>
      public string Name
      {
         get
         {
            return this.name;
         }
      }
   }
}
