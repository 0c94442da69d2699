/*
 * Pairs two integers; ReadDynamicTables fills only Code, with per-symbol code lengths.
 */
namespace Selronex.Toolkit.Plf.CommsCore
{
  internal struct DecodeEntry
  {
    public int Length;
    public int Code;
  }
}
