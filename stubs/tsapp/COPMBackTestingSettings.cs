// Stand-in for the native engine's tsapp::COPMBackTestingSettings: not the engine. Each setting
// written is only recorded in tslib.NativeCalls.

using tslib;

namespace tsapp
{
  internal struct COPMBackTestingSettings
  {
    public void set_PriceInsideBarOptimization(bool theValue)
    {
      NativeCalls.Record("set_PriceInsideBarOptimization", theValue);
    }

    public void set_IntrabarOrderGenerationOptimization(bool theValue)
    {
      NativeCalls.Record("set_IntrabarOrderGenerationOptimization", theValue);
    }

    public void set_SlippageForMarketOrders(double theAmount)
    {
      NativeCalls.Record("set_SlippageForMarketOrders", theAmount);
    }
  }
}
