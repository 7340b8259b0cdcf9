/*
 * Models a binary association. It owns exactly two end slots, registers itself by name with the
 * type system on construction, and links the ends to each other once both slots are filled. Ends
 * are attached through SetEnd or SetFirstFreeEnd; filling the second slot runs each end's
 * SetAssociation with the other end, which fixes their types and opposite links. The object serves
 * as its own IEcoAssociation and carries the Id. EffectivePersistent combines the association's
 * tags with the persistence of both owning classes.
 */
using System;
using Elrevia.Delphi;

using Elrevia.Eco.Internal.Units;
using Elrevia.Eco.UmlRt;


namespace Elrevia.Eco.Internal
{
	[Delphi.TUnitName("Elrevia.Eco.Internal.BoldSystemRT")]
	public sealed class
		UmlAssociationImpl :
		TModelElementWithSystem,
		IAssociation,
		IEcoAssociation
	{
		/// <summary>
		/// Two slots; either may be null until SetEnd fills it.
		/// </summary>
		private AssociationEndNormalImpl[] fEnds;
		private UmlClassImpl fAssociationClass;
		private string fId;

		IAssociationEnd global::Elrevia.Eco.UmlRt.IAssociation.this[int index] { get { return get_Item(index); } }
		public IAssociationEnd get_Item (int index)
		{
			IAssociationEnd result = this.fEnds[index];
			return result;
		}

		int global::Elrevia.Eco.UmlRt.IAssociation.Count { get { return get_Count(); } }
		public int get_Count ()
		{
			// Always 2, even while ends are still missing.
			const int result = 2;
			return result;
		}

		IClass global::Elrevia.Eco.UmlRt.IAssociation.AssociationClass { get { return get_AssociationClass(); } }
		public IClass get_AssociationClass ()
		{
			IClass result = this.fAssociationClass;
			return result;
		}

		IEcoAssociation global::Elrevia.Eco.UmlRt.IAssociation.EcoAssociation { get { return get_EcoAssociation(); } }
		public IEcoAssociation get_EcoAssociation ()
		{
			// The association is its own Eco view.
			IEcoAssociation result = this;
			return result;
		}

		string global::Elrevia.Eco.UmlRt.IEcoAssociation.Id { get { return get_Id(); } }
		public string get_Id ()
		{
			string result = this.fId;
			return result;
		}

		protected override string GetUmlClassName ()
		{
			string result = "Association";
			return result;
		}

		public UmlAssociationImpl (string Name, EcoTypeSystemImpl SystemTypeInfo) : base(Name, SystemTypeInfo)
		{
			// A name already present in SystemTypeInfo.Associations is reported through
			// InitializationError with isInitialPass set to true, and this object is not added. A
			// new name is added to the collection.
			this.fEnds = new AssociationEndNormalImpl[2];
			if ((SystemTypeInfo.Associations.GetItemByName (Name) == null))
			{
				SystemTypeInfo.Associations.AddNamed (this);
			} 
			else
			{
				EcoTypeSystemImpl sender = SystemTypeInfo;
				bool isInitialPass = true;
				string ecoError = Elrevia.Delphi.Units.System.LoadResString (typeof(Elrevia.Eco.Internal.Units.RTModelConst), "Elrevia.Eco.Internal.RTModelConst:sMultipleAssociationsSameName");
				object[] args = new object[] {
					Name};
				sender.InitializationError (isInitialPass, ecoError, args);
			} 
			// The Id starts empty until set_Id assigns it.
			this.fId = "";
		}

		public bool EffectivePersistent ()
		{
			bool result;
			// True only when the association is tagged persistent, is not tagged Derived, and both
			// owning classes are effectively persistent. It reads both ends, so both slots must be
			// filled before this is called.
			if (((UmlTaggedValues.Persistence.GetIsPersistent (this.get_TaggedValues ()) != false) && ((UmlTaggedValues.Derived.GetValue (this.get_TaggedValues (), false) == false) && (this.fEnds[0].OwningClass.GetEffectivePersistent () != false))) && (this.fEnds[1].OwningClass.GetEffectivePersistent () != false))
			{
				result = true;
			} 
			else
			{
				result = false;
			} 
			return result;
		}

		[System.ComponentModel.Browsable(false)]
		public UmlClassImpl AssociationClassImpl {
			get {
				UmlClassImpl result = this.fAssociationClass;
				return result;
			}
			set {
				this.fAssociationClass = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public AssociationEndNormalImpl[] Ends {
			get {
				// Give calles a copy
				AssociationEndNormalImpl[] values = new AssociationEndNormalImpl[2];
				// Returns a fresh two-element array, so replacing an entry in it does not change
				// this association; the end objects themselves are shared.
				Array.Copy (this.fEnds, values, 2);
				return values;
			}
		}

		public void SetEnd (int index, AssociationEndNormalImpl AssociationEnd)
		{
			// An occupied slot is reported through InitializationError with isInitialPass false,
			// naming the association and the slot index, and the existing end is kept.
			if ((this.fEnds[index] != null))
			{
				bool isInitialPass = false;
				string ecoError = Elrevia.Delphi.Units.System.LoadResString (typeof(Elrevia.Eco.Internal.Units.RTModelConst), "Elrevia.Eco.Internal.RTModelConst:sAssociationEndAlreadySet");
				object[] args = new object[] {
					this.Name,
					index};
				this.InitializationError (isInitialPass, ecoError, args);
			} 
			else
			{
				this.fEnds[index] = AssociationEnd;
				// Linking waits until both slots are filled. End 0 is linked first, so if its
				// SetAssociation throws, end 1 is left unlinked.
				if (((this.fEnds[0] != null) && (this.fEnds[1] != null)))
				{
					this.fEnds[0].SetAssociation (this, this.fEnds[1]);
					this.fEnds[1].SetAssociation (this, this.fEnds[0]);
				} 
			} 
		}

		public void SetFirstFreeEnd (AssociationEndNormalImpl AssociationEnd)
		{
			// The first call fills slot 0 and the second fills slot 1. A third call goes to slot 1
			// again, and SetEnd reports it as already set.
			if ((this.fEnds[0] == null))
			{
				this.SetEnd (0, AssociationEnd);
			} 
			else
			{
				this.SetEnd (1, AssociationEnd);
			} 
		}

		public void set_Id (string Value)
		{
			this.fId = Value;
		}

static UmlAssociationImpl()
{
global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Elrevia.Eco.Internal.Units.BoldSystemRT).TypeHandle);
}
		#region Inherited methodss

		/// <summary>
		/// The members below only forward to the base class for the IModelElement view.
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
			IConstraintCollection result = base.Constraints;
			return result;
		}

		ITaggedValueCollection global::Elrevia.Eco.UmlRt.IModelElement.TaggedValues { get { return get_TaggedValues(); } }
		public new ITaggedValueCollection get_TaggedValues ()
		{
			ITaggedValueCollection result = base.TaggedValues;
			return result;
		}

		IPackage global::Elrevia.Eco.UmlRt.IModelElement.Package { get { return get_Package(); } }
		public new IPackage get_Package ()
		{
			IPackage result = base.Package;
			return result;
		}
		#endregion Inherited methodss
	}
}
