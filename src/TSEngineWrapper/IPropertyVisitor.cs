/*
 * A visitor over the fourteen property kinds, with one visit overload for each class. Each
 * property's accept calls visit(this), so the overload is chosen by that class's type. A visitor
 * can then act on some kinds and ignore others without changing the property classes.
 */
namespace TSEngineWrapper {
  public interface IPropertyVisitor {
    void visit(PropertyPendingDataWaitOption theProperty);
    void visit(PropertyStrategyDefinition theProperty);
    void visit(PropertyTradeSizeFixed theProperty);
    void visit(PropertyTradeSizeDollarsPerTrade theProperty);
    void visit(PropertyPriceInsideBar theProperty);
    void visit(PropertyIntrabarOrderGenOptimization theProperty);
    void visit(PropertySlippageMarketOrders theProperty);
    void visit(PropertyOrderAssumptions theProperty);
    void visit(PropertySlippage theProperty);
    void visit(PropertyCommission theProperty);
    void visit(PropertyMaxSharesPerPosition theProperty);
    void visit(PropertyPyramiding theProperty);
    void visit(PropertyMaxBarsReference theProperty);
    void visit(PropertyLookInsideBar theProperty);
  }
}
