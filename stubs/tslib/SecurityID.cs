// Stand-in for the native engine's tslib::SecurityID: not the engine. It holds a security's number.

namespace tslib
{
  internal struct SecurityID
  {
    private readonly uint m_Number;

    public SecurityID(uint theNumber) { m_Number = theNumber; }
  }
}
