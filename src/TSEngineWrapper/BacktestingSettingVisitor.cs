/*
 * Pushes backtesting property values into a native settings object: each accepted property calls
 * visit, and only price-inside-bar, intrabar order generation and market-order slippage are
 * written; every other property falls through to the base's empty visits.
 */
using tslib;
using tsapp;

namespace TSEngineWrapper {
  internal class BacktestingSettingVisitor:PropertyVisitorDefault {
    private unsafe COPMBackTestingSettings* m_pSettings;

    public unsafe BacktestingSettingVisitor(COPMBackTestingSettings* theSettings) {
      m_pSettings = theSettings; }

    public unsafe override void visit(PropertyPriceInsideBar theProperty) {
      m_pSettings->set_PriceInsideBarOptimization(theProperty.Value); }

    public unsafe override void visit(PropertyIntrabarOrderGenOptimization theProperty) {
      m_pSettings->set_IntrabarOrderGenerationOptimization(theProperty.Enabled); }

    public unsafe override void visit(PropertySlippageMarketOrders theProperty) {
      m_pSettings->set_SlippageForMarketOrders(theProperty.Amount); }
  }
}
