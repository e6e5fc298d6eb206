/*
 * Collects security ids through AddSecurityID and, when Execute runs, asks the backtester for a
 * close order for each one in the order added. Duplicates are passed on again, and an empty list
 * makes Execute do nothing.
 */
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

using tslib;
using tsapp;
using tsbred;
using tsanalysis;
using tstaskpool;

namespace TSEngineWrapper
{
  /// <summary>
  /// Summary description for CContextModificationCmdAddCloseOrders.
  /// </summary>
  internal class CContextModificationCmdAddCloseOrders:CContextModificationCmd
  {
    /// <summary>
    /// Created with the command, so AddSecurityID and Execute can rely on it.
    /// </summary>
    private IList<uint> m_ExitingSecurityIDList = new List<uint>();

    internal override unsafe void Execute(CBacktester* theBacktester)
    {
      foreach(uint theExitingSecurityID in m_ExitingSecurityIDList){
        theBacktester->AddCloseOrderForExitingSecurityId(theExitingSecurityID);
      }
    }

    public void AddSecurityID(uint theSecurityID)
    {
      m_ExitingSecurityIDList.Add(theSecurityID);
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool isDispose)
    {
      // Both branches only forward to the base Dispose, since this command holds no unmanaged
      // state of its own.
      if (isDispose) { 
        try { }
        finally { base.Dispose(true); }
      }
      else { base.Dispose(false); }
    }
  }
}
