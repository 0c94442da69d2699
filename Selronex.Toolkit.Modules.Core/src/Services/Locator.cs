namespace Selronex.Toolkit.Modules.Core.Services
{
    using CommonServiceLocator;

    /// <summary>
    /// Short way to the registered services.
    /// </summary>
    public static class Locator
    {
        public static T GetInstance<T>()
        {
            return ServiceLocator.Current.GetInstance<T>();
        }
    }
}
