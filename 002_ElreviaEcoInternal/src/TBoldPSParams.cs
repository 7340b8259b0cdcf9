/*
 * Holds a database and an IConfigureCleanPS, both passed to the constructor and exposed read-only,
 * together with TObject-style helper methods that delegate to TObjectHelper. InstanceHandle is its
 * class reference, and the static class methods take that handle and cast it to DelphiClassRef.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;
using Elrevia.Eco;
using Elrevia.Eco.Persistence.Connection;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.UmlRt;
using Elrevia.Eco.Subscription;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Services;
using Elrevia.Eco.Internal.Units;

namespace Elrevia.Eco.Internal {
	[TUnitNameAttribute("Elrevia.Eco.Internal.BoldPSParams")]
	public partial class TBoldPSParams {
		/// <summary>
		/// Both fields are assigned only in the constructor, and nothing else changes them.
		/// </summary>
		private IDatabase fDatabase;
		private IConfigureCleanPS fConfigureCleanPS;

		public TBoldPSParams(IDatabase Database, IConfigureCleanPS ConfigureCleanPS) {
			fDatabase = Database;
			fConfigureCleanPS = ConfigureCleanPS;
		}

		[Browsable(false)]
		public IDatabase Database {
			get  {
					return fDatabase;
				}
		}

		[Browsable(false)]
		public IConfigureCleanPS ConfigureCleanPS {
			get  {
					return fConfigureCleanPS;
				}
		}

		/// <summary>
		/// Delegates disposal to TObjectHelper for this instance.
		/// </summary>
		public void Free() {
			TObjectHelper.Free(this);
		}

		[return: TAliasTypeAttribute(typeof(DelphiClassRef))]
		public DelphiClassRef ClassType() {
			return TObjectHelper.ClassType(this);
		}

		/// <summary>
		/// Like the other static class methods here, takes a class reference rather than an
		/// instance and forwards it, cast to DelphiClassRef, to TObjectHelper.
		/// </summary>
		[TMethodAttribute(4)]
		public static string ClassName(InstanceHandle Self) {
			return TObjectHelper.ClassName((DelphiClassRef)Self);
		}

		[TMethodAttribute(4)]
		public static bool ClassNameIs(InstanceHandle Self, /* [In] */string Name) {
			return TObjectHelper.ClassNameIs((DelphiClassRef)Self, Name);
		}

		[TMethodAttribute(4)][return: TAliasTypeAttribute(typeof(DelphiClassRef))]
		public static DelphiClassRef ClassParent(InstanceHandle Self) {
			return TObjectHelper.ClassParent((DelphiClassRef)Self);
		}

		[TMethodAttribute(4)]
		public static System.Type ClassInfo(InstanceHandle Self) {
			return TObjectHelper.ClassInfo((DelphiClassRef)Self);
		}

		[TMethodAttribute(4)]
		public static bool InheritsFrom(InstanceHandle Self, DelphiClassRef AClass) {
			return TObjectHelper.InheritsFrom((DelphiClassRef)Self, AClass);
		}

		[TMethodAttribute(4)]
		public static System.Reflection.MemberInfo MethodAddress(InstanceHandle Self, /* [In] */string AName) {
			return TObjectHelper.MethodAddress((DelphiClassRef)Self, AName);
		}

		[TMethodAttribute(4)]
		public static string MethodName(InstanceHandle Self, System.Reflection.MemberInfo ACode) {
			return TObjectHelper.MethodName((DelphiClassRef)Self, ACode);
		}

		public object FieldAddress(/* [In] */string AName) {
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message) {
			TObjectHelper.Dispatch(this, ref Message);
		}

		/// <summary>
		/// Forces the BoldPSParams type initializer to run before this class is first used.
		/// </summary>
		static TBoldPSParams() {
			RuntimeHelpers.RunClassConstructor(typeof(BoldPSParams).TypeHandle);
		}
	}

	/// <summary>The class reference of TBoldPSParams.</summary>
	public class InstanceHandle : Elrevia.Delphi.DelphiClassRef
	{
		/// <summary>
		/// Binds the class reference to TBoldPSParams, so the static methods above see that type.
		/// </summary>
		public InstanceHandle() : base(typeof(TBoldPSParams)) { }
	}
}
