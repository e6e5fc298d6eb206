namespace TSEngineWrapper
{
  internal class DataProviderProftolioProxy
  {
  }
}
