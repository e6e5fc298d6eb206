/*
 * Holds a native bar-histories handle in four bytes, where zero means no handle. CopyConstruct
 * copies the handle and calls AddRefBarHistoriesComponent when it is nonzero, and Destruct calls
 * DestroyBarHistoriesComponent when it is nonzero.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace tslib
{
  [StructLayout(LayoutKind.Sequential, Size=4)]
  [NativeCppClass]
  internal partial struct BarHistoriesComponentPtr
  {
    public static unsafe void CopyConstruct(BarHistoriesComponentPtr* theTarget, BarHistoriesComponentPtr* theSource)
    {
      int handle;
      *(int*)theTarget = handle = *(int*)theSource;
      if (handle != 0)
      {
        AddRefBarHistoriesComponent((uint)handle);
      }
    }

    public static unsafe void Destruct(BarHistoriesComponentPtr* theTarget)
    {
      uint handle = (uint)(*(int*)theTarget);
      if (handle != 0)
      {
        DestroyBarHistoriesComponent(handle);
      }
    }
  }
}
