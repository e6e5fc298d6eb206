/*
 * Collects per-strategy input overrides for one strategy group and applies them to a backtester.
 * SetInputs stores a copy of each strategy's inputs under its name, replacing any earlier set for
 * that name; Execute then calls SetStrategyInputs once per stored name with the group id. Execute
 * needs at least one SetInputs call beforehand.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

using tslib;
using tsapp;
using tsbred;
using tsanalysis;
using tstaskpool;

namespace TSEngineWrapper {
  using StrategyInputMap = Dictionary<string, List<CStrategyInput>>;

  /// <summary>
  /// Summary description for CContextModificationCmdSetStrategyInputs.
  /// </summary>
  internal class CContextModificationCmdSetStrategyInputs: CContextModificationCmd
  {
    private uint m_StrategyGroupID;
    private StrategyInputMap m_StrategyInputOverrides;

    public CContextModificationCmdSetStrategyInputs(uint theStrategyGroupID)
    {
      m_StrategyGroupID = theStrategyGroupID;
      m_StrategyInputOverrides = new StrategyInputMap();
    }

    internal override unsafe void Execute(CBacktester* theBacktester)
    {
      // With no stored overrides this throws ArgumentNullException instead of applying nothing.
      if (m_StrategyInputOverrides != null && m_StrategyInputOverrides.Count > 0)
      {
        foreach (String theStrategyName in m_StrategyInputOverrides.Keys)
        {
          List<CStrategyInput> theInputValueList = m_StrategyInputOverrides[theStrategyName];
          theBacktester->SetStrategyInputs(m_StrategyGroupID, theStrategyName, theInputValueList);
        }
      }
      else {
        throw new ArgumentNullException("Undefined Strategy Inputs");
      }
    }

    public void SetInputs(String theStrategyName, IEnumerable<CStrategyInput> theInputColl)
    {
      // Copying the sequence means later changes to the caller's collection do not reach the
      // command, though the CStrategyInput objects themselves are shared; a null collection throws
      // in the foreach.
      List<CStrategyInput> theInputCopy = new List<CStrategyInput>();
      foreach(var theInput in theInputColl) {
        theInputCopy.Add(theInput);
      }
      m_StrategyInputOverrides[theStrategyName] = theInputCopy;
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool isDispose)
    {
      if (isDispose) { 
        try { }
        finally { base.Dispose(true); }
      }
      else { base.Dispose(false); }
    }
  }
}
