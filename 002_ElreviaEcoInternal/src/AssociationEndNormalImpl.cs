/*
 * Represents one ordinary end of a two-ended association in the runtime model. It stores
 * aggregation, navigability, ordering and the class at the far end, and answers the model
 * interfaces from those fields. The constructor registers the end with its owning class.
 * UmlAssociationImpl.SetEnd later calls SetAssociation on both ends once both exist, which records
 * the opposite class and usually the opposite end. Ecoify builds the Eco-level companion object,
 * and the members in the final region only forward to the base class.
 */
using System;
using Elrevia.Delphi;

using System.Globalization;
using Elrevia.Eco.Internal.Units;
using Elrevia.Eco.Internal;
using Elrevia.Eco.UmlRt;


namespace Elrevia.Eco.Internal
{
	[Delphi.TUnitName("Elrevia.Eco.Internal.BoldSystemRT")]
	public sealed class
		AssociationEndNormalImpl :
		AssociationEndImplBase,
		IAssociationEnd
	{
		private AggregationKind fAggregation;
		private bool fIsNavigable;
		private OrderingKind fOrderingKind;
		/// <summary>
		/// Class that owns the other end; it serves as this end's type and is fixed by
		/// SetAssociation or by the ClassImplOfOppositeEnd setter.
		/// </summary>
		private UmlClassImpl fClassImplOfOppositeEnd;
		private UmlStructuralFeatureImplCollection fQualifiers;

		IClassifier global::Elrevia.Eco.UmlRt.IStructuralFeature.Type_ { get { return get_Type_(); } }
		/// <summary>
		/// The type of an association end is the class at the opposite end, not the owning class;
		/// it is null until SetAssociation or the setter has run.
		/// </summary>
		public override IClassifier get_Type_ ()
		{
			IClassifier result = this.fClassImplOfOppositeEnd;
			return result;
		}

		bool global::Elrevia.Eco.UmlRt.IAssociationEnd.IsNavigable { get { return get_IsNavigable(); } }
		public override bool get_IsNavigable ()
		{
			bool result = this.fIsNavigable;
			return result;
		}

		OrderingKind global::Elrevia.Eco.UmlRt.IAssociationEnd.Ordering { get { return get_Ordering(); } }
		public OrderingKind get_Ordering ()
		{
			OrderingKind result = this.fOrderingKind;
			return result;
		}

		AggregationKind global::Elrevia.Eco.UmlRt.IAssociationEnd.Aggregation { get { return get_Aggregation(); } }
		public override AggregationKind get_Aggregation ()
		{
			AggregationKind result = this.fAggregation;
			return result;
		}

		AssociationEndKind global::Elrevia.Eco.UmlRt.IAssociationEnd.AssociationEndKind { get { return get_AssociationEndKind(); } }
		public override AssociationEndKind get_AssociationEndKind ()
		{
			const AssociationEndKind result = AssociationEndKind.Normal;
			return result;
		}

		IQualifierCollection global::Elrevia.Eco.UmlRt.IAssociationEnd.Qualifiers { get { return get_Qualifiers(); } }
		/// <summary>
		/// Builds a new QualifierCollection over fQualifiers on every call, so two calls return
		/// distinct wrapper objects.
		/// </summary>
		public IQualifierCollection get_Qualifiers ()
		{
			IQualifierCollection result = new Elrevia.Eco.Internal.QualifierCollection (this.fQualifiers, this);
			return result;
		}

		/// <summary>
		/// A normal end is its own main end.
		/// </summary>
		public override IAssociationEnd get_MainAssociationEnd ()
		{
			IAssociationEnd result = this;
			return result;
		}

		/// <summary>
		/// Called by UmlAssociationImpl.SetEnd on each end once both slots are filled, with the
		/// other end as OtherEndRole. If an opposite class is already recorded and differs from the
		/// other end's owning class, the model is rejected with an exception naming this end, the
		/// recorded class and the conflicting class. Otherwise the other end's owning class is
		/// recorded.
		/// </summary>
		internal void SetAssociation (UmlAssociationImpl association, AssociationEndNormalImpl OtherEndRole)
		{
			this.AssociationInfo = association;
			if (((this.fClassImplOfOppositeEnd != null) && !object.Equals (this.fClassImplOfOppositeEnd, OtherEndRole.OwningClass)))
			{
				// Invalid model
				CultureInfo cultureInfo = CultureInfo.CurrentCulture;
				string errorString = Elrevia.Delphi.Units.System.LoadResString (typeof(Elrevia.Eco.Internal.Units.RTModelConst), "Elrevia.Eco.Internal.RTModelConst:sAssociationEndTypeMismatch");
				object[] args = new object[] {
					this.Name,
					this.fClassImplOfOppositeEnd.Name,
					OtherEndRole.OwningClass.Name};
				throw new Exception (string.Format (cultureInfo, errorString, args));
			} 
			else
			{
				this.fClassImplOfOppositeEnd = OtherEndRole.OwningClass;
				// The other end is linked as OppositeEnd unless the association is tagged Derived
				// and the other end is not navigable. For example, a derived association whose
				// other end has IsNavigable false leaves OppositeEnd untouched. Derived is read
				// with false as its fallback.
				if (((OtherEndRole.get_IsNavigable () != false) || (UmlTaggedValues.Derived.GetValue (association.get_TaggedValues (), false) == false)))
				{
					this.OppositeEnd = OtherEndRole;
				} 
			} 
		}

		public void set_IsNavigable (bool Value)
		{
			this.fIsNavigable = Value;
		}

		public void set_Aggregation (AggregationKind Value)
		{
			this.fAggregation = Value;
		}

		/// <summary>
		/// The base constructor runs first, then the end adds itself to ClassImpl's features, so
		/// creating an end also registers it. Ordering starts as Ordered.
		/// </summary>
		public AssociationEndNormalImpl (UmlClassImpl ClassImpl, string Name) : base(ClassImpl, Name)
		{
			ClassImpl.AddFeature (this);
			this.fOrderingKind = OrderingKind.Ordered;
		}

		/// <summary>
		/// Creates the Eco-level association end, passing the index it was given.
		/// </summary>
		public override void Ecoify (int IndexInAllStructuralFeatures)
		{
			this.fEcoAssociationEndImpl = new Elrevia.Eco.Internal.EcoAssociationEndImpl (this, IndexInAllStructuralFeatures);
		}

		[System.ComponentModel.Browsable(false)]
		public OrderingKind OrderingKind {
			get {
				// Reads through get_Ordering, so this property and the IAssociationEnd.Ordering
				// view return the same value.
				OrderingKind result = this.get_Ordering();
				return result;
			}
			set {
				this.fOrderingKind = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public UmlClassImpl ClassImplOfOppositeEnd {
			get {
				UmlClassImpl result = this.fClassImplOfOppositeEnd;
				return result;
			}
			// A value set here before SetAssociation is checked against the other end's owning
			// class there instead of being overwritten.
			set {
				this.fClassImplOfOppositeEnd = value;
			}
		}

/// <summary>
/// Runs the BoldSystemRT type initializer before this class is first used.
/// </summary>
static AssociationEndNormalImpl()
{
global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Elrevia.Eco.Internal.Units.BoldSystemRT).TypeHandle);
}
		#region Inherited methodss

		/// <summary>
		/// The members below only forward to the base class, so the IModelElement, IFeature,
		/// IStructuralFeature and IAssociationEnd views return the inherited values.
		/// </summary>
		public bool IsSame (IModelElement value)
		{
			bool result = base.IsSame (value);
			return result;
		}

		public int GetIsSameHashCode ()
		{
			int result = base.GetIsSameHashCode();
			return result;
		}

		string global::Elrevia.Eco.UmlRt.IModelElement.Name { get { return get_Name(); } }
		public new string get_Name ()
		{
			string result = base.Name;
			return result;
		}

		IConstraintCollection global::Elrevia.Eco.UmlRt.IModelElement.Constraints { get { return get_Constraints(); } }
		public new IConstraintCollection get_Constraints ()
		{
			IConstraintCollection result = base.get_Constraints();
			return result;
		}

		ITaggedValueCollection global::Elrevia.Eco.UmlRt.IModelElement.TaggedValues { get { return get_TaggedValues(); } }
		public new ITaggedValueCollection get_TaggedValues ()
		{
			ITaggedValueCollection result = base.get_TaggedValues();
			return result;
		}

		IPackage global::Elrevia.Eco.UmlRt.IModelElement.Package { get { return get_Package(); } }
		public new IPackage get_Package ()
		{
			IPackage result = base.get_Package();
			return result;
		}

		ScopeKind global::Elrevia.Eco.UmlRt.IFeature.OwnerScope { get { return get_OwnerScope(); } }
		public new ScopeKind get_OwnerScope ()
		{
			ScopeKind result = base.get_OwnerScope();
			return result;
		}

		VisibilityKind global::Elrevia.Eco.UmlRt.IFeature.Visibility { get { return get_Visibility(); } }
		public new VisibilityKind get_Visibility ()
		{
			VisibilityKind result = base.get_Visibility();
			return result;
		}

		IClassifier global::Elrevia.Eco.UmlRt.IFeature.Owner { get { return get_Owner(); } }
		public new IClassifier get_Owner ()
		{
			IClassifier result = base.get_Owner();
			return result;
		}

		FeatureType global::Elrevia.Eco.UmlRt.IFeature.FeatureType { get { return get_FeatureType(); } }
		public override FeatureType get_FeatureType ()
		{
			FeatureType result = base.get_FeatureType();
			return result;
		}

		IEcoFeature global::Elrevia.Eco.UmlRt.IFeature.EcoFeature { get { return get_EcoFeature(); } }
		public override IEcoFeature get_EcoFeature ()
		{
			IEcoFeature result = base.get_EcoFeature();
			return result;
		}

		IMultiplicity global::Elrevia.Eco.UmlRt.IStructuralFeature.Multiplicity { get { return get_Multiplicity(); } }
		public new IMultiplicity get_Multiplicity ()
		{
			IMultiplicity result = base.get_Multiplicity();
			return result;
		}

		ChangeableKind global::Elrevia.Eco.UmlRt.IStructuralFeature.Changeability { get { return get_Changeability(); } }
		public new ChangeableKind get_Changeability ()
		{
			ChangeableKind result = base.get_Changeability();
			return result;
		}

		IEcoStructuralFeature global::Elrevia.Eco.UmlRt.IStructuralFeature.EcoStructuralFeature { get { return get_EcoStructuralFeature(); } }
		public override IEcoStructuralFeature get_EcoStructuralFeature ()
		{
			IEcoStructuralFeature result = base.get_EcoStructuralFeature();
			return result;
		}

		IAssociationEnd global::Elrevia.Eco.UmlRt.IAssociationEnd.OppositeEnd { get { return get_OppositeEnd(); } }
		public new IAssociationEnd get_OppositeEnd ()
		{
			// Returns the OppositeEnd set by SetAssociation; it keeps its inherited value when
			// SetAssociation skipped the link.
			IAssociationEnd result = this.OppositeEnd;
			return result;
		}

		IAssociation global::Elrevia.Eco.UmlRt.IAssociationEnd.Association { get { return get_Association(); } }
		public new IAssociation get_Association ()
		{
			IAssociation result = base.get_Association();
			return result;
		}

		IEcoAssociationEnd global::Elrevia.Eco.UmlRt.IAssociationEnd.EcoAssociationEnd { get { return get_EcoAssociationEnd(); } }
		public new IEcoAssociationEnd get_EcoAssociationEnd ()
		{
			IEcoAssociationEnd result = base.get_EcoAssociationEnd();
			return result;
		}
		#endregion Inherited methodss
	}
}
