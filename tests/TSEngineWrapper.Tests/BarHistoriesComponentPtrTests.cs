/*
 * Checks copying and destructing a BarHistoriesComponentPtr through raw pointers. The handle is
 * written and read as the struct's first int. Only a nonzero handle may lead to an AddRef or
 * Destroy call in NativeCalls, and that call carries the handle as a uint.
 */
using Xunit;

using tslib;

namespace TSEngineWrapper.Tests
{
  [Collection("NativeCalls")]
  public class BarHistoriesComponentPtrTests
  {
    [Theory]
    [InlineData(7)]
    [InlineData(0)]
    public unsafe void CopyConstructCopiesTheHandleAndAddsAReferenceOnlyForNonZero(int theHandle)
    {
      NativeCalls.Calls.Clear();
      BarHistoriesComponentPtr theSource, theTarget;
      *(int*)&theSource = theHandle;
      *(int*)&theTarget = -1;

      // The target starts at -1, so the equality check below shows the handle was copied and not
      // left over. Handle 0 must still be copied but adds no reference.
      BarHistoriesComponentPtr.CopyConstruct(&theTarget, &theSource);

      Assert.Equal(theHandle, *(int*)&theTarget);
      if (theHandle != 0) {
        var theCall = Assert.Single(NativeCalls.Calls);
        Assert.Equal("AddRefBarHistoriesComponent", theCall.Name);
        Assert.Equal(new object[] { (uint)theHandle }, theCall.Args);
      }
      else { Assert.Empty(NativeCalls.Calls); }
    }

    [Theory]
    [InlineData(7)]
    [InlineData(0)]
    public unsafe void DestructReleasesOnlyANonZeroHandle(int theHandle)
    {
      NativeCalls.Calls.Clear();
      BarHistoriesComponentPtr theTarget;
      *(int*)&theTarget = theHandle;

      BarHistoriesComponentPtr.Destruct(&theTarget);

      if (theHandle != 0) {
        var theCall = Assert.Single(NativeCalls.Calls);
        Assert.Equal("DestroyBarHistoriesComponent", theCall.Name);
        Assert.Equal(new object[] { (uint)theHandle }, theCall.Args);
      }
      else { Assert.Empty(NativeCalls.Calls); }
    }
  }
}
