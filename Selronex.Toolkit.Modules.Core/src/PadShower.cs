namespace Selronex.Toolkit.Modules.Core
{
    using ICSharpCode.Core;
    using Selronex.Toolkit.Modules.Core.Services;

    /// <summary>
    /// A menu command that has the workbench show pad <typeparamref name="T"/>.
    /// </summary>
    /// <typeparam name="T">The pad.</typeparam>
    public class PadShower<T> : AbstractMenuCommand
        where T : IPad
    {
        public override void Run()
        {
            Locator.GetInstance<IWorkbench>().ShowPad(typeof(T));
        }
    }
}
