/*
 * Base for commands that act on a native backtester through Execute, which each subclass
 * implements. Dispose runs Dispose(true) and suppresses finalization; the base Dispose(bool) does
 * nothing itself.
 */
using System;
using System.Runtime.InteropServices;

using tslib;
using tsapp;
using tsbred;

namespace TSEngineWrapper
{
  /// <summary>
  /// Summary description for CContextModificationCmd.
  /// </summary>
  internal abstract class CContextModificationCmd: IDisposable
  {
    internal abstract unsafe void Execute(CBacktester* theBacktester);

		public CContextModificationCmd() { }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool isDispose) { 
    } 
  };
}
