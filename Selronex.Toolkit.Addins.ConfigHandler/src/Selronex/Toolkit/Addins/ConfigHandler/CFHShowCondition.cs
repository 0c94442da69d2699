using Selronex.Toolkit.Modules.Licensing;

namespace Selronex.Toolkit.Addins.ConfigHandler
{
    /// <summary>
    /// Class that evaluates the access level required to show the config handler.
    /// </summary>
    public class CFHShowCondition : AccessLevelConditionEvaluator
    {
        /// <summary>
        /// Required level
        /// </summary>
        protected override AccessLevel RequiredLevel => AccessLevel.Supplier;
    }
}
