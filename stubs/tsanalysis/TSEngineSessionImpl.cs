// Stand-in for the native engine's tsanalysis::TSEngineSessionImpl, the engine's session for one
// client id: not the engine. It is kept in native memory, as C++ new and delete kept it, and its
// calls are only recorded in tslib.NativeCalls.

using System.Runtime.InteropServices;

using tslib;

namespace tsanalysis
{
  internal unsafe struct TSEngineSessionImpl
  {
    private int m_ClientID;

    public static TSEngineSessionImpl* Create(int theClientID)
    {
      TSEngineSessionImpl* theImpl = (TSEngineSessionImpl*)NativeMemory.Alloc((nuint)sizeof(TSEngineSessionImpl));
      theImpl->m_ClientID = theClientID;
      NativeCalls.Record("TSEngineSessionImpl.Create", theClientID);
      return theImpl;
    }

    public static void Destroy(TSEngineSessionImpl* theImpl)
    {
      NativeCalls.Record("TSEngineSessionImpl.Destroy", theImpl->m_ClientID);
      NativeMemory.Free(theImpl);
    }

    public void StopData()
    {
      NativeCalls.Record("StopData", m_ClientID);
    }
  }
}
