using ICSharpCode.Core;
using Selronex.Toolkit.Modules.Licensing;

namespace Selronex.Toolkit.Addins.TimIo
{
    /// <summary>
    /// Defines a condition evaluator class with that requires a minimum level of access to a TIM control in order to make it visible.
    /// </summary>

    public class TimIOControlShowCondition : AccessLevelConditionEvaluator
    {
        /// <value>The required access level for the TIM control to be made visible.</value>
        protected override AccessLevel RequiredLevel
        {
            get { return AccessLevel.L6; }
        }
    }
}
