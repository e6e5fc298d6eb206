/*
 * Accepts a visitor by calling its PropertyLookInsideBar overload of visit.
 */
namespace TSEngineWrapper {
  public class PropertyLookInsideBar:IProperty {
    public virtual void accept(IPropertyVisitor theVisitor) {
      theVisitor.visit(this); }
  }
}
