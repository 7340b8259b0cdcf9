/*
 * Keeps one model attribute's value inside a cached object's contents array, as the per-member
 * policy that the nested factory builds for a class cache policy. Current values are read and
 * written through GetContents and SetContents. The fetched value is kept in a separate old-content
 * slot through SetOldMemberContent, CopyOldMemberContent and RemoveOldMemberContent. Writes pass
 * through ValidateDatatype first, which demands an exact runtime type match. Array-typed
 * attributes are cloned when the current value is set or read and when a fetched value is stored.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Delphi.Units;
using Elrevia.Eco.Cache;
using Elrevia.Eco.Internal.CoreGate;
using Elrevia.Eco.Internal.Units;
using Elrevia.Eco.Subscription;
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.Internal
{
	// MemberCachePolicies
	internal sealed class AttributeCachePolicy : MemberCachePolicy
	{
		[CLSCompliant(false), ComVisible(false)]
		public class AttributeCachePolicyFactory : MemberCachePolicyFactory
		{
			/// <summary>
			/// Makes AttributeCachePolicy the type this factory produces, with the shared
			/// MemberCachePolicyFactory instance as its class parent.
			/// </summary>
			public AttributeCachePolicyFactory()
			{
				FInstanceTypeHandle = typeof(AttributeCachePolicy).TypeHandle;
				FClassParent = MemberCachePolicyFactory.sharedInstance;
			}
			public static AttributeCachePolicyFactory sharedInstance = new AttributeCachePolicyFactory();
			/// <summary>
			/// Running AttributeCachePolicy's class constructor here also forces BoldSystem's class
			/// constructor, so both have run once the factory type is initialized.
			/// </summary>
			static AttributeCachePolicyFactory()
			{
				RuntimeHelpers.RunClassConstructor(typeof(AttributeCachePolicy).TypeHandle);
			}
			/// <summary>
			/// MemberContentIndex and FlagIndex go straight to the base policy; MemberContentIndex
			/// is the contents slot that FreeMemberContent later nulls.
			/// </summary>
			public virtual object CreateInstance(ClassCachePolicy Owner, IAttribute Attribute, int MemberContentIndex, int FlagIndex)
			{
				object a = new AttributeCachePolicy(Owner, Attribute, MemberContentIndex, FlagIndex);
				return a;
			}
		}
		private IAttribute fAttribute;
	static AttributeCachePolicy()
	{
		RuntimeHelpers.RunClassConstructor(typeof(BoldSystem).TypeHandle);
	}
		public AttributeCachePolicy(ClassCachePolicy Owner, IAttribute Attribute, int MemberContentIndex, int FlagIndex)
			: base(Owner, MemberContentIndex, FlagIndex)
		{
			fAttribute = (IAttribute)Attribute;
		}
		/// <summary>
		/// The attribute starts at the model's initial value, else at its type's default where that
		/// is a value type, or at the empty string where a string attribute allows no null; a
		/// fetched object's values then come from the persistence device.
		/// </summary>
		public override void Initialize(object[] ObjectContents)
		{
			object value = fAttribute.EcoAttribute.InitialValueAsObject;
			Type type = ((IStructuralFeature)fAttribute).Type_.ObjectType;
			// Example: an int attribute with no initial value gets
			// Activator.CreateInstance(typeof(int)), which is 0. A string attribute with AllowNull
			// false gets "", while one that allows null stays null.
			if (value == null && type.IsValueType)
				value = Activator.CreateInstance(type);
			else if (value == null && type == typeof(string) && !fAttribute.EcoAttribute.AllowNull)
				value = string.Empty;
			SetContents(ObjectContents, value);
		}
		/// <summary>
		/// Validation runs before PreChange, so a value of the wrong type throws before any
		/// pre-change step. ValueChanged fires only after the new contents are stored.
		/// </summary>
		public override void SetCurrentValue_cache(IDefaultCacheLocatorInternal OwningObject, object value)
		{
			ValidateDatatype(value);
			PreChange(OwningObject);
			if (((IStructuralFeature)fAttribute).Type_.ObjectType.IsArray)
			{
				// The clone keeps the caller's array apart from the cached one, so later edits to
				// the caller's array do not alter the cache. A null array stays null through the
				// ?. operator.
				SetContents(OwningObject, ((Array)value)?.Clone());
			}
			else
			{
				SetContents(OwningObject, value);
			}
			ValueChanged(OwningObject);
		}
		public override object GetCurrentValue_cache(IDefaultCacheLocatorInternal OwningObject)
		{
			object a;
			if (((IStructuralFeature)fAttribute).Type_.ObjectType.IsArray)
			{
				// Returns a copy, so a caller that changes the returned array cannot alter the
				// cached value without going back through SetCurrentValue_cache.
				a = ((Array)GetContents(OwningObject))?.Clone();
			}
			else
			{
				a = GetContents(OwningObject);
			}
			return a;
		}
		public override void SetCurrentAndFetchedValue(object Value, IDefaultCacheLocatorInternal OwningObject)
		{
			// A member not read yet (Invalid) is always written; otherwise the write and change notification
			// happen only when the value actually differs.
			if (OwningCache.GetMemberPersistenceState(OwningObject, (IStructuralFeature)fAttribute) == PersistenceState.Invalid || 
				!object.Equals(Value, GetContents(OwningObject)))
			{
				ValidateDatatype(Value);
				SetContents(OwningObject, Value);
				ValueChanged(OwningObject);
			}
		}
		/// <summary>
		/// Stores the value only as the fetched copy in the object's old-content slot. It leaves
		/// the current value alone and raises no change notification.
		/// </summary>
		public override void SetFetchedValue(IDefaultCacheLocatorInternal OwningObject, object Value)
		{
			ValidateDatatype(Value);
			if (((IStructuralFeature)fAttribute).Type_.ObjectType.IsArray)
			{
				Value = ((Array)Value)?.Clone();
			}
			SetOldMemberContent(OwningCache.GetObjectContents(OwningObject), Value);
		}
		public override object GetFetchedValue(IDefaultCacheLocatorInternal OwningObject)
		{
			object a = GetOldMemberContent(OwningCache.GetObjectContents(OwningObject));
			return a;
		}
		public override void SaveOldValue(object[] ObjectContents)
		{
			CopyOldMemberContent(ObjectContents);
		}
		public override void ClearOldValue(object[] ObjectContents)
		{
			RemoveOldMemberContent(ObjectContents);
		}
		public override IStructuralFeature get_StructuralFeature()
		{
			IStructuralFeature a = (IStructuralFeature)(fAttribute);
			return a;
		}
		/// <summary>
		/// Null always passes. Otherwise the runtime type must equal the attribute's ObjectType
		/// exactly, so a subclass instance, or a boxed int for a long attribute, is rejected. The
		/// message is filled in with the owner's name, the attribute's name, the actual type and
		/// the expected type, in that order.
		/// </summary>
		private void ValidateDatatype(object Value)
		{
			if (!((Value) == null) && !Value.GetType().Equals(((IStructuralFeature)fAttribute).Type_.ObjectType)) 
			{
				string loc_sValidateDatatypeError = BORepresentationConst.sIncompatibleAssignment;
				throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, loc_sValidateDatatypeError, ((IModelElement)(((IFeature)fAttribute).Owner)).Name, ((IModelElement)fAttribute).Name, Value.GetType().ToString(), ((IStructuralFeature)fAttribute).Type_.ObjectType.ToString()));
			}
		}
		/// <summary>
		/// Only the current-value slot at MemberContentIndex is nulled here.
		/// </summary>
		public override void FreeMemberContent(object[] ObjectContents)
		{
			ObjectContents[MemberContentIndex] = null;
		}
	}
}
