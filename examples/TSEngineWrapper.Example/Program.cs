/*
 * Creates a session for client id 1 through the factory and subscribes a handler that prints a
 * line and returns true to its four order events. It then prints the type names of the providers
 * RetrieveDataAccessIf gives for simulated and for engine data, and calls Stop. Leaving the using
 * block disposes the session.
 */
using System;

using TSEngineWrapper;

namespace TSEngineWrapper.Example
{
  /// <summary>
  /// Prints each order event that reaches it and lets the order go on.
  /// </summary>
  internal class PrintingTradeEventHandler : ITradeEventHandler
  {
    public bool PreNewOrder(ref CTradeOrderEvent theData) { Console.WriteLine("pre new order"); return true; }
    public bool NewOrder(ref CTradeOrderEvent theData) { Console.WriteLine("new order"); return true; }
    public bool Prefill(ref CTradeOrderEvent theData) { Console.WriteLine("pre fill"); return true; }
    public bool OrderFill(ref CTradeOrderEvent theData) { Console.WriteLine("order filled"); return true; }
  }

  internal static class Program
  {
    private static void Main()
    {
      ITradeEventHandler theHandler = new PrintingTradeEventHandler();
      using (ITSEngineSession theSession = TSEngineSessionFactory.CreateSession(1))
      {
        // Each handler method matches SignalConsumer's signature, so the method group converts to
        // that delegate.
        theSession.OnPreNewOrder += theHandler.PreNewOrder;
        theSession.OnNewOrder += theHandler.NewOrder;
        theSession.OnPreFillOrder += theHandler.Prefill;
        theSession.OnOrderFilled += theHandler.OrderFill;

        Console.WriteLine("simulated data access: " + theSession.RetrieveDataAccessIf(true).GetType().Name);
        Console.WriteLine("engine data access: " + theSession.RetrieveDataAccessIf(false).GetType().Name);

        theSession.Stop();
      }
    }
  }
}
