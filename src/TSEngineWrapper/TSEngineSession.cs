/*
 * Wraps a native engine session for one client id and relays its callbacks to managed subscribers.
 * Seven events are backed by private delegate fields whose add and remove accessors are
 * synchronized; each Fire method calls the matching raise method, which invokes the current
 * subscribers. The native session is created in the constructor, stopped by Stop and freed once by
 * DestroyImpl under m_Locker, after which Stop does nothing and new data access providers receive
 * a null pointer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

using tslib;
using tsapp;
using tsanalysis;
using tstaskpool;

namespace TSEngineWrapper
{
  internal partial class TSEngineSession : ITSEngineSession {
    /// <summary>
    /// Backing delegates for the public events below; each is null until its first handler is
    /// added.
    /// </summary>
    private event SignalConsumer OnPreNewOrderEvent;
    private event SignalConsumer OnNewOrderEvent;
    private event SignalConsumer OnPreFillOrderEvent;
    private event SignalConsumer OnOrderFilledEvent;
    private event RuntimeEventConsumer OnBarStartEvent;
    private event RuntimeEventConsumer OnBarEndEvent;
    private event DataEventConsumer OnDataFoundEvent;

    public virtual unsafe void Stop()
    {
      TSEngineSessionImpl* pImpl = m_pImpl;
      // The pointer is copied to a local and checked, so calling Stop after the session is
      // destroyed does nothing.
      if (pImpl != null)
      {
        pImpl->StopData();
      }
    }

    public virtual unsafe IDataAccess RetrieveDataAccessIf([MarshalAs(UnmanagedType.U1)] bool useSimulatedData)
    {
      // Each call builds a new provider around the current native session pointer; true selects
      // the simulated provider, false the analysis-engine one.
      if (useSimulatedData) { return new CDataAccessProviderSimulated(this.m_pImpl); }
      else { return new DataAccessProviderAnalysisEngine(this.m_pImpl); }
    }

    public virtual event SignalConsumer OnPreNewOrder
    {
      // Synchronized locks on this instance, so concurrent adds and removes cannot lose a handler
      // while Delegate.Combine rebuilds the list.
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        OnPreNewOrderEvent = (SignalConsumer)Delegate.Combine(OnPreNewOrderEvent, value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        OnPreNewOrderEvent = (SignalConsumer)Delegate.Remove(OnPreNewOrderEvent, value);
      }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    protected virtual bool raise_OnPreNewOrder(ref CTradeOrderEvent theEventData)
    {
      // Copying the field first means a handler removed between the null check and the call cannot
      // leave a null delegate. With several handlers, all run in order, each sees changes earlier
      // ones made through the ref argument, and only the last one's return value is returned; with
      // none, false is returned.
      var eventDelegate = this.OnPreNewOrderEvent;
      if (eventDelegate != null) { return eventDelegate(ref theEventData); } else { return false; }
    }

    public virtual event SignalConsumer OnNewOrder
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        OnNewOrderEvent = (SignalConsumer)Delegate.Combine(OnNewOrderEvent, value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        OnNewOrderEvent = (SignalConsumer)Delegate.Remove(OnNewOrderEvent, value);
      }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    protected virtual bool raise_OnNewOrder(ref CTradeOrderEvent theEventData)
    {
      var eventDelegate = OnNewOrderEvent;
      if (eventDelegate != null) { return eventDelegate(ref theEventData); } else { return false; }
    }

    public virtual event SignalConsumer OnPreFillOrder
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        OnPreFillOrderEvent = (SignalConsumer)Delegate.Combine(OnPreFillOrderEvent, value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        OnPreFillOrderEvent = (SignalConsumer)Delegate.Remove(OnPreFillOrderEvent, value);
      }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    protected virtual bool raise_OnPreFillOrder(ref CTradeOrderEvent theEventData)
    {
      var eventDelegate = OnPreFillOrderEvent;
      if (eventDelegate != null) { return eventDelegate(ref theEventData); } else { return false; }
    }

    public virtual event SignalConsumer OnOrderFilled
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        OnOrderFilledEvent = (SignalConsumer)Delegate.Combine(OnOrderFilledEvent, value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        OnOrderFilledEvent = (SignalConsumer)Delegate.Remove(OnOrderFilledEvent, value);
      }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    protected virtual bool raise_OnOrderFilled(ref CTradeOrderEvent theEventData)
    {
      var eventDelegate = OnOrderFilledEvent;
      if (eventDelegate != null) { return eventDelegate(ref theEventData); } else { return false; }
    }

    public virtual event RuntimeEventConsumer OnBarStart
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        OnBarStartEvent = (RuntimeEventConsumer)Delegate.Combine(OnBarStartEvent, value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        OnBarStartEvent = (RuntimeEventConsumer)Delegate.Remove(OnBarStartEvent, value);
      }
    }

    /// <summary>
    /// Bar start and bar end carry RuntimeEventData but follow the same rules as the order raise
    /// methods.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    protected virtual bool raise_OnBarStart(ref RuntimeEventData theRuntimeEventData)
    {
      var eventDelegate = OnBarStartEvent;
      if (eventDelegate != null) { return eventDelegate(ref theRuntimeEventData); } else { return false; }
    }


    public virtual event RuntimeEventConsumer OnBarEnd
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        OnBarEndEvent = (RuntimeEventConsumer)Delegate.Combine(OnBarEndEvent, value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        OnBarEndEvent = (RuntimeEventConsumer)Delegate.Remove(OnBarEndEvent, value);
      }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    protected virtual bool raise_OnBarEnd(ref RuntimeEventData theRuntimeEventData)
    {
      var eventDelegate = OnBarEndEvent;
      if (eventDelegate != null) { return eventDelegate(ref theRuntimeEventData); } else { return false; }
    }

    /// <summary>
    /// The public event is named OnDataEvent, while its backing field is OnDataFoundEvent.
    /// </summary>
    public virtual event DataEventConsumer OnDataEvent {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        OnDataFoundEvent = (DataEventConsumer)Delegate.Combine(OnDataFoundEvent, value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        OnDataFoundEvent = (DataEventConsumer)Delegate.Remove(OnDataFoundEvent, value);
      }
    }

    protected virtual void raise_OnDataEvent(CDataEvent theEvent)
    {
      var eventDelegate = OnDataFoundEvent;
      // Returns nothing; with no handler the event is dropped.
      if (eventDelegate != null) { eventDelegate(theEvent); }
    }

    /// <summary>
    /// FirePreOrderEvent raises OnPreNewOrder; the Fire methods are the public entry points and
    /// return false when nobody is subscribed.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool FirePreOrderEvent(ref CTradeOrderEvent theEventData) {
      return raise_OnPreNewOrder(ref theEventData);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public bool FireNewOrderEvent(ref CTradeOrderEvent theEventData) { 
      return raise_OnNewOrder(ref theEventData); 
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public bool FireOrderFilledEvent(ref CTradeOrderEvent theEventData) { 
      return raise_OnOrderFilled(ref theEventData); 
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public bool FirePreFillOrderEvent(ref CTradeOrderEvent theEventData) {
      return raise_OnPreFillOrder(ref theEventData); }
    [return: MarshalAs(UnmanagedType.U1)]
    public bool FireBarStartEvent(ref RuntimeEventData theRuntimeEventData) { 
      return raise_OnBarStart(ref theRuntimeEventData); }
    [return: MarshalAs(UnmanagedType.U1)]
    public bool FireBarEndEvent(ref RuntimeEventData theRuntimeEventData) { 
      return raise_OnBarEnd(ref theRuntimeEventData); 
    }

    public void FireDataEvent(CDataEvent theEvent) {
      raise_OnDataEvent(theEvent); }

    /// <summary>
    /// The native pointers start null; the constructor ends by creating the engine session for the
    /// client id. Stop and Dispose must still work after it has been freed.
    /// </summary>
    public unsafe TSEngineSession(int theClientID)
    {
      this.m_pEventConverter = null;
      this.m_ClientID = theClientID;

      // m_Locker is created before the native session, so DestroyImpl has a lock object whenever
      // m_pImpl is non-null.
      m_DataProviderProxy = new DataProviderPortfolioProxy();
      m_Locker = new object();
      m_pImpl = TSEngineSessionImpl.Create(theClientID);
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool isDispose)
    {
      // Both branches free the native session, so the result is the same whether isDispose is true
      // or false.
      if (isDispose)
      {
        DestroyImpl();
      }
      else
      {
        DestroyImpl();
      }
    }

    public void Dispose()
    {
      Dispose(true);
      // Finalization is suppressed because Dispose(true) has already freed the native session.
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Frees the engine session once, under m_Locker. After that Stop and a second Dispose do
    /// nothing.
    /// </summary>
    private unsafe void DestroyImpl()
    {
      lock (m_Locker)
      {
        if (m_pImpl != null)
        {
          // Setting the field to null inside the lock is what makes a second DestroyImpl, or a
          // later Stop, skip the native call.
          TSEngineSessionImpl.Destroy(m_pImpl);
          m_pImpl = null;
        }
      }
    }

    /// <summary>
    /// Native pointers; m_pImpl is owned by this object and freed only through DestroyImpl.
    /// </summary>
    private unsafe IEventConverter* m_pEventConverter = null;
    private unsafe TSEngineSessionImpl* m_pImpl = null;
    /// <summary>
    /// Created in the constructor and not released by DestroyImpl.
    /// </summary>
    private DataProviderPortfolioProxy m_DataProviderProxy = null;

    /// <summary>
    /// Client id passed to TSEngineSessionImpl.Create and kept after creation.
    /// </summary>
    private Int32 m_ClientID;
    private object m_Locker = null;
  }
}
