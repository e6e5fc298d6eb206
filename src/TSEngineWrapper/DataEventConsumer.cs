/*
 * The handler type for a session's data events; it returns nothing.
 */
namespace TSEngineWrapper
{
  public delegate void DataEventConsumer(CDataEvent theEvent);
}
