namespace Elrevia.Eco.UmlRt
{
    /// <summary>
    /// Represents Eco correspondence to the elements that contain an owned element - Package, Structured Class.
    /// Supplies an Eco interface for an Uml Namespace.
    /// </summary>	
	/// <remarks>
	/// The IModelElement interface represent an element that may own elements. IPackage interface
	/// inherits all of the properties and events of the IModelElement interface, and extends that
	/// to include the ability to contail other lower level elements. Normally, since
	/// most useful UML model elements require more functionality than simply
	/// the properties they all share in this interface, you would not use this
	/// interface directly. You can use the IModelElement interface to
	/// access or manipulate the properties shared by all model elements, and to access
	/// model elements in a collection without knowing the specific type of the element.
	/// </remarks>	
	public interface IEcoPackage
	{
		///<summary>
		/// It returns all classes that belong to the package
		///</summary>		
		IClassCollection Classes { get; }


		///<summary>
		/// It return all associations that belong to the package
		///</summary>		
		IAssociationCollection  Associations { get; }


		///<summary>
		/// It return all packages that defined in the current package
		///</summary>		
		IPackageCollection Packages { get;}
		
		///<summary>
		/// Returns the Id of the package.
		///</summary>
		string Id{ get;}
	
	}
}
