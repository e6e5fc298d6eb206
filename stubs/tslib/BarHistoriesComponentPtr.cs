// Stand-in for the native half of tslib::BarHistoriesComponentPtr: not the engine. The reference
// counting of bar history components is only recorded in NativeCalls.

namespace tslib
{
  internal partial struct BarHistoriesComponentPtr
  {
    public static void AddRefBarHistoriesComponent(uint theHandle)
    {
      NativeCalls.Record("AddRefBarHistoriesComponent", theHandle);
    }

    public static void DestroyBarHistoriesComponent(uint theHandle)
    {
      NativeCalls.Record("DestroyBarHistoriesComponent", theHandle);
    }
  }
}
