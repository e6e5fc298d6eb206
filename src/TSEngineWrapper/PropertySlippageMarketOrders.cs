/*
 * Wraps a slippage amount for market orders; BacktestingSettingVisitor copies Amount into the
 * native backtesting settings.
 */
namespace TSEngineWrapper {
  public class PropertySlippageMarketOrders:IProperty {
    private double m_Amount;

    public PropertySlippageMarketOrders(double theAmount) {
      m_Amount = theAmount;
    }

    public virtual void accept(IPropertyVisitor theVisitor) { 
      theVisitor.visit(this); }

    public double Amount {
      get { return m_Amount; }
      set { m_Amount = value; }
    }
  }
}
