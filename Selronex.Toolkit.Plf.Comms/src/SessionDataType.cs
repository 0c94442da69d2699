namespace Selronex.Toolkit.Plf.Comms
{
    /// <summary>
    /// Session update dataItem types.
    /// </summary>
    public enum SessionDataType : ushort
    {
        /// <summary>
        /// UserId.
        /// </summary>
        UserId = 1,

        /// <summary>
        /// Client name  e.g. "Hypernet".
        /// </summary>
        ClientName,

        /// <summary>
        /// Config file write command.
        /// </summary>
        ConfigFileWrite,

        /// <summary>
        /// Config file write end.
        /// </summary>
        ConfigFileEnd,

        /// <summary>
        /// Recipe file write.
        /// </summary>
        RecipeFileWrite,

        /// <summary>
        /// Recipe file end.
        /// </summary>
        RecipeFileEnd,

        /// <summary>
        /// Recipe Item read.
        /// </summary>
        RecipeItemRead,

        /// <summary>
        /// Pdt.
        /// </summary>
        Pdt,

        /// <summary>
        /// Not identified.
        /// </summary>
        NotIdentified = 99,
    }
}
