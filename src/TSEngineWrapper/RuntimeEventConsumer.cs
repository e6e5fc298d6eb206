/*
 * The handler type for bar events; its bool result is marshaled as one byte.
 */
using System.Runtime.InteropServices;

namespace TSEngineWrapper
{
  [return: MarshalAs(UnmanagedType.U1)]
  public delegate bool RuntimeEventConsumer(ref RuntimeEventData theData);
}
