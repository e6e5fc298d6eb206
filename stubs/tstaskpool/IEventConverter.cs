// Stand-in for the native engine's tstaskpool::IEventConverter, which hands engine events to the
// session: not the engine. The session keeps only a null pointer to it.

namespace tstaskpool
{
  internal struct IEventConverter
  {
  }
}
