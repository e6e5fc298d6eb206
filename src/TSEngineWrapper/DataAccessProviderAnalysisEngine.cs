/*
 * Keeps the engine session pointer it is built with; a session returns one for
 * RetrieveDataAccessIf(false).
 */
using tsanalysis;

namespace TSEngineWrapper
{
  internal class DataAccessProviderAnalysisEngine : IDataAccess
  {
    private unsafe TSEngineSessionImpl* m_pImpl;

    public unsafe DataAccessProviderAnalysisEngine(TSEngineSessionImpl* theImpl)
    {
      m_pImpl = theImpl;
    }
  }
}
