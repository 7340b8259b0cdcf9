namespace Elrevia.Eco.Persistence.ORMapping {
  /// <summary>
  /// There is no explicit zero member, so EcoI, at 0, is the value of an unassigned field.
  /// </summary>
  public enum EcoCompatibilityMode {
    EcoI,
    EcoII,
    EcoIII,
    // The names the ecospaces set. The client's (Version12) and the server's (Eco35) share one
    // database, so they map to the same mode: the third, whose defaults later versions keep.
    Version12 = EcoIII,
    V3 = EcoIII,
    Eco35 = EcoIII
  }

} // namespace
