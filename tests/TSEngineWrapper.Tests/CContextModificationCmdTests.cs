/*
 * Checks that each context modification command, run on a CBacktester, turns the data it collected
 * into the backtester calls recorded in NativeCalls. ExecuteOnBacktester clears the record,
 * executes and disposes the command, and returns a copy of the calls. The cases cover order and
 * repeats of security ids, per-strategy snapshots of inputs, a missing input list, and stop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

using tslib;
using tsbred;

namespace TSEngineWrapper.Tests
{
  [Collection("NativeCalls")]
  public class CContextModificationCmdTests
  {
    private static unsafe List<(string Name, object[] Args)> ExecuteOnBacktester(CContextModificationCmd theCmd)
    {
      NativeCalls.Calls.Clear();
      CBacktester theBacktester = new CBacktester();
      using (theCmd) { theCmd.Execute(&theBacktester); }
      // ToList copies the record, so a later run (such as the empty command at the end of the
      // first test) can't change results already taken.
      return NativeCalls.Calls.ToList();
    }

    [Fact]
    public void AddCloseOrdersSendsEachIDInTheOrderAdded()
    {
      CContextModificationCmdAddCloseOrders theCmd = new CContextModificationCmdAddCloseOrders();
      theCmd.AddSecurityID(5);
      theCmd.AddSecurityID(3);
      // A repeated id is sent again rather than merged, so three adds give three calls: 5, 3, 5.
      theCmd.AddSecurityID(5);

      var theCalls = ExecuteOnBacktester(theCmd);

      Assert.All(theCalls, c => Assert.Equal("AddCloseOrderForExitingSecurityId", c.Name));
      Assert.Equal(new object[] { 5u, 3u, 5u }, theCalls.Select(c => c.Args[0]));
      Assert.Empty(ExecuteOnBacktester(new CContextModificationCmdAddCloseOrders()));
    }

    [Fact]
    public void SetProcessingOrderSendsTheGroupAndTheSecuritiesInOrder()
    {
      CContextModificationCmdSetProcessingOrder theCmd = new CContextModificationCmdSetProcessingOrder(9);
      theCmd.AddSecurity(new SecurityID(2));
      theCmd.AddSecurity(new SecurityID(1));

      // The securities must arrive in the order added, 2 then 1, not sorted.
      var theCall = Assert.Single(ExecuteOnBacktester(theCmd));

      Assert.Equal("SetProcessingOrder", theCall.Name);
      Assert.Equal(9u, theCall.Args[0]);
      Assert.Equal(new[] { new SecurityID(2), new SecurityID(1) }, (SecurityID[])theCall.Args[1]);
    }

    [Fact]
    public void SetStrategyInputsSendsASnapshotOfEachStrategysLatestInputs()
    {
      CStrategyInput theLength = new CStrategyInput { Name = "Length", Value = "10" };
      CStrategyInput theSide = new CStrategyInput { Name = "Side", Value = "Long" };
      List<CStrategyInput> theCallerInputs = new List<CStrategyInput> { theLength };
      CContextModificationCmdSetStrategyInputs theCmd = new CContextModificationCmdSetStrategyInputs(4);
      theCmd.SetInputs("Breakout", new[] { theSide });
      // The second SetInputs for Breakout replaces the first. Side is added to the caller's list
      // afterwards and must not reach the command, so Breakout sends only Length.
      theCmd.SetInputs("Breakout", theCallerInputs);
      theCmd.SetInputs("Trend", new[] { theSide, theLength });
      theCallerInputs.Add(theSide);

      // Sorting by strategy name gives a fixed order, so the test does not depend on the order in
      // which strategies are sent.
      var theCalls = ExecuteOnBacktester(theCmd).OrderBy(c => (string)c.Args[1]).ToList();

      Assert.Equal(2, theCalls.Count);
      Assert.All(theCalls, c => Assert.Equal("SetStrategyInputs", c.Name));
      Assert.All(theCalls, c => Assert.Equal(4u, c.Args[0]));
      Assert.Equal(new object[] { "Breakout", new[] { theLength } }, theCalls[0].Args.Skip(1));
      Assert.Equal(new object[] { "Trend", new[] { theSide, theLength } }, theCalls[1].Args.Skip(1));
    }

    [Fact]
    public void SetStrategyInputsWithNoInputsThrowsAndSendsNothing()
    {
      // A command with no inputs set must throw ArgumentNullException on Execute, with no call
      // recorded.
      Assert.Throws<ArgumentNullException>(() => ExecuteOnBacktester(new CContextModificationCmdSetStrategyInputs(4)));
      Assert.Empty(NativeCalls.Calls);
    }

    [Fact]
    public void StopStopsTheBacktester()
    {
      var theCall = Assert.Single(ExecuteOnBacktester(new CContextModificationCmdStop()));
      Assert.Equal("Stop", theCall.Name);
    }
  }
}
