namespace Elrevia.Eco.UmlRt
{
///<summary>
/// <p>
/// An <b>Package</b> is a common container of classifiers, associations and generalisations in an system.
/// <hr/>
/// <b>Inherits from: </b> IModelElement 
///</summary>
public interface IPackage : IModelElement
{
	/// <summary>
    /// Contains the Collection of Model element owned by the package
    /// </summary>
    IModelElementCollection ownedElements
    {
        // Every element the package owns, of any kind.
        get;
    }

	/// <summary>
    /// Provides test accessor.
    /// </summary>
	IEcoPackage EcoPackage
    {
		// Runtime view of this package, with its classes, associations and subpackages.
		get;
	}
}

}
