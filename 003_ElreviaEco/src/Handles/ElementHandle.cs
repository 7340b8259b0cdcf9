namespace Elrevia.Eco.Handles
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using Elrevia.Eco.ObjectRepresentation;
	using Elrevia.Eco.Services;
	using Elrevia.Eco.Subscription;
	using Elrevia.Eco.UmlRt;

	/// <summary>
	/// Receives the changes the handle subscribed to; once the handle has subscribed anew, the
	/// subscriber is dropped, so a stale subscription no longer reaches the handle.
	/// </summary>
	internal sealed class HandleSubscriber : ISubscriber
	{
		private ElementHandle m_Handle;

		public HandleSubscriber(ElementHandle handle)
		{
			m_Handle = handle;
		}

		public void Kill()
		{
			m_Handle = null;
		}

		public bool Receive(object sender, EventArgs e)
		{
			if (m_Handle == null)
				return false;
			m_Handle.MarkSubscriptionOutOfDate();
			return true;
		}

		public bool IsAlive()
		{
			return m_Handle != null;
		}
	}

	/// <summary>
	/// A component that holds an element of the ecospace and shows it to data binding: as a list
	/// of rendered tuples, one per element of the value, with the handle's columns as properties.
	/// The value is derived when first read after a change it subscribed to.
	/// </summary>
	[ToolboxItem(false)]
	public abstract class ElementHandle : Component, IBindingList, ITypedList, IStaticContext, IEcoServiceProvider, ITupleRenderingContext, INotifyOnIdle
	{
		private IElement m_Element;
		private bool m_SubscriptionValid;
		private HandleSubscriber m_Subscriber;
		private readonly ArrayList m_ElementSubscribers = new ArrayList();
		private readonly ColumnCollection m_Columns;
		private readonly NestingCollection m_Nestings = new NestingCollection();
		private bool m_AddDefaultProperties = true;
		private bool m_AddDefaultNestings = true;
		private MemberVisibility m_MemberVisibility = MemberVisibility.PublicOnly;
		private OclVariables m_Variables;
		private RenderedTupleDescriptor m_Descriptor;
		private IClassifier m_DescriptorType;
		private ArrayList m_BindingList;
		private bool m_BindingListQueued;
		private bool m_ResetPending;
		private bool m_ResetFromEmpty;
		private bool m_Enabled = true;

		/// <summary>
		/// Raised for each value of an event-derived column.
		/// </summary>
		public event DeriveEventHandler DeriveValue;
		/// <summary>
		/// Raised when a value is written to an event-derived column.
		/// </summary>
		public event DeriveEventHandler ReverseDeriveValue;
		public event ListChangedEventHandler ListChanged;

		protected ElementHandle()
		{
			m_Columns = new ColumnCollection(this);
		}

		/// <summary>
		/// Brings the lists of all handles of this thread up to date; WinFormDequeuer calls it when
		/// the application is idle.
		/// </summary>
		public static void EnsureAllBindingLists()
		{
			DisplayQueue.DisplayAll();
		}

		#region Value

		/// <summary>
		/// The value, derived anew if a change was received since it was last derived.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IElement Element
		{
			get
			{
				// A change received while deriving (the links it fetched) derives it again, so it keeps a subscription.
				while (!m_SubscriptionValid && !DesignMode)
				{
					m_SubscriptionValid = true;
					if (m_Subscriber != null)
						m_Subscriber.Kill();
					m_Subscriber = new HandleSubscriber(this);
					try
					{
						DeriveAndSubscribe(m_Subscriber, m_Subscriber);
					}
					catch
					{
						// A value that could not be derived is derived again when next read.
						m_SubscriptionValid = false;
						throw;
					}
				}
				return m_Element;
			}
		}

		protected IElement InternalElement
		{
			get { return m_Element; }
			set { m_Element = value; }
		}

		/// <summary>
		/// Sets InternalElement from the handle's sources and subscribes both subscribers to
		/// what the value depends on.
		/// </summary>
		protected abstract void DeriveAndSubscribe(ISubscriber valueChangeSubscriber, ISubscriber resubscribeSubscriber);

		public abstract bool Active { get; }

		/// <summary>
		/// A disabled handle, and every handle rooted in it, has no value.
		/// </summary>
		[DefaultValue(true)]
		public bool Enabled
		{
			get { return m_Enabled; }
			set { m_Enabled = value; ElementChanged(); }
		}

		[Browsable(false)]
		public abstract IClassifier StaticUmlType { get; }

		public abstract object GetEcoService(Type serviceType);

		/// <summary>
		/// The value is derived again when next read; the handles rooted here and the bound
		/// controls are told.
		/// </summary>
		protected internal void MarkSubscriptionOutOfDate()
		{
			m_SubscriptionValid = false;
			if (m_Subscriber != null)
			{
				m_Subscriber.Kill();
				m_Subscriber = null;
			}
			foreach (ISubscriber subscriber in (ArrayList)m_ElementSubscribers.Clone())
			{
				if (!subscriber.IsAlive() || !subscriber.Receive(this, EventArgs.Empty))
					m_ElementSubscribers.Remove(subscriber);
			}
			if (m_BindingList != null && !m_BindingListQueued)
			{
				m_BindingListQueued = true;
				DisplayQueue.Add(this);
			}
		}

		/// <summary>
		/// A setting the value depends on has changed.
		/// </summary>
		protected virtual void ElementChanged()
		{
			m_Descriptor = null;
			MarkSubscriptionOutOfDate();
		}

		/// <summary>
		/// The subscriber is told each time the value may have changed.
		/// </summary>
		public void SubscribeToElement(ISubscriber subscriber)
		{
			for (int i = m_ElementSubscribers.Count - 1; i >= 0; i--)
				if (!((ISubscriber)m_ElementSubscribers[i]).IsAlive())
					m_ElementSubscribers.RemoveAt(i);
			if (subscriber != null && !m_ElementSubscribers.Contains(subscriber))
				m_ElementSubscribers.Add(subscriber);
		}

		protected override void Dispose(bool disposing)
		{
			if (m_Subscriber != null)
				m_Subscriber.Kill();
			m_Subscriber = null;
			m_ElementSubscribers.Clear();
			DisplayQueue.Remove(this);
			base.Dispose(disposing);
		}

		#endregion

		#region Settings

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ColumnCollection Columns
		{
			get { return m_Columns; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public NestingCollection Nestings
		{
			get { return m_Nestings; }
		}

		[DefaultValue(true)]
		public bool AddDefaultProperties
		{
			get { return m_AddDefaultProperties; }
			set { m_AddDefaultProperties = value; ElementChanged(); }
		}

		[DefaultValue(true)]
		public bool AddDefaultNestings
		{
			get { return m_AddDefaultNestings; }
			set { m_AddDefaultNestings = value; ElementChanged(); }
		}

		[DefaultValue(MemberVisibility.PublicOnly)]
		public MemberVisibility MemberVisibility
		{
			get { return m_MemberVisibility; }
			set { m_MemberVisibility = value; ElementChanged(); }
		}

		[DefaultValue(null)]
		public OclVariables Variables
		{
			get { return m_Variables; }
			set { m_Variables = value; ElementChanged(); }
		}

		/// <summary>
		/// The variables the expressions are evaluated with; subscribes the handle to their values.
		/// </summary>
		protected IExternalVariableList EffectiveVariables()
		{
			if (m_Variables == null)
				return null;
			if (m_Subscriber != null)
				m_Variables.OclVariableCollection.Subscribe(m_Subscriber);
			return m_Variables.OclVariableCollection;
		}

		internal void ColumnsChanged()
		{
			m_Descriptor = null;
			MarkSubscriptionOutOfDate();
		}

		#endregion

		#region IStaticContext

		IEcoTypeSystem IStaticContext.TypeSystem
		{
			get
			{
				ITypeSystemService typeSystemService = GetEcoService(typeof(ITypeSystemService)) as ITypeSystemService;
				return typeSystemService == null ? null : typeSystemService.TypeSystem;
			}
		}

		IOclTypeService IStaticContext.OclTypeService
		{
			get { return GetEcoService(typeof(IOclService)) as IOclTypeService; }
		}

		IOclPsTypeService IStaticContext.OclPsTypeService
		{
			get { return GetEcoService(typeof(IOclPsService)) as IOclPsTypeService; }
		}

		IActionLanguageTypeService IStaticContext.ActionLanguageTypeService
		{
			get { return GetEcoService(typeof(IActionLanguageService)) as IActionLanguageTypeService; }
		}

		IExternalVariableList IStaticContext.VariableList
		{
			get { return m_Variables == null ? null : m_Variables.OclVariableCollection; }
		}

		/// <summary>
		/// The descriptors of the rows are made in the context of the row type.
		/// </summary>
		IClassifier IStaticContext.StaticUmlType
		{
			get { return RowType; }
		}

		#endregion

		#region Rendering

		/// <summary>
		/// The type of one row: the element type of a list, else the static type itself.
		/// </summary>
		private IClassifier RowType
		{
			get
			{
				IClassifier type = Active ? StaticUmlType : null;
				ICollectionType collectionType = type as ICollectionType;
				return collectionType != null ? collectionType.ElementType : type;
			}
		}

		RenderedTupleDescriptor ITupleRenderingContext.Descriptor
		{
			get
			{
				IClassifier rowType = RowType;
				if (m_Descriptor == null || rowType == null || m_DescriptorType == null || !rowType.IsSame(m_DescriptorType))
				{
					m_DescriptorType = rowType;
					m_Descriptor = new RenderedTupleDescriptor(this);
					m_Descriptor.SetupProperties(m_Columns, m_AddDefaultProperties, m_AddDefaultNestings, false, m_MemberVisibility,
						new DescriptorFactory(this, m_Nestings, m_AddDefaultNestings, m_MemberVisibility, DesignMode), DesignMode);
				}
				return m_Descriptor;
			}
		}

		IEcoServiceProvider ITupleRenderingContext.ServiceProvider
		{
			get { return this; }
		}

		IExternalVariableList ITupleRenderingContext.Variables
		{
			get { return m_Variables == null ? null : m_Variables.OclVariableCollection; }
		}

		IElement ITupleRenderingContext.Derive(string columnName, IElement rootElement)
		{
			DeriveEventArgs args = new DeriveEventArgs(columnName, rootElement, null);
			if (DeriveValue != null)
				DeriveValue(this, args);
			return args.ResultElement;
		}

		void ITupleRenderingContext.ReverseDerive(string columnName, IElement rootElement, IElement value)
		{
			if (ReverseDeriveValue != null)
				ReverseDeriveValue(this, new DeriveEventArgs(columnName, rootElement, value));
		}

		/// <summary>
		/// Renders the value into the list bound controls read: a tuple per element of a list, a
		/// single tuple for a single value, none for no value.
		/// </summary>
		private void RenderBindingList()
		{
			m_BindingListQueued = false;
			ArrayList list = new ArrayList();
			IElement element = Active ? Element : null;
			if (element != null)
			{
				if (element is IElementCollection)
				{
					IElementCollection collection = (IElementCollection)element;
					for (int i = 0; i < collection.Count; i++)
						list.Add(new RenderedTuple(collection[i], this));
				}
				else if (element.AsObject != null)
					list.Add(new RenderedTuple(element, this));
			}
			m_BindingList = list;
		}

		/// <summary>
		/// Renders the value anew and tells the bound controls.
		/// </summary>
		public void EnsureBindingList()
		{
			// A grid whose position handler calls this again (Mono's CurrencyManager reports a
			// position change on every reset) is not told again while it is being told.
			if (m_Ensuring)
				return;
			m_Ensuring = true;
			try { RaiseBindingListReset(); }
			finally { m_Ensuring = false; }
		}

		private bool m_Ensuring;
		private bool m_ResetReplaced;

		/// <summary>
		/// Whether the list has rows and none of them was told to the controls.
		/// </summary>
		private static bool Replaced(ArrayList told, ArrayList list)
		{
			foreach (AbstractRenderedTuple row in list)
				foreach (AbstractRenderedTuple old in told)
					if (row.Element.IsEqual(old.Element))
						return false;
			return list.Count > 0;
		}

		private void RaiseBindingListReset()
		{
			bool wasEmpty = m_ResetFromEmpty || m_BindingList == null || m_BindingList.Count == 0;
			m_ResetFromEmpty = false;
			ArrayList told = m_BindingList;
			RenderBindingList();
			bool replaced = m_ResetReplaced || told != null && Replaced(told, m_BindingList);
			m_ResetReplaced = false;
			m_ResetPending = false;
			if (ListChanged == null)
				return;
			// Mono's DataGrid told of a list as long as the one it has keeps its rows and the old
			// value in its current cell: a list whose rows are all new is first told as emptied.
			if (replaced && !wasEmpty)
			{
				ArrayList rows = m_BindingList;
				m_BindingList = new ArrayList();
				ListChanged(this, new ListChangedEventArgs(ListChangedType.ItemDeleted, 0));
				m_BindingList = rows;
				wasEmpty = true;
			}
			// Mono's DataGrid makes the first row of a reset list current before it has the rows,
			// and its CurrencyManager refreshes them, without moving, only on a deletion past the
			// current row: a list that was empty first reports one, then the reset.
			if (wasEmpty && m_BindingList.Count > 0)
				ListChanged(this, new ListChangedEventArgs(ListChangedType.ItemDeleted, m_BindingList.Count));
			// Mono's DataGrid without a window (on a hidden panel) throws "CurrentCell cannot be set
			// at this time" at the current row of a reset its CurrencyManager has taken; the other
			// listeners are still told.
			foreach (ListChangedEventHandler listener in ListChanged.GetInvocationList())
				try { listener(this, new ListChangedEventArgs(ListChangedType.Reset, -1)); }
				catch (Exception e) when (e.GetType() == typeof(Exception)) { }
		}

		/// <summary>
		/// A control reading a list that has changed gets it rendered anew; the controls are told
		/// when the application is next idle.
		/// </summary>
		private ArrayList BindingList
		{
			get
			{
				if (m_BindingList == null)
					RenderBindingList();
				else if (m_BindingListQueued)
				{
					bool wasEmpty = m_BindingList.Count == 0;
					m_ResetFromEmpty |= wasEmpty;
					ArrayList shown = m_BindingList;
					RenderBindingList();
					// A bound grid's CurrencyManager reads its row by its old position: a list that
					// lost rows keeps them until the grids are told, when next idle.
					if (m_BindingList.Count < shown.Count && ListChanged != null)
					{
						m_BindingList = shown;
						m_BindingListQueued = true;
						return shown;
					}
					m_ResetPending = true;
					m_ResetReplaced |= Replaced(shown, m_BindingList);
					// A grid that had no rows takes them now, before its position is set (the stock
					// form's grid when its category is selected), though it is reset when next idle.
					if (wasEmpty && m_BindingList.Count > 0 && ListChanged != null)
						ListChanged(this, new ListChangedEventArgs(ListChangedType.ItemDeleted, m_BindingList.Count));
				}
				return m_BindingList;
			}
		}

		/// <summary>
		/// A cell's value changed: the bound controls draw the rows again when next idle. (Mono's
		/// CurrencyManager passes a changed row on to its grid only while it edits the row, which it
		/// never does for these; a grid told that the row's properties changed draws all rows.)
		/// </summary>
		void ITupleRenderingContext.TupleChanged(AbstractRenderedTuple tuple)
		{
			if (!m_RowsChanged && m_BindingList != null && m_BindingList.Contains(tuple))
			{
				m_RowsChanged = true;
				DisplayQueue.Add(this);
			}
		}

		private bool m_RowsChanged;

		void INotifyOnIdle.NotifyOnIdle()
		{
			if (m_BindingListQueued || m_ResetPending)
				EnsureBindingList();
			if (m_RowsChanged && ListChanged != null)
				ListChanged(this, new ListChangedEventArgs(ListChangedType.PropertyDescriptorChanged, null));
			m_RowsChanged = false;
		}

		#endregion

		#region ITypedList

		PropertyDescriptorCollection ITypedList.GetItemProperties(PropertyDescriptor[] listAccessors)
		{
			if (RowType == null)
				return new PropertyDescriptorCollection(null);
			return ((ITupleRenderingContext)this).Descriptor.GetProperties();
		}

		/// <summary>
		/// The list has no name, so a grid's table style with an empty mapping name applies to it.
		/// </summary>
		string ITypedList.GetListName(PropertyDescriptor[] listAccessors)
		{
			return "";
		}

		#endregion

		#region IBindingList

		public object this[int index]
		{
			get { return BindingList[index]; }
			set { throw new NotSupportedException(); }
		}

		public int Count
		{
			get { return BindingList.Count; }
		}

		public bool Contains(object value)
		{
			return BindingList.Contains(value);
		}

		public int IndexOf(object value)
		{
			return BindingList.IndexOf(value);
		}

		/// <summary>
		/// Removing a row removes its element from the handle's list.
		/// </summary>
		public void RemoveAt(int index)
		{
			IElementCollection collection = Element as IElementCollection;
			if (collection == null || !collection.SupportsRemoveAt)
				throw new NotSupportedException();
			collection.RemoveAt(index);
			MarkSubscriptionOutOfDate();
			RenderBindingList();
			if (ListChanged != null)
				ListChanged(this, new ListChangedEventArgs(ListChangedType.ItemDeleted, index));
		}

		public void Remove(object value)
		{
			int index = IndexOf(value);
			if (index >= 0)
				RemoveAt(index);
		}

		/// <summary>
		/// A new row is a new element of the handle's list; cancelling its edit deletes it.
		/// </summary>
		public object AddNew()
		{
			IElementCollection collection = Element as IElementCollection;
			if (collection == null || !collection.SupportsAddNew)
				throw new NotSupportedException();
			IElement element = collection.AddNew();
			MarkSubscriptionOutOfDate();
			RenderBindingList();
			int index = m_BindingList.Count;
			for (int i = 0; i < m_BindingList.Count; i++)
				if (((AbstractRenderedTuple)m_BindingList[i]).Element.IsEqual(element))
					index = i;
			EditableRenderedTuple newTuple = new EditableRenderedTuple(element, this);
			if (index < m_BindingList.Count)
				m_BindingList[index] = newTuple;
			else
				m_BindingList.Add(newTuple);
			if (ListChanged != null)
				ListChanged(this, new ListChangedEventArgs(ListChangedType.ItemAdded, index));
			return newTuple;
		}

		/// <summary>
		/// Bound controls add no rows: the forms make new objects themselves. (Mono's read-only
		/// DataGrid edits the new row of an empty list that allows one, a row it does not draw.)
		/// </summary>
		public bool AllowNew
		{
			get { return false; }
		}

		public bool AllowEdit
		{
			get { return true; }
		}

		public bool AllowRemove
		{
			get { IElementCollection c = Element as IElementCollection; return c != null && c.SupportsRemoveAt; }
		}

		int IList.Add(object value) { throw new NotSupportedException(); }
		void IList.Clear() { throw new NotSupportedException(); }
		void IList.Insert(int index, object value) { throw new NotSupportedException(); }
		bool IList.IsFixedSize { get { return false; } }
		bool IList.IsReadOnly { get { return false; } }
		void ICollection.CopyTo(Array array, int index) { BindingList.CopyTo(array, index); }
		bool ICollection.IsSynchronized { get { return false; } }
		object ICollection.SyncRoot { get { return this; } }
		IEnumerator IEnumerable.GetEnumerator() { return BindingList.GetEnumerator(); }
		bool IBindingList.SupportsChangeNotification { get { return true; } }
		bool IBindingList.SupportsSearching { get { return false; } }
		bool IBindingList.SupportsSorting { get { return false; } }
		bool IBindingList.IsSorted { get { return false; } }
		PropertyDescriptor IBindingList.SortProperty { get { return null; } }
		ListSortDirection IBindingList.SortDirection { get { return ListSortDirection.Ascending; } }
		void IBindingList.AddIndex(PropertyDescriptor property) { }
		void IBindingList.RemoveIndex(PropertyDescriptor property) { }
		void IBindingList.ApplySort(PropertyDescriptor property, ListSortDirection direction) { throw new NotSupportedException(); }
		void IBindingList.RemoveSort() { throw new NotSupportedException(); }
		int IBindingList.Find(PropertyDescriptor property, object key) { throw new NotSupportedException(); }

		#endregion
	}
}
