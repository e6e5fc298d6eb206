/*
 * Wraps one boolean for the price-inside-bar setting; BacktestingSettingVisitor copies Value into
 * the native settings, and U1 marshaling keeps the flag one byte wide.
 */
using System.Runtime.InteropServices;

namespace TSEngineWrapper {
  public class PropertyPriceInsideBar:IProperty {
    private bool m_Value;

    public PropertyPriceInsideBar([MarshalAs(UnmanagedType.U1)] bool theValue) {
      m_Value = theValue;
    }

    public virtual void accept(IPropertyVisitor theVisitor) { 
      theVisitor.visit(this); }

    public bool Value {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return m_Value; }
      [param: MarshalAs(UnmanagedType.U1)]
      set { m_Value = value; }
    }
  }
}
