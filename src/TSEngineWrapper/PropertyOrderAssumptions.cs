/*
 * Pairs a fill mode with an amount and hands both to a visitor through accept;
 * BacktestingSettingVisitor leaves it to the base's empty visit.
 */
namespace TSEngineWrapper {
  public class PropertyOrderAssumptions:IProperty {
    /// <summary>
    /// The members take the values 0 to 3 in declaration order.
    /// </summary>
    public enum FillMode { Legacy, VolumeBased, TradeBased, LegacyExceeds};

    private FillMode m_FillMode;
    private double m_Amount;

    public PropertyOrderAssumptions(FillMode theFillMode, double theAmount) {
      m_FillMode = theFillMode;
      m_Amount = theAmount;
    }

    public virtual void accept(IPropertyVisitor theVisitor) {
      theVisitor.visit(this); }

    public FillMode Value {
      get {
        return m_FillMode; }
      set {
        m_FillMode = value; }
    }

    public double Amount {
      get {
        return m_Amount; }
      set {
        m_Amount = value; }
    }
  }
}
