/*
 * Holds two kinds of object: DirectSingleLink, which pairs a fixed Locator target with an order
 * number that can change, and TBoldFreeStandingValueSpace, which maps Locators to
 * TBoldFreeStandingObjectContents in a Hashtable. Lookups in the space either return null for an
 * unknown id or, in the "Ensured" forms, create and store a new contents object on first use. Each
 * class forwards its class-level helpers (ClassName, InheritsFrom and the like) to
 * Elrevia.Delphi.TObjectHelper. For the static forms, a nested DelphiClassRef subclass is passed
 * as Self. Both static constructors first force the BoldFreeStandingValues unit type to
 * initialize.
 */
namespace Elrevia.Eco.Internal
{
	using System;
	using System.ComponentModel;
	using System.Reflection;
	using System.Collections;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	using Elrevia.Delphi;
	
	[Elrevia.Delphi.TUnitNameAttribute("Elrevia.Eco.Internal.BoldFreeStandingValues")]
	public partial class DirectSingleLink
	{
		/// <summary>
		/// Set by the constructor and changed later only through the OrderNo setter.
		/// </summary>
		private int fOrderno;
		/// <summary>
		/// Assigned only in the constructor and exposed without a setter, so a link keeps its
		/// target for its whole life.
		/// </summary>
		private Elrevia.Eco.Cache.Locator fTarget;
		
		[return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.DelphiClassRef))]
		public Elrevia.Delphi.DelphiClassRef ClassType()
		{
			return Elrevia.Delphi.TObjectHelper.ClassType(this);
		}
		
		/// <summary>
		/// These static helpers take the DirectSingleLinkFactory class reference as Self instead of
		/// an instance, and each one passes it straight on to TObjectHelper.
		/// </summary>
		[Elrevia.Delphi.TMethodAttribute(4)]
		public static string ClassName(DirectSingleLink.DirectSingleLinkFactory Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassName(Self);
		}
		
		[Elrevia.Delphi.TMethodAttribute(4)]
		public static bool ClassNameIs(DirectSingleLink.DirectSingleLinkFactory Self, [In] string Name)
		{
			return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[Elrevia.Delphi.TMethodAttribute(4)]
		[return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.DelphiClassRef))]
		public static Elrevia.Delphi.DelphiClassRef ClassParent(DirectSingleLink.DirectSingleLinkFactory Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
		}
		
		[Elrevia.Delphi.TMethodAttribute(4)]
		public static Type ClassInfo(DirectSingleLink.DirectSingleLinkFactory Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
		}
		
		[Elrevia.Delphi.TMethodAttribute(4)]
		public static bool InheritsFrom(DirectSingleLink.DirectSingleLinkFactory Self, Elrevia.Delphi.DelphiClassRef AClass)
		{
			return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[Elrevia.Delphi.TMethodAttribute(4)]
		public static MemberInfo MethodAddress(DirectSingleLink.DirectSingleLinkFactory Self, [In] string AName)
		{
			return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		
		[Elrevia.Delphi.TMethodAttribute(4)]
		public static string MethodName(DirectSingleLink.DirectSingleLinkFactory Self, MemberInfo ACode)
		{
			return Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
		}
		
		public object FieldAddress([In] string AName)
		{
			return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
		
		/// <summary>
		/// Neither argument is checked, so a null target or a negative order number is stored as
		/// given.
		/// </summary>
		public DirectSingleLink(Elrevia.Eco.Cache.Locator target, int orderno)
		{
			fTarget = target;
			fOrderno = orderno;
		}
		
		[Browsable(false)]
		public Elrevia.Eco.Cache.Locator Target
		{
			get
			{
				{
					Elrevia.Eco.Cache.Locator result = fTarget;
					return result;
				}
			}
		}
		
		/// <summary>
		/// The order number is the only state of a link that can change after construction.
		/// </summary>
		[Browsable(false)]
		public int OrderNo
		{
			get
			{
				{
					int result = fOrderno;
					return result;
				}
			}
			
			[param: In]
			set
			{
				fOrderno = value;
			}
		}
		
		public void Free()
		{
			Elrevia.Delphi.TObjectHelper.Free(this);
		}
		
		/// <summary>
		/// RunClassConstructor makes the BoldFreeStandingValues unit type's static constructor run
		/// before anything in this class is used. The runtime runs that constructor at most once,
		/// however many classes ask for it.
		/// </summary>
		static DirectSingleLink()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldFreeStandingValues).TypeHandle);
		}
	}
	
	[Elrevia.Delphi.TUnitNameAttribute("Elrevia.Eco.Internal.BoldFreeStandingValues")]
	public partial class TBoldFreeStandingValueSpace
	{
		/// <summary>
		/// Keyed by Locator, so two ids count as the same entry when the Locator's Equals and
		/// GetHashCode agree. Every value stored here is a TBoldFreeStandingObjectContents.
		/// </summary>
		private Hashtable fObjectContentsList;
		
		public TBoldFreeStandingObjectContents GetFSObjectContentsByObjectId(Elrevia.Eco.Cache.Locator ObjectId)
		{
			TBoldFreeStandingObjectContents result = default(TBoldFreeStandingObjectContents);
			// The Hashtable indexer returns null for a missing key instead of throwing, and "as"
			// also yields null for a value of another type. A null ObjectId throws
			// ArgumentNullException.
			object tmp0 = fObjectContentsList[ObjectId];
			result = tmp0 as TBoldFreeStandingObjectContents;
			return result;
		}
		
		public void RemoveFSObjectContentsByObjectId(Elrevia.Eco.Cache.Locator ObjectId)
		{
			// Removing an id that is not present does nothing.
			fObjectContentsList.Remove(ObjectId);
		}
		
		/// <summary>
		/// Builds an array sized to Count and fills it in Hashtable enumeration order, which is not
		/// insertion order. An empty space gives a zero-length array.
		/// </summary>
		public Elrevia.Eco.Cache.Locator[] AllLocators()
		{
			int i = default(int);
			Elrevia.Eco.Cache.Locator[] result = default(Elrevia.Eco.Cache.Locator[]);
			i = 0;
			result = new Elrevia.Eco.Cache.Locator[fObjectContentsList.Count];
			Elrevia.Eco.Cache.Locator c = default(Elrevia.Eco.Cache.Locator);
			foreach (object key in fObjectContentsList.Keys)
			{
				c = key as Elrevia.Eco.Cache.Locator;
				result[i] = c;
				i = i + 1;
			}
			return result;
		}
		
		/// <summary>
		/// Uses the non-creating lookup, so asking about an unknown id leaves the table unchanged.
		/// </summary>
		public bool get_HasContentsForId(Elrevia.Eco.Cache.Locator ObjectId)
		{
			bool result = default(bool);
			result = get_ObjectContentsByObjectId(ObjectId) != null;
			return result;
		}
		
		/// <summary>
		/// Only the side effect is wanted here: an entry for ObjectId exists afterwards, and the
		/// returned object is discarded.
		/// </summary>
		public void EnsureObjectContents(Elrevia.Eco.Cache.Locator ObjectId)
		{
			GetEnsuredFSObjectContentsByObjectId(ObjectId);
		}
		
		private TBoldFreeStandingObjectContents get_ObjectContentsByObjectId(Elrevia.Eco.Cache.Locator ObjectId)
		{
			TBoldFreeStandingObjectContents result = default(TBoldFreeStandingObjectContents);
			result = GetFSObjectContentsByObjectId(ObjectId);
			return result;
		}
		
		public TBoldFreeStandingObjectContents get_EnsuredObjectContentsByObjectId(Elrevia.Eco.Cache.Locator ObjectId)
		{
			TBoldFreeStandingObjectContents result = default(TBoldFreeStandingObjectContents);
			result = GetEnsuredFSObjectContentsByObjectId(ObjectId);
			return result;
		}
		
		/// <summary>
		/// The entry is created on first request and stored under ObjectId. For example, two calls
		/// with the same id return the same instance, and only the first call adds to the table.
		/// </summary>
		public TBoldFreeStandingObjectContents GetEnsuredFSObjectContentsByObjectId(Elrevia.Eco.Cache.Locator ObjectId)
		{
			TBoldFreeStandingObjectContents result = default(TBoldFreeStandingObjectContents);
			result = GetFSObjectContentsByObjectId(ObjectId);
			if (result == null)
			{
				result = new TBoldFreeStandingObjectContents(ObjectId);
				fObjectContentsList[ObjectId] = result;
			}
			return result;
		}
		
		[return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.DelphiClassRef))]
		public Elrevia.Delphi.DelphiClassRef ClassType()
		{
			return Elrevia.Delphi.TObjectHelper.ClassType(this);
		}
		
		/// <summary>
		/// Same forwarding helpers as in DirectSingleLink, keyed on the SpaceSelf class reference.
		/// </summary>
		[Elrevia.Delphi.TMethodAttribute(4)]
		public static string ClassName(TBoldFreeStandingValueSpace.SpaceSelf Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassName(Self);
		}
		
		[Elrevia.Delphi.TMethodAttribute(4)]
		public static bool ClassNameIs(TBoldFreeStandingValueSpace.SpaceSelf Self, [In] string Name)
		{
			return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[Elrevia.Delphi.TMethodAttribute(4)]
		[return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.DelphiClassRef))]
		public static Elrevia.Delphi.DelphiClassRef ClassParent(TBoldFreeStandingValueSpace.SpaceSelf Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
		}
		
		[Elrevia.Delphi.TMethodAttribute(4)]
		public static Type ClassInfo(TBoldFreeStandingValueSpace.SpaceSelf Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
		}
		
		[Elrevia.Delphi.TMethodAttribute(4)]
		public static bool InheritsFrom(TBoldFreeStandingValueSpace.SpaceSelf Self, Elrevia.Delphi.DelphiClassRef AClass)
		{
			return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[Elrevia.Delphi.TMethodAttribute(4)]
		public static MemberInfo MethodAddress(TBoldFreeStandingValueSpace.SpaceSelf Self, [In] string AName)
		{
			return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		
		[Elrevia.Delphi.TMethodAttribute(4)]
		public static string MethodName(TBoldFreeStandingValueSpace.SpaceSelf Self, MemberInfo ACode)
		{
			return Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
		}
		
		public object FieldAddress([In] string AName)
		{
			return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
		
		/// <summary>
		/// Every lookup, removal and enumeration depends on this table being non-null.
		/// </summary>
		public TBoldFreeStandingValueSpace()
		{
			fObjectContentsList = new Hashtable();
		}
		
		public void Free()
		{
			Elrevia.Delphi.TObjectHelper.Free(this);
		}
		
		static TBoldFreeStandingValueSpace()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldFreeStandingValues).TypeHandle);
		}
	}

	partial class DirectSingleLink
	{
		/// <summary>The class reference of DirectSingleLink.</summary>
		public class DirectSingleLinkFactory : Elrevia.Delphi.DelphiClassRef
		{
			/// <summary>
			/// Binds the class reference to typeof(DirectSingleLink), so the static helpers that
			/// take it report on that class.
			/// </summary>
			public DirectSingleLinkFactory() : base(typeof(DirectSingleLink)) { }
		}
	}

	partial class TBoldFreeStandingValueSpace
	{
		/// <summary>The class reference of TBoldFreeStandingValueSpace.</summary>
		public class SpaceSelf : Elrevia.Delphi.DelphiClassRef
		{
			/// <summary>
			/// Binds the class reference to typeof(TBoldFreeStandingValueSpace) for the static
			/// helpers that take SpaceSelf.
			/// </summary>
			public SpaceSelf() : base(typeof(TBoldFreeStandingValueSpace)) { }
		}
	}
}
