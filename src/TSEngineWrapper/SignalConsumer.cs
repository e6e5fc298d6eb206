/*
 * The handler type for order events; its bool result is marshaled as one byte.
 */
using System.Runtime.InteropServices;

namespace TSEngineWrapper
{
  [return: MarshalAs(UnmanagedType.U1)]
  public delegate bool SignalConsumer(ref CTradeOrderEvent theData);
}
