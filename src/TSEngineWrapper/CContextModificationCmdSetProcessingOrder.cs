using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

using tslib;
using tsbred;
using tsapp;

namespace TSEngineWrapper
{
  using SecurityList = List<SecurityID>;
  /// <summary>
  /// Summary description for CContextModificationCmdSetProcessingOrder.
  /// </summary>
  internal partial class CContextModificationCmdSetProcessingOrder:CContextModificationCmd
  {
    private UInt32 m_StrategyGroupID;
    /// <summary>
    /// The order of additions matters: list position sets the processing order. Duplicates are not
    /// rejected.
    /// </summary>
    private SecurityList m_OrderedSecurityIDList;

    public CContextModificationCmdSetProcessingOrder(UInt32 theStrategyGroupID)
    {
      m_StrategyGroupID = theStrategyGroupID;
      m_OrderedSecurityIDList = new SecurityList();
    }

    /// <summary>
    /// Hands the strategy group id and the securities, in the order added, to the backtester.
    /// </summary>
    internal override unsafe void Execute(CBacktester* theBacktester)
    {
      theBacktester->SetProcessingOrder(m_StrategyGroupID, m_OrderedSecurityIDList);
    }

    public void AddSecurity(SecurityID theSecurityID)
    {
      // The constructor creates the list.
      m_OrderedSecurityIDList.Add(theSecurityID);
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool isDispose)
    {
      // The base dispose runs inside finally, so an asynchronous abort cannot skip it.
      if (isDispose) {
        try { }
        finally { base.Dispose(true); }
      }
      else { base.Dispose(false); }
    }
  }
}
