/*
 * Base for the Eco-level companions of model features. Each subclass supplies the owning UML
 * feature through OwningFeature, and the Id is read from that feature on every call. The remaining
 * members forward object and class-metadata queries to TObjectHelper, either for the instance or,
 * for the static ones, for an EcoFeatureFactory class reference. The static constructor runs the
 * BoldSystemRT type initializer before this type is used.
 */
using System;
using Elrevia.Delphi;

using System.Reflection;
using System.Runtime.InteropServices;
using Elrevia.Eco.UmlRt;


namespace Elrevia.Eco.Internal
{
	[Delphi.TUnitName("Elrevia.Eco.Internal.BoldSystemRT")]
	public abstract partial class EcoFeatureImpl : IEcoFeature
	{
		/// <summary>
		/// Must return the feature this object describes; get_Id dereferences it without a check.
		/// </summary>
		protected abstract UmlFeatureImpl OwningFeature ();

		string global::Elrevia.Eco.UmlRt.IEcoFeature.Id { get { return get_Id(); } }
		public string get_Id ()
		{
			// Not cached, so the result follows any change to the owning feature's Id.
			string result = this.OwningFeature().Id;
			return result;
		}

		public void Free ()
		{
			TObjectHelper.Free (this);
		}

		[return: Delphi.TAliasType(typeof(Delphi.DelphiClassRef))]
		public Delphi.DelphiClassRef ClassType()
		{
			return TObjectHelper.ClassType (this);
		}

		/// <summary>
		/// The static helpers take the class reference as Self instead of an instance.
		/// </summary>
		[Delphi.TMethod(4u)]
		public static string ClassName (EcoFeatureFactory Self)
		{
			return TObjectHelper.ClassName (Self);
		}

		[Delphi.TMethod(4u)]
		public static bool ClassNameIs (EcoFeatureFactory Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs (Self, Name);
		}

		[Delphi.TMethod(4u)]
		[return: Delphi.TAliasType(typeof(Delphi.DelphiClassRef))]
		public static Delphi.DelphiClassRef ClassParent (EcoFeatureFactory Self)
		{
			return TObjectHelper.ClassParent (Self);
		}

		[Delphi.TMethod(4u)]
		public static Type ClassInfo (EcoFeatureFactory Self)
		{
			return TObjectHelper.ClassInfo (Self);
		}

		[Delphi.TMethod(4u)]
		public static bool InheritsFrom (EcoFeatureFactory Self, Delphi.DelphiClassRef AClass)
		{
			return TObjectHelper.InheritsFrom (Self, AClass);
		}

		[Delphi.TMethod(4u)]
		public static MemberInfo MethodAddress (EcoFeatureFactory Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress (Self, AName);
		}

		[Delphi.TMethod(4u)]
		public static string MethodName (EcoFeatureFactory Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName (Self, ACode);
		}

		public object FieldAddress ([In] string AName)
		{
			return TObjectHelper.FieldAddress (this, AName);
		}

		public void Dispatch (ref object Message)
		{
			TObjectHelper.Dispatch (this, ref Message);
		}

static EcoFeatureImpl()
{
global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Elrevia.Eco.Internal.Units.BoldSystemRT).TypeHandle);
}
}

	/// <summary>The class reference of EcoFeatureImpl.</summary>
	public class EcoFeatureFactory : Elrevia.Delphi.DelphiClassRef
	{
		/// <summary>
		/// Binds this class reference to the EcoFeatureImpl type.
		/// </summary>
		public EcoFeatureFactory() : base(typeof(EcoFeatureImpl)) { }
	}
}
