/*
 * Holds the shared runtime metadata of an association end: its association, its opposite end and
 * its Eco view, leaving navigability, aggregation, end kind and main end to derived classes. It
 * reports itself as an AssociationEnd feature.
 */
namespace Elrevia.Eco.Internal {
  using Elrevia.Delphi;
  using Elrevia.Eco;
  using Elrevia.Eco.UmlRt;
  using System.ComponentModel;

  [TUnitNameAttribute("Elrevia.Eco.Internal.BoldSystemRT")]
  public abstract class AssociationEndImplBase : Elrevia.Eco.Internal.UmlStructuralFeatureImpl
  {

    /// <summary>
    /// AssociationInfo reads and writes this field; get_Association returns the same object as
    /// IAssociation. It is null until AssociationInfo is set.
    /// </summary>
    private Elrevia.Eco.Internal.UmlAssociationImpl fAssociation;

    /// <summary>
    /// Assigning OppositeEnd does not update the other end, so each side must be linked separately.
    /// </summary>
    private Elrevia.Eco.UmlRt.IAssociationEnd fOppositeEnd;

    /// <summary>
    /// Nothing here assigns this, so derived classes must set it, or get_EcoAssociationEnd and
    /// get_EcoStructuralFeature return null.
    /// </summary>
    protected EcoAssociationEndImpl fEcoAssociationEndImpl;

    public override IEcoStructuralFeature get_EcoStructuralFeature()
    {
      IEcoStructuralFeature Result = this.get_EcoAssociationEnd();
      return Result;
    }

    [BrowsableAttribute(false)]
    public IAssociationEnd OppositeEnd
    {
      get
      {
        IAssociationEnd Result = fOppositeEnd;
        return Result;
      }
      set
      {
        fOppositeEnd = value;
      }
    }

    public IEcoAssociationEnd get_EcoAssociationEnd()
    {
      IEcoAssociationEnd Result = fEcoAssociationEndImpl;
      return Result;
    }

    public override FeatureType get_FeatureType()
    {
      FeatureType Result = Elrevia.Eco.UmlRt.FeatureType.AssociationEnd;
      return Result;
    }

    public IAssociation get_Association()
    {
      IAssociation Result = fAssociation;
      return Result;
    }

    protected override string GetUmlClassName()
    {
      string Result = "AssociationEnd";
      return Result;
    }

    public abstract bool get_IsNavigable();

    public abstract AggregationKind get_Aggregation();

    public abstract AssociationEndKind get_AssociationEndKind();

    public abstract IAssociationEnd get_MainAssociationEnd();

    protected AssociationEndImplBase(UmlClassImpl ClassImpl, string Name) : 
        base(ClassImpl, Name)
    {
    }

    [BrowsableAttribute(false)]
    public UmlAssociationImpl AssociationInfo
    {
      get
      {
        UmlAssociationImpl Result = fAssociation;
        return Result;
      }
      set
      {
        fAssociation = value;
      }
    }
  }
}
