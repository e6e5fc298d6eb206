/*
 * Checks that the visitor writing backtesting settings acts on only three property kinds. One
 * property of every kind is visited. Afterwards NativeCalls must hold exactly the three setter
 * calls, in visiting order, each carrying the value its property was given.
 */
using System.Linq;
using Xunit;

using tslib;
using tsapp;

namespace TSEngineWrapper.Tests
{
  /// <summary>
  /// xUnit never runs tests in the same collection in parallel, so the shared static
  /// NativeCalls.Calls list never mixes calls from two tests.
  /// </summary>
  [Collection("NativeCalls")]
  public class BacktestingSettingVisitorTests
  {
    [Fact]
    public unsafe void TheThreeHandledPropertiesWriteTheirValuesAndOthersNothing()
    {
      NativeCalls.Calls.Clear();
      COPMBackTestingSettings theSettings = new COPMBackTestingSettings();
      BacktestingSettingVisitor theVisitor = new BacktestingSettingVisitor(&theSettings);
      IProperty[] theProperties = {
        new PropertyPriceInsideBar(true),
        new PropertyOrderAssumptions(PropertyOrderAssumptions.FillMode.VolumeBased, 2.5),
        new PropertyIntrabarOrderGenOptimization(false),
        new PropertyCommission(),
        new PropertySlippageMarketOrders(0.25),
        new PropertyPendingDataWaitOption(), new PropertyStrategyDefinition(), new PropertyTradeSizeFixed(),
        new PropertyTradeSizeDollarsPerTrade(), new PropertySlippage(), new PropertyMaxSharesPerPosition(),
        new PropertyPyramiding(), new PropertyMaxBarsReference(), new PropertyLookInsideBar(),
      };

      foreach (IProperty theProperty in theProperties) { theProperty.accept(theVisitor); }

      Assert.Equal(new[] { "set_PriceInsideBarOptimization", "set_IntrabarOrderGenerationOptimization",
                           "set_SlippageForMarketOrders" }, NativeCalls.Calls.Select(c => c.Name));
      // PropertyOrderAssumptions and PropertyCommission are visited between the handled kinds but
      // add no call, so the first arguments line up as true, false, 0.25.
      Assert.Equal(new object[] { true, false, 0.25 }, NativeCalls.Calls.Select(c => c.Args[0]));
    }
  }
}
