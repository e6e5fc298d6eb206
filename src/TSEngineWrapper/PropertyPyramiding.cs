/*
 * Accepts a visitor by calling its PropertyPyramiding overload of visit.
 */
namespace TSEngineWrapper {
  public class PropertyPyramiding:IProperty {
    public virtual void accept(IPropertyVisitor theVisitor) {
      theVisitor.visit(this); }
  }
}
