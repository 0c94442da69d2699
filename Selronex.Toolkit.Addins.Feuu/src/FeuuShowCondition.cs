namespace Selronex.Toolkit.Addins.Feuu
{
    using Modules.Licensing;

    /// <summary>
    /// The feuu show condition.
    /// </summary>
    public class FeuuShowCondition : AccessLevelConditionEvaluator
    {
        /// <summary>
        /// Gets the required level.
        /// </summary>
        protected override AccessLevel RequiredLevel => AccessLevel.Advanced;
    }
}
