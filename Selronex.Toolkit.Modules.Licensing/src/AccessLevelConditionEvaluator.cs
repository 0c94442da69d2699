namespace Selronex.Toolkit.Modules.Licensing
{
    using CommonServiceLocator;
    using ICSharpCode.Core;

    /// <summary>
    /// Offers an item only when the licence grants the level that the subclass requires.
    /// </summary>
    public abstract class AccessLevelConditionEvaluator : IConditionEvaluator
    {
        protected abstract AccessLevel RequiredLevel { get; }

        public bool IsValid(object caller)
        {
            return ServiceLocator.Current.GetInstance<ILicenceService>().HasAccess(this.RequiredLevel);
        }
    }
}
