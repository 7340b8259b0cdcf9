namespace Elrevia.Eco.Internal
{
  using Elrevia.Delphi;
  using Elrevia.Eco.Internal.Units;
  using Elrevia.Eco.UmlRt;
  using System;
  using System.Collections;
  using System.Runtime.CompilerServices;

  internal sealed class QualifierCollection : IQualifierCollection
  {
    private UmlStructuralFeatureImplCollection fQualifiers;
    private IAssociationEnd fOwningRole;

    public int Count => ((ModelElementCollectionBase) this.fQualifiers).Count;

    public IEnumerator GetEnumerator() => (IEnumerator) new ListEnumerator(this);

    public void CopyTo(Array arr, int index)
    {
      // The loop begins at 0, so every element is copied, and item i is written to
      // arr[i + index].
      int last = this.Count - 1;
      for (int i = 0; last >= i; i++)
      {
        ((IList) arr)[i + index] = (object) this[i];
      }
    }

    public object SyncRoot => (object) this;

    public bool IsSynchronized => false;

    /// <summary>
    /// Each access wraps the feature in a new QualifierImpl, so callers compare items with IsSame
    /// rather than by reference.
    /// </summary>
    public IQualifier this[int Index] => (IQualifier) new QualifierImpl((IStructuralFeature) this.fQualifiers[Index], this.fOwningRole);

    public QualifierCollection(
      UmlStructuralFeatureImplCollection Qualifiers,
      IAssociationEnd OwningRole)
    {
      fQualifiers = Qualifiers;
      fOwningRole = OwningRole;
    }

    public void Free() => TObjectHelper.Free((object) this);

    static QualifierCollection() => RuntimeHelpers.RunClassConstructor(typeof (BoldSystemRT).TypeHandle);
  }
}
