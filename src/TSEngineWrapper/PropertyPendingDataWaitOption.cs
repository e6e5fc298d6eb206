/*
 * Accepts a visitor by calling its PropertyPendingDataWaitOption overload of visit.
 */
namespace TSEngineWrapper {
  public class PropertyPendingDataWaitOption:IProperty {
    public virtual void accept(IPropertyVisitor theVisitor) {
      theVisitor.visit(this); }
  }
}
