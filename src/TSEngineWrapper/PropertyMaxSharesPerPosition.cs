/*
 * Accepts a visitor by calling its PropertyMaxSharesPerPosition overload of visit.
 */
namespace TSEngineWrapper {
  public class PropertyMaxSharesPerPosition:IProperty {
    public virtual void accept(IPropertyVisitor theVisitor) {
      theVisitor.visit(this); }
  }
}
