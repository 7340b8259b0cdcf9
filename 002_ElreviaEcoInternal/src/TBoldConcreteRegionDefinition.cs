/*
 * Describes one region applied to a particular root class, built from a shared core definition.
 * Constructing it registers the object in two places: the core definition's ConcreteDefinitions
 * and the owning TBoldRegionDefinitions' per-root-class index. It also collects as parent regions
 * those of the core definition's UsedBy references whose navigation leads from a class the root
 * is, or inherits from. CopyFromDefinition then fills it with copies of another definition's
 * element inclusions and subregion references, and each copy registers itself as it is created.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Eco.UmlRt;
using Elrevia.Eco.Internal.Units;
namespace Elrevia.Eco.Internal
{
	[Elrevia.Delphi.TUnitName("Elrevia.Eco.Internal.BoldRegionDefinitions")]
	public partial class TBoldConcreteRegionDefinition
	{
		/// <summary>
		/// Element inclusions belonging to this region; items arrive through the
		/// TBoldRegionElementInclusion constructor, not through methods of this class.
		/// </summary>
		private TBoldRegionElementInclusionList fElements;
		private TBoldSubregionReferenceList fSubregions;
		private IClass fRootClass;
		private TBoldRegionCoreDefinition fCoreDefinition;
		/// <summary>
		/// The core definition's UsedBy references whose opposite-end class the root class IsA,
		/// filled once in the constructor.
		/// </summary>
		private TBoldSubregionReferenceList fParentRegions;
		/// <summary>
		/// Copies by asking each of SuperDef's items to clone itself onto this definition; the
		/// clones register themselves with this object as they are constructed, so nothing is added
		/// to these lists here directly.
		/// </summary>
		internal void CopyFromDefinition(TBoldConcreteRegionDefinition SuperDef)
		{
			{
				// Count is read once before the loop, so items appended during it are not visited;
				// with 3 elements the bound becomes 3 and the body runs for 0, 1 and 2, and with
				// none it does not run at all.
				Int32 stop14 = SuperDef.Elements.Count - 1;
				Int32 i15 = 0;
				if (stop14 >= i15)
				{
					stop14++;
					do
					{
						SuperDef.Elements[i15].Clone(this);
						i15++;
					}
					while (i15 != stop14);
				}
			}
			{
				Int32 stop17 = SuperDef.Subregions.Count - 1;
				Int32 i18 = 0;
				if (stop17 >= i18)
				{
					stop17++;
					do
					{
						SuperDef.Subregions[i18].Clone(this);
						i18++;
					}
					while (i18 != stop17);
				}
			}
		}
		public TBoldConcreteRegionDefinition(TBoldRegionCoreDefinition CoreDefinition, IClass Root) : base()
		{
			fElements = new TBoldRegionElementInclusionList();
			fSubregions = new TBoldSubregionReferenceList();
			// Core definition and root class are stored before the registrations below, because
			// AddConcreteRegionDefinition files this object by its RootClass.
			fCoreDefinition = CoreDefinition;
			fParentRegions = new TBoldSubregionReferenceList();
			fRootClass = Root;
			CoreDefinition.ConcreteDefinitions.Add(this);
			CoreDefinition.Owner.AddConcreteRegionDefinition(this);
			{
				Int32 stop20 = CoreDefinition.UsedBy.Count - 1;
				Int32 i22 = 0;
				if (stop20 >= i22)
				{
					stop20++;
					do
					{
						// Keeps a reference when Root is, or inherits from, the class at the
						// opposite end of that reference's root navigation; every other reference
						// is skipped.
						if (((IClassifier)Root).EcoClassifier.IsA((IClassifier)CoreDefinition.UsedBy[i22].SubregionRootNavigation.OppositeEnd.EcoAssociationEnd.Class_))
						{
							fParentRegions.Add(CoreDefinition.UsedBy[i22]);
						}
						i22++;
					}
					while (i22 != stop20);
				}
			}
		}
		public override System.String ToString()
		{
			System.String result;
			// Root class name and core definition name joined by a colon; for example, root Order
			// and core Summary give "Order:Summary".
			result = RootClass.Name + ":" + CoreDefinition.Name;
			return result;
		}
		[System.ComponentModel.Browsable(false)]
		public TBoldRegionCoreDefinition CoreDefinition
		{
			get
			{
				TBoldRegionCoreDefinition result;
				result = fCoreDefinition;
				return result;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public IClass RootClass
		{
			get
			{
				IClass result;
				result = fRootClass;
				return result;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public TBoldRegionElementInclusionList Elements
		{
			get
			{
				TBoldRegionElementInclusionList result;
				result = fElements;
				return result;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public TBoldSubregionReferenceList Subregions
		{
			get
			{
				TBoldSubregionReferenceList result;
				result = fSubregions;
				return result;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public TBoldSubregionReferenceList ParentRegions
		{
			get
			{
				TBoldSubregionReferenceList result;
				result = fParentRegions;
				return result;
			}
		}
		public void Free()
		{
			Elrevia.Delphi.TObjectHelper.Free(this);
		}
		[return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.DelphiClassRef))]
		public Elrevia.Delphi.DelphiClassRef ClassType()
		{
			return Elrevia.Delphi.TObjectHelper.ClassType(this);
		}
		/// <summary>
		/// These static helpers forward the class reference, cast to DelphiClassRef, to
		/// TObjectHelper.
		/// </summary>
		[TMethod(0x4)]
		public static System.String ClassName(TBoldConcreteRegionDefinition.ConcreteRegionDefinitionFactory Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassName((Elrevia.Delphi.DelphiClassRef)Self);
		}
		[TMethod(0x4)]
		public static Boolean ClassNameIs(TBoldConcreteRegionDefinition.ConcreteRegionDefinitionFactory Self, [System.Runtime.InteropServices.InAttribute()] System.String Name)
		{
			return Elrevia.Delphi.TObjectHelper.ClassNameIs((Elrevia.Delphi.DelphiClassRef)Self, Name);
		}
		[TMethod(0x4)]
		[return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.DelphiClassRef))]
		public static Elrevia.Delphi.DelphiClassRef ClassParent(TBoldConcreteRegionDefinition.ConcreteRegionDefinitionFactory Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassParent((Elrevia.Delphi.DelphiClassRef)Self);
		}
		[TMethod(0x4)]
		public static System.Type ClassInfo(TBoldConcreteRegionDefinition.ConcreteRegionDefinitionFactory Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassInfo((Elrevia.Delphi.DelphiClassRef)Self);
		}
		[TMethod(0x4)]
		public static Boolean InheritsFrom(TBoldConcreteRegionDefinition.ConcreteRegionDefinitionFactory Self, Elrevia.Delphi.DelphiClassRef AClass)
		{
			return Elrevia.Delphi.TObjectHelper.InheritsFrom((Elrevia.Delphi.DelphiClassRef)Self, AClass);
		}
		[TMethod(0x4)]
		public static System.Reflection.MemberInfo MethodAddress(TBoldConcreteRegionDefinition.ConcreteRegionDefinitionFactory Self, [System.Runtime.InteropServices.InAttribute()] System.String AName)
		{
			return Elrevia.Delphi.TObjectHelper.MethodAddress((Elrevia.Delphi.DelphiClassRef)Self, AName);
		}
		[TMethod(0x4)]
		public static System.String MethodName(TBoldConcreteRegionDefinition.ConcreteRegionDefinitionFactory Self, System.Reflection.MemberInfo ACode)
		{
			return Elrevia.Delphi.TObjectHelper.MethodName((Elrevia.Delphi.DelphiClassRef)Self, ACode);
		}
		public System.Object FieldAddress([System.Runtime.InteropServices.InAttribute()] System.String AName)
		{
			return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		public void Dispatch(ref System.Object Message)
		{
			Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
		static TBoldConcreteRegionDefinition()
		{
			// Runs the BoldRegionDefinitions unit type's static initializer before this class is
			// used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldRegionDefinitions).TypeHandle);
		}
	}

	partial class TBoldConcreteRegionDefinition
	{
		/// <summary>The class reference of TBoldConcreteRegionDefinition.</summary>
		public class ConcreteRegionDefinitionFactory : Elrevia.Delphi.DelphiClassRef
		{
			public ConcreteRegionDefinitionFactory() : base(typeof(TBoldConcreteRegionDefinition)) { }
		}
	}
}
