/*
 * Accepts a visitor by calling its PropertyStrategyDefinition overload of visit.
 */
namespace TSEngineWrapper {
  public class PropertyStrategyDefinition:IProperty {
    public virtual void accept(IPropertyVisitor theVisitor) {
      theVisitor.visit(this); }
  }
}
