namespace Selronex.Toolkit.Enumerations
{
    /// <summary>
    /// Enumerations that type configuration element values (see ConfigurationElement.TypeOfValue).
    /// </summary>
    public static class ConfigurationData
    {
        /// <summary>
        /// Exit states; an NT element whose name is one of these members is typed as this enum.
        /// No member is named anywhere in the code, so none is listed.
        /// </summary>
        public enum ExitStateEnum
        {
        }

        /// <summary>
        /// Credit/debit reset levels, the type of a BS element named with both "Credit" and "Debit".
        /// No member is named anywhere in the code, so none is listed.
        /// </summary>
        public enum CreditDebitResetLevelEnum
        {
        }
    }
}
