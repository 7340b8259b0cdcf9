/*
 * Presents a multi-valued object member of a cached object as an object list and an element
 * collection. Each list operation reads the member's current value through get_AsObject and treats
 * it as an IList of frontend objects. Incoming elements are unwrapped through their AsObject, and
 * outgoing items are turned back into locators through the policy's GetLocatorFromFrontendObject.
 * The explicit interface members forward to the public get_/set_ methods, so IObjectList,
 * IElementCollection, ICollection and IObjectContainer share one implementation. EnsureRange and
 * EnsureRelatedObjects gather locators for a span of indices and pass them to the persistence
 * handler in one fetch call.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Eco.Cache;
using Elrevia.Eco.Internal.Units;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Subscription;
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.Internal
{
	/// <summary>
	/// A Locator that can adapt a list of objects according to the IObjectList
	/// interface.
	/// </summary>
	[TUnitName("Elrevia.Eco.Internal.ObjectListPropertyAdapter")]
	public partial class TBoldObjectListPropertyAdapter : TBoldMemberPropertyAdapter, IObjectList, IElementCollection
	{
		static TBoldObjectListPropertyAdapter()
		{
			RuntimeHelpers.RunClassConstructor(typeof(ObjectListPropertyAdapter).TypeHandle);
		}
		public TBoldObjectListPropertyAdapter(Locator Locator, IStructuralFeature RtInfo)
			: base(Locator, RtInfo)
		{
		}
		[ComVisible(false), CLSCompliant(false)]
		public class ObjectListAdapterFactory : MemberPropertyAdapterClass
		{
			/// <summary>
			/// Makes TBoldObjectListPropertyAdapter the type this factory produces, with
			/// MemberPropertyAdapterClass.MemberClassInstance as its class parent.
			/// </summary>
			public ObjectListAdapterFactory()
			{
				FInstanceTypeHandle = typeof(TBoldObjectListPropertyAdapter).TypeHandle;
				FClassParent = MemberPropertyAdapterClass.MemberClassInstance;
			}
			public static ObjectListAdapterFactory sharedInstance = new ObjectListAdapterFactory();
			static ObjectListAdapterFactory()
			{
				RuntimeHelpers.RunClassConstructor(typeof(TBoldObjectListPropertyAdapter).TypeHandle);
			}
			public override object CreateInstance(global::Elrevia.Eco.Cache.Locator Locator, global::Elrevia.Eco.UmlRt.IStructuralFeature RtInfo)
			{
				object a = new TBoldObjectListPropertyAdapter(Locator, RtInfo);
				return a;
			}
		}
		/// <summary>
		/// Enumeration goes through the IElementCollection view of this adapter rather than
		/// straight over the underlying list.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			IEnumerator a = new ElementCollectionEnumerator((IElementCollection)this);
			return a;
		}
		int global::Elrevia.Eco.ObjectRepresentation.IObjectContainer.Count { get { return get_Count(); } }
		int ICollection.Count { get { return get_Count(); } }
		bool ICollection.IsSynchronized { get { return get_IsSynchronized(); } }
		object ICollection.SyncRoot { get { return get_SyncRoot(); } }
		bool IElementCollection.SupportsAddNew { get { return get_SupportsAddNew(); } }
		bool IElementCollection.SupportsRemoveAt { get { return get_SupportsRemoveAt(); } }
		public int get_Count()
		{
			int a = ((ICollection)fAdaptedList()).Count;
			return a;
		}
		public bool get_IsSynchronized()
		{
			bool a = false;
			return a;
		}
		/// <summary>
		/// Returns the adapted list itself, which is the same object get_AsObject returns, so
		/// locking on it locks the member value.
		/// </summary>
		public object get_SyncRoot()
		{
			object a = fAdaptedList();
			return a;
		}
		/// <summary>
		/// Writes items as locators through get_Item, not as raw frontend objects. With Count 3 and
		/// index 5 it fills array_[5], [6] and [7]. An empty list writes nothing, because c starts
		/// at -1 and the guard fails.
		/// </summary>
		public void CopyTo(Array array_, int index)
		{
			int c = get_Count() - 1;
			int d = 0;
			if (c >= d)
			{
				c++;
				do
				{
					array_.SetValue(get_Item(d), index + d);
					d++;
				}
				while(d != c);
			}
		}
		/// <summary>
		/// A read-only clone is a constant built from the current value. A writable clone is a new
		/// variable of the same collection type whose AsObject is then set to the current value.
		/// </summary>
		public override IElement CloneValue(bool ReadOnly)
		{
			global::Elrevia.Eco.ObjectRepresentation.IElement a;
			if (ReadOnly)
			{
				a = FrontsidePolicy.VariableFactory.CreateConstant((IClassifier)get_UMLCollectionType(), get_AsObject());
			}
			else
			{
				a = FrontsidePolicy.VariableFactory.CreateVariable((IClassifier)get_UMLCollectionType());
				a.AsObject = get_AsObject();
			}
			return a;
		}
		ContentType global::Elrevia.Eco.ObjectRepresentation.IElement.ContentType { get { return get_ContentType(); } }
		public override ContentType get_ContentType()
		{
			ContentType a = ContentType.Collection;
			return a;
		}
		public override IElementCollection GetAsCollection()
		{
			IObjectList a = ((IObjectList)(this));
			return (IElementCollection)a;
		}
		public override bool IsEqual(IElement Element)
		{
			throw new NotSupportedException();
		}
		/// <summary>
		/// XOR of each item's own equality hash, so order does not matter: [A, B] and [B, A] hash
		/// the same. Two items with equal hashes cancel each other out, and an empty list gives 0.
		/// </summary>
		public override int GetIsEqualHashCode()
		{
			int a;
			int b;
			int c = 0;
			int d = 0;
			a = get_Count() - 1;
			b = d;
			if (a >= b)
			{
				a++;
				do
				{
					c = c ^ ((IElement)get_Item(b)).GetIsEqualHashCode();
					b++;
				}
				while(b != a);
			}
			return c;
		}
		public override void Assign(IElement Element)
		{
		}
		public override IClassifier get_UMLType()
		{
			IClassifier a = get_UMLCollectionType();
			return a;
		}
		/// <summary>
		/// The collection's element type is cast to IClass, so an element type that is not a class
		/// throws here. AddNew relies on this to pick the class of the new object.
		/// </summary>
		IClass IObjectContainer.UmlClass
		{
			get
			{
				IClass a = (IClass)get_UMLCollectionType().ElementType;
				return a;
			}
		}
		public void Clear()
		{
			fAdaptedList().Clear();
		}
		void IObjectContainer.Clear()
		{
			Clear();
		}
		void IElementCollection.Clear()
		{
			Clear();
		}
		public IObjectList GetAsList()
		{
			IObjectList a = this;
			return a;
		}
		IObjectInstance global::Elrevia.Eco.ObjectRepresentation.IObjectList.this[int index] { get { return get_Item(index); } set { set_Item(index, value); } }
		/// <summary>
		/// Reads the raw frontend object at index and maps it back to its locator. Index errors
		/// come from the underlying IList.
		/// </summary>
		public IObjectInstance get_Item(int index)
		{
			IObjectInstance a = fBoldObjectLocator.Policy.GetLocatorFromFrontendObject(fAdaptedList()[index]);
			return a;
		}
		/// <summary>
		/// Stores the frontend form of the value, which is the same kind of entry get_Item converts
		/// back into a locator.
		/// </summary>
		public void set_Item(int index, IObjectInstance Value)
		{
			fAdaptedList()[index] = ((IElement)(Value)).AsObject;
		}
		bool global::Elrevia.Eco.ObjectRepresentation.IObjectList.RemoveDeletedObjects { get { return get_RemoveDeletedObjects(); } set { set_RemoveDeletedObjects(value); } }
		public bool get_RemoveDeletedObjects()
		{
			bool a = true;
			return a;
		}
		/// <summary>
		/// The adapter always removes deleted objects. Setting true does nothing, and setting false
		/// throws InvalidOperationException.
		/// </summary>
		public void set_RemoveDeletedObjects(bool value)
		{
			if (!value)
			{
				throw new InvalidOperationException();
			}
		}
		/// <summary>
		/// The IObject overloads unwrap their argument through IElement.AsObject, so the list is
		/// searched and changed by frontend object rather than by locator.
		/// </summary>
		public void Add(IObject value)
		{
			fAdaptedList().Add(((IElement)(value)).AsObject);
		}
		public bool Contains(IObject value)
		{
			bool a = fAdaptedList().Contains(((IElement)(value)).AsObject);
			return a;
		}
		public int IndexOf(IObject value)
		{
			int a = fAdaptedList().IndexOf(((IElement)(value)).AsObject);
			return a;
		}
		public void Insert(int index, IObject value)
		{
			fAdaptedList().Insert(index, ((IElement)(value)).AsObject);
		}
		public void Remove(IObject value)
		{
			fAdaptedList().Remove(((IElement)(value)).AsObject);
		}
		public void RemoveAt(int index)
		{
			fAdaptedList().RemoveAt(index);
		}
		void IElementCollection.RemoveAt(int index)
		{
			RemoveAt(index);
		}
		void IObjectList.RemoveAt(int index)
		{
			RemoveAt(index);
		}
		/// <summary>
		/// Fetches the links named MemberName, together with the linked objects, for every item in
		/// one call. An empty list makes no call.
		/// </summary>
		public void EnsureRelatedObjects(string MemberName)
		{
			int count = get_Count();
			if (count > 0)
			{
				global::Elrevia.Eco.Cache.Locator[] a = GetLocatorArray(0, count - 1);
				fBoldObjectLocator.Policy.PersistenceHandler.FetchLinksWithObjects(a, MemberName);
			}
		}
		bool global::Elrevia.Eco.ObjectRepresentation.IObjectList.SupportsAddNew { get { return get_SupportsAddNew(); } }
		/// <summary>
		/// AddNew needs a concrete element class, so an abstract element type or a read-only member
		/// reports false.
		/// </summary>
		public bool get_SupportsAddNew()
		{
			bool a;
			if (get_ReadOnly() || get_UMLCollectionType().ElementType.EcoClassifier.IsAbstract)
			{
				a = false;
			}
			else
			{
				a = true;
			}
			return a;
		}
		bool global::Elrevia.Eco.ObjectRepresentation.IObjectList.SupportsRemoveAt { get { return get_SupportsRemoveAt(); } }
		public bool get_SupportsRemoveAt()
		{
			bool a = (!get_ReadOnly());
			return a;
		}
		/// <summary>
		/// Creates the object through the policy with the collection's element class, then appends
		/// it with Add, so the new object ends up last.
		/// </summary>
		public IElement AddNew()
		{
			global::Elrevia.Eco.ObjectRepresentation.IElement a;
			IObject obj_ = fBoldObjectLocator.Policy.CreateNewObject(((IObjectContainer)this).UmlClass);
			Add(obj_);
			a = obj_;
			return a;
		}
		IElement IElementCollection.AddNew()
		{
			return AddNew();
		}
		IElement IObjectList.AddNew()
		{
			return AddNew();
		}
		/// <summary>
		/// The setter rejects non-object elements through AssertIsIObject, then stores the object's
		/// ObjectInstance.
		/// </summary>
		IElement IElementCollection.this[int index]
		{
			get
			{
				IElement a;
				IObject obj_ = get_Item(index);
				a = obj_;
				return a;
			}
			set
			{
				AssertIsIObject(value);
				set_Item(index, ((IObject)(value)).ObjectInstance);
			}
		}
		public void IElementCollection_Add(IElement value)
		{
			AssertIsIObject(value);
			Add((IObject)(value));
		}
		void IElementCollection.Add(IElement value)
		{
			IElementCollection_Add(value);
		}
		/// <summary>
		/// Null or non-object elements give false instead of throwing, unlike Add and Insert, which
		/// go through AssertIsIObject.
		/// </summary>
		public bool IElementCollection_Contains(IElement value)
		{
			bool a;
			if (object.ReferenceEquals(value, null) || (value).ContentType != ContentType.Object || !Contains((IObject)(value)))
			{
				a = false;
			}
			else
			{
				a = true;
			}
			return a;
		}
		bool IElementCollection.Contains(IElement value)
		{
			return IElementCollection_Contains(value);
		}
		/// <summary>
		/// Screens elements the same way as IElementCollection_Contains, returning -1 for null or
		/// non-object elements.
		/// </summary>
		public int IElementCollection_IndexOf(IElement value)
		{
			int a;
			if (object.ReferenceEquals(value, null) == false && (value).ContentType == ContentType.Object)
			{
				a = IndexOf((IObject)(value));
			}
			else
			{
				a = -1;
			}
			return a;
		}
		int IElementCollection.IndexOf(IElement value)
		{
			return IElementCollection_IndexOf(value);
		}
		public void IElementCollection_Insert(int index, IElement value)
		{
			AssertIsIObject(value);
			Insert(index, (IObject)(value));
		}
		void IElementCollection.Insert(int index, IElement value)
		{
			IElementCollection_Insert(index, value);
		}
		/// <summary>
		/// Null or non-object elements are ignored without an error.
		/// </summary>
		public void IElementCollection_Remove(IElement value)
		{
			if (!object.ReferenceEquals(value, null) && (value).ContentType == ContentType.Object)
			{
				Remove((IObject)(value));
			}
		}
		void IElementCollection.Remove(IElement value)
		{
			IElementCollection_Remove(value);
		}
		ICollectionType IElementCollection.UmlCollectionType
		{
			get
			{
				ICollectionType a = fRtInfo.Type_.CollectionType;
				return a;
			}
		}
		/// <summary>
		/// Both bounds are inclusive: EnsureRange(2, 4) fetches the locators at indices 2, 3 and 4.
		/// </summary>
		public void EnsureRange(int FromIndex, int ToIndex)
		{
			Locator[] a = GetLocatorArray(FromIndex, ToIndex);
			fBoldObjectLocator.Policy.PersistenceHandler.Fetch(a);
		}
		private IList fAdaptedList()
		{
			IList a = (IList)get_AsObject();
			return a;
		}
		/// <summary>
		/// Only elements whose ContentType is Object pass; any other element throws
		/// ArgumentException with the shared not-an-object message.
		/// </summary>
		private void AssertIsIObject(IElement Value)
		{
			if (Value.ContentType != ContentType.Object)
			{
				throw new ArgumentException(BORepresentationConst.sElementNotObject);
			}
		}
		/// <summary>
		/// The result length is ToIndex - FromIndex + 1, floored at 0, so a ToIndex below FromIndex
		/// gives an empty array and the fill loop does not run.
		/// </summary>
		private Locator[] GetLocatorArray(int FromIndex, int ToIndex)
		{
			int i;
			int c;
			MemberFrontsidePolicy e;
			// Elrevia.Eco.Cache.Locator[] type initial value.
			Locator[] f = default;
			Locator[] m = f;
			IList list_;
			int j = ToIndex - FromIndex + 1;
			Locator[] k = m;
			int p = j;
			if (j < 0)
			{
				p = 0;
			}
			Locator[] q = new Locator[p];
			Locator[] l = q;
			if (j > 0 && k != null)
			{
				int n;
				if ((n = k.Length) > j)
				{
					n = j;
				}
				if (n > 0)
				{
					Array.Copy(k, l, n);
				}
			}
			f = q;
			// The list is read again through the class frontside member policy for this feature,
			// found by its index in all structural features, rather than through fAdaptedList.
			e = fBoldObjectLocator.GetClassFrontsidePolicy().GetMemberPolicy(fRtInfo.EcoStructuralFeature.IndexInAllStructuralFeatures);
			list_ = (IList)e.RetrieveMemberValue(fBoldObjectLocator);
			int v = FromIndex;
			c = ToIndex;
			i = v;
			if (c >= i)
			{
				c++;
				do
				{
					// Item i goes to slot i - FromIndex. For example, FromIndex 2 and ToIndex 4
					// fill slots 0 to 2 from list items 2 to 4.
					f[i - FromIndex] = fBoldObjectLocator.Policy.GetLocatorFromFrontendObject(list_[i]);
					i++;
				}
				while(i != c);
			}
			return f;
		}
		public void SubscribeToValue(ISubscriber subscriber)
		{
			base.SubscribeToValue(subscriber);
		}
		bool global::Elrevia.Eco.ObjectRepresentation.IElement.Mutable { get { return get_Mutable(); } }
		public bool get_Mutable()
		{
			bool a = base.get_Mutable();
			return a;
		}
		bool global::Elrevia.Eco.ObjectRepresentation.IElement.ReadOnly { get { return get_ReadOnly(); } }
		public bool get_ReadOnly()
		{
			bool a = base.get_ReadOnly();
			return a;
		}
		bool global::Elrevia.Eco.ObjectRepresentation.IElement.IsProperty { get { return get_IsProperty(); } }
		public bool get_IsProperty()
		{
			bool a = base.get_IsProperty();
			return a;
		}
		object global::Elrevia.Eco.ObjectRepresentation.IElement.AsObject { get { return get_AsObject(); } set { set_AsObject(value); } }
		public override object get_AsObject()
		{
			object a = base.get_AsObject();
			return a;
		}
		public override void set_AsObject(object value)
		{
			base.set_AsObject(value);
		}
	}
}
