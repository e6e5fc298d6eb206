/*
 * Keeps the engine session pointer it is built with; a session returns one for
 * RetrieveDataAccessIf(true).
 */
using tsanalysis;

namespace TSEngineWrapper
{
  internal class CDataAccessProviderSimulated : IDataAccess
  {
    private unsafe TSEngineSessionImpl* m_pImpl;

    public unsafe CDataAccessProviderSimulated(TSEngineSessionImpl* theImpl)
    {
      m_pImpl = theImpl;
    }
  }
}
