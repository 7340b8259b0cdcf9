/*
 * Lets a CacheMultilinkAdapter be walked by position as a non-generic IEnumerator, for example in
 * foreach. The enumerator holds only a reference to the adapter and a cursor. Each MoveNext
 * re-reads the adapter's count and each Current re-reads the item, so nothing is snapshotted. The
 * other members pass Delphi-style object and class queries on to TObjectHelper, and the static
 * constructor makes sure the BoldLinks unit type is initialized first.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Eco.Internal.Units;
using Elrevia.Eco.UmlRt;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.DataRepresentation;
namespace Elrevia.Eco.Internal
{
	[Elrevia.Delphi.TUnitName("Elrevia.Eco.Internal.BoldLinks")]
	public sealed partial class CacheMultilinkEnumerator : System.Collections.IEnumerator
	{
		/// <summary>
		/// Source of both the item count and the items; the enumerator keeps no copy of either.
		/// </summary>
		private CacheMultilinkAdapter fAdapter;
		/// <summary>
		/// Cursor position; -1 means before the first item, the state IEnumerator expects after
		/// construction and after Reset.
		/// </summary>
		private Int32 fIndex;
		Object global::System.Collections.IEnumerator.Current { get { return get_Current(); } }
		public Object get_Current()
		{
			Object result;
			// Fetched from the adapter on every read, so it reflects the adapter's content at that
			// moment rather than when MoveNext ran.
			result = fAdapter.get_Item(fIndex);
			return result;
		}
		public Boolean MoveNext()
		{
			Boolean result;
			// Advances first and then tests against the live count: with two items, successive
			// calls move the cursor to 0 and 1 and return true, then to 2 and return false.
			fIndex++;
			result = fIndex < fAdapter.get_Count();
			return result;
		}
		public void Reset()
		{
			// Back to before-first, so the next MoveNext lands on index 0.
			fIndex = 0 - 1;
		}
		public CacheMultilinkEnumerator(CacheMultilinkAdapter adapter) : base()
		{
			fAdapter = adapter;
			// Starts before the first item, the same state Reset restores.
			fIndex = 0 - 1;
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
		/// This and the following static members take the nested class reference as Self and hand
		/// it, cast to DelphiClassRef, to the matching TObjectHelper routine.
		/// </summary>
		[TMethod(0x4)]
		public static System.String ClassName(CacheMultilinkEnumerator.CacheMultilinkEnumeratorSelf Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassName((Elrevia.Delphi.DelphiClassRef)Self);
		}
		[TMethod(0x4)]
		public static Boolean ClassNameIs(CacheMultilinkEnumerator.CacheMultilinkEnumeratorSelf Self, [System.Runtime.InteropServices.InAttribute()] System.String Name)
		{
			return Elrevia.Delphi.TObjectHelper.ClassNameIs((Elrevia.Delphi.DelphiClassRef)Self, Name);
		}
		[TMethod(0x4)]
		[return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.DelphiClassRef))]
		public static Elrevia.Delphi.DelphiClassRef ClassParent(CacheMultilinkEnumerator.CacheMultilinkEnumeratorSelf Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassParent((Elrevia.Delphi.DelphiClassRef)Self);
		}
		[TMethod(0x4)]
		public static System.Type ClassInfo(CacheMultilinkEnumerator.CacheMultilinkEnumeratorSelf Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassInfo((Elrevia.Delphi.DelphiClassRef)Self);
		}
		[TMethod(0x4)]
		public static Boolean InheritsFrom(CacheMultilinkEnumerator.CacheMultilinkEnumeratorSelf Self, Elrevia.Delphi.DelphiClassRef AClass)
		{
			return Elrevia.Delphi.TObjectHelper.InheritsFrom((Elrevia.Delphi.DelphiClassRef)Self, AClass);
		}
		[TMethod(0x4)]
		public static System.Reflection.MemberInfo MethodAddress(CacheMultilinkEnumerator.CacheMultilinkEnumeratorSelf Self, [System.Runtime.InteropServices.InAttribute()] System.String AName)
		{
			return Elrevia.Delphi.TObjectHelper.MethodAddress((Elrevia.Delphi.DelphiClassRef)Self, AName);
		}
		[TMethod(0x4)]
		public static System.String MethodName(CacheMultilinkEnumerator.CacheMultilinkEnumeratorSelf Self, System.Reflection.MemberInfo ACode)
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
		static CacheMultilinkEnumerator()
		{
			// Runs the BoldLinks unit type's static initializer before this class is first used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldLinks).TypeHandle);
		}
	}

	partial class CacheMultilinkEnumerator
	{
		/// <summary>The class reference of CacheMultilinkEnumerator.</summary>
		public class CacheMultilinkEnumeratorSelf : Elrevia.Delphi.DelphiClassRef
		{
			/// <summary>
			/// Binds the class reference to CacheMultilinkEnumerator, so static helpers given this
			/// Self answer for that type.
			/// </summary>
			public CacheMultilinkEnumeratorSelf() : base(typeof(CacheMultilinkEnumerator)) { }
		}
	}
}
