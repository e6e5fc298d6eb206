/*
 * Accepts a visitor by calling its PropertyMaxBarsReference overload of visit.
 */
namespace TSEngineWrapper {
  public class PropertyMaxBarsReference:IProperty {
    public virtual void accept(IPropertyVisitor theVisitor) {
      theVisitor.visit(this); }
  }
}
