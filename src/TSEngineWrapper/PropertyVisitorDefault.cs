/*
 * Gives every property type an empty visit, so a derived visitor overrides only the properties it
 * uses and ignores the rest without error. The protected constructor means only derived visitors
 * can be created; BacktestingSettingVisitor overrides three of these overloads.
 */
namespace TSEngineWrapper {
  internal class PropertyVisitorDefault:IPropertyVisitor {
    protected PropertyVisitorDefault() { }
    public virtual void visit(PropertyPendingDataWaitOption p) { } 
    public virtual void visit(PropertyStrategyDefinition p) { }
    public virtual void visit(PropertyTradeSizeFixed p) { }
    public virtual void visit(PropertyTradeSizeDollarsPerTrade p) { }

    public virtual void visit(PropertyPriceInsideBar p) { } 
    public virtual void visit(PropertyIntrabarOrderGenOptimization p) { } 
    public virtual void visit(PropertySlippageMarketOrders p) { } 
    public virtual void visit(PropertyOrderAssumptions p) { }

    public virtual void visit(PropertySlippage p) { }
    public virtual void visit(PropertyCommission p) { }
    public virtual void visit(PropertyMaxSharesPerPosition p) { }
    public virtual void visit(PropertyPyramiding p) { }
    public virtual void visit(PropertyMaxBarsReference p) { }
    public virtual void visit(PropertyLookInsideBar p) { }
  }
}
