namespace Elrevia.Eco.UmlRt
{
/// <summary>
/// Represents the static or instance.
/// </summary>
public enum ScopeKind
{
	/// <summary>
	/// Instance members belong to each object; Classifier members are shared by the class.
	/// </summary>
	Instance,
	Classifier
}

}
