/*
 * Builds a model package from the code by collecting its classes, associations and subpackages.
 * Each Add method puts the element into its own kind's named collection and into the shared
 * owned-elements collection, then sets the element's Package to this one. The package also acts as
 * its own Eco view.
 */
namespace Elrevia.Eco.Internal
{
  using Elrevia.Eco.UmlRt;

  /// <summary>
  /// A package of the model read from the code: the classes, associations and subpackages it
  /// owns. The package is also its own runtime (Eco) view.
  /// </summary>
  public sealed class PackageImpl : TModelElementWithSystem, IPackage, IEcoPackage
  {
    private readonly UmlClassCollection fClasses = new UmlClassCollection();
    private readonly UmlAssociationCollection fAssociations = new UmlAssociationCollection();
    private readonly UmlPackageCollection fPackages = new UmlPackageCollection();
    private readonly OwnedElementCollection fOwnedElements = new OwnedElementCollection();
    /// <summary>
    /// Has no initial value, so Id reads null until it is set.
    /// </summary>
    private string fId;

    /// <summary>Every element the package owns, by name.</summary>
    private sealed class OwnedElementCollection : ModelElementNamedCollectionBase
    {
    }

    public PackageImpl(string Name, IEcoTypeSystem EcoTypeSystem) : base(Name, EcoTypeSystem)
    {
    }

    protected override string GetUmlClassName()
    {
      // A fixed name, the same for every package.
      return "Package";
    }

    public string Id
    {
      get { return fId; }
      set { fId = value; }
    }

    public void AddClass(UmlClassImpl Class_)
    {
      fClasses.AddNamed(Class_);
      fOwnedElements.AddNamed(Class_);
      // The back-reference is set only after both collections hold the class.
      Class_.Package = this;
    }

    public void AddAssociation(UmlAssociationImpl Association)
    {
      fAssociations.AddNamed(Association);
      fOwnedElements.AddNamed(Association);
      Association.Package = this;
    }

    public void AddPackage(PackageImpl Package)
    {
      fPackages.AddNamed(Package);
      fOwnedElements.AddNamed(Package);
      Package.Package = this;
    }

    /// <summary>
    /// One collection holding the classes, associations and subpackages together, filled by the
    /// three Add methods.
    /// </summary>
    public IModelElementCollection ownedElements { get { return fOwnedElements; } }
    /// <summary>
    /// Returns this package, since it implements IEcoPackage itself.
    /// </summary>
    public IEcoPackage EcoPackage { get { return this; } }
    public IClassCollection Classes { get { return fClasses; } }
    public IAssociationCollection Associations { get { return fAssociations; } }
    public IPackageCollection Packages { get { return fPackages; } }
  }
}
