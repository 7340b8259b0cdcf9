namespace Elrevia.Eco.Persistence.ORMapping {
  /// <summary>
  /// There is no explicit zero member, so EcoI, at 0, is the value of an unassigned field.
  /// </summary>
  public enum EcoCompatibilityMode {
    EcoI,
    EcoII,
    EcoIII,
    // The names the ecospaces set: for the first two modes, which share their defaults, and for
    // the third (whose defaults later versions keep).
    Version12 = EcoII,
    V3 = EcoIII,
    Eco35 = EcoIII
  }

} // namespace
