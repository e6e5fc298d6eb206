/*
 * An empty struct passed by reference to each order event handler.
 */
namespace TSEngineWrapper
{
  public struct CTradeOrderEvent
  {
  }
}
