/*
 * Describes one strategy input by name, string value and parameter type, where the type defaults
 * to Character. ConvertToType and TryConvertToType map a raw integer onto the enum values 0, 1 and
 * 4; the first throws on any other integer, the second reports it by returning false.
 */
using System;
using System.Runtime.InteropServices;

namespace TSEngineWrapper
{
	/// <summary>
	/// Summary description for CStrategyInput.
	/// </summary>
	public class CStrategyInput	{
    /// <summary>
    /// The numeric values are what the integer conversions compare against, so changing them
    /// changes which integers are accepted.
    /// </summary>
    public enum enumParamType { Numeric=0, Character=4, TrueFalse=1}

    private string m_Name;
    private string m_Value;
    private CStrategyInput.enumParamType m_Type = CStrategyInput.enumParamType.Character;

    public CStrategyInput() {}

    public CStrategyInput.enumParamType ConvertToType(int theTypeValue)
    {
      switch (theTypeValue) 
      {
        case (int)CStrategyInput.enumParamType.Numeric: return CStrategyInput.enumParamType.Numeric;
        case (int)CStrategyInput.enumParamType.TrueFalse: return CStrategyInput.enumParamType.TrueFalse;
        case (int)CStrategyInput.enumParamType.Character: return CStrategyInput.enumParamType.Character;
      }
      // Reached for any integer outside 0, 1 and 4; for example ConvertToType(2) throws
      // InvalidCastException, while ConvertToType(4) returns Character.
      throw new System.InvalidCastException("Input type is not supported");
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool TryConvertToType(int theType, ref CStrategyInput.enumParamType theParamType)
    {
      switch (theType)
      {
        case (int)CStrategyInput.enumParamType.Numeric:
        {
          theParamType = enumParamType.Numeric;
          return true;
        }
        case (int)CStrategyInput.enumParamType.TrueFalse:
        {
          theParamType = enumParamType.TrueFalse;
          return true;
        }
        case (int)CStrategyInput.enumParamType.Character:
        {
          theParamType = enumParamType.Character;
          return true;
        }
      }
      // An unsupported integer leaves theParamType as the caller passed it.
      return false;
    }

    public string Name
    {
      set
      {
        m_Name = value;
      }
      get
      {
        return m_Name;
      }
    }

    public string Value
    {
      set
      {
        m_Value = value;
      }
      get
      {
        return m_Value;
      }
    }

    public CStrategyInput.enumParamType Type
    {
      set
      {
        m_Type = value;
      }
      get
      {
        return m_Type;
      }
    }
  }
}
