/*
 * Contract for calling something on a target object with an argument array, getting an object
 * back.
 */
namespace Selronex.Toolkit.Plf.CommsCore
{
  internal interface IInvoker
  {
    object Invoke(object target, object[] arguments);
  }
}
