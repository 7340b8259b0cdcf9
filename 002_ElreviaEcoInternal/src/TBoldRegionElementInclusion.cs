/*
 * Records that one structural feature, the member, is included in one concrete region definition.
 * The constructor does all the wiring: it appends the new inclusion to the region's Elements and
 * files it in the owning TBoldRegionDefinitions' member index through AddRegionElementInclusion.
 * Creating an inclusion is therefore enough to make it visible from both sides, and Clone relies
 * on this to copy an inclusion onto another region.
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
	public partial class TBoldRegionElementInclusion
	{
		/// <summary>
		/// The included feature; also the key under which the owning TBoldRegionDefinitions files
		/// this inclusion.
		/// </summary>
		private IStructuralFeature fMember;
		/// <summary>
		/// Concrete region this inclusion belongs to; its CoreDefinition.Owner is the registry the
		/// constructor reports to.
		/// </summary>
		private TBoldConcreteRegionDefinition fRegion;
		internal void Clone(TBoldConcreteRegionDefinition NewOwner)
		{
			// The new object is not kept here; its constructor has already added it to NewOwner's
			// Elements and to the registry, which is what makes the copy take effect.
			new TBoldRegionElementInclusion(NewOwner, Member);
		}
		public TBoldRegionElementInclusion(TBoldConcreteRegionDefinition Region, IStructuralFeature Member) : base()
		{
			// Fields are set before registering, because AddRegionElementInclusion reads Member to
			// choose the slot.
			fRegion = Region;
			fMember = Member;
			// Region must already have its Elements list and CoreDefinition; the
			// TBoldConcreteRegionDefinition constructor sets both before anything can be cloned
			// into it.
			Region.Elements.Add(this);
			Region.CoreDefinition.Owner.AddRegionElementInclusion(this);
		}
		[System.ComponentModel.Browsable(false)]
		public TBoldConcreteRegionDefinition Region
		{
			get
			{
				TBoldConcreteRegionDefinition result;
				result = fRegion;
				return result;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public IStructuralFeature Member
		{
			get
			{
				IStructuralFeature result;
				result = fMember;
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
		/// Static helpers pass the class reference, cast to DelphiClassRef, on to TObjectHelper.
		/// </summary>
		[TMethod(0x4)]
		public static System.String ClassName(TBoldRegionElementInclusion.RegionElementInclusionFactory Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassName((Elrevia.Delphi.DelphiClassRef)Self);
		}
		[TMethod(0x4)]
		public static Boolean ClassNameIs(TBoldRegionElementInclusion.RegionElementInclusionFactory Self, [System.Runtime.InteropServices.InAttribute()] System.String Name)
		{
			return Elrevia.Delphi.TObjectHelper.ClassNameIs((Elrevia.Delphi.DelphiClassRef)Self, Name);
		}
		[TMethod(0x4)]
		[return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.DelphiClassRef))]
		public static Elrevia.Delphi.DelphiClassRef ClassParent(TBoldRegionElementInclusion.RegionElementInclusionFactory Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassParent((Elrevia.Delphi.DelphiClassRef)Self);
		}
		[TMethod(0x4)]
		public static System.Type ClassInfo(TBoldRegionElementInclusion.RegionElementInclusionFactory Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassInfo((Elrevia.Delphi.DelphiClassRef)Self);
		}
		[TMethod(0x4)]
		public static Boolean InheritsFrom(TBoldRegionElementInclusion.RegionElementInclusionFactory Self, Elrevia.Delphi.DelphiClassRef AClass)
		{
			return Elrevia.Delphi.TObjectHelper.InheritsFrom((Elrevia.Delphi.DelphiClassRef)Self, AClass);
		}
		[TMethod(0x4)]
		public static System.Reflection.MemberInfo MethodAddress(TBoldRegionElementInclusion.RegionElementInclusionFactory Self, [System.Runtime.InteropServices.InAttribute()] System.String AName)
		{
			return Elrevia.Delphi.TObjectHelper.MethodAddress((Elrevia.Delphi.DelphiClassRef)Self, AName);
		}
		[TMethod(0x4)]
		public static System.String MethodName(TBoldRegionElementInclusion.RegionElementInclusionFactory Self, System.Reflection.MemberInfo ACode)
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
		static TBoldRegionElementInclusion()
		{
			// Forces the static setup of the BoldRegionDefinitions unit type to run first.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldRegionDefinitions).TypeHandle);
		}
	}

	partial class TBoldRegionElementInclusion
	{
		/// <summary>The class reference of TBoldRegionElementInclusion.</summary>
		public class RegionElementInclusionFactory : Elrevia.Delphi.DelphiClassRef
		{
			/// <summary>
			/// Class reference bound to TBoldRegionElementInclusion for use by the static helpers.
			/// </summary>
			public RegionElementInclusionFactory() : base(typeof(TBoldRegionElementInclusion)) { }
		}
	}
}
