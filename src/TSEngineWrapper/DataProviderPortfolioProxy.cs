/*
 * An empty internal class with no fields or methods.
 */
namespace TSEngineWrapper
{
  internal class DataProviderPortfolioProxy
  {
  }
}
