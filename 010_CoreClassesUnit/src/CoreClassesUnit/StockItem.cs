/*
 * Holds a stock item's data in an object content from the Eco framework, read and written by the
 * fixed member positions in Eco_LoopbackIndices. The content is either passed to the first
 * constructor or made by Initialize through the service provider's content factory, and every
 * property goes through it. Association properties wrap the content's list in a typed adapter.
 * QuantityAvailableForPeriod runs OCL queries over the Hired association for each day of a period
 * and returns the lowest count free. StockItemListAdapter gives typed access to lists of these
 * items.
 */
using System;
using Elrevia.Delphi;
using Elrevia.Eco.ObjectImplementation;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.UmlCodeAttributes;
using Elrevia.Eco.UmlRt;
using CoreClassesUnit;
using Elrevia.Eco.Services;
using Elrevia.Eco.Subscription;
using System.Collections;

namespace CoreClassesUnit {
	[UmlMetaAttribute("stereotype", "Thing")]
	[TUnitName("CoreClassesUnit")]
	[UmlElement(Id="855acc26-d844-4669-b9f9-6a416916f6b4")]
	public class StockItem : ILoopBack, IObjectProvider {

		/// <summary>
		/// Backing store for every modelled member; it must be set by the content constructor or
		/// Initialize before any property is used, or a NullReferenceException follows.
		/// </summary>
		protected IContent eco_Content;

		public IObjectInstance AsIObject() {
			return this.eco_Content.AsIObject();
		}

		public StockItem(IContent content) : base() {
			this.eco_Content = content;
			// The field is assigned before this check, so the object keeps the content even if the
			// assertion throws.
			content.AssertLoopbackUnassigned();
		}

		public StockItem(IEcoServiceProvider serviceProvider) : base() {
			this.Initialize(serviceProvider);
		}

		/// <summary>
		/// Positions of each member in eco_Content, 0 to 11, matching Eco_MemberCount of 12 and the
		/// Index in each property's UmlElement attribute; changing one without the other makes a
		/// property read the wrong slot.
		/// </summary>
		public class Eco_LoopbackIndices {
			public const byte Eco_FirstMember = 0;
			public const byte Eco_MemberCount = 12;
			public const byte ItemSize = 0;
			public const byte QuantityOwned = 1;
			public const byte AverageCost = 2;
			public const byte NotActive = 3;
			public const byte DisplayOrder = 4;
			public const byte Comments = 5;
			public const byte Hired = 6;
			public const byte BarcodesToPrint = 7;
			public const byte ParentStock = 8;
			public const byte Movements = 9;
			public const byte Barcodes = 10;
			public const byte PotentialPurchasers = 11;

		}

		[System.ComponentModel.Browsable(false)]
		[UmlTaggedValue("Eco.Length", "10")]
		[UmlElement(Id="4b5fcca9-9e9e-4200-bf56-47afb8ba2356", Index=0)]
		public string ItemSize {
			get {
				// The as cast makes a stored value of another type read as null instead of
				// throwing.
				return this.eco_Content.get_MemberByIndex(StockItem.Eco_LoopbackIndices.ItemSize) as string;
			}
			set {
				this.eco_Content.set_MemberByIndex(StockItem.Eco_LoopbackIndices.ItemSize, value);
			}
		}

		[System.ComponentModel.Browsable(false)]
		[UmlElement(Id="589869a4-36d1-42dd-a896-c8034aa0a18d", Index=1)]
		public int QuantityOwned {
			get {
				// The direct cast unboxes the stored value, so a null or non-int slot throws
				// rather than giving zero.
				return ((int)this.eco_Content.get_MemberByIndex(StockItem.Eco_LoopbackIndices.QuantityOwned));
			}
			set {
				this.eco_Content.set_MemberByIndex(StockItem.Eco_LoopbackIndices.QuantityOwned, value);
			}
		}

		[System.ComponentModel.Browsable(false)]
		[UmlElement(Id="8d92a666-7ee2-4782-963b-dd230227f36e", Index=2)]
		public double AverageCost {
			get {
				return ((double)this.eco_Content.get_MemberByIndex(StockItem.Eco_LoopbackIndices.AverageCost));
			}
			set {
				this.eco_Content.set_MemberByIndex(StockItem.Eco_LoopbackIndices.AverageCost, value);
			}
		}

		[System.ComponentModel.Browsable(false)]
		[UmlMetaAttribute("initialValue", "false")]
		[UmlElement(Id="a0fc3945-2a9c-4cb7-b909-14cb45b336e1", Index=3)]
		public bool NotActive {
			get {
				return ((bool)this.eco_Content.get_MemberByIndex(StockItem.Eco_LoopbackIndices.NotActive));
			}
			set {
				this.eco_Content.set_MemberByIndex(StockItem.Eco_LoopbackIndices.NotActive, value);
			}
		}

		[System.ComponentModel.Browsable(false)]
		[UmlElement(Id="f66f1e3e-3633-4d6b-8ce3-4cc18aaca43f", Index=4)]
		public int DisplayOrder {
			get {
				return ((int)this.eco_Content.get_MemberByIndex(StockItem.Eco_LoopbackIndices.DisplayOrder));
			}
			set {
				this.eco_Content.set_MemberByIndex(StockItem.Eco_LoopbackIndices.DisplayOrder, value);
			}
		}

		[UmlMetaAttribute("association", typeof(CoreClasses.StockItemCommentStockItemCommentComments), Index=1)]
		[UmlMetaAttribute("multiplicity", "0..*")]
		[UmlElement("AssociationEnd", Index=5, Id="368af5e4-bfa2-4cfa-8843-c930c7db9028")]
		[System.ComponentModel.Browsable(false)]
		public ICommentList Comments {
			get {
				// Each read builds a new adapter around the content's list; if the slot does not
				// hold an IList, the adapter receives null.
				return new Comment.CommentListAdapter(this.eco_Content.get_MemberByIndex(StockItem.Eco_LoopbackIndices.Comments) as System.Collections.IList);
			}
		}

		[UmlMetaAttribute("multiplicity", "0..*")]
		[UmlMetaAttribute("association", typeof(CoreClasses.HiredStockItems), Index=0)]
		[UmlElement("AssociationEnd", Index=6, Id="62f8809a-848f-42cd-95a6-7de43876c0c4")]
		[System.ComponentModel.Browsable(false)]
		public IHiredItemList Hired {
			get {
				return new HiredItem.HiredItemListAdapter(this.eco_Content.get_MemberByIndex(StockItem.Eco_LoopbackIndices.Hired) as System.Collections.IList);
			}
		}

		/// <summary>
		/// Throws for every index; member values are reached through eco_Content instead.
		/// </summary>
		public virtual object get_MemberByIndex(int index) {
			throw(new IndexOutOfRangeException());
		}

		public virtual void set_MemberByIndex(int index, object value) {
			throw(new IndexOutOfRangeException());
		}

		[UmlMetaAttribute("association", typeof(CoreClasses.BarcodePrintBarcodesToPrintStockItemParentStockItem), Index=1)]
		[UmlMetaAttribute("aggregation", AggregationKind.Composite)]
		[UmlMetaAttribute("multiplicity", "0..*")]
		[UmlElement("AssociationEnd", Index=7, Id="7a2c43f4-608d-4de4-80a1-3bbcdc4a1b88")]
		[System.ComponentModel.Browsable(false)]
		public System.Collections.IList BarcodesToPrint {
			get {
				// Unlike the other associations, this one is given as an untyped IList through
				// ObjectListAdapter.
				return new ObjectListAdapter(this.eco_Content.get_MemberByIndex(StockItem.Eco_LoopbackIndices.BarcodesToPrint) as System.Collections.IList);
			}
		}

		[UmlMetaAttribute("association", typeof(CoreClasses.StockMovements), Index=1)]
		[UmlMetaAttribute("aggregation", AggregationKind.Composite)]
		[UmlMetaAttribute("multiplicity", "0..*")]
		[UmlElement("AssociationEnd", Index=9, Id="a9fd5a99-0b08-45c7-98a9-7405ba503546")]
		[System.ComponentModel.Browsable(false)]
		public IStockMovementList Movements {
			get {
				return new StockMovement.StockMovementListAdapter(this.eco_Content.get_MemberByIndex(StockItem.Eco_LoopbackIndices.Movements) as System.Collections.IList);
			}
		}

		[UmlMetaAttribute("association", typeof(CoreClasses.StockItems), Index=0)]
		[UmlMetaAttribute("multiplicity", '1')]
		[UmlElement("AssociationEnd", Index=8, Id="9c7851c6-2a33-4b86-9fba-fb52f7e82864")]
		[System.ComponentModel.Browsable(false)]
		public Stock ParentStock {
			get {
				// Reads with as, so a missing or differently typed value gives null;
				// QuantityAvailableForPeriod uses this without a null check.
				return this.eco_Content.get_MemberByIndex(StockItem.Eco_LoopbackIndices.ParentStock) as Stock;
			}
			set {
				this.eco_Content.set_MemberByIndex(StockItem.Eco_LoopbackIndices.ParentStock, value);
			}
		}

		[UmlMetaAttribute("association", typeof(CoreClasses.ItemBarcodes), Index=1)]
		[UmlMetaAttribute("aggregation", AggregationKind.Composite)]
		[UmlMetaAttribute("multiplicity", "0..*")]
		[UmlElement("AssociationEnd", Index=10, Id="dedc9d8c-5554-4058-93b9-447f2f4a7ed9")]
		[System.ComponentModel.Browsable(false)]
		public IBarcodeList Barcodes {
			get {
				return new Barcode.BarcodeListAdapter(this.eco_Content.get_MemberByIndex(StockItem.Eco_LoopbackIndices.Barcodes) as System.Collections.IList);
			}
		}

		[UmlMetaAttribute("association", typeof(CoreClasses.PurchaseInterest), Index=0)]
		[UmlMetaAttribute("multiplicity", "0..*")]
		[UmlElement("AssociationEnd", Index=11, Id="fd011baf-b46e-4ef1-b872-afbfc5640649")]
		[System.ComponentModel.Browsable(false)]
		public ICustomerList PotentialPurchasers {
			get {
				return new Customer.CustomerListAdapter(this.eco_Content.get_MemberByIndex(StockItem.Eco_LoopbackIndices.PotentialPurchasers) as System.Collections.IList);
			}
		}

		[UmlElement(Id="2a63cf83-e0a8-498b-880f-0a36278fb2e0")]
		public int QuantityAvailableForPeriod(DateTime aStartDate, DateTime aEndDate)
		{
			int result;
			// GetType equality matches RetailStock exactly, not types derived from it; such stock
			// and non-stock items report 1 available. ParentStock must be set or this line throws.
			if (this.ParentStock.NonStockItem || object.Equals(this.ParentStock.GetType(), typeof(RetailStock)))
			{
				result = 1;
			}
			else
			{
				// Both services come from this object's own service provider; neither lookup
				// result is null-checked before use.
				IOclPsService oclPsService = ((IObject)this.AsIObject()).ServiceProvider.GetEcoService(typeof(IOclPsService)) as IOclPsService;
				IOclService oclService = ((IObject)this.AsIObject()).ServiceProvider.GetEcoService(typeof(IOclService)) as IOclService;
				int extraDays = this.ParentStock.StockCategory.ExtraDays;
				DateTime day = aStartDate;
				int available = this.QuantityOwned;
				// The window runs extraDays past the end date; if the start is after this day the
				// loop does not run and the full QuantityOwned is returned.
				DateTime lastDay = aEndDate.AddDays((double) extraDays);
				while (day <= lastDay)
				{
					string pickupLimit = day.ToString("yyyy-MM-dd");
					string returnLimit;
					if (extraDays == 0)
					{
						returnLimit = day.ToString("yyyy-MM-dd");
					}
					else
					{
						// A hire counts on a day if picked up by that day and due back no earlier
						// than extraDays before it, so hires ending inside the extra-day buffer
						// still hold the item.
						returnLimit = day.AddDays((double) (extraDays * -1)).ToString("yyyy-MM-dd");
					}
					// Example: for day D with extraDays 2, the query keeps hires picked up on or
					// before D whose return date is on or after D minus 2 days.
					IElement hiredElement = oclPsService.Execute(this.AsIObject(), "self.Hired->Select((ItemMember.MemberHire.PickupDate <= #" + pickupLimit + ") and (ItemMember.MemberHire.ReturnDate >= #" + returnLimit + "))");
					if (hiredElement is IObjectList)
					{
						IObjectList hiredList = hiredElement as IObjectList;
						int hiredCount = ((IObjectContainer) hiredList).Count;
						IElement notReturned = oclService.EvaluateAndSubscribe(hiredList, "self->reject(Returned)->size", (ISubscriber) null, (ISubscriber) null);
						// Example: QuantityOwned 5 and 3 matching hires, 1 marked Returned, give
						// notReturned 2, returnedCount 1 and dayAvailable 5 - 3 + 1 = 3, which
						// equals QuantityOwned minus the unreturned hires.
						int returnedCount = hiredCount - ((int) notReturned.AsObject);
						int dayAvailable = this.QuantityOwned - hiredCount + returnedCount;
						// Keeps the minimum over the window, so one busy day limits the whole
						// period; the result never exceeds QuantityOwned.
						if (dayAvailable < available)
						{
							available = dayAvailable;
						}
						day = day.AddDays(1.0);
					}
				}
				result = available;
			}
			return result;
		}

		/// <summary>
		/// Explicit implementation giving the IObject view of the same content to callers that
		/// reach this object through IObjectProvider.
		/// </summary>
		IObject Elrevia.Eco.ObjectRepresentation.IObjectProvider.AsIObject() {
			return this.eco_Content.AsIObject();
		}

		protected void Initialize(IEcoServiceProvider serviceProvider) {
			// A second call keeps the existing content rather than replacing it.
			if (this.eco_Content == null) {
				IInternalObjectContentFactory eco_factory = serviceProvider.GetEcoService(typeof(IInternalObjectContentFactory)) as IInternalObjectContentFactory;
				this.eco_Content = eco_factory.CreateContent(this);
				// The loopback is marked valid only once content has been created for this object.
				this.eco_Content.LoopbackValid();
			}
		}

		protected void Deinitialize(IEcoServiceProvider serviceProvider) {
			if (this.eco_Content != null) {
				IInternalObjectContentFactory eco_factory = serviceProvider.GetEcoService(typeof(IInternalObjectContentFactory)) as IInternalObjectContentFactory;
				// Hands the content back to the factory as a failed creation and clears the field,
				// so a later Initialize builds fresh content.
				eco_factory.CreateContentFailed(this.eco_Content, this);
				this.eco_Content = null;
			}
		}

		/// <summary>
		/// Typed view over an association list: the indexer and typed methods go straight to
		/// Adaptee, and the members marked new re-expose the base class's own members.
		/// </summary>
		public class StockItemListAdapter : ObjectListAdapter, IStockItemList, System.Collections.IEnumerable, System.Collections.ICollection {

			public StockItemListAdapter(System.Collections.IList source) : base(source) {}

			public new StockItem this[int index] {
				get {
					// The as cast makes an entry of another type read as null.
					return base.Adaptee[index] as StockItem;
				}
				set {
					base.Adaptee[index] = value;
				}
			}

			public int Add(StockItem value){
				// Returns the position from the underlying list's Add.
				return base.Adaptee.Add(value);
			}

			public bool Contains(StockItem value){
				return base.Adaptee.Contains(value);
			}

			public new void CopyTo(System.Array array, int index){
				base.CopyTo(array, index);
			}

			public new int Count {
				get {
					return base.Count;
				}
			}

			public new object SyncRoot {
				get {
					return base.SyncRoot;
				}
			}

			public new bool IsSynchronized {
				get {
					return base.IsSynchronized;
				}
			}

			public new System.Collections.IEnumerator GetEnumerator(){
				return base.GetEnumerator();
			}

			public new void Clear(){
				base.Clear();
			}

			public int IndexOf(StockItem value){
				return base.Adaptee.IndexOf(value);
			}

			public void Insert(int index, StockItem value){
				base.Adaptee.Insert(index, value);
			}

			public void Remove(StockItem value){
				base.Adaptee.Remove(value);
			}

			public new void RemoveAt(int index){
				base.RemoveAt(index);
			}
		}
	}
}
