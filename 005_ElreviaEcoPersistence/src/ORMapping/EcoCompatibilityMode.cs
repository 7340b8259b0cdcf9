namespace Elrevia.Eco.Persistence.ORMapping {
  /// <summary>
  /// There is no explicit zero member, so EcoI, at 0, is the value of an unassigned field.
  /// </summary>
  public enum EcoCompatibilityMode {
    EcoI,
    EcoII,
    EcoIII
  }

} // namespace
