/*
 * A property lets a visitor act on it by passing itself to visit.
 */
namespace TSEngineWrapper {
  public interface IProperty {
    void accept(IPropertyVisitor theVisitor);
  }
}
