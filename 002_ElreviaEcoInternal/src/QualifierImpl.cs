/*
 * Presents a structural feature as a qualifier of one association end, taking name and type from
 * that feature and reporting no constraints, no tagged values and no package.
 */
namespace Elrevia.Eco.Internal
{
  using Elrevia.Delphi;
  using Elrevia.Eco.Internal.Units;
  using Elrevia.Eco.UmlRt;
  using System.Runtime.CompilerServices;

  internal sealed class QualifierImpl : IQualifier, IModelElement
  {
    private IStructuralFeature fQualifier;
    private IAssociationEnd fOwningRole;

    public bool IsSame(IModelElement value)
    {
      QualifierImpl qualifierImpl;
      int num;
      if ((qualifierImpl = value as QualifierImpl) != null)
      {
        // Two qualifiers are the same when their names match ordinally and their owning roles are
        // IsSame, which agrees with GetIsSameHashCode. Any other kind of model element is never
        // the same.
        if (string.CompareOrdinal(qualifierImpl.Name, this.Name) != 0 || !((IModelElement) qualifierImpl.fOwningRole).IsSame((IModelElement) this.fOwningRole))
          num = 0;
        else
          num = 1;
      }
      else
        num = 0;
      return num != 0;
    }

    public int GetIsSameHashCode() => ((IModelElement) this.fOwningRole).GetIsSameHashCode() ^ this.Name.GetHashCode();

    public string Name => ((IModelElement) this.fQualifier).Name;

    public IConstraintCollection Constraints => ConstraintCollectionImpl.Empty;

    public ITaggedValueCollection TaggedValues => TaggedValueCollectionImpl.Empty;

    public IClassifier Type_ => this.fQualifier.Type_;

    public IPackage Package => (IPackage) null;

    public QualifierImpl(IStructuralFeature Qualifier, IAssociationEnd OwningRole)
    {
      fQualifier = Qualifier;
      fOwningRole = OwningRole;
    }

    public void Free() => TObjectHelper.Free((object) this);

    static QualifierImpl() => RuntimeHelpers.RunClassConstructor(typeof (BoldSystemRT).TypeHandle);
  }
}
