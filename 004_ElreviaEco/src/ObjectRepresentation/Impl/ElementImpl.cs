/*
 * Implements the in-memory element values that expressions and variables work with: primitive
 * values, object references, the null object, element and object collections, and lists of named
 * variables. ElementImplBase gives each element equality by value, a matching hash, a read-only
 * check and a publisher that setters and collection writes notify. CloneValue copies of
 * collections share one items list through ElementCollectionContentImpl until either side writes,
 * when WritableItems gives the writer its own copy. Object collections turn objects and object
 * providers into object instances before storing them, and the set kinds of collection skip an
 * item equal to one they already hold. The InternalsVisibleTo attribute opens these internal
 * classes to one further assembly.
 */
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Elrevia.Eco.Core")]
namespace Elrevia.Eco.ObjectRepresentation.Impl
{
	using System;
	using System.Collections;
	using Elrevia.Eco.Interfaces;
	using Elrevia.Eco.Services;
	using Elrevia.Eco.Subscription;
	using Elrevia.Eco.UmlRt;

	/// <summary>
	/// What the element implementations share: read-only checks, equality by value and
	/// subscriptions to the value.
	/// </summary>
	internal abstract class ElementImplBase : IElement
	{
		/// <summary>
		/// Subscribers to this element's value: SubscribeToValue adds to it, and Changed sends each
		/// of them this element with empty event args.
		/// </summary>
		private readonly Publisher m_Subscribers = new Publisher();

		public abstract ContentType ContentType { get; }
		public abstract IClassifier UmlType { get; }
		public abstract bool ReadOnly { get; }
		public abstract object AsObject { get; set; }
		public abstract IElement CloneValue(bool readOnly);

		/// <summary>
		/// Follows ReadOnly unless overridden; object collections declare it abstract, so their
		/// subclasses answer it on their own.
		/// </summary>
		public virtual bool Mutable
		{
			get { return !ReadOnly; }
		}

		public bool IsProperty
		{
			get { return false; }
		}

		/// <summary>
		/// A single value as a collection of its collection type: empty for no value, else
		/// holding this element.
		/// </summary>
		public virtual IElementCollection GetAsCollection()
		{
			// The result is read-only and typed by the collection type of UmlType. InternalAdd
			// fills it without the read-only check that Add would make. For example, a primitive
			// holding 5 gives a one-item collection, and one holding null gives an empty
			// collection.
			ElementCollectionImpl result = new ElementCollectionImpl(UmlType.CollectionType, null, true);
			if (AsObject != null)
				result.InternalAdd(this);
			return result;
		}

		public virtual bool IsEqual(IElement element)
		{
			// Compares values with object.Equals, so two distinct elements holding 3 are equal, as
			// are two elements holding null; a null element is never equal.
			return element != null && object.Equals(AsObject, element.AsObject);
		}

		public virtual int GetIsEqualHashCode()
		{
			object value = AsObject;
			// Kept in step with IsEqual: equal values give equal hashes, and a null value gives 0.
			return value == null ? 0 : value.GetHashCode();
		}

		public void Assign(IElement element)
		{
			// Only the value is copied, through the AsObject setter, so this element's read-only
			// check and change notice apply; a null element clears the value.
			AsObject = element == null ? null : element.AsObject;
		}

		public void SubscribeToValue(ISubscriber subscriber)
		{
			m_Subscribers.AddSubscription(subscriber);
		}

		protected void CheckWritable()
		{
			// Setters and collection writes call this first, so a read-only element throws before
			// anything has changed.
			if (ReadOnly)
				throw new InvalidOperationException(InterfacesStringRes.sElementIsReadOnly);
		}

		protected void Changed()
		{
			// Callers send this only after the new value is in place, so subscribers that read the
			// element see the new value.
			m_Subscribers.Send(this, EventArgs.Empty);
		}
	}

	/// <summary>
	/// A value of a primitive or enumeration type.
	/// </summary>
	internal class PrimitiveVariableImpl : ElementImplBase, IPrimitive, IVariable
	{
		private readonly IDataType m_DataType;
		/// <summary>
		/// The current value; SetInitialValue writes it without a read-only check and without a
		/// notice.
		/// </summary>
		private object m_Value;

		public PrimitiveVariableImpl(IDataType dataType)
		{
			m_DataType = dataType;
		}

		public override ContentType ContentType
		{
			get { return ContentType.Primitive; }
		}

		public override IClassifier UmlType
		{
			get { return m_DataType; }
		}

		public IDataType UmlDataType
		{
			get { return m_DataType; }
		}

		public IClassifier StaticUmlType
		{
			get { return m_DataType; }
		}

		public override bool ReadOnly
		{
			get { return false; }
		}

		public override object AsObject
		{
			get { return m_Value; }
			set
			{
				CheckWritable();
				// When the new value equals the old one by object.Equals, for example setting 4
				// over 4, nothing is stored and no notice is sent.
				if (!object.Equals(m_Value, value))
				{
					m_Value = value;
					Changed();
				}
			}
		}

		/// <summary>
		/// Lets constructors of read-only subclasses set the value that the AsObject setter would
		/// refuse.
		/// </summary>
		protected void SetInitialValue(object value)
		{
			m_Value = value;
		}

		public override IElement CloneValue(bool readOnly)
		{
			// A read-only copy is a PrimitiveConstantImpl. A writable copy gets the value straight
			// into its field, so no notice goes out; being a new element, it has no subscribers.
			if (readOnly)
				return new PrimitiveConstantImpl(m_DataType, m_Value);
			PrimitiveVariableImpl result = new PrimitiveVariableImpl(m_DataType);
			result.m_Value = m_Value;
			return result;
		}
	}

	/// <summary>
	/// A primitive whose value is fixed at construction; since ReadOnly is true, the inherited
	/// AsObject setter throws.
	/// </summary>
	internal sealed class PrimitiveConstantImpl : PrimitiveVariableImpl
	{
		public PrimitiveConstantImpl(IDataType dataType, object value) : base(dataType)
		{
			SetInitialValue(value);
		}

		public override bool ReadOnly
		{
			get { return true; }
		}
	}

	/// <summary>
	/// A variable that refers to one object of a class, or to none.
	/// </summary>
	internal sealed class ObjectRefVariableImpl : ElementImplBase, IObjectReference, IVariable
	{
		private readonly IClass m_UmlClass;
		/// <summary>
		/// The referenced instance, or null for no reference. The ObjectInstance setter also stores
		/// null for an instance whose AsObject is null.
		/// </summary>
		private IObjectInstance m_Instance;

		public ObjectRefVariableImpl(IClass umlClass)
		{
			m_UmlClass = umlClass;
		}

		public override ContentType ContentType
		{
			get { return ContentType.Object; }
		}

		public override IClassifier UmlType
		{
			// The dynamic type: the class of the referenced instance when there is one, else the
			// declared class, which StaticUmlType always gives.
			get { return m_Instance == null ? m_UmlClass : m_Instance.UmlType; }
		}

		public IClassifier StaticUmlType
		{
			get { return m_UmlClass; }
		}

		public IClass UmlClass
		{
			get { return m_UmlClass; }
		}

		public override bool ReadOnly
		{
			get { return false; }
		}

		public IObjectInstance ObjectInstance
		{
			get { return m_Instance; }
			set
			{
				CheckWritable();
				// An instance with no domain object, such as the null object, is stored as null,
				// so an empty reference has only one form.
				if (value != null && value.AsObject == null)
					value = null;
				// Compared by reference, so assigning the instance already held sends no notice.
				if (!object.ReferenceEquals(m_Instance, value))
				{
					m_Instance = value;
					Changed();
				}
			}
		}

		/// <summary>
		/// The domain object; a domain object is assigned through its IObjectProvider.
		/// </summary>
		public override object AsObject
		{
			get { return m_Instance == null ? null : m_Instance.AsObject; }
			set
			{
				// Accepts null, an IObject (its ObjectInstance is taken) or an IObjectProvider
				// (through AsIObject); any other value throws ArgumentTypeException. Every path
				// goes through ObjectInstance, so the read-only check and the notice apply.
				if (value == null)
					ObjectInstance = null;
				else if (value is IObject)
					ObjectInstance = ((IObject)value).ObjectInstance;
				else if (value is IObjectProvider)
					ObjectInstance = ((IObjectProvider)value).AsIObject().ObjectInstance;
				else
					throw new ArgumentTypeException(typeof(IObjectProvider));
			}
		}

		/// <summary>
		/// Delete and Properties need a real instance and read it through here, so on an empty
		/// reference they throw InvalidOperationException rather than a null reference error.
		/// </summary>
		private IObjectInstance EnsuredInstance
		{
			get
			{
				if (m_Instance == null)
					throw new InvalidOperationException(InterfacesStringRes.sObjectRefIsNull);
				return m_Instance;
			}
		}

		/// <summary>
		/// On an empty reference these queries answer null or false instead of throwing.
		/// </summary>
		public IEcoServiceProvider ServiceProvider
		{
			get { return m_Instance == null ? null : m_Instance.ServiceProvider; }
		}

		public bool Deleted
		{
			get { return m_Instance != null && m_Instance.Deleted; }
		}

		public bool IsDeletable
		{
			get { return m_Instance != null && m_Instance.IsDeletable; }
		}

		public INonDeletableReason NonDeletableReason
		{
			get { return m_Instance == null ? null : m_Instance.NonDeletableReason; }
		}

		public void Delete()
		{
			EnsuredInstance.Delete();
		}

		public IPropertyCollection Properties
		{
			get { return EnsuredInstance.Properties; }
		}

		public void Clear()
		{
			ObjectInstance = null;
		}

		public int Count
		{
			// 0 or 1, matching the number of items that GetAsList returns.
			get { return m_Instance == null ? 0 : 1; }
		}

		public IObjectList GetAsList()
		{
			// The list is made with no object factory and no initial value; InternalAdd puts the
			// instance in without a read-only check.
			ObjectCollectionConstantImpl result = new ObjectCollectionConstantImpl(null, m_UmlClass.CollectionType, null);
			if (m_Instance != null)
				result.InternalAdd(m_Instance);
			return result;
		}

		public override IElementCollection GetAsCollection()
		{
			return (IElementCollection)GetAsList();
		}

		public override bool IsEqual(IElement element)
		{
			// Two empty sides are equal, and an element whose AsObject is null, such as the null
			// object, counts as empty. One empty side against a non-empty side is unequal, so a
			// primitive holding 5 never equals this reference. Otherwise the two instances decide.
			IObject other = element as IObject;
			IObjectInstance otherInstance = other == null ? null : other.ObjectInstance;
			if (m_Instance == null || otherInstance == null)
				return m_Instance == null && (element == null || element.AsObject == null);
			return m_Instance.IsEqual(otherInstance);
		}

		public override int GetIsEqualHashCode()
		{
			// 0 for an empty reference, which matches the null object's inherited hash of its null
			// value.
			return m_Instance == null ? 0 : m_Instance.GetIsEqualHashCode();
		}

		/// <summary>
		/// A read-only copy is the referenced instance itself, not a new reference element.
		/// </summary>
		public override IElement CloneValue(bool readOnly)
		{
			// Read-only, an empty reference is the null object (an element whose AsObject is null).
			if (readOnly)
				return m_Instance ?? new ObjectNullImpl(m_UmlClass.EcoClassifier.TypeSystem);
			// A writable copy refers to the same instance; the field is set directly, so no notice
			// goes out.
			ObjectRefVariableImpl result = new ObjectRefVariableImpl(m_UmlClass);
			result.m_Instance = m_Instance;
			return result;
		}
	}

	/// <summary>
	/// The null object: no value, of the type system's null type, that cannot be changed.
	/// </summary>
	internal sealed class ObjectNullImpl : ElementImplBase, IObjectInstance
	{
		/// <summary>
		/// Gives the predefined null type that UmlClass answers.
		/// </summary>
		private readonly IEcoTypeSystem m_TypeSystem;

		public ObjectNullImpl(IEcoTypeSystem typeSystem)
		{
			m_TypeSystem = typeSystem;
		}

		public override ContentType ContentType
		{
			get { return ContentType.Object; }
		}

		public IClass UmlClass
		{
			get { return m_TypeSystem.PredefinedTypes.NullType; }
		}

		public override IClassifier UmlType
		{
			get { return UmlClass; }
		}

		public override bool ReadOnly
		{
			get { return true; }
		}

		public override object AsObject
		{
			get { return null; }
			// The setter only calls CheckWritable, which always throws here because ReadOnly is
			// true.
			set { CheckWritable(); }
		}

		public override IElement CloneValue(bool readOnly)
		{
			// The null object has nothing to copy, so every clone, read-only or not, is this same
			// instance.
			return this;
		}

		public override bool IsEqual(IElement element)
		{
			// Equal to a null element and to any element with a null value, an empty object
			// reference included.
			return element == null || element.AsObject == null;
		}

		/// <summary>
		/// Queries answer as for no object (null, false, 0 or an empty list). The members that need
		/// a real object, Delete, Properties and the Invoke overloads, throw
		/// InvalidOperationException.
		/// </summary>
		public IEcoServiceProvider ServiceProvider
		{
			get { return null; }
		}

		public bool Deleted
		{
			get { return false; }
		}

		public bool IsDeletable
		{
			get { return false; }
		}

		public INonDeletableReason NonDeletableReason
		{
			get { return null; }
		}

		public void Delete()
		{
			throw new InvalidOperationException(InterfacesStringRes.sObjectRefIsNull);
		}

		public IObjectInstance ObjectInstance
		{
			// The null object is its own instance, so callers going through IObject reach it
			// again.
			get { return this; }
		}

		public IPropertyCollection Properties
		{
			get { throw new InvalidOperationException(InterfacesStringRes.sObjectRefIsNull); }
		}

		/// <summary>
		/// There is nothing to clear, so unlike the AsObject setter this does not throw.
		/// </summary>
		public void Clear()
		{
		}

		public int Count
		{
			get { return 0; }
		}

		public IObjectList GetAsList()
		{
			return new ObjectCollectionConstantImpl(null, UmlClass.CollectionType, null);
		}

		public override IElementCollection GetAsCollection()
		{
			return (IElementCollection)GetAsList();
		}

		public IObjectStateMachine StateMachine
		{
			get { return null; }
		}

		public object Invoke(IMethod method, object[] parameters)
		{
			throw new InvalidOperationException(InterfacesStringRes.sObjectRefIsNull);
		}

		public object Invoke(string methodName, object[] parameters)
		{
			throw new InvalidOperationException(InterfacesStringRes.sObjectRefIsNull);
		}

		public object Invoke(IMethod method, IElement[] parameters)
		{
			throw new InvalidOperationException(InterfacesStringRes.sObjectRefIsNull);
		}

		public object InvokeQuery(IMethod method, IElement[] parameters, ISubscriber reevaluateSubscriber, ISubscriber resubscribeSubscriber)
		{
			throw new InvalidOperationException(InterfacesStringRes.sObjectRefIsNull);
		}
	}

	/// <summary>
	/// The items of a collection, shared between a collection and its copies until one of them
	/// changes it.
	/// </summary>
	internal sealed class ElementCollectionContentImpl
	{
		private readonly ArrayList m_Items;
		/// <summary>
		/// Set by Share and not reset. ElementCollectionImpl writes only through WritableItems,
		/// which takes a Copy of shared content first.
		/// </summary>
		private bool m_Shared;

		public ElementCollectionContentImpl()
		{
			m_Items = new ArrayList();
		}

		private ElementCollectionContentImpl(ArrayList items)
		{
			m_Items = items;
		}

		public ArrayList Items
		{
			get { return m_Items; }
		}

		public bool Shared
		{
			get { return m_Shared; }
		}

		public ElementCollectionContentImpl Share()
		{
			// Returns the same content, now marked shared, so the source and the new collection
			// hold one items list until either of them writes.
			m_Shared = true;
			return this;
		}

		public ElementCollectionContentImpl Copy()
		{
			// The new content is unshared and holds a shallow clone of the list: both lists refer
			// to the same element objects.
			return new ElementCollectionContentImpl((ArrayList)m_Items.Clone());
		}
	}

	/// <summary>
	/// A collection of elements. A set type (Set, OrderedSet) holds no element twice.
	/// </summary>
	internal class ElementCollectionImpl : ElementImplBase, IElementCollection, ICollectionContentImplProvider
	{
		private readonly ICollectionType m_CollectionType;
		private readonly bool m_ReadOnly;
		private ElementCollectionContentImpl m_Content;

		public ElementCollectionImpl(ICollectionType collectionType, object initialValue, bool readOnly)
		{
			// A null collection type is refused because UmlType, IsSet and ToElement all read it.
			if (collectionType == null)
				throw new ArgumentException(InterfacesStringRes.sMustBeACollectionType);
			m_CollectionType = collectionType;
			m_ReadOnly = readOnly;
			m_Content = new ElementCollectionContentImpl();
			// Initial items go through SetItems, so nulls are skipped and set kinds drop
			// duplicates; no notice is sent during construction.
			if (initialValue != null)
				SetItems(initialValue);
		}

		/// <summary>
		/// Used by CloneValue: the new collection shares the source's items through ShareContent,
		/// so cloning copies no list.
		/// </summary>
		protected ElementCollectionImpl(ICollectionType collectionType, ICollectionContentImplProvider source, bool readOnly)
		{
			m_CollectionType = collectionType;
			m_ReadOnly = readOnly;
			m_Content = source.ShareContent();
		}

		public ElementCollectionContentImpl GetContent()
		{
			return m_Content;
		}

		public ElementCollectionContentImpl ShareContent()
		{
			return m_Content.Share();
		}

		/// <summary>
		/// The items, copied first when they are shared, so that a change stays in this
		/// collection.
		/// </summary>
		protected ArrayList WritableItems
		{
			get
			{
				// Example: after CloneValue both collections point at one shared content. The
				// first Add on either swaps in its own unshared copy, leaving the other's items as
				// they were, and later writes to that copy do not copy again.
				if (m_Content.Shared)
					m_Content = m_Content.Copy();
				return m_Content.Items;
			}
		}

		/// <summary>
		/// Reads without copying; ObjectCollectionAutoremoveImpl overrides this to drop deleted
		/// objects first.
		/// </summary>
		protected virtual ArrayList Items
		{
			get { return m_Content.Items; }
		}

		public override ContentType ContentType
		{
			get { return ContentType.Collection; }
		}

		public override IClassifier UmlType
		{
			get { return m_CollectionType; }
		}

		public ICollectionType UmlCollectionType
		{
			get { return m_CollectionType; }
		}

		public override bool ReadOnly
		{
			get { return m_ReadOnly; }
		}

		private bool IsSet
		{
			// For these kinds, InternalAdd and Insert skip an item that equals, by IsEqual, one
			// already held.
			get { return m_CollectionType.Kind == CollectionTypeKind.Set || m_CollectionType.Kind == CollectionTypeKind.OrderedSet; }
		}

		/// <summary>
		/// The values of the items.
		/// </summary>
		public override object AsObject
		{
			get
			{
				// A new list of the item values on each read, so changing that list leaves the
				// collection as it was.
				ArrayList result = new ArrayList();
				foreach (IElement item in Items)
					result.Add(item.AsObject);
				return result;
			}
			set
			{
				// Clears first and then adds the items of value; one notice is sent after the
				// whole replacement, with no check that anything changed.
				CheckWritable();
				WritableItems.Clear();
				if (value != null)
					SetItems(value);
				Changed();
			}
		}

		private void SetItems(object values)
		{
			// Only an IEnumerable is accepted. Each non-null entry goes through ToElement and
			// InternalAdd, so set kinds drop duplicates.
			if (!(values is IEnumerable))
				throw new ArgumentException(InterfacesStringRes.sListIsNull);
			// A null is no item (a single attribute value comes as its value followed by a null).
			foreach (object value in (IEnumerable)values)
				if (value != null)
					InternalAdd(ToElement(value));
		}

		/// <summary>
		/// A value as an item of this collection.
		/// </summary>
		protected virtual IElement ToElement(object value)
		{
			// An IElement is stored as it is, not copied. A plain value is wrapped in a read-only
			// PrimitiveConstantImpl of the element type, which must be a data type; for example,
			// the number 7 becomes a constant holding 7.
			if (value is IElement)
				return (IElement)value;
			IClassifier elementType = m_CollectionType.ElementType;
			IDataType dataType = elementType as IDataType;
			if (dataType == null)
				throw new ArgumentException(InterfacesStringRes.sNoElementType);
			return new PrimitiveConstantImpl(dataType, value);
		}

		internal void InternalAdd(IElement element)
		{
			// Makes no read-only check and sends no notice: Add does both itself, and
			// GetAsCollection and GetAsList use this to fill read-only results.
			if (!IsSet || IndexOfItem(element) < 0)
				WritableItems.Add(element);
		}

		private int IndexOfItem(IElement element)
		{
			// A linear search by IsEqual, so items match by value, not by reference; each lookup
			// costs one comparison per item held.
			ArrayList items = Items;
			for (int i = 0; i < items.Count; i++)
				if (((IElement)items[i]).IsEqual(element))
					return i;
			return -1;
		}

		public IElement this[int index]
		{
			get { return (IElement)Items[index]; }
			set
			{
				CheckWritable();
				// The value goes through ToElement, so a plain value is wrapped; the notice
				// follows the write.
				WritableItems[index] = ToElement(value);
				Changed();
			}
		}

		public void Add(IElement value)
		{
			CheckWritable();
			// For a set kind, an item equal to one already held is not added, but the notice is
			// still sent.
			InternalAdd(ToElement(value));
			Changed();
		}

		public void Clear()
		{
			CheckWritable();
			WritableItems.Clear();
			Changed();
		}

		public bool Contains(IElement value)
		{
			return IndexOfItem(value) >= 0;
		}

		public int IndexOf(IElement value)
		{
			return IndexOfItem(value);
		}

		public void Insert(int index, IElement value)
		{
			CheckWritable();
			IElement element = ToElement(value);
			if (!IsSet || IndexOfItem(element) < 0)
				WritableItems.Insert(index, element);
			Changed();
		}

		public void Remove(IElement value)
		{
			CheckWritable();
			// Removes the first item equal by IsEqual. RemoveAt sends the notice, so nothing is
			// sent when no item matches.
			int index = IndexOfItem(value);
			if (index >= 0)
				RemoveAt(index);
		}

		public void RemoveAt(int index)
		{
			CheckWritable();
			WritableItems.RemoveAt(index);
			Changed();
		}

		public virtual bool SupportsAddNew
		{
			get { return false; }
		}

		public bool SupportsRemoveAt
		{
			get { return !ReadOnly; }
		}

		public virtual IElement AddNew()
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// The items are held in memory, so every range is there already.
		/// </summary>
		public void EnsureRange(int fromIndex, int toIndex)
		{
		}

		public override IElementCollection GetAsCollection()
		{
			// A collection is its own collection view, unlike the one-item wrapper that single
			// values give.
			return this;
		}

		public override bool IsEqual(IElement element)
		{
			// Compares item by item in order, so {1, 2} and {2, 1} are unequal even for a set
			// kind; the type and kind of the other collection are not compared.
			IElementCollection other = element as IElementCollection;
			if (other == null || other.Count != Count)
				return false;
			for (int i = 0; i < Count; i++)
				if (!this[i].IsEqual(other[i]))
					return false;
			return true;
		}

		public override int GetIsEqualHashCode()
		{
			// Starts from Count and folds in each item's hash after multiplying by 31. For two
			// items hashing 1 and 2: 2*31+1 = 63, then 63*31+2 = 1955. Order counts, as it does in
			// IsEqual.
			int result = Count;
			foreach (IElement item in Items)
				result = result * 31 + item.GetIsEqualHashCode();
			return result;
		}

		public override IElement CloneValue(bool readOnly)
		{
			// The clone shares this collection's items through the protected constructor until
			// either side writes.
			return new ElementCollectionImpl(m_CollectionType, this, readOnly);
		}

		public int Count
		{
			get { return Items.Count; }
		}

		public bool IsSynchronized
		{
			get { return false; }
		}

		public object SyncRoot
		{
			get { return this; }
		}

		public void CopyTo(Array array, int index)
		{
			Items.CopyTo(array, index);
		}

		public IEnumerator GetEnumerator()
		{
			return Items.GetEnumerator();
		}
	}

	internal sealed class ElementCollectionVariableImpl : ElementCollectionImpl
	{
		/// <summary>
		/// Without the cast, null would bind to the protected constructor that takes an
		/// ICollectionContentImplProvider, the more specific type, which calls ShareContent on its
		/// argument.
		/// </summary>
		public ElementCollectionVariableImpl(ICollectionType collectionType) : base(collectionType, (object)null, false)
		{
		}

		public ElementCollectionVariableImpl(ICollectionType collectionType, object initialValue) : base(collectionType, initialValue, false)
		{
		}
	}

	internal sealed class ElementCollectionConstantImpl : ElementCollectionImpl
	{
		public ElementCollectionConstantImpl(ICollectionType collectionType, object initialValue) : base(collectionType, initialValue, true)
		{
		}
	}

	/// <summary>
	/// A collection of objects: a list of object instances of one class. New objects are made
	/// through the object factory service.
	/// </summary>
	internal abstract class ObjectCollectionImpl : ElementCollectionImpl, IObjectList
	{
		private readonly IObjectFactoryService m_ObjectFactoryService;

		/// <summary>
		/// Passes false as read-only to the base, but ReadOnly is abstract here, so derived classes
		/// decide whether writes are allowed.
		/// </summary>
		protected ObjectCollectionImpl(IObjectFactoryService objectFactoryService, ICollectionType umlCollectionType, object initialValue)
			: base(umlCollectionType, initialValue, false)
		{
			m_ObjectFactoryService = objectFactoryService;
		}

		/// <summary>
		/// Shares the items of the given collection through the base's sharing constructor.
		/// </summary>
		protected ObjectCollectionImpl(IObjectFactoryService objectFactoryService, ObjectCollectionImpl value)
			: base(value.UmlCollectionType, value, false)
		{
			m_ObjectFactoryService = objectFactoryService;
		}

		public abstract override bool ReadOnly { get; }
		public abstract override bool Mutable { get; }
		public abstract override bool SupportsAddNew { get; }
		public abstract bool RemoveDeletedObjects { get; set; }

		protected IObjectFactoryService ObjectFactoryService
		{
			get { return m_ObjectFactoryService; }
		}

		public override ContentType ContentType
		{
			get { return ContentType.ObjectList; }
		}

		public IClass UmlClass
		{
			// Null when the element type is not a class, because the as cast gives null.
			get { return UmlCollectionType.ElementType as IClass; }
		}

		/// <summary>
		/// Objects, domain objects (through IObjectProvider) or their elements become object
		/// instances.
		/// </summary>
		protected override IElement ToElement(object value)
		{
			// Unlike the base, plain values are refused. An IObject or IObjectProvider is stored
			// as its ObjectInstance, so IndexOfItem compares instances.
			if (value is IObject)
				return ((IObject)value).ObjectInstance;
			if (value is IObjectProvider)
				return ((IObjectProvider)value).AsIObject().ObjectInstance;
			throw new ArgumentTypeException(typeof(IObjectProvider));
		}

		IObjectInstance IObjectList.this[int index]
		{
			// The cast holds for items put in through ToElement, which makes each one an
			// IObjectInstance.
			get { return (IObjectInstance)this[index]; }
			set { this[index] = value; }
		}

		/// <summary>
		/// These overloads hand the IObject to the base members, where ToElement turns it into its
		/// instance.
		/// </summary>
		public void Add(IObject value)
		{
			base.Add(value);
		}

		public bool Contains(IObject value)
		{
			return base.Contains(value);
		}

		public int IndexOf(IObject value)
		{
			return base.IndexOf(value);
		}

		public void Insert(int index, IObject value)
		{
			base.Insert(index, value);
		}

		public void Remove(IObject value)
		{
			base.Remove(value);
		}

		public override IElement AddNew()
		{
			// The new object comes from the factory service, so a collection made with a null
			// factory must not answer SupportsAddNew with true. Add then applies the usual
			// read-only check and sends the notice.
			if (!SupportsAddNew)
				throw new NotSupportedException();
			IObjectInstance result = m_ObjectFactoryService.CreateNewObject(UmlClass);
			Add(result);
			return result;
		}

		/// <summary>
		/// The objects are held in memory; their members are fetched when read.
		/// </summary>
		public void EnsureRelatedObjects(string memberName)
		{
		}

		public IObjectList GetAsList()
		{
			return this;
		}
	}

	/// <summary>
	/// An object collection that, when RemoveDeletedObjects is set, leaves out the objects that
	/// have been deleted.
	/// </summary>
	internal abstract class ObjectCollectionAutoremoveImpl : ObjectCollectionImpl
	{
		private bool m_RemoveDeletedObjects;

		protected ObjectCollectionAutoremoveImpl(IObjectFactoryService objectFactoryService, ICollectionType umlCollectionType, object initialValue)
			: base(objectFactoryService, umlCollectionType, initialValue)
		{
		}

		protected ObjectCollectionAutoremoveImpl(IObjectFactoryService objectFactoryService, ObjectCollectionImpl value)
			: base(objectFactoryService, value)
		{
		}

		public override bool RemoveDeletedObjects
		{
			get { return m_RemoveDeletedObjects; }
			set { m_RemoveDeletedObjects = value; }
		}

		protected override ArrayList Items
		{
			get
			{
				// Walks from the end so that a removal does not shift the indexes still to visit;
				// for [a, b deleted, c] it keeps c, removes b and then keeps a. WritableItems may
				// swap in a copy of shared items, so items is read again after each removal. These
				// removals send no notice.
				if (m_RemoveDeletedObjects)
				{
					ArrayList items = base.Items;
					for (int i = items.Count - 1; i >= 0; i--)
						if (((IObject)items[i]).Deleted)
						{
							WritableItems.RemoveAt(i);
							items = base.Items;
						}
				}
				return base.Items;
			}
		}

		public override IElement CloneValue(bool readOnly)
		{
			// Both copies are object collections sharing this collection's items, where the base
			// would make a plain ElementCollectionImpl.
			if (readOnly)
				return new ObjectCollectionConstantImpl(ObjectFactoryService, this);
			return new ObjectCollectionVariableImpl(ObjectFactoryService, this);
		}
	}

	/// <summary>
	/// A named variable of a variable list.
	/// </summary>
	internal sealed class ExternalVariableImpl : IExternalVariable
	{
		private readonly string m_Name;
		private readonly IElement m_Element;
		/// <summary>
		/// The declared type, which can differ from the element's UmlType, for example for an
		/// object reference holding an instance of a subclass.
		/// </summary>
		private readonly IClassifier m_StaticUmlType;

		public ExternalVariableImpl(string name, IElement element, IClassifier staticUmlType)
		{
			m_Name = name;
			m_Element = element;
			m_StaticUmlType = staticUmlType;
		}

		public string Name
		{
			get { return m_Name; }
		}

		public IElement Element
		{
			get { return m_Element; }
		}

		public IClassifier StaticUmlType
		{
			get { return m_StaticUmlType; }
		}

		public void Subscribe(ISubscriber subscriber)
		{
			// The subscriber hears of changes to the element's value, not of the variable being
			// added to or removed from a list.
			m_Element.SubscribeToValue(subscriber);
		}
	}

	/// <summary>
	/// Named variables for expressions, in the order they were added; subscribers hear of
	/// variables added and removed.
	/// </summary>
	internal class VariableListImpl : IModifiableVariableList
	{
		private readonly IVariableFactoryService m_VariableFactory;
		private readonly ArrayList m_Variables = new ArrayList();
		private readonly Publisher m_Subscribers = new Publisher();

		public VariableListImpl(IVariableFactoryService variableFactory)
		{
			m_VariableFactory = variableFactory;
		}

		public int Count
		{
			get { return m_Variables.Count; }
		}

		public IExternalVariable this[int index]
		{
			get { return (IExternalVariable)m_Variables[index]; }
		}

		public IExternalVariable this[string name]
		{
			get
			{
				// A case-insensitive ordinal match that returns the first variable with the name,
				// or null when none matches; with variables named x and X, the one added first is
				// found.
				foreach (IExternalVariable variable in m_Variables)
					if (string.Compare(variable.Name, name, StringComparison.OrdinalIgnoreCase) == 0)
						return variable;
				return null;
			}
		}

		public void Subscribe(ISubscriber subscriber)
		{
			m_Subscribers.AddSubscription(subscriber);
		}

		public IEnumerator GetEnumerator()
		{
			return m_Variables.GetEnumerator();
		}

		private void Add(IExternalVariable variable)
		{
			m_Variables.Add(variable);
			// Subscribers are told after the variable is in the list; the notice says nothing
			// about which variable changed.
			m_Subscribers.Send(this, EventArgs.Empty);
		}

		public void Add(string name, IElement element)
		{
			IVariable variable = element as IVariable;
			// The declared type is StaticUmlType when the element is an IVariable, else its
			// current UmlType.
			Add(new ExternalVariableImpl(name, element, variable != null ? variable.StaticUmlType : element.UmlType));
		}

		public void Add(string name, IClassifier umlType)
		{
			// The factory makes a new variable of umlType, which is also the declared type.
			Add(new ExternalVariableImpl(name, m_VariableFactory.CreateVariable(umlType), umlType));
		}

		public void Add(string name, Type t)
		{
			IElement element = m_VariableFactory.CreateVariable(t);
			Add(new ExternalVariableImpl(name, element, element.UmlType));
		}

		public void AddConstant(string name, object value)
		{
			IElement element = m_VariableFactory.CreateConstant(value);
			Add(new ExternalVariableImpl(name, element, element.UmlType));
		}

		public void Remove(string name)
		{
			// Uses the name lookup of the indexer; an unknown name is ignored and no notice is
			// sent.
			IExternalVariable variable = this[name];
			if (variable != null)
			{
				m_Variables.Remove(variable);
				m_Subscribers.Send(this, EventArgs.Empty);
			}
		}

		public void RemoveAt(int i)
		{
			// An index out of range throws from the ArrayList before any notice is sent.
			m_Variables.RemoveAt(i);
			m_Subscribers.Send(this, EventArgs.Empty);
		}
	}

	/// <summary>
	/// The variable list without variables.
	/// </summary>
	internal sealed class EmptyVariableListImpl : IExternalVariableList
	{
		/// <summary>
		/// The only instance, since the constructor is private; an empty list has no state, so one
		/// is enough.
		/// </summary>
		public static readonly EmptyVariableListImpl Empty = new EmptyVariableListImpl();

		private EmptyVariableListImpl()
		{
		}

		public int Count
		{
			get { return 0; }
		}

		public IExternalVariable this[int index]
		{
			// Every index is out of range in a list with no variables.
			get { throw new ArgumentOutOfRangeException("index"); }
		}

		public IExternalVariable this[string name]
		{
			get { return null; }
		}

		/// <summary>
		/// The list never changes, so the subscriber is not kept.
		/// </summary>
		public void Subscribe(ISubscriber subscriber)
		{
		}

		public IEnumerator GetEnumerator()
		{
			return new object[0].GetEnumerator();
		}
	}
}

namespace Elrevia.Eco.ObjectRepresentation
{
	using System;
	using Elrevia.Eco.Interfaces;

	/// <summary>
	/// A value is not of the type that is needed.
	/// </summary>
	[Serializable]
	public class ArgumentTypeException : ArgumentException
	{
		/// <summary>
		/// The message names only the expected type; the other constructor also names the actual
		/// type.
		/// </summary>
		public ArgumentTypeException(Type expected) : base(InterfacesStringRes.sArgumentIsNotA(expected))
		{
		}

		public ArgumentTypeException(Type actual, Type expected) : base(InterfacesStringRes.sTypeMismatch(actual, expected))
		{
		}
	}
}
