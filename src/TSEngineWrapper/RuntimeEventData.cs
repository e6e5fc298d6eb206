/*
 * An empty struct passed by reference to bar start and bar end handlers.
 */
namespace TSEngineWrapper
{
  public struct RuntimeEventData
  {
  }
}
