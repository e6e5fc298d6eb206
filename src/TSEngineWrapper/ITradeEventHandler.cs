/*
 * Declares four order-event callbacks, each receiving a CTradeOrderEvent by reference and
 * returning a bool marshaled as a single byte.
 */
using System.Runtime.InteropServices;

namespace TSEngineWrapper
{
    public interface ITradeEventHandler
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool PreNewOrder(ref CTradeOrderEvent theData);
        [return: MarshalAs(UnmanagedType.U1)]
        bool NewOrder(ref CTradeOrderEvent theData);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Prefill(ref CTradeOrderEvent theData);
        [return: MarshalAs(UnmanagedType.U1)]
        bool OrderFill(ref CTradeOrderEvent theData);
    }
}
