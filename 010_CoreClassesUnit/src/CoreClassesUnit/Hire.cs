/*
 * Presents one hire as a typed object whose attributes and associations are all stored in a
 * content object and reached by member index. Stored values such as dates, group details, tax rate
 * and hire days go through get_MemberByIndex and set_MemberByIndex. Totals and the picked-up and
 * returned flags are read-only, derived from the group members by the OCL expression tagged on
 * each property. CheckItemAvailability and CalculatePrice walk the Members collection and delegate
 * work to each member's items or pricing. The nested list adapter gives typed access to
 * collections of hires. A Hire gets its content either directly from a constructor argument or
 * from a factory found through a service provider.
 */
using System;
using System.Collections;
using System.ComponentModel;
using Elrevia.Delphi;
using Elrevia.Eco.ObjectImplementation;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.UmlCodeAttributes;

using static CoreClassesUnit.CoreClasses;

namespace CoreClassesUnit {
	[UmlMetaAttribute("stereotype", "Event")]
	[TUnitName("CoreClassesUnit")]
	[UmlElement(Id="c48a1c4b-dd6b-46e8-bef8-227c310c2bf0")]
	public class Hire: ILoopBack, Elrevia.Eco.ObjectRepresentation.IObjectProvider	{
		/// <summary>
		/// Maps each member name to the slot index used with the content object; the values match
		/// the Index in each property's UmlElement attribute. The property bodies below use literal
		/// numbers, not these constants, so renumbering a slot means changing both places.
		/// </summary>
		public class Eco_LoopbackIndices {
			public const byte Eco_FirstMember = 0; 
			/// <summary>
			/// Slots run 0 through 26, which gives 27 members.
			/// </summary>
			public const byte Eco_MemberCount = 27; 
  			
			public const byte TotalBalance = 0; 
			public const byte ExtraDays = 1; 
			public const byte TaxAmount = 2; 
			public const byte Referrer = 3; 
			public const byte GroupName = 4; 
			public const byte PickupDate = 5; 
			public const byte ReturnDate = 6; 
			public const byte BookingDate = 7; 
			public const byte TotalBondBalance = 8; 
			public const byte HireDays = 9; 
			public const byte FullPrice = 10; 
			public const byte TotalIncTax = 11; 
			public const byte TotalBond = 12; 
			public const byte HolidayAddress = 13; 
			public const byte TotalPrice = 14; 
			public const byte GroupNumber = 15; 
			public const byte AllItemsReturned = 16; 
			public const byte AllItemsPickedUp = 17; 
			public const byte TaxRate = 18; 
			public const byte HirePricingPeriod = 19; 
			public const byte Bonds = 20; 
			public const byte HireImage = 21; 
			public const byte PrimaryHirer = 22; 
			public const byte Comments = 23; 
			public const byte Payments = 24; 
			public const byte Staff = 25; 
			public const byte Members = 26; 
		}

		/// <summary>
		/// Holds every value of this hire; all properties read and write through it, so it must be
		/// set before any property is used.
		/// </summary>
		protected IContent eco_Content;
		
		public Elrevia.Eco.ObjectRepresentation.IObjectInstance AsIObject() {
			Elrevia.Eco.ObjectRepresentation.IObjectInstance result = eco_Content.AsIObject();
			return result;
		}
		
		/// <summary>
		/// Used when the content object already exists; it is stored first, then asked to confirm
		/// that no loopback has been bound to it yet.
		/// </summary>
		public Hire(IContent content) {
			eco_Content = content;
			content.AssertLoopbackUnassigned();
		}
		
		[UmlTaggedValue("Eco.Length", "10")]
		[UmlElement(Id="c069d044-07a6-4ea5-9155-45cefaf515bc", Index=15)]
		[Browsable(false)]
		public string GroupNumber {
			get {
				// The as cast gives null both for an unset value and for a stored value that is
				// not a string.
				string result = eco_Content.get_MemberByIndex(15) as string;
				return result;
			}
			set {
				eco_Content.set_MemberByIndex(15, value);
			}
		}
		
		[UmlElement(Id="4aa4016a-2ea3-4d1c-a75a-2743720369aa", Index=7)]
		[Browsable(false)]
		public System.DateTime BookingDate {
			get {
				// An unboxing cast: a null slot throws NullReferenceException and a value of
				// another type throws InvalidCastException, unlike the as casts used for strings.
				System.DateTime result = (System.DateTime) eco_Content.get_MemberByIndex(7);
				return result;
			}
			set {
				eco_Content.set_MemberByIndex(7, value);
			}
		}
		
		[UmlElement(Id="44af8de7-b1ff-4083-ace2-fd92b64faf41", Index=5)]
		[Browsable(false)]
		public System.DateTime PickupDate {
			get {
				System.DateTime result = (System.DateTime) eco_Content.get_MemberByIndex(5);
				return result;
			}
			set {
				eco_Content.set_MemberByIndex(5, value);
			}
		}
		
		[UmlElement(Id="46875e46-cdc0-409f-ac29-b1322e827d0c", Index=6)]
		[Browsable(false)]
		public System.DateTime ReturnDate {
			get {
				System.DateTime result = (System.DateTime) eco_Content.get_MemberByIndex(6);
				return result;
			}
			set {
				eco_Content.set_MemberByIndex(6, value);
			}
		}
		
		[UmlElement(Id="43d1518b-359f-42f9-95a7-f11b92899c8a", Index=4)]
		[Browsable(false)]
		[UmlTaggedValue("Eco.AllowNULL", "true")]
		[UmlTaggedValue("Eco.Length", "50")]
		public string GroupName {
			get {
				string result = eco_Content.get_MemberByIndex(4) as string;
				return result;
			}
			set {
				eco_Content.set_MemberByIndex(4, value);
			}
		}
		
		/// <summary>
		/// Read-only because it is derived: the value is the sum of MemberPrice over all group
		/// members, and it is tagged transient, so it is not stored.
		/// </summary>
		[UmlTaggedValue("Eco.DerivationOCL", "Members.MemberPrice->sum")]
		[UmlElement(Id="ab9994b0-bbbb-4f09-ba5e-c5df75d96aea", Index=14)]
		[UmlTaggedValue("derived", "true")]
		[Browsable(false)]
		[UmlTaggedValue("persistence", "transient")]
		public double TotalPrice {
			get {
				// Unboxes the derived double; an empty Members list makes the OCL sum yield zero.
				double result = (double) eco_Content.get_MemberByIndex(14);
				return result;
			}
		}
		
		[UmlTaggedValue("Eco.DerivationOCL", "Members.MemberBond->sum")]
		[UmlElement(Id="8d940499-a6dd-4afa-8316-79a423fabecf", Index=12)]
		[UmlTaggedValue("persistence", "transient")]
		[Browsable(false)]
		[UmlTaggedValue("derived", "true")]
		public double TotalBond {
			get {
				double result = (double) eco_Content.get_MemberByIndex(12);
				return result;
			}
		}
		
		/// <summary>
		/// The multiplicity is tagged as exactly one, but the setter passes the value straight to
		/// the content object without checking it.
		/// </summary>
		[UmlMetaAttribute("association", typeof(CoreClasses.HireStaff), Index = 1)]
		[UmlElement("AssociationEnd", Index=25, Id="951a542e-dbe6-4f69-a4ee-a704f5d099ea")]
		[UmlMetaAttribute("multiplicity", '1')]
		[Browsable(false)]
		public Staff Staff {
			get {
				Staff result = eco_Content.get_MemberByIndex(25) as Staff;
				return result;
			}
			set {
				eco_Content.set_MemberByIndex(25, value);
			}
		}
		
		[UmlElement("AssociationEnd", Index=23, Id="6b02f9cb-dc72-461c-b104-559c87a7dcb6")]
		[UmlMetaAttribute("multiplicity", "0..*")]
		[Browsable(false)]
		[UmlMetaAttribute("association", typeof(CoreClasses.HireComments), Index = 0)]
		public ICommentList Comments {
			get {
				// A new adapter is built on every read, but it wraps the same underlying list, so
				// adding or removing through it changes the hire's comments.
				Comment.CommentListAdapter result = new Comment.CommentListAdapter(eco_Content.get_MemberByIndex(23) as IList);
				return result;
			}
		}
		
		/// <summary>
		/// Members is tagged as a composite association, so the group members belong to this hire.
		/// </summary>
		[UmlMetaAttribute("association", typeof(CoreClasses.GroupMembers), Index = 1)]
		[UmlElement("AssociationEnd", Index=26, Id="bec443d9-699f-4b34-9003-78bf93ef8030")]
		[UmlMetaAttribute("aggregation", Elrevia.Eco.UmlRt.AggregationKind.Composite)]
		[UmlMetaAttribute("multiplicity", "0..*")]
		[Browsable(false)]
		public IGroupMemberList Members {
			get {
				// Every access to Members builds a fresh adapter; loops that read Members.Count
				// and Members[I] on each pass create two adapters per iteration.
				GroupMember.GroupMemberListAdapter result = new GroupMember.GroupMemberListAdapter(eco_Content.get_MemberByIndex(26) as IList);
				return result;
			}
		}
		
		[UmlMetaAttribute("association", typeof(CoreClasses.HirePricingPeriods), Index = 1)]
		[UmlMetaAttribute("multiplicity", '1')]
		[Browsable(false)]
		[UmlElement("AssociationEnd", Index=19, Id="40e838e2-0c46-4ce6-b682-252c04350066")]
		public PricingPeriod HirePricingPeriod {
			get {
				PricingPeriod result = eco_Content.get_MemberByIndex(19) as PricingPeriod;
				return result;
			}
			set {
				eco_Content.set_MemberByIndex(19, value);
			}
		}
		
		/// <summary>
		/// Sum of BalanceOwing across members; like the other totals it is recomputed from members
		/// and never stored.
		/// </summary>
		[UmlTaggedValue("derived", "True")]
		[UmlTaggedValue("Eco.DerivationOCL", "Members.BalanceOwing->sum")]
		[UmlTaggedValue("persistence", "transient")]
		[Browsable(false)]
		[UmlElement(Id="108226a0-eccc-48f5-963c-bdb1352fc1d5", Index=0)]
		public double TotalBalance {
			get {
				double result = (double) eco_Content.get_MemberByIndex(0);
				return result;
			}
		}
		
		[Browsable(false)]
		[UmlElement(Id="5d1340d6-86e7-44ca-8cf9-5b3e8f33c5da", Index=8)]
		[UmlTaggedValue("derived", "True")]
		[UmlTaggedValue("persistence", "transient")]
		[UmlTaggedValue("Eco.DerivationOCL", "Members.BondOwing->sum")]
		public double TotalBondBalance {
			get {
				double result = (double) eco_Content.get_MemberByIndex(8);
				return result;
			}
		}
		
		[UmlElement(Id="ec872acd-023a-430d-9a0e-8e1c1ca5f77c")]
		public void LoadAllMembers(ArrayList MemberArray) {
			GroupMember M;
			MemberArray.Clear();
			for (int I = 0; I < Members.Count; I++) {
				M = Members[I];
				MemberArray.Add(M);
			}
		}
		
		[UmlMetaAttribute("association", typeof(CoreClasses.HireBonds), Index = 0)]
		[UmlElement("AssociationEnd", Index=20, Id="45b36aa9-5a7f-4369-bb51-3ea58afd43bc")]
		[UmlMetaAttribute("multiplicity", "0..*")]
		[UmlMetaAttribute("aggregation", Elrevia.Eco.UmlRt.AggregationKind.Composite)]
		[Browsable(false)]
		public IList Bonds {
			get {
				// Bonds and Payments have no typed list interface here, so they come back as a
				// plain untyped list adapter.
				ObjectListAdapter result = new ObjectListAdapter(eco_Content.get_MemberByIndex(20) as IList);
				return result;
			}
		}
		
		/// <summary>
		/// Multiplicity zero or one, so a null image is a valid state.
		/// </summary>
		[UmlElement("AssociationEnd", Index=21, Id="51247e78-c83d-44d3-995c-11b562fd5b5d")]
		[UmlMetaAttribute("multiplicity", "0..1")]
		[Browsable(false)]
		[UmlMetaAttribute("association", typeof(CoreClasses.HireParentHireImageDetailsHireImage), Index = 0)]
		public ImageDetails HireImage {
			get {
				ImageDetails result = eco_Content.get_MemberByIndex(21) as ImageDetails;
				return result;
			}
			set {
				eco_Content.set_MemberByIndex(21, value);
			}
		}
		
		[UmlMetaAttribute("association", typeof(CoreClasses.HirePayments), Index = 0)]
		[UmlMetaAttribute("multiplicity", "0..*")]
		[Browsable(false)]
		[UmlElement("AssociationEnd", Index=24, Id="926ff8e1-834b-4ea3-bdfc-582ea58076f7")]
		public IList Payments {
			get {
				ObjectListAdapter result = new ObjectListAdapter(eco_Content.get_MemberByIndex(24) as IList);
				return result;
			}
		}
		
		[UmlTaggedValue("persistence", "transient")]
		[Browsable(false)]
		[UmlTaggedValue("Eco.DerivationOCL", "Members.FullPrice->sum")]
		[UmlElement(Id="76c025b8-6ce9-42b2-b830-5bd999db4c43", Index=10)]
		[UmlTaggedValue("derived", "True")]
		public double FullPrice {
			get {
				double result = (double) eco_Content.get_MemberByIndex(10);
				return result;
			}
		}
		
		/// <summary>
		/// Tagged transient, so a value set here is not stored with the hire.
		/// </summary>
		[Browsable(false)]
		[UmlElement(Id="1ea49988-58e6-498e-9c12-4474eadab76b", Index=1)]
		[UmlTaggedValue("persistence", "transient")]
		public int ExtraDays {
			get {
				int result = (int) eco_Content.get_MemberByIndex(1);
				return result;
			}
			set {
				eco_Content.set_MemberByIndex(1, value);
			}
		}
		
		[UmlElement(Id="012d4561-cc45-468a-8f64-88ed8fe03810")]
		public void CheckItemAvailability() {
			HiredItem S;
			int Available;
			GroupMember M;
			System.Text.StringBuilder Unavailable = new System.Text.StringBuilder();
			for (int MI = 0; MI < Members.Count; MI++) {
				M = Members[MI];
				// Walks each member's items from last to first. If deleting an item removes it
				// from MemberItems, the items still to visit keep their indices.
				for (int HSI = M.MemberItems.Count - 1; HSI >= 0; HSI--) {
					S = M.MemberItems[HSI];
					// The dates come from this hire, so PickupDate and ReturnDate must be set to
					// the new period before calling.
					Available = S.HiredStockItem.QuantityAvailableForPeriod(this.PickupDate, this.ReturnDate);
					// Zero still counts as available. Only a shortfall, for example minus one when
					// one more unit is booked than exists, triggers removal.
					if (Available < 0) {
						// Each line of the report is the customer's full name, the stock
						// description and the item size, followed by CRLF.
						Unavailable.Append(M.MemberCustomer.FullName + " " + S.HiredStockItem.ParentStock.StockDescription + " " + S.HiredStockItem.ItemSize + "\r\n");
						S.AsIObject().Delete();
					}
				}
			}
			if (Unavailable.Length > 0) {
				// The message is a fixed heading, a line break, and then one line per removed
				// item.
				throw new System.Exception("The Following Items Were Not Available for the New Period." + "\r\n" + Unavailable.ToString());
			}
		}
		
		[UmlElement(Id="d3946b93-f805-488f-96c0-10fffd94d652")]
		public void CalculatePrice(bool UseExtraDays, bool UseInAdditionToPackagePricing) {
			GroupMember M;
			for (int I = 0; I < Members.Count; I++) {
				M = Members[I];
				M.CalculatePrice(UseExtraDays, UseInAdditionToPackagePricing);
			}
		}
		
		/// <summary>
		/// True only when at least one item belongs to stock not marked NonStockItem and every such
		/// item is returned. For example, with three items of which one is a non-stock item and the
		/// other two are returned, the value is true. With only non-stock items, or none, the value
		/// is false.
		/// </summary>
		[UmlTaggedValue("derived", "True")]
		[UmlTaggedValue("Eco.DerivationOCL", "self.Members.MemberItems->reject(HiredStockItem.ParentStock.NonStockItem)->forAll(p|p.Returned) and (self.Members.MemberItems->reject(HiredStockItem.ParentStock.NonStockItem)->size > 0)")]
		[UmlTaggedValue("persistence", "transient")]
		[UmlElement(Id="de7fb3cc-204d-4479-95db-1fa261e62270", Index=16)]
		[Browsable(false)]
		public bool AllItemsReturned {
			get {
				bool result = (bool) eco_Content.get_MemberByIndex(16);
				return result;
			}
		}
		
		/// <summary>
		/// Tax is summed from each member's TaxAmount, not computed here from TaxRate.
		/// </summary>
		[UmlTaggedValue("persistence", "transient")]
		[UmlTaggedValue("Eco.DerivationOCL", "self.Members.TaxAmount->sum")]
		[UmlElement(Id="2e0acd15-5a73-451c-a4cf-4e3c9dea8c02", Index=2)]
		[Browsable(false)]
		[UmlTaggedValue("derived", "True")]
		public double TaxAmount {
			get {
				double result = (double) eco_Content.get_MemberByIndex(2);
				return result;
			}
		}
		
		[UmlElement(Id="32e49216-191a-4f6a-8051-c1824fe154d9", Index=3)]
		[Browsable(false)]
		public string Referrer {
			get {
				string result = eco_Content.get_MemberByIndex(3) as string;
				return result;
			}
			set {
				eco_Content.set_MemberByIndex(3, value);
			}
		}
		
		[Browsable(false)]
		[UmlElement(Id="71dd0a22-4397-4119-8b19-a36e2b8b93d4", Index=9)]
		public int HireDays {
			get {
				int result = (int) eco_Content.get_MemberByIndex(9);
				return result;
			}
			set {
				eco_Content.set_MemberByIndex(9, value);
			}
		}
		
		[UmlElement(Id="8f5ad742-699b-4e8a-aefc-12978441f016", Index=13)]
		[Browsable(false)]
		public string HolidayAddress {
			get {
				string result = eco_Content.get_MemberByIndex(13) as string;
				return result;
			}
			set {
				eco_Content.set_MemberByIndex(13, value);
			}
		}
		
		[UmlElement("AssociationEnd", Index=22, Id="6757728f-85a4-4891-a11c-190266549c09")]
		[UmlMetaAttribute("multiplicity", '1')]
		[UmlMetaAttribute("association", typeof(CoreClasses.GroupMemberPrimaryHirerHireResponsibleFor), Index = 1)]
		[Browsable(false)]
		public GroupMember PrimaryHirer {
			get {
				GroupMember result = eco_Content.get_MemberByIndex(22) as GroupMember;
				return result;
			}
			set {
				eco_Content.set_MemberByIndex(22, value);
			}
		}
		
		/// <summary>
		/// Tagged with an initial value of zero, so a new hire starts with no tax rate until one is
		/// set.
		/// </summary>
		[UmlMetaAttribute("initialValue", '0')]
		[UmlElement(Id="f9d6277c-3d6c-4ffa-a512-99fe73576a4d", Index=18)]
		[Browsable(false)]
		public double TaxRate {
			get {
				double result = (double) eco_Content.get_MemberByIndex(18);
				return result;
			}
			set {
				eco_Content.set_MemberByIndex(18, value);
			}
		}
		
		[UmlTaggedValue("persistence", "transient")]
		[Browsable(false)]
		[UmlTaggedValue("derived", "True")]
		[UmlTaggedValue("Eco.DerivationOCL", "self.Members.MemberPriceIncTax->sum")]
		[UmlElement(Id="80936f05-5660-4832-8549-4b6e54b6c487", Index=11)]
		public double TotalIncTax {
			get {
				double result = (double) eco_Content.get_MemberByIndex(11);
				return result;
			}
		}
		
		/// <summary>
		/// Throws IndexOutOfRangeException for every index; the properties above never call it and
		/// read through eco_Content instead.
		/// </summary>
		public virtual System.Object get_MemberByIndex(int index) {
			throw new System.IndexOutOfRangeException();
		}
		
		public virtual void set_MemberByIndex(int index, System.Object value) {
			throw new System.IndexOutOfRangeException();
		}
		
		/// <summary>
		/// Same rule as AllItemsReturned, tested on PickedUp: at least one stock item is required
		/// and all such items must be picked up.
		/// </summary>
		[UmlTaggedValue("derived", "True")]
		[UmlTaggedValue("Eco.DerivationOCL", "self.Members.MemberItems->reject(HiredStockItem.ParentStock.NonStockItem)->forAll(p|p.PickedUp) and (self.Members.MemberItems->reject(HiredStockItem.ParentStock.NonStockItem)->size > 0)")]
		[UmlElement(Id="e8d24e3d-6c92-47d0-859e-ee883f12b001", Index=17)]
		[UmlTaggedValue("persistence", "transient")]
		[Browsable(false)]
		public bool AllItemsPickedUp {
			get {
				bool result = (bool) eco_Content.get_MemberByIndex(17);
				return result;
			}
		}
		
		/// <summary>
		/// Explicit interface form of AsIObject; it returns the same content's object, typed as
		/// IObject.
		/// </summary>
		Elrevia.Eco.ObjectRepresentation.IObject Elrevia.Eco.ObjectRepresentation.IObjectProvider.AsIObject() {
			Elrevia.Eco.ObjectRepresentation.IObject result = eco_Content.AsIObject();
			return result;
		}
		
		/// <summary>
		/// Typed view over a list of hires. Writes go straight to the wrapped list, and the
		/// ICollection members are explicit and forward to the get_ methods.
		/// </summary>
		public class HireListAdapter: Elrevia.Eco.ObjectImplementation.ObjectListAdapter, IHireList, System.Collections.IEnumerable, System.Collections.ICollection {
			int System.Collections.ICollection.Count { get { return get_Count(); } } object System.Collections.ICollection.SyncRoot { get { return get_SyncRoot(); } } bool System.Collections.ICollection.IsSynchronized { get { return get_IsSynchronized(); } }
			Hire IHireList.this[int index] { get { return get_Item(index); } set { set_Item(index, value); } }
			public HireListAdapter(IList source): base(source) {
			}			
			public new void CopyTo(System.Array array, int index){
				base.CopyTo(array, index);
				
			}
			
			public int get_Count(){
				int result = base.Count;
				return result;
			}
			
			public object get_SyncRoot(){
				object result = base.SyncRoot;
				return result;
			}
			
			public bool get_IsSynchronized(){
				bool result = base.IsSynchronized;
				return result;
			}
			public new System.Collections.IEnumerator GetEnumerator(){
				System.Collections.IEnumerator result = base.GetEnumerator();
				return result;
				
			}
			public new void Clear(){
				base.Clear();
				
			}
			
			public new void RemoveAt(int index){
				base.RemoveAt(index);
				
			}
			
			public new Hire get_Item(int index){
				// An as cast, so an entry that is not a Hire reads back as null and does not
				// throw.
				Hire result = base.Adaptee[index] as Hire;
				return result;
			}
			
			public new void set_Item(int index, Hire Value){
				// Stores the value in the underlying list without checking it.
				base.Adaptee[index] = Value;
				
			}
			
			public int Add(Hire value){
				int result = base.Adaptee.Add(value);
				return result;
			}
			
			public bool Contains(Hire value){
				bool result = base.Adaptee.Contains(value);
				return result;
			}
			
			public int IndexOf(Hire value){
				int result = base.Adaptee.IndexOf(value);
				return result;
			}
			
			public void Insert(int index, Hire value){
				base.Adaptee.Insert(index, value);
				
			}
			
			public void Remove(Hire value){
				base.Adaptee.Remove(value);
				
			}			
  		}
  		
  		/// <summary>
  		/// Creates content only if none is present, so a second call does nothing. The content
  		/// factory comes from the service provider; if that service is missing, the as cast yields
  		/// null and CreateContent then throws NullReferenceException. LoopbackValid is called after
  		/// creation to mark this object as bound to the new content.
  		/// </summary>
  		protected void Initialize(IEcoServiceProvider serviceProvider) {
            if (eco_Content == null) {
              Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory contentFactory = serviceProvider.GetEcoService(typeof(Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory)) as Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory;
              eco_Content = contentFactory.CreateContent(this);
              eco_Content.LoopbackValid();
            }
  		}
  		
  		/// <summary>
  		/// Reports the content to the factory as failed and then clears the field, so a later
  		/// Initialize would create new content. It does nothing if no content is present.
  		/// </summary>
  		protected void Deinitialize(IEcoServiceProvider serviceProvider) {
            if (eco_Content != null) {
              Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory contentFactory = serviceProvider.GetEcoService(typeof(Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory)) as Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory;
              contentFactory.CreateContentFailed(eco_Content, this);
              eco_Content = null;
            }
  		}
  		
		/// <summary>
		/// Builds a new hire by asking the service provider's content factory for fresh content
		/// bound to this object.
		/// </summary>
		public Hire(IEcoServiceProvider serviceProvider): base() {
		Initialize(serviceProvider);
		try {
    	} catch(System.Exception) {
		Deinitialize(serviceProvider);
		throw;
		} 
		
		}
	}
}
