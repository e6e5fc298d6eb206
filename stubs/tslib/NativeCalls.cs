// Stand-in for the native engine (tslib, tsapp, tsbred, tsanalysis, tstaskpool), which can't be
// had here: not the engine. Each stand-in member records its call here, with its arguments.

using System.Collections.Generic;

namespace tslib
{
  internal static class NativeCalls
  {
    /// <summary>
    /// Every call made into the stand-ins, in the order made: the member's name and its arguments.
    /// </summary>
    public static readonly List<(string Name, object[] Args)> Calls = new List<(string, object[])>();

    public static void Record(string theName, params object[] theArgs)
    {
      lock (Calls) { Calls.Add((theName, theArgs)); }
    }
  }
}
