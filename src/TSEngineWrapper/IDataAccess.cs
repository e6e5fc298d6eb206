/*
 * An empty interface shared by both data access providers a session returns.
 */
namespace TSEngineWrapper
{
  public interface IDataAccess
  {
  }
}
