/*
 * Two model classes, Zkey and MemberPayment, keep no data in fields of their own. Each property
 * reads or writes a numbered slot of an IContent object, and the Eco_LoopbackIndices constants
 * record those slot numbers. Content is either passed to a constructor or created in Initialize
 * through the service provider's IInternalObjectContentFactory. Deinitialize hands it back through
 * CreateContentFailed and clears the field. The nested list adapters wrap an untyped IList to give
 * typed indexers and typed Add, Insert and Remove.
 */
using System;
using System.Collections;
using System.ComponentModel;
using Elrevia.Delphi;
using Elrevia.Eco.ObjectImplementation;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.UmlCodeAttributes;
using Elrevia.Eco.UmlRt;
using static FinanceClassesUnit.FinanceClasses;

namespace FinanceClassesUnit {
	[TUnitName("FinanceClassesUnit")]
	[UmlElementAttribute(Id = "117e1be6-a132-4ba0-80be-a1653726f510")]
	[UmlMetaAttribute("stereotype", "Event")]
	public class Zkey : ILoopBack, IObjectProvider {
		/// <summary>
		/// Backing store for every property below. It stays null after the parameterless
		/// constructor until Initialize runs, and any property access in that state throws
		/// NullReferenceException.
		/// </summary>
		protected IContent eco_Content;

		public Zkey(IContent content) {
			eco_Content = content;
			content.AssertLoopbackUnassigned();
		}

		public IObjectInstance AsIObject() {
			IObjectInstance result;

			result = eco_Content.AsIObject();
			return result;
		}

		[UmlElementAttribute(Id = "eae34bbe-7701-4ff4-9e6b-04b36ec3d178", Index = 4)]
		[Browsable(false)]
		public DateTime ZkeyDateTime {
			get {
				DateTime result;

				// The unboxing cast throws if the slot holds null or a value that is not a
				// DateTime.
				result = (DateTime)(eco_Content.get_MemberByIndex(4));
				return result;
			}
			set { eco_Content.set_MemberByIndex(4, value); }
		}

		[UmlElementAttribute(Id = "80a56176-3a1f-44e8-970f-f52e4537988f", Index = 2)]
		[Browsable(false)]
		public DateTime StartDate {
			get {
				DateTime result;

				result = (DateTime)(eco_Content.get_MemberByIndex(2));
				return result;
			}
			set { eco_Content.set_MemberByIndex(2, value); }
		}

		[UmlElementAttribute(Id = "e67a7bd7-9e29-4003-946c-cfcc85a4375b", Index = 3)]
		[Browsable(false)]
		public DateTime EndDate {
			get {
				DateTime result;

				result = (DateTime)(eco_Content.get_MemberByIndex(3));
				return result;
			}
			set { eco_Content.set_MemberByIndex(3, value); }
		}

		[UmlElementAttribute(Id = "6ed46502-4229-47ef-b4a0-14079b9c1c8f", Index = 0)]
		[UmlTaggedValueAttribute("Eco.DerivationOCL", "ZkeySummary.Amount->sum")]
		[UmlTaggedValueAttribute("derived", "True")]
		[UmlTaggedValueAttribute("persistence", "transient")]
		[Browsable(false)]
		public double TotalAmount {
			get {
				double result;

				result = (double)(eco_Content.get_MemberByIndex(0));
				return result;
			}
		}

		[UmlElementAttribute(Id = "7aff3e11-27e9-47cd-b7a9-cbe6694c7113", Index = 1)]
		[UmlTaggedValueAttribute("derived", "True")]
		[UmlTaggedValueAttribute("Eco.DerivationOCL", "ZkeySummary->select(ZkeyTender.AddToBanking).Amount->sum")]
		[UmlTaggedValueAttribute("persistence", "transient")]
		[Browsable(false)]
		public double TotalToBank {
			get {
				double result;

				result = (double)(eco_Content.get_MemberByIndex(1));
				return result;
			}
		}

		[UmlElementAttribute("AssociationEnd", Id = "daa31fbc-c137-4996-9844-b993d416bc9d", Index = 6)]
		[UmlMetaAttribute("association", typeof(ZkeysStaff), Index=0)]
		[UmlMetaAttribute("multiplicity", '1')]
		[Browsable(false)]
		public object ZkeyStaff {
			get {
				object result;

				result = eco_Content.get_MemberByIndex(6);
				return result;
			}
			set { eco_Content.set_MemberByIndex(6, value); }
		}

		[UmlElementAttribute("AssociationEnd", Id = "b5f201ba-3833-4fc2-bb06-1a3f2d710fb5", Index = 5)]
		[UmlMetaAttribute("aggregation", AggregationKind.Composite)]
		[UmlMetaAttribute("association", typeof(ZkeySummaries), Index=0)]
		[UmlMetaAttribute("multiplicity", "0..*")]
		[Browsable(false)]
		public IZkeyTenderSummaryList ZkeySummary {
			get {
				IZkeyTenderSummaryList result;

				// Each read builds a new adapter over the same underlying list, so edits made
				// through it reach the content. Entries are composite parts of this Zkey.
				result = new ZkeyTenderSummary.ZkeyTenderSummaryListAdapter(eco_Content.get_MemberByIndex(5) as IList);
				return result;
			}
		}

		#region Eco_LoopbackIndices
		/// <summary>
		/// These numbers must match the Index in each UmlElementAttribute and the literals used in
		/// the accessors. Eco_MemberCount of 7 covers slots 0 to 6.
		/// </summary>
		public class Eco_LoopbackIndices {
			public const byte Eco_FirstMember = 0;
			public const byte Eco_MemberCount = 7;
			public const byte TotalAmount = 0;
			public const byte TotalToBank = 1;
			public const byte StartDate = 2;
			public const byte EndDate = 3;
			public const byte ZkeyDateTime = 4;
			public const byte ZkeySummary = 5;
			public const byte ZkeyStaff = 6;
		}
		#endregion

		/// <summary>
		/// Throws for every index. The properties above go through eco_Content and never reach this
		/// method or its setter.
		/// </summary>
		public virtual object get_MemberByIndex(int index) {
			throw new IndexOutOfRangeException();
		}

		public virtual void set_MemberByIndex(int index, object value) {
			throw new IndexOutOfRangeException();
		}

		IObject IObjectProvider.AsIObject() {
			IObject result;

			result = eco_Content.AsIObject();
			return result;
		}

		/// <summary>
		/// Does nothing if content already exists, so a second call keeps the first content.
		/// LoopbackValid runs only after the new content is assigned.
		/// </summary>
		protected void Initialize(IEcoServiceProvider serviceProvider) {
			if ((this.eco_Content == null)) {
				IInternalObjectContentFactory serviceObject;

				// If the provider returns null or an object of another type, the as-cast yields
				// null and the next line throws NullReferenceException.
				serviceObject = serviceProvider.GetEcoService(typeof(IInternalObjectContentFactory)) as IInternalObjectContentFactory;
				eco_Content = serviceObject.CreateContent(this);
				eco_Content.LoopbackValid();
			}
		}

		/// <summary>
		/// Does nothing when eco_Content is already null. After it runs, the object is back in the
		/// state left by the parameterless constructor.
		/// </summary>
		protected void Deinitialize(IEcoServiceProvider serviceProvider) {
			if ((this.eco_Content != null)) {
				IInternalObjectContentFactory serviceObject;

				serviceObject = serviceProvider.GetEcoService(typeof(IInternalObjectContentFactory)) as IInternalObjectContentFactory;
				serviceObject.CreateContentFailed(this.eco_Content, this);
				eco_Content = null;
			}
		}

		public Zkey(IEcoServiceProvider serviceProvider) {
			Initialize(serviceProvider);
		}

		/// <summary>
		/// Leaves eco_Content null, so Initialize must run before any property is used.
		/// </summary>
		public Zkey() {
		}

		#region ZkeyListAdapter
		/// <summary>
		/// Each member forwards straight to Adaptee, so indexes and counts are those of the wrapped
		/// list.
		/// </summary>
		public class ZkeyListAdapter : ObjectListAdapter, IZkeyList {
			public ZkeyListAdapter(IList source) : 
					base(source) {
			}

			public new Zkey this[int index] {
				get {
					Zkey result;

					// An element that is not a Zkey comes back as null rather than causing an
					// exception.
					result = this.Adaptee[index] as Zkey;
					return result;
				}
				set { this.Adaptee[index] = value; }
			}

			public int Add(Zkey value) {
				int result;

				// Returns whatever index the wrapped IList reports for the added item.
				result = this.Adaptee.Add(value);
				return result;
			}

			public bool Contains(Zkey value) {
				bool result;

				result = this.Adaptee.Contains(value);
				return result;
			}

			public int IndexOf(Zkey value) {
				int result;

				result = this.Adaptee.IndexOf(value);
				return result;
			}

			public void Insert(int index, Zkey value) {
				this.Adaptee.Insert(index, value);
			}

			public void Remove(Zkey value) {
				this.Adaptee.Remove(value);
			}
		}
		#endregion
	}

	[TUnitName("FinanceClassesUnit")]
	[UmlElementAttribute(Id = "03af11a8-ea10-4393-ae68-2a9492b865c6")]
	[UmlMetaAttribute("stereotype", "Event")]
	public class MemberPayment : ILoopBack, IObjectProvider {
		/// <summary>
		/// Same role as in Zkey: all three properties read and write through this content.
		/// </summary>
		protected IContent eco_Content;

		IObject IObjectProvider.AsIObject() {
			IObject result;

			result = eco_Content.AsIObject();
			return result;
		}

		public MemberPayment(IContent content) {
			eco_Content = content;
			// The content is stored before the assertion runs, so the field is set even if the
			// assertion throws.
			content.AssertLoopbackUnassigned();
		}

		[UmlElementAttribute(Id = "47432124-4494-4921-b3f9-189c347d8dea", Index = 0)]
		[Browsable(false)]
		public double Amount {
			get {
				double result;

				// Unboxing to double throws if the slot is empty or holds another numeric type.
				result = (double)(eco_Content.get_MemberByIndex(0));
				return result;
			}
			set { eco_Content.set_MemberByIndex(0, value); }
		}

		[UmlElementAttribute("AssociationEnd", Id = "590e425f-4fd7-46a2-be8b-ef0c010520f5", Index = 1)]
		[UmlMetaAttribute("association", typeof(GroupMemberPayments), Index=0)]
		[UmlMetaAttribute("multiplicity", '1')]
		[Browsable(false)]
		public object GroupMember {
			get {
				object result;

				result = eco_Content.get_MemberByIndex(1);
				return result;
			}
			set { eco_Content.set_MemberByIndex(1, value); }
		}

		[UmlElementAttribute("AssociationEnd", Id = "bd27f593-efa1-4820-94f4-7ee49ea9dcab", Index = 2)]
		[UmlMetaAttribute("association", typeof(MemberPayments), Index=1)]
		[UmlMetaAttribute("multiplicity", '1')]
		[Browsable(false)]
		public Payment ParentPayment {
			get {
				Payment result;

				// The as-cast returns null when the slot holds no Payment rather than throwing.
				result = eco_Content.get_MemberByIndex(2) as Payment;
				return result;
			}
			set { eco_Content.set_MemberByIndex(2, value); }
		}

		#region Eco_LoopbackIndices
		/// <summary>
		/// Slots 0 to 2, so Eco_MemberCount is 3. These must stay in step with the Index values on
		/// the three properties.
		/// </summary>
		public class Eco_LoopbackIndices {
			public const byte Eco_FirstMember = 0;
			public const byte Eco_MemberCount = 3;
			public const byte Amount = 0;
			public const byte GroupMember = 1;
			public const byte ParentPayment = 2;
		}
		#endregion

		public IObjectInstance AsIObject() {
			IObjectInstance result;

			result = eco_Content.AsIObject();
			return result;
		}

		/// <summary>
		/// Throws for every index, like Zkey's version. The properties never call it.
		/// </summary>
		public virtual object get_MemberByIndex(int index) {
			throw new IndexOutOfRangeException();
		}

		public virtual void set_MemberByIndex(int index, object value) {
			throw new IndexOutOfRangeException();
		}

		/// <summary>
		/// Guarded by the null check, so only the first call creates content.
		/// </summary>
		protected void Initialize(IEcoServiceProvider serviceProvider) {
			if ((this.eco_Content == null)) {
				IInternalObjectContentFactory serviceObject;

				serviceObject = serviceProvider.GetEcoService(typeof(IInternalObjectContentFactory)) as IInternalObjectContentFactory;
				eco_Content = serviceObject.CreateContent(this);
				eco_Content.LoopbackValid();
			}
		}

		/// <summary>
		/// Returns the content to the factory through CreateContentFailed and then clears the
		/// field.
		/// </summary>
		protected void Deinitialize(IEcoServiceProvider serviceProvider) {
			if ((this.eco_Content != null)) {
				IInternalObjectContentFactory serviceObject;

				serviceObject = serviceProvider.GetEcoService(typeof(IInternalObjectContentFactory)) as IInternalObjectContentFactory;
				serviceObject.CreateContentFailed(this.eco_Content, this);
				eco_Content = null;
			}
		}

		public MemberPayment(IEcoServiceProvider serviceProvider) {
			Initialize(serviceProvider);
		}

		/// <summary>
		/// Leaves the object without content until Initialize is called.
		/// </summary>
		public MemberPayment() {
		}

		#region MemberPaymentListAdapter
		public class MemberPaymentListAdapter : ObjectListAdapter, IMemberPaymentList {
			public MemberPaymentListAdapter(IList source) : 
					base(source) {
			}

			/// <summary>
			/// Hides the untyped indexer of ObjectListAdapter. Reads cast with as, so a
			/// non-MemberPayment element gives null.
			/// </summary>
			public new MemberPayment this[int index] {
				get {
					MemberPayment result;

					result = this.Adaptee[index] as MemberPayment;
					return result;
				}
				set { this.Adaptee[index] = value; }
			}

			public int Add(MemberPayment value) {
				int result;

				// Returns the index the wrapped list assigns to the new element.
				result = this.Adaptee.Add(value);
				return result;
			}

			public bool Contains(MemberPayment value) {
				bool result;

				result = this.Adaptee.Contains(value);
				return result;
			}

			public int IndexOf(MemberPayment value) {
				int result;

				result = this.Adaptee.IndexOf(value);
				return result;
			}

			public void Insert(int index, MemberPayment value) {
				this.Adaptee.Insert(index, value);
			}

			public void Remove(MemberPayment value) {
				this.Adaptee.Remove(value);
			}
		}
		#endregion
	}
}
