/*
 * Accepts a visitor by calling its PropertyTradeSizeDollarsPerTrade overload of visit.
 */
namespace TSEngineWrapper {
  public class PropertyTradeSizeDollarsPerTrade:IProperty {
    public virtual void accept(IPropertyVisitor theVisitor) {
      theVisitor.visit(this); }
  }
}
