/*
 * Checks that ConvertToType maps known type codes to enumParamType values and throws
 * InvalidCastException for an unknown code. TryConvertToType instead returns true and sets the
 * value, or returns false and leaves the value as it was.
 */
using System;
using Xunit;

namespace TSEngineWrapper.Tests
{
  public class CStrategyInputTests
  {
    [Theory]
    [InlineData(0, CStrategyInput.enumParamType.Numeric)]
    [InlineData(1, CStrategyInput.enumParamType.TrueFalse)]
    [InlineData(4, CStrategyInput.enumParamType.Character)]
    public void KnownTypeCodesConvertToTheirEnumValues(int theCode, CStrategyInput.enumParamType theExpected)
    {
      CStrategyInput theInput = new CStrategyInput();
      Assert.Equal(theExpected, theInput.ConvertToType(theCode));

      // The start value matches none of the cases, so the next assertions show TryConvertToType
      // wrote the result.
      CStrategyInput.enumParamType theType = (CStrategyInput.enumParamType)99;
      Assert.True(theInput.TryConvertToType(theCode, ref theType));
      Assert.Equal(theExpected, theType);
    }

    [Theory]
    [InlineData(2)]
    public void UnknownTypeCodeThrowsAndTryLeavesTheValue(int theCode)
    {
      CStrategyInput theInput = new CStrategyInput();
      Assert.Throws<InvalidCastException>(() => theInput.ConvertToType(theCode));

      CStrategyInput.enumParamType theType = CStrategyInput.enumParamType.TrueFalse;
      Assert.False(theInput.TryConvertToType(theCode, ref theType));
      Assert.Equal(CStrategyInput.enumParamType.TrueFalse, theType);
    }
  }
}
