/*
 * Command whose Execute tells the native backtester to stop; it holds no state, and its Dispose
 * only forwards to the base in both branches.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

using tslib;
using tsbred;
using tsapp;
using tsanalysis;
using tstaskpool;

namespace TSEngineWrapper
{
  internal class CContextModificationCmdStop:CContextModificationCmd
  {
    internal override unsafe void Execute(CBacktester* theBacktester)
    {
      theBacktester->Stop();
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool isDispose)
    {
      if (isDispose) { 
        try {}
        finally { base.Dispose(true); }
      }
      else { base.Dispose(false); }
    }
  }
}
