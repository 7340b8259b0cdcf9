/*
 * Holds an activity body written in OCL as plain text. The body is fixed at construction, the
 * language is always reported as OCL, and Empty returns one shared instance created when the type
 * is initialized. The remaining members forward object and class-metadata queries to
 * TObjectHelper, with the static ones taking an OclActivityFactory class reference.
 * EcoOperationImpl creates these from a method's Body tagged value.
 */
using System;
using Elrevia.Delphi;

using System.Reflection;
using System.Runtime.InteropServices;
using Elrevia.Eco.UmlRt;


namespace Elrevia.Eco.Internal
{
	[Delphi.TUnitName("Elrevia.Eco.Internal.BoldSystemRT")]
	public sealed partial class
		OclActivityImpl :
		IActivity
	{
		/// <summary>
		/// Text of the activity; it is stored as given and neither parsed nor checked here.
		/// </summary>
		private string fBody;
		/// <summary>
		/// Shared instance returned by Empty; it is assigned in the static constructor.
		/// </summary>
		private static Elrevia.Eco.UmlRt.IActivity C_Empty;

		public OclActivityImpl (string Body) : base()
		{
			fBody = Body;
		}

		string global::Elrevia.Eco.UmlRt.IActivity.Body { get { return get_Body(); } }
		public string get_Body ()
		{
			string result = this.fBody;
			return result;
		}

		string global::Elrevia.Eco.UmlRt.IActivity.Language { get { return get_Language(); } }
		public string get_Language ()
		{
			const string result = "OCL";
			return result;
		}

		/// <summary>
		/// Returns the same object on every call, so callers must not expect a fresh instance.
		/// </summary>
		public static Elrevia.Eco.UmlRt.IActivity Empty ()
		{
			Elrevia.Eco.UmlRt.IActivity result = C_Empty;
			return result;
		}

		
static OclActivityImpl()
{
global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Elrevia.Eco.Internal.Units.BoldSystemRT).TypeHandle);
// Assigned after the BoldSystemRT initializer has run, so Empty returns this instance once the
// type is initialized.
C_Empty = new OclActivityImpl("");
}
		#region Inherited methodss

		/// <summary>
		/// The members below forward to TObjectHelper, passing this instance or the class reference
		/// given as Self.
		/// </summary>
		public void Free ()
		{
			TObjectHelper.Free (this);
		}

		[return: Delphi.TAliasType(typeof(Delphi.DelphiClassRef))]
		public Delphi.DelphiClassRef ClassType()
		{
			return TObjectHelper.ClassType (this);
		}

		[Delphi.TMethod(4u)]
		public static string ClassName (OclActivityFactory Self)
		{
			return TObjectHelper.ClassName (Self);
		}

		[Delphi.TMethod(4u)]
		public static bool ClassNameIs (OclActivityFactory Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs (Self, Name);
		}

		[Delphi.TMethod(4u)]
		[return: Delphi.TAliasType(typeof(Delphi.DelphiClassRef))]
		public static Delphi.DelphiClassRef ClassParent (OclActivityFactory Self)
		{
			return TObjectHelper.ClassParent (Self);
		}

		[Delphi.TMethod(4u)]
		public static Type ClassInfo (OclActivityFactory Self)
		{
			return TObjectHelper.ClassInfo (Self);
		}

		[Delphi.TMethod(4u)]
		public static bool InheritsFrom (OclActivityFactory Self, Delphi.DelphiClassRef AClass)
		{
			return TObjectHelper.InheritsFrom (Self, AClass);
		}

		[Delphi.TMethod(4u)]
		public static MemberInfo MethodAddress (OclActivityFactory Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress (Self, AName);
		}

		[Delphi.TMethod(4u)]
		public static string MethodName (OclActivityFactory Self, MemberInfo ACode)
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
		#endregion Inherited methodss
	}

	/// <summary>The class reference of OclActivityImpl.</summary>
	public class OclActivityFactory : Elrevia.Delphi.DelphiClassRef
	{
		/// <summary>
		/// Binds this class reference to the OclActivityImpl type.
		/// </summary>
		public OclActivityFactory() : base(typeof(OclActivityImpl)) { }
	}
}
