namespace TSEngineWrapper
{
  /// <summary>
  /// The one way for a caller outside this assembly to get a session with the engine.
  /// </summary>
  public static class TSEngineSessionFactory
  {
    public static ITSEngineSession CreateSession(int theClientID)
    {
      return new TSEngineSession(theClientID);
    }
  }
}
