/*
 * Accepts a visitor by calling its PropertyCommission overload of visit.
 */
namespace TSEngineWrapper {
  public class PropertyCommission:IProperty {
    public virtual void accept(IPropertyVisitor theVisitor) {
      theVisitor.visit(this); }
  }
}
