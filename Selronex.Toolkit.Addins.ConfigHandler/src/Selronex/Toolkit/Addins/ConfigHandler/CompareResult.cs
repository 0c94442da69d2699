/*
 * Four comparison outcomes, AllNull, Identical, NotInAll and Different, valued 0 to 3 in that
 * order.
 */
namespace Selronex.Toolkit.Addins.ConfigHandler
{
    internal enum CompareResult { AllNull, Identical, NotInAll, Different };
}
