// Stand-in for the native engine's tsbred::CBacktester: not the engine. It runs no backtest; each
// call is only recorded in tslib.NativeCalls, lists as copies of what was handed in.

using System.Collections.Generic;

using tslib;
using TSEngineWrapper;

namespace tsbred
{
  internal struct CBacktester
  {
    public void AddCloseOrderForExitingSecurityId(uint theSecurityID)
    {
      NativeCalls.Record("AddCloseOrderForExitingSecurityId", theSecurityID);
    }

    public void SetStrategyInputs(uint theStrategyGroupID, string theStrategyName, List<CStrategyInput> theInputs)
    {
      NativeCalls.Record("SetStrategyInputs", theStrategyGroupID, theStrategyName, theInputs.ToArray());
    }

    public void Stop()
    {
      NativeCalls.Record("Stop");
    }

    public void SetProcessingOrder(uint theStrategyGroupID, List<SecurityID> theSecurityIDs)
    {
      NativeCalls.Record("SetProcessingOrder", theStrategyGroupID, theSecurityIDs.ToArray());
    }
  }
}
