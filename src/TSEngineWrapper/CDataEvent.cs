/*
 * An empty class for the data events handed to DataEventConsumer subscribers.
 */
namespace TSEngineWrapper
{
  public class CDataEvent
  {
  }
}
