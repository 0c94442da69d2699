// Stand-in for SharpDevelop's ICSharpCode.Core command classes (the library is not served).
namespace ICSharpCode.Core
{
    /// <summary>A command the host runs: start-up commands and menu items.</summary>
    public abstract class AbstractCommand
    {
        public abstract void Run();
    }

    /// <summary>A command behind a menu item.</summary>
    public abstract class AbstractMenuCommand : AbstractCommand
    {
    }

    /// <summary>Decides whether a registered item (a pad's menu entry) is offered.</summary>
    public interface IConditionEvaluator
    {
        bool IsValid(object caller);
    }
}
