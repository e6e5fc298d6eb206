/*
 * Accepts a visitor by calling its PropertySlippage overload of visit.
 */
namespace TSEngineWrapper {
  public class PropertySlippage:IProperty {
    public virtual void accept(IPropertyVisitor theVisitor) {
      theVisitor.visit(this); }
  }
}
