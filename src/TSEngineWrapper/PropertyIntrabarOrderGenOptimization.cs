/*
 * Carries an on/off flag; accept passes it to the visitor's overload for this type, and U1
 * marshaling makes the flag a single byte for native callers.
 */
using System.Runtime.InteropServices;

namespace TSEngineWrapper {
  public class PropertyIntrabarOrderGenOptimization:IProperty {
    private bool m_IsEnabled;

    public PropertyIntrabarOrderGenOptimization([MarshalAs(UnmanagedType.U1)] bool isEnabled) {
      m_IsEnabled = isEnabled;
    }

    public virtual void accept(IPropertyVisitor theVisitor) { 
      theVisitor.visit(this); }

    public bool Enabled {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return m_IsEnabled; }
      [param: MarshalAs(UnmanagedType.U1)]
      set { m_IsEnabled = value; }
    }
  }
}
