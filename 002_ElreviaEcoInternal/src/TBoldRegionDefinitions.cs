/*
 * Holds the region definitions added to it and indexes them for lookup. Core definitions sit in a
 * flat list searched by name. Concrete definitions are filed by their root class's InternalIndex.
 * Element inclusions are filed in a two-level table, keyed first by the owning class's
 * InternalIndex and then by the member's IndexInAllStructuralFeatures. The Add methods are called
 * from the constructors of the concrete definition and inclusion types, and the lookup accessors
 * create empty lists on demand, so callers always get a list back. ExpandDefinitions asks each
 * core definition to expand, in list order.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Eco.UmlRt;
using Elrevia.Eco.Internal.Units;
namespace Elrevia.Eco.Internal
{
	[Elrevia.Delphi.TUnitName("Elrevia.Eco.Internal.BoldRegionDefinitions")]
	public partial class TBoldRegionDefinitions
	{
		/// <summary>
		/// Outer list indexed by class InternalIndex; each slot is null or an ArrayList indexed by
		/// member position, and each of its slots is null or an inclusion list.
		/// </summary>
		private ArrayList fClassList;
		/// <summary>
		/// Indexed by root class InternalIndex; slots stay null until first requested.
		/// </summary>
		private ArrayList fConcreteRegions;
		private ArrayList fCoreDefinitions;
		private TBoldRegionElementInclusionList GetRegionInclusionsByMember(IStructuralFeature Member)
		{
			TBoldRegionElementInclusionList result;
			System.Collections.ArrayList ClassDefinitions;
			Int32 ClassIndex;
			Int32 MemberIndex;
			ClassIndex = ((IClass)((IFeature)Member).Owner).EcoClass.InternalIndex;
			MemberIndex = Member.EcoStructuralFeature.IndexInAllStructuralFeatures;
			// Pads with nulls until ClassIndex is a valid slot: with an empty list and ClassIndex
			// 3, four nulls are added, for indices 0 through 3.
			while (fClassList.Count <= ClassIndex)
			{
				fClassList.Add(null);
			}
			if (fClassList[ClassIndex] == null)
			{
				fClassList[ClassIndex] = new System.Collections.ArrayList();
			}
			ClassDefinitions = ((System.Collections.ArrayList)fClassList[ClassIndex]);
			// Same padding for the member index, so member index 2 in an empty inner list grows it
			// to three slots.
			while (ClassDefinitions.Count <= MemberIndex)
			{
				ClassDefinitions.Add(null);
			}
			if (ClassDefinitions[MemberIndex] == null)
			{
				ClassDefinitions[MemberIndex] = new TBoldRegionElementInclusionList();
			}
			// Never null, and the same list object comes back on every later call for this member,
			// which is how added inclusions are found again.
			result = ((TBoldRegionElementInclusionList)ClassDefinitions[MemberIndex]);
			return result;
		}
		private TBoldConcreteRegionDefinitionList GetConcreteRegionDefinitionsByRootClass(IClass TheClass)
		{
			TBoldConcreteRegionDefinitionList result;
			Int32 ClassIndex;
			ClassIndex = TheClass.EcoClass.InternalIndex;
			while (fConcreteRegions.Count <= ClassIndex)
			{
				fConcreteRegions.Add(null);
			}
			if (fConcreteRegions[ClassIndex] == null)
			{
				fConcreteRegions[ClassIndex] = new TBoldConcreteRegionDefinitionList();
			}
			result = ((TBoldConcreteRegionDefinitionList)fConcreteRegions[ClassIndex]);
			return result;
		}
		private TBoldRegionCoreDefinition GetCoreDefinition(System.String Name)
		{
			TBoldRegionCoreDefinition result;
			result = null;
			{
				Int32 stop2 = fCoreDefinitions.Count - 1;
				Int32 i3 = 0;
				if (stop2 >= i3)
				{
					stop2++;
					do
					{
						// String.Compare uses the default culture-sensitive, case-sensitive
						// comparison; the loop does not stop at a match, so if two definitions
						// share a name the later one is returned, and null comes back when none
						// match.
						if (System.String.Compare(((TBoldRegionCoreDefinition)fCoreDefinitions[i3]).Name, Name) == 0)
						{
							result = ((TBoldRegionCoreDefinition)fCoreDefinitions[i3]);
						}
						i3++;
					}
					while (i3 != stop2);
				}
			}
			return result;
		}
		internal void AddConcreteRegionDefinition(TBoldConcreteRegionDefinition Item)
		{
			// Goes through the creating accessor, so the root class's slot is made if this is its
			// first concrete definition.
			get_ConcreteRegionDefinitionsByRootClass(Item.RootClass).Add(Item);
		}
		internal void AddCoreDefinition(TBoldRegionCoreDefinition Item)
		{
			fCoreDefinitions.Add(Item);
		}
		internal void AddRegionElementInclusion(TBoldRegionElementInclusion Item)
		{
			// Files the inclusion under its member's owning class and member position, creating
			// the slot if needed.
			this[Item.Member].Add(Item);
		}
		public TBoldRegionDefinitions()
		{
			fClassList = new System.Collections.ArrayList();
			fConcreteRegions = new System.Collections.ArrayList();
			fCoreDefinitions = new System.Collections.ArrayList();
		}
		public void ExpandDefinitions()
		{
			{
				// The bound is taken from the count at the start, so core definitions added while
				// expanding are not expanded in this pass.
				Int32 stop5 = fCoreDefinitions.Count - 1;
				Int32 i6 = 0;
				if (stop5 >= i6)
				{
					stop5++;
					do
					{
						((TBoldRegionCoreDefinition)fCoreDefinitions[i6]).ExpandDefinitions();
						i6++;
					}
					while (i6 != stop5);
				}
			}
		}
		public TBoldRegionCoreDefinition EnsuredCoreDefinition(System.String Name)
		{
			TBoldRegionCoreDefinition result;
			result = get_CoreDefinition(Name);
			// A new core definition is made only when none has this name; this method does not add
			// it to the list itself, so a later lookup finds it only after AddCoreDefinition has
			// been called for it.
			if (result == null)
			{
				result = new TBoldRegionCoreDefinition(this, Name);
			}
			return result;
		}
		[System.Runtime.CompilerServices.IndexerName("RegionInclusionsByMember")]
		[System.ComponentModel.Browsable(false)]
		public TBoldRegionElementInclusionList this[IStructuralFeature Member]
		{
			get
			{
				TBoldRegionElementInclusionList result = default(TBoldRegionElementInclusionList);
				result = GetRegionInclusionsByMember(Member);
				return result;
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		public TBoldConcreteRegionDefinitionList get_ConcreteRegionDefinitionsByRootClass(IClass TheClass)
		{
			TBoldConcreteRegionDefinitionList result = default(TBoldConcreteRegionDefinitionList);
			result = GetConcreteRegionDefinitionsByRootClass(TheClass);
			return result;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public TBoldRegionCoreDefinition get_CoreDefinition(System.String Name)
		{
			TBoldRegionCoreDefinition result = default(TBoldRegionCoreDefinition);
			result = GetCoreDefinition(Name);
			return result;
		}
		[System.ComponentModel.Browsable(false)]
		public System.Collections.ArrayList CoreDefinitions
		{
			get
			{
				System.Collections.ArrayList result;
				// Returns the list the name lookup scans, not a copy, so changes made through it
				// affect get_CoreDefinition and ExpandDefinitions.
				result = fCoreDefinitions;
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
		[TMethod(0x4)]
		public static System.String ClassName(TBoldRegionDefinitions.RegionDefinitionsFactory Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassName((Elrevia.Delphi.DelphiClassRef)Self);
		}
		[TMethod(0x4)]
		public static Boolean ClassNameIs(TBoldRegionDefinitions.RegionDefinitionsFactory Self, [System.Runtime.InteropServices.InAttribute()] System.String Name)
		{
			return Elrevia.Delphi.TObjectHelper.ClassNameIs((Elrevia.Delphi.DelphiClassRef)Self, Name);
		}
		[TMethod(0x4)]
		[return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.DelphiClassRef))]
		public static Elrevia.Delphi.DelphiClassRef ClassParent(TBoldRegionDefinitions.RegionDefinitionsFactory Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassParent((Elrevia.Delphi.DelphiClassRef)Self);
		}
		[TMethod(0x4)]
		public static System.Type ClassInfo(TBoldRegionDefinitions.RegionDefinitionsFactory Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassInfo((Elrevia.Delphi.DelphiClassRef)Self);
		}
		[TMethod(0x4)]
		public static Boolean InheritsFrom(TBoldRegionDefinitions.RegionDefinitionsFactory Self, Elrevia.Delphi.DelphiClassRef AClass)
		{
			return Elrevia.Delphi.TObjectHelper.InheritsFrom((Elrevia.Delphi.DelphiClassRef)Self, AClass);
		}
		[TMethod(0x4)]
		public static System.Reflection.MemberInfo MethodAddress(TBoldRegionDefinitions.RegionDefinitionsFactory Self, [System.Runtime.InteropServices.InAttribute()] System.String AName)
		{
			return Elrevia.Delphi.TObjectHelper.MethodAddress((Elrevia.Delphi.DelphiClassRef)Self, AName);
		}
		[TMethod(0x4)]
		public static System.String MethodName(TBoldRegionDefinitions.RegionDefinitionsFactory Self, System.Reflection.MemberInfo ACode)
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
		static TBoldRegionDefinitions()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldRegionDefinitions).TypeHandle);
		}
	}

	partial class TBoldRegionDefinitions
	{
		/// <summary>The class reference of TBoldRegionDefinitions.</summary>
		public class RegionDefinitionsFactory : Elrevia.Delphi.DelphiClassRef
		{
			public RegionDefinitionsFactory() : base(typeof(TBoldRegionDefinitions)) { }
		}
	}
}
