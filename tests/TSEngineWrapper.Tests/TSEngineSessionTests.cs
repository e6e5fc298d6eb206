/*
 * Checks a session's events, Stop, Dispose and the choice of data access provider. The session is
 * cast to its concrete class so the tests can fire each event directly, and NativeCalls shows
 * which engine calls Stop and Dispose make. CheckEvent runs the same add, fire and remove sequence
 * on each bool-returning event.
 */
using System;
using System.Collections.Generic;
using Xunit;

using tslib;

namespace TSEngineWrapper.Tests
{
  [Collection("NativeCalls")]
  public class TSEngineSessionTests
  {
    /// <summary>
    /// No handler gives false; one handler's result comes back; with two, the last one's does;
    /// after both are removed neither is reached and the result is false again.
    /// </summary>
    private static void CheckEvent<T>(Action<T> theAdd, Action<T> theRemove, Func<bool> theFire, Func<Func<bool>, T> theHandler)
    {
      List<string> theReached = new List<string>();
      // theHandler wraps a plain bool function in the event's delegate type, so one check serves
      // both SignalConsumer and RuntimeEventConsumer events.
      T theFirst = theHandler(() => { theReached.Add("first"); return true; });
      T theLast = theHandler(() => { theReached.Add("last"); return false; });

      Assert.False(theFire());
      theAdd(theFirst);
      Assert.True(theFire());
      theAdd(theLast);
      Assert.False(theFire());
      theRemove(theFirst);
      theRemove(theLast);
      Assert.False(theFire());
      // first is reached twice, by the one-handler fire and the two-handler fire, and last once;
      // the fire after both are removed reaches neither.
      Assert.Equal(new[] { "first", "first", "last" }, theReached);
    }

    [Fact]
    public void EachEventReachesItsSubscribersThroughItsFireMethod()
    {
      using ITSEngineSession theSession = TSEngineSessionFactory.CreateSession(1);
      // The Fire methods are not part of ITSEngineSession, so the session is cast to reach them.
      TSEngineSession theImpl = (TSEngineSession)theSession;
      CTradeOrderEvent theOrder = new CTradeOrderEvent();
      RuntimeEventData theBar = new RuntimeEventData();
      // Each handler ignores its event data and returns what the given function returns.
      Func<Func<bool>, SignalConsumer> theOrderHandler = r => (ref CTradeOrderEvent d) => r();
      Func<Func<bool>, RuntimeEventConsumer> theBarHandler = r => (ref RuntimeEventData d) => r();

      CheckEvent(h => theSession.OnPreNewOrder += h, h => theSession.OnPreNewOrder -= h,
                 () => theImpl.FirePreOrderEvent(ref theOrder), theOrderHandler);
      CheckEvent(h => theSession.OnNewOrder += h, h => theSession.OnNewOrder -= h,
                 () => theImpl.FireNewOrderEvent(ref theOrder), theOrderHandler);
      CheckEvent(h => theSession.OnPreFillOrder += h, h => theSession.OnPreFillOrder -= h,
                 () => theImpl.FirePreFillOrderEvent(ref theOrder), theOrderHandler);
      CheckEvent(h => theSession.OnOrderFilled += h, h => theSession.OnOrderFilled -= h,
                 () => theImpl.FireOrderFilledEvent(ref theOrder), theOrderHandler);
      CheckEvent(h => theSession.OnBarStart += h, h => theSession.OnBarStart -= h,
                 () => theImpl.FireBarStartEvent(ref theBar), theBarHandler);
      CheckEvent(h => theSession.OnBarEnd += h, h => theSession.OnBarEnd -= h,
                 () => theImpl.FireBarEndEvent(ref theBar), theBarHandler);

      // OnDataEvent returns nothing, so it is checked by counting deliveries instead. Only the
      // fire between add and remove reaches the handler, and it receives the same object.
      List<CDataEvent> theReached = new List<CDataEvent>();
      DataEventConsumer theDataHandler = e => theReached.Add(e);
      CDataEvent theEvent = new CDataEvent();
      theImpl.FireDataEvent(theEvent);
      theSession.OnDataEvent += theDataHandler;
      theImpl.FireDataEvent(theEvent);
      theSession.OnDataEvent -= theDataHandler;
      theImpl.FireDataEvent(theEvent);
      Assert.Same(theEvent, Assert.Single(theReached));
    }

    [Fact]
    public void StopReachesStopDataForTheClientID()
    {
      using ITSEngineSession theSession = TSEngineSessionFactory.CreateSession(42);
      // The record is cleared after the session is created, so the Create call drops out and only
      // Stop's calls remain.
      NativeCalls.Calls.Clear();

      theSession.Stop();

      var theCall = Assert.Single(NativeCalls.Calls);
      Assert.Equal("StopData", theCall.Name);
      Assert.Equal(new object[] { 42 }, theCall.Args);
    }

    [Fact]
    public void DisposeFreesTheEngineSessionOnceAndThenStopReachesNothing()
    {
      ITSEngineSession theSession = TSEngineSessionFactory.CreateSession(7);
      NativeCalls.Calls.Clear();

      theSession.Dispose();
      // The second Dispose and the Stop after it must record nothing, leaving a single Destroy
      // call for client id 7.
      theSession.Dispose();
      theSession.Stop();

      var theCall = Assert.Single(NativeCalls.Calls);
      Assert.Equal("TSEngineSessionImpl.Destroy", theCall.Name);
      Assert.Equal(new object[] { 7 }, theCall.Args);
    }

    [Fact]
    public void RetrieveDataAccessIfGivesEachProviderKind()
    {
      using ITSEngineSession theSession = TSEngineSessionFactory.CreateSession(1);

      // true must give the simulated provider, and false the analysis engine one.
      Assert.IsType<CDataAccessProviderSimulated>(theSession.RetrieveDataAccessIf(true));
      Assert.IsType<DataAccessProviderAnalysisEngine>(theSession.RetrieveDataAccessIf(false));
    }
  }
}
