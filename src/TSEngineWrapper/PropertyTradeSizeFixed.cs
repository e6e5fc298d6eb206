/*
 * Accepts a visitor by calling its PropertyTradeSizeFixed overload of visit.
 */
namespace TSEngineWrapper {
  public class PropertyTradeSizeFixed:IProperty {
    public virtual void accept(IPropertyVisitor theVisitor) {
      theVisitor.visit(this); }
  }
}
