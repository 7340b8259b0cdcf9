/*
 * Holds an OCL expression as plain text, such as the precondition that EcoOperationImpl builds
 * from a tagged value. The body is fixed at construction, Language is always OCL, and Empty hands
 * out one shared instance made during type initialization. Object and class-metadata members
 * forward to TObjectHelper, with the static ones using an OclExpressionFactory class reference.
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
		OclExpressionImpl :
		IExpression
	{
		/// <summary>
		/// Expression text, kept exactly as passed to the constructor.
		/// </summary>
		private string fBody;
		/// <summary>
		/// Single shared instance behind Empty, set in the static constructor.
		/// </summary>
		private static Elrevia.Eco.UmlRt.IExpression C_Empty;

		public OclExpressionImpl (string Body) : base()
		{
			fBody = Body;
		}

		string global::Elrevia.Eco.UmlRt.IExpression.Body { get { return get_Body(); } }
		public string get_Body ()
		{
			string result = this.fBody;
			return result;
		}

		string global::Elrevia.Eco.UmlRt.IExpression.Language { get { return get_Language(); } }
		public string get_Language ()
		{
			const string result = "OCL";
			return result;
		}

		/// <summary>
		/// Every call returns the same shared object rather than a new expression.
		/// </summary>
		public static Elrevia.Eco.UmlRt.IExpression Empty ()
		{
			Elrevia.Eco.UmlRt.IExpression result = C_Empty;
			return result;
		}

		
static OclExpressionImpl()
{
global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Elrevia.Eco.Internal.Units.BoldSystemRT).TypeHandle);
// Created only after the BoldSystemRT type initializer has been run.
C_Empty = new OclExpressionImpl("");
}
		#region Inherited methodss

		/// <summary>
		/// The members below hand each call to TObjectHelper, using this instance or the Self class
		/// reference.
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
		public static string ClassName (OclExpressionFactory Self)
		{
			return TObjectHelper.ClassName (Self);
		}

		[Delphi.TMethod(4u)]
		public static bool ClassNameIs (OclExpressionFactory Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs (Self, Name);
		}

		[Delphi.TMethod(4u)]
		[return: Delphi.TAliasType(typeof(Delphi.DelphiClassRef))]
		public static Delphi.DelphiClassRef ClassParent (OclExpressionFactory Self)
		{
			return TObjectHelper.ClassParent (Self);
		}

		[Delphi.TMethod(4u)]
		public static Type ClassInfo (OclExpressionFactory Self)
		{
			return TObjectHelper.ClassInfo (Self);
		}

		[Delphi.TMethod(4u)]
		public static bool InheritsFrom (OclExpressionFactory Self, Delphi.DelphiClassRef AClass)
		{
			return TObjectHelper.InheritsFrom (Self, AClass);
		}

		[Delphi.TMethod(4u)]
		public static MemberInfo MethodAddress (OclExpressionFactory Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress (Self, AName);
		}

		[Delphi.TMethod(4u)]
		public static string MethodName (OclExpressionFactory Self, MemberInfo ACode)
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

	/// <summary>The class reference of OclExpressionImpl.</summary>
	public class OclExpressionFactory : Elrevia.Delphi.DelphiClassRef
	{
		/// <summary>
		/// Binds this class reference to the OclExpressionImpl type.
		/// </summary>
		public OclExpressionFactory() : base(typeof(OclExpressionImpl)) { }
	}
}
