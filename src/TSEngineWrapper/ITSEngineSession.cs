using System;
using System.Runtime.InteropServices;

namespace TSEngineWrapper
{
  /// <summary>
  /// A session with the engine for one client id: it hands the engine's order, bar and data
  /// events to the subscribers of its events.
  /// </summary>
  public interface ITSEngineSession : IDisposable
  {
    void Stop();

    IDataAccess RetrieveDataAccessIf([MarshalAs(UnmanagedType.U1)] bool useSimulatedData);

    event SignalConsumer OnPreNewOrder;
    event SignalConsumer OnNewOrder;
    event SignalConsumer OnPreFillOrder;
    event SignalConsumer OnOrderFilled;
    event RuntimeEventConsumer OnBarStart;
    event RuntimeEventConsumer OnBarEnd;
    event DataEventConsumer OnDataEvent;
  }
}
