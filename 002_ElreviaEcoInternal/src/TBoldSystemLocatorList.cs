/*
 * Maps object ids to cache locators in a Hashtable, with at most one locator per id. Add
 * overwrites any entry already stored under the id. Contains checks that the stored entry is the
 * very same locator. UpdateID rekeys an entry when a locator's id changes, so the table must go
 * through UpdateID for every id change to stay consistent.
 */
namespace Elrevia.Eco.Internal
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using Elrevia.Eco.DataRepresentation;
	using Elrevia.Eco.Internal.CoreGate;

	[Elrevia.Delphi.TUnitName("Elrevia.Eco.Internal.BoldSystem")]
	public sealed partial class TBoldSystemLocatorList
	{
		/// <summary>
		/// Keyed by ObjectId, so lookups depend on that type's hashing and equality.
		/// </summary>
		private System.Collections.Hashtable fHashtable;

		/// <summary>
		/// Returns null for an unknown id, or when the stored value is not a locator.
		/// </summary>
		private IDefaultCacheLocatorInternal GetLocatorByID(ObjectId ObjectID)
		{
			IDefaultCacheLocatorInternal locator = fHashtable[ObjectID] as IDefaultCacheLocatorInternal;
			return locator;
		}

		public TBoldSystemLocatorList()
		{
			fHashtable = new System.Collections.Hashtable();
		}

		/// <summary>
		/// Removes the entry under the locator's current id, whatever locator is stored there.
		/// </summary>
		public void Remove(IDefaultCacheLocatorInternal Locator)
		{
			fHashtable.Remove(Locator.ObjectId);
		}

		/// <summary>
		/// Replaces any existing entry with the same id instead of throwing.
		/// </summary>
		public void Add(IDefaultCacheLocatorInternal Locator)
		{
			fHashtable[Locator.ObjectId] = Locator;
		}

		/// <summary>
		/// Returns the table's live Values collection, which reflects later adds and removes;
		/// changing the table while enumerating it throws.
		/// </summary>
		public ICollection GetLocators()
		{
			ICollection locators = fHashtable.Values;
			return locators;
		}

		/// <summary>
		/// Reference comparison: a different locator stored under an equal id gives false.
		/// </summary>
		public bool Contains(IDefaultCacheLocatorInternal Locator)
		{
			bool result;
			IDefaultCacheLocatorInternal found = GetLocatorByID(Locator.ObjectId);
			result = found == Locator;
			return result;
		}

		/// <summary>
		/// Allowed only for storable ids unless AllowInternal is true. The old key is removed
		/// before the locator's id changes; otherwise the entry would remain under the old id.
		/// </summary>
		public void UpdateID(IDefaultCacheLocatorInternal Locator, ObjectId NewObjectID, [System.Runtime.InteropServices.DefaultParameterValue(false)]bool AllowInternal)
		{
			if (NewObjectID.IsStorable | AllowInternal)
			{
				fHashtable.Remove(Locator.ObjectId);
				Locator.ObjectId = NewObjectID;
				fHashtable[NewObjectID] = Locator;
			}
			else
			{
				throw new System.Exception("Internal error in UpdateId: Tried to update ID to an internal ID");
			}
		}

		/// <summary>
		/// Null when no locator is stored for the id.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("LocatorByID")]
		[System.ComponentModel.Browsable(false)]
		public IDefaultCacheLocatorInternal this[ObjectId ObjectID]
		{
			get
			{
				IDefaultCacheLocatorInternal locator = GetLocatorByID(ObjectID);
				return locator;
			}
		}

		#region System.Object implementation
		/// <summary>
		/// These members forward to TObjectHelper with this instance or the class reference.
		/// </summary>
		public void Free()
		{
			Elrevia.Delphi.TObjectHelper.Free(this);
		}

		[return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.DelphiClassRef))]
		public Elrevia.Delphi.DelphiClassRef ClassType()
		{
			return Elrevia.Delphi.TObjectHelper.ClassType(this);
		}

		[Elrevia.Delphi.TMethod(Elrevia.Delphi.MethodKinds.mkStatic)]
		public static string ClassName(TBoldSystemLocatorList.LocatorListClassRef Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassName(Self);
		}

		[Elrevia.Delphi.TMethod(Elrevia.Delphi.MethodKinds.mkStatic)]
		public static bool ClassNameIs(TBoldSystemLocatorList.LocatorListClassRef Self, [System.Runtime.InteropServices.In]string Name)
		{
			return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}

		[Elrevia.Delphi.TMethod(Elrevia.Delphi.MethodKinds.mkStatic)]
		[return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.DelphiClassRef))]
		public static Elrevia.Delphi.DelphiClassRef ClassParent(TBoldSystemLocatorList.LocatorListClassRef Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
		}

		[Elrevia.Delphi.TMethod(Elrevia.Delphi.MethodKinds.mkStatic)]
		public static System.Type ClassInfo(TBoldSystemLocatorList.LocatorListClassRef Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
		}

		[Elrevia.Delphi.TMethod(Elrevia.Delphi.MethodKinds.mkStatic)]
		public static bool InheritsFrom(TBoldSystemLocatorList.LocatorListClassRef Self, Elrevia.Delphi.DelphiClassRef AClass)
		{
			return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}

		[Elrevia.Delphi.TMethod(Elrevia.Delphi.MethodKinds.mkStatic)]
		public static System.Reflection.MemberInfo MethodAddress(TBoldSystemLocatorList.LocatorListClassRef Self, [System.Runtime.InteropServices.In]string AName)
		{
			return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}

		[Elrevia.Delphi.TMethod(Elrevia.Delphi.MethodKinds.mkStatic)]
		public static string MethodName(TBoldSystemLocatorList.LocatorListClassRef Self, System.Reflection.MemberInfo ACode)
		{
			return Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([System.Runtime.InteropServices.In]string AName)
		{
			return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}

		#endregion

		/// <summary>
		/// Runs the type initializer of the BoldSystem unit type before this class is first used.
		/// </summary>
		static TBoldSystemLocatorList()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSystem).TypeHandle);
		}
	}

	partial class TBoldSystemLocatorList
	{
		/// <summary>The class reference of TBoldSystemLocatorList.</summary>
		public class LocatorListClassRef : Elrevia.Delphi.DelphiClassRef
		{
			public LocatorListClassRef() : base(typeof(TBoldSystemLocatorList)) { }
		}
	}
}
