namespace FinanceClassesUnit
{
  using System;
  using System.Collections;
  using System.ComponentModel;
  using System.Runtime.CompilerServices;
  using System.Runtime.ConstrainedExecution;
  using System.Security;
  using System.Security.Permissions;
  using Elrevia.Delphi;
  using Elrevia.Eco.ObjectImplementation;
  using Elrevia.Eco.ObjectRepresentation;
  using Elrevia.Eco.UmlCodeAttributes;
  
  ///<summary>
  ///&lt;summary&gt;
  ///&apos;Summary of Tender.
  ///
  ///Details: 
  ///    Fees:
  ///    Deposit: Deposit for Hire
  ///    Waiver: Fee Waived
  ///    Insurance:
  ///    Hire:
  ///    Extra Hours:
  ///
  ///&lt;/summary&gt;&lt;remarks&gt;
  ///&lt;para&gt;
  ///&apos;Summary of Tender.
  ///
  ///Details: 
  ///    Fees:
  ///    Deposit: Deposit for Hire
  ///    Waiver: Fee Waived
  ///    Insurance:
  ///    Hire:
  ///    Extra Hours:
  ///
  ///&lt;/para&gt;
  ///&lt;para&gt;
  ///Description of Tender
  ///&lt;/para&gt;
  ///&lt;/remarks&gt;
  ///</summary>
  [TUnitName("FinanceClassesUnit")]
  [UmlElement(Id="358722a1-1c6c-4e7e-9731-17737f9bd552")]
  [UmlMetaAttribute("stereotype", "Description")]
  public class Tender : ILoopBack, IObjectProvider
  {
      
      protected IContent eco_Content;
      /// <summary>
      /// The content must not already have a loopback assigned. AssertLoopbackUnassigned checks
      /// this after the field is stored, so one content backs one object.
      /// </summary>
      public Tender(IContent content)
      {
          this.eco_Content = content;
          content.AssertLoopbackUnassigned();
      }
      
      public IObjectInstance AsIObject()
      {
          IObjectInstance result = this.eco_Content.AsIObject();
          return result;
      }
      
      ///<summary>
      ///&lt;summary&gt;
      ///&apos;displayed name of tender payment
      ///&lt;/summary&gt;
      ///</summary>
      [UmlElement(Id="d8946400-f8e1-4e8c-9253-647122cde85d", Index=2)]
      [Browsable(false)]
      public string TenderName
      {
          get
          {
              // "as" gives null rather than throwing when the slot is empty or not a string.
              string result = this.eco_Content.get_MemberByIndex(2) as string;
              return result;
          }
          set
          {
              this.eco_Content.set_MemberByIndex(2, value);
          }
      }
      
      ///<summary>
      ///&lt;summary&gt;
      ///&apos;is the amount accounted for in banking
      ///&lt;/summary&gt;
      ///</summary>
      [UmlElement(Id="448928e3-a8cc-4c2f-94ab-8b521ef8b202", Index=0)]
      [Browsable(false)]
      public bool AddToBanking
      {
          get
          {
              // The unboxing cast throws if the slot holds null or a non-bool value. There is no
              // default of false.
              bool result = ((Boolean)(this.eco_Content.get_MemberByIndex(0)));
              return result;
          }
          set
          {
              this.eco_Content.set_MemberByIndex(0, value);
          }
      }
      
      ///<summary>
      ///&lt;summary&gt;
      ///&apos;When the tenders payments are entered and autoallocated into the zkeyTenderSummary payments 
      ///&apos;the total for each payment is calculated and the account for the payment is determined from 
      ///&apos;the corresponding zkeyTenderSummary object.
      ///&apos;A tender should only have payments into the same allocation account. The sum of each of the 
      ///&apos;allocation entries should total the AllocationAmount.
      ///&apos;
      ///&apos;&lt;remarks&gt;
      ///&lt;para&gt;&apos;When the tenders payments are entered and autoallocated into the zkeyTenderSummary payments &lt;/para&gt;
      ///&lt;para&gt;&apos;the total for each payment is calculated and the account for the payment is determined from &lt;/para&gt;
      ///&lt;para&gt;&apos;the corresponding zkeyTenderSummary object.&lt;/para&gt;
      ///&lt;para&gt;&apos;A tender should only have payments into the same allocation account. The sum of each of the &lt;/para&gt;
      ///&lt;para&gt;&apos;allocation entries should total the AllocationAmount.&lt;/para&gt;
      ///&apos;&lt;/remarks&gt;
      ///&lt;/summary&gt;
      ///</summary>
      [Browsable(false)]
      [UmlMetaAttribute("multiplicity", "0..*")]
      [UmlElement("AssociationEnd", Id="f4b3f0b6-2110-4d13-aecd-3376b0ac0575", Index=4)]
      [UmlMetaAttribute("association", typeof(FinanceClasses.PaymentTenders), Index=0)]
      public IPaymentList Payments
      {
          get
          {
              // A new adapter is built on every read, but each one wraps the same underlying list.
              // Adding through any of them changes the tender's payments. If the slot is not an
              // IList, the adapter wraps null.
              IPaymentList result = new Payment.PaymentListAdapter(this.eco_Content.get_MemberByIndex(4) as IList);
              return result;
          }
      }
      
      ///<summary>
      ///&lt;summary&gt;
      ///&apos;displays payment tender in order added e.g 1 to n
      ///&lt;/summary&gt;
      ///</summary>
      [UmlElement(Id="7e148f25-d04d-41f0-93a1-029d417150f2", Index=1)]
      [Browsable(false)]
      [UmlTaggedValue("Eco.Length", "4")]
      public int DisplayOrder
      {
          get
          {
              // The unboxing cast throws on null. DisplayOrder therefore always needs a stored
              // int.
              int result = ((int)(this.eco_Content.get_MemberByIndex(1)));
              return result;
          }
          set
          {
              this.eco_Content.set_MemberByIndex(1, value);
          }
      }
      
      ///<summary>
      ///&lt;summary&gt;
      ///&apos;When the tenders payments are entered and autoallocated into the zkeyTenderSummary payments 
      ///&apos;the anount for each zkeyTenderSummary is completed in each of the zkeyTenderSummary objects
      ///&apos;
      ///&apos;&lt;remarks&gt;
      ///&lt;para&gt;&apos;When the tenders payments are entered and autoallocated into the zkeyTenderSummary payments &lt;/para&gt;
      ///&lt;para&gt;&apos;the anount for each zkeyTenderSummary is completed in each of the zkeyTenderSummary objects&lt;/para&gt;
      ///&apos;&lt;/remarks&gt;
      ///&lt;/summary&gt;
      ///</summary>
      [Browsable(false)]
      [UmlMetaAttribute("multiplicity", "0..*")]
      [UmlElement("AssociationEnd", Id="ab47c552-6d5e-47c0-9410-0ccbf9153285", Index=3)]
      [UmlMetaAttribute("association", typeof(FinanceClasses.ZkeyTenderSummaries), Index=0)]
      public IZkeyTenderSummaryList TenderZkeySummary
      {
          get
          {
              // Each read returns a fresh adapter over the same stored list. Changes made through
              // it are changes to the association itself.
              IZkeyTenderSummaryList result = new ZkeyTenderSummary.ZkeyTenderSummaryListAdapter(this.eco_Content.get_MemberByIndex(3) as IList);
              return result;
          }
      }
      
      /// <summary>
      /// The base class stores no members of its own, so any index reaching here is out of range.
      /// Every real member goes through eco_Content.
      /// </summary>
      public virtual object get_MemberByIndex(int index)
      {
          throw new System.IndexOutOfRangeException();
      }
      
      public virtual void set_MemberByIndex(int index, object value)
      {
          throw new System.IndexOutOfRangeException();
      }
      
      IObject IObjectProvider.AsIObject()
      {
          IObject result = this.eco_Content.AsIObject();
          return result;
      }
      
      /// <summary>
      /// Content is created only when none exists, so a second call keeps the content already in
      /// place. LoopbackValid is called after the field is set, so the content is marked valid only
      /// once this object holds it.
      /// </summary>
      protected void Initialize(IEcoServiceProvider serviceProvider)
      {
          if ((this.eco_Content == null))
          {
              IInternalObjectContentFactory objectFactory = serviceProvider.GetEcoService(typeof(IInternalObjectContentFactory)) as IInternalObjectContentFactory;
              this.eco_Content = objectFactory.CreateContent(this);
              this.eco_Content.LoopbackValid();
          }
      }
      
      /// <summary>
      /// The content is handed back to the factory as failed and the field is cleared. This makes a
      /// repeated call do nothing.
      /// </summary>
      protected void Deinitialize(IEcoServiceProvider serviceProvider)
      {
          if ((this.eco_Content != null))
          {
              IInternalObjectContentFactory objectFactory = serviceProvider.GetEcoService(typeof(IInternalObjectContentFactory)) as IInternalObjectContentFactory;
              objectFactory.CreateContentFailed(this.eco_Content, this);
              this.eco_Content = null;
          }
      }
      
      /// <summary>
      /// Initialize runs before the try, so a failure inside it is not passed to Deinitialize.
      /// Anything added to the try body that throws hands the new content back through Deinitialize
      /// and then rethrows, so no half-built Tender stays registered.
      /// </summary>
      public Tender(IEcoServiceProvider serviceProvider)
      {
          this.Initialize(serviceProvider);
          try
          {
          }
          catch (System.Exception)
          {
              this.Deinitialize(serviceProvider);
              throw;
          }
      }
      
      /// <summary>
      /// This leaves eco_Content null. AsIObject and every property then throw
      /// NullReferenceException until content is supplied.
      /// </summary>
      public Tender()
      {
      }
      
      /// <summary>
      /// Each constant must equal the index used by the matching property accessor. Eco_MemberCount
      /// (5) must equal the number of members. Renumbering one without the other reads or writes
      /// the wrong slot.
      /// </summary>
      public class Eco_LoopbackIndices
      {
          
          public const byte Eco_FirstMember = 0;
          
          public const byte Eco_MemberCount = 5;
          
          public const byte AddToBanking = 0;
          
          public const byte DisplayOrder = 1;
          
          public const byte TenderName = 2;
          
          public const byte TenderZkeySummary = 3;
          
          public const byte Payments = 4;
      }
      
      public class TenderListAdapter : ObjectListAdapter, ITenderList
      {
          int System.Collections.ICollection.Count { get { return get_Count(); } } object System.Collections.ICollection.SyncRoot { get { return get_SyncRoot(); } } bool System.Collections.ICollection.IsSynchronized { get { return get_IsSynchronized(); } }
          Tender ITenderList.this[int index] { get { return get_Item(index); } set { set_Item(index, value); } }
          
          public TenderListAdapter(IList source) : 
                  base(source)
          {
          }
          
          [SpecialName()]
          public Tender get_Item(int index)
          {
              // "as" returns null for an element that is not a Tender, rather than throwing.
              Tender result = this.Adaptee[index] as Tender;
              return result;
          }
          
          [SpecialName()]
          public void set_Item(int index, Tender Value)
          {
              // The element is written straight into the underlying list, so the change goes
              // directly to the association with no copy kept here.
              this.Adaptee[index] = Value;
          }
          
          public int Add(Tender value)
          {
              // The return value is the index the underlying list reports for the new element.
              int result = this.Adaptee.Add(value);
              return result;
          }
          
          public bool Contains(Tender value)
          {
              bool result = this.Adaptee.Contains(value);
              return result;
          }
          
          public int IndexOf(Tender value)
          {
              int result = this.Adaptee.IndexOf(value);
              return result;
          }
          
          public void Insert(int index, Tender value)
          {
              this.Adaptee.Insert(index, value);
          }
          
          public void Remove(Tender value)
          {
              this.Adaptee.Remove(value);
          }
          
          /// <summary>
          /// CopyTo, Count, SyncRoot, IsSynchronized, GetEnumerator, Clear and RemoveAt all forward
          /// to the base list adapter. This adapter keeps no state of its own.
          /// </summary>
          public void CopyTo(Array array, int index)
          {
              base.CopyTo(array, index);
          }
          
          public int get_Count()
          {
              int result = this.Count;
              return result;
          }
          
          public object get_SyncRoot()
          {
              object result = this.SyncRoot;
              return result;
          }
          
          public bool get_IsSynchronized()
          {
              bool result = this.IsSynchronized;
              return result;
          }
          
          public IEnumerator GetEnumerator()
          {
              IEnumerator result = base.GetEnumerator();
              return result;
          }
          
          public void Clear()
          {
              base.Clear();
          }
          
          public void RemoveAt(int index)
          {
              base.RemoveAt(index);
          }
      }
  }
  
  ///<summary>
  ///&lt;summary&gt;
  ///&apos;Payment Event for the tender - multiple events for each tender.
  ///&lt;/summary&gt;
  ///&lt;remarks&gt;
  ///&lt;para&gt;
  ///&apos;Payment Event for the tender - multiple events for each tender.
  ///&lt;/para&gt;
  ///&lt;para&gt;
  ///Description of Payment
  ///&lt;/para&gt;
  ///&lt;/remarks&gt;
  ///</summary>
  [TUnitName("FinanceClassesUnit")]
  [UmlElement(Id="366d38e4-0828-4aa5-af18-f27a296db905")]
  [UmlMetaAttribute("stereotype", "Event")]
  public class Payment : ILoopBack, IObjectProvider
  {
      
      protected IContent eco_Content;
      /// <summary>
      /// The content passed in must not already be tied to another object; the assert enforces
      /// this.
      /// </summary>
      public Payment(IContent content)
      {
          this.eco_Content = content;
          content.AssertLoopbackUnassigned();
      }
      
      public IObjectInstance AsIObject()
      {
          IObjectInstance result = this.eco_Content.AsIObject();
          return result;
      }
      
      ///<summary>
      ///&lt;summary&gt;
      ///&apos;Date of the payment being entered. If the payment to the tender reaches a point where it 
      ///&apos;payment is is then actually accounted for - it will be given an account number and register number, 
      ///&apos;the account being account from the source - Hire/Staff
      ///&apos;
      ///&apos;Whether the payment appears on the staff RemittanceRegister or the casual hire register 
      ///&apos;is determined by the object that the payment is associated with.
      ///&apos;
      ///&apos;Not all payments fall into the Day book categories - some are used to record payment records, 
      ///&apos;or bond transaction records e.g Insurance claims, Bond releases. 
      ///&apos;&lt;remarks&gt;
      ///&lt;para&gt;&apos;Date of the payment being entered. If the payment to the tender reaches a point where it &lt;/para&gt;
      ///&lt;para&gt;&apos;payment is is then actually accounted for - it will be given an account number and register number, &lt;/para&gt;
      ///&lt;para&gt;&apos;the account being account from the source - Hire/Staff&lt;/para&gt;
      ///&lt;para&gt;&apos;&lt;/para&gt;
      ///&lt;para&gt;&apos;Whether the payment appears on the staff RemittanceRegister or the casual hire register &lt;/para&gt;
      ///&lt;para&gt;&apos;is determined by the object that the payment is associated with.&lt;/para&gt;
      ///&lt;para&gt;&apos;&lt;/para&gt;
      ///&lt;para&gt;&apos;Not all payments fall into the Day book categories - some are used to record payment records, &lt;/para&gt;
      ///&lt;para&gt;&apos;or bond transaction records e.g Insurance claims, Bond releases. &lt;/para&gt;
      ///&apos;&lt;/remarks&gt;
      ///&lt;/summary&gt;
      ///</summary>
      [UmlElement(Id="b0be1fcc-09ca-49ed-83cb-3f3387848f3c", Index=0)]
      [Browsable(false)]
      public DateTime PaymentDate
      {
          get
          {
              // The unboxing cast throws on null. A Payment must have a stored date before this is
              // read.
              DateTime result = ((DateTime)(this.eco_Content.get_MemberByIndex(0)));
              return result;
          }
          set
          {
              this.eco_Content.set_MemberByIndex(0, value);
          }
      }
      
      ///<summary>
      ///&lt;summary&gt;
      ///&apos;Amount of the Payment
      ///&lt;/summary&gt;
      ///</summary>
      [UmlElement(Id="bd674be4-d758-493d-bd11-b2087413b187", Index=1)]
      [Browsable(false)]
      public double Amount
      {
          get
          {
              // Amount is a double, so sums of amounts can carry binary rounding. For example, 0.1
              // + 0.2 gives 0.30000000000000004, so totals compared with AllocationAmount may not
              // match exactly.
              double result = ((Double)(this.eco_Content.get_MemberByIndex(1)));
              return result;
          }
          set
          {
              this.eco_Content.set_MemberByIndex(1, value);
          }
      }
      
      ///<summary>
      ///&lt;summary&gt;
      ///&apos;Register as invoked during relase to Daybook - See vbBookRemitStaffRegister()
      ///
      ///It&apos;s calculated as the no of the tender - plus a letter A or B to indicate a staff member  on Remittance
      ///&lt;/summary&gt;
      ///</summary>
      [UmlElement(Id="d5a134c2-9b7b-4abb-a85d-4c821cfd9413", Index=2)]
      [Browsable(false)]
      public int Register
      {
          get
          {
              // The unboxing cast throws when the slot is null. Register is held as an int only.
              int result = ((int)(this.eco_Content.get_MemberByIndex(2)));
              return result;
          }
          set
          {
              this.eco_Content.set_MemberByIndex(2, value);
          }
      }
      
      ///<summary>
      ///&lt;summary&gt;
      ///&apos;Cached Zkey allocation. This is entered when the Payment being is allocated - but not saved to disk yet. 
      ///&lt;/summary&gt;
      ///</summary>
      [Browsable(false)]
      [UmlMetaAttribute("multiplicity", "0..1")]
      [UmlMetaAttribute("association", typeof(FinanceClasses.PaymentZkeys), Index=0)]
      [UmlElement("AssociationEnd", Id="2c53a074-3bcc-440d-bdb1-1bab16f395eb", Index=4)]
      public ZkeyTenderSummary PaymentZkey
      {
          get
          {
              // "as" yields null when no summary is linked, which the 0..1 multiplicity allows.
              ZkeyTenderSummary result = this.eco_Content.get_MemberByIndex(4) as ZkeyTenderSummary;
              return result;
          }
          set
          {
              this.eco_Content.set_MemberByIndex(4, value);
          }
      }
      
      ///<summary>
      ///&lt;summary&gt;
      ///&apos;Tender that first created the payment. 
      ///&lt;/summary&gt;
      ///</summary>
      [UmlMetaAttribute("multiplicity", '1')]
      [UmlMetaAttribute("association", typeof(FinanceClasses.PaymentTenders), Index=1)]
      [Browsable(false)]
      [UmlElement("AssociationEnd", Id="a04ba2a6-593e-4d0a-a145-655fbc20500b", Index=7)]
      public Tender PaymentTender
      {
          get
          {
              // The association is declared with multiplicity 1, but "as" still returns null if
              // the slot is empty or holds another type.
              Tender result = this.eco_Content.get_MemberByIndex(7) as Tender;
              return result;
          }
          set
          {
              this.eco_Content.set_MemberByIndex(7, value);
          }
      }
      
      ///<summary>
      ///&lt;summary&gt;
      ///&apos;if associated with a Staff object  - &lt;see cref=&quot;CoreClasses.StaffPayment&quot;/&gt;
      ///&lt;/summary&gt;
      ///</summary>
      [UmlMetaAttribute("multiplicity", '1')]
      [UmlMetaAttribute("association", "CoreClasses.StaffPayment", Index=1)]
      [Browsable(false)]
      [UmlElement("AssociationEnd", Id="2c112763-5003-44ed-b629-0bcf94ddab9b", Index=3)]
      public object PaymentStaff
      {
          get
          {
              // This is typed as object, so a caller must cast to the staff payment type itself.
              // Nothing here checks what is stored.
              object result = this.eco_Content.get_MemberByIndex(3);
              return result;
          }
          set
          {
              this.eco_Content.set_MemberByIndex(3, value);
          }
      }
      
      ///<summary>
      ///&lt;summary&gt;
      ///&apos;&lt;seealso cref=&quot;CoreClasses.HirePayments&quot;/&gt;
      ///&lt;/summary&gt;
      ///</summary>
      [Browsable(false)]
      [UmlMetaAttribute("multiplicity", '1')]
      [UmlElement("AssociationEnd", Id="7048176c-af66-4a23-b4c1-980aad08aa2a", Index=6)]
      [UmlMetaAttribute("association", "CoreClasses.HirePayments", Index=1)]
      public object PaymentHire
      {
          get
          {
              // This is returned as object with no type check; the caller must cast.
              object result = this.eco_Content.get_MemberByIndex(6);
              return result;
          }
          set
          {
              this.eco_Content.set_MemberByIndex(6, value);
          }
      }
      
      ///<summary>
      ///&lt;summary&gt;
      ///&apos;Production entity for payments made by members
      ///&lt;/summary&gt;
      ///</summary>
      [Browsable(false)]
      [UmlMetaAttribute("multiplicity", "0..*")]
      [UmlElement("AssociationEnd", Id="47319e64-254d-46fc-afc9-3d602632b5ff", Index=5)]
      [UmlMetaAttribute("association", typeof(FinanceClasses.MemberPayments), Index=0)]
      public IMemberPaymentList MembersPayment
      {
          get
          {
              // A fresh adapter is built per read over the stored list, so edits go straight to
              // the association.
              IMemberPaymentList result = new MemberPayment.MemberPaymentListAdapter(this.eco_Content.get_MemberByIndex(5) as IList);
              return result;
          }
      }
      
      /// <summary>
      /// No members are held directly, so every index here throws. Stored values are reached
      /// through eco_Content.
      /// </summary>
      public virtual object get_MemberByIndex(int index)
      {
          throw new System.IndexOutOfRangeException();
      }
      
      public virtual void set_MemberByIndex(int index, object value)
      {
          throw new System.IndexOutOfRangeException();
      }
      
      IObject IObjectProvider.AsIObject()
      {
          IObject result = this.eco_Content.AsIObject();
          return result;
      }
      
      /// <summary>
      /// Content is created only when none is held. LoopbackValid is called after assignment so the
      /// content never sees an object without its content.
      /// </summary>
      protected void Initialize(IEcoServiceProvider serviceProvider)
      {
          if ((this.eco_Content == null))
          {
              IInternalObjectContentFactory objectFactory = serviceProvider.GetEcoService(typeof(IInternalObjectContentFactory)) as IInternalObjectContentFactory;
              this.eco_Content = objectFactory.CreateContent(this);
              this.eco_Content.LoopbackValid();
          }
      }
      
      /// <summary>
      /// This reports the content as failed and then clears the field, so a second call does
      /// nothing.
      /// </summary>
      protected void Deinitialize(IEcoServiceProvider serviceProvider)
      {
          if ((this.eco_Content != null))
          {
              IInternalObjectContentFactory objectFactory = serviceProvider.GetEcoService(typeof(IInternalObjectContentFactory)) as IInternalObjectContentFactory;
              objectFactory.CreateContentFailed(this.eco_Content, this);
              this.eco_Content = null;
          }
      }
      
      /// <summary>
      /// This follows the same order as the Tender constructor. Initialize runs first; a later
      /// failure in the try body is undone by Deinitialize and rethrown unchanged.
      /// </summary>
      public Payment(IEcoServiceProvider serviceProvider)
      {
          this.Initialize(serviceProvider);
          try
          {
          }
          catch (System.Exception)
          {
              this.Deinitialize(serviceProvider);
              throw;
          }
      }
      
      /// <summary>
      /// eco_Content stays null here, so members throw until content is assigned.
      /// </summary>
      public Payment()
      {
      }
      
      /// <summary>
      /// The slots run from 0 to 7 and must match the indices in the property accessors.
      /// PaymentDate is 0 and PaymentTender is 7, so Eco_MemberCount is 8.
      /// </summary>
      public class Eco_LoopbackIndices
      {
          
          public const byte Eco_FirstMember = 0;
          
          public const byte Eco_MemberCount = 8;
          
          public const byte PaymentDate = 0;
          
          public const byte Amount = 1;
          
          public const byte Register = 2;
          
          public const byte PaymentStaff = 3;
          
          public const byte PaymentZkey = 4;
          
          public const byte MembersPayment = 5;
          
          public const byte PaymentHire = 6;
          
          public const byte PaymentTender = 7;
      }
      
      public class PaymentListAdapter : ObjectListAdapter, IPaymentList
      {
          int System.Collections.ICollection.Count { get { return get_Count(); } } object System.Collections.ICollection.SyncRoot { get { return get_SyncRoot(); } } bool System.Collections.ICollection.IsSynchronized { get { return get_IsSynchronized(); } }
          Payment IPaymentList.this[int index] { get { return get_Item(index); } set { set_Item(index, value); } }
          
          public PaymentListAdapter(IList source) : 
                  base(source)
          {
          }
          
          [SpecialName()]
          public Payment get_Item(int index)
          {
              // An element that is not a Payment comes back as null instead of raising a cast
              // error.
              Payment result = this.Adaptee[index] as Payment;
              return result;
          }
          
          [SpecialName()]
          public void set_Item(int index, Payment Value)
          {
              this.Adaptee[index] = Value;
          }
          
          public int Add(Payment value)
          {
              int result = this.Adaptee.Add(value);
              return result;
          }
          
          public bool Contains(Payment value)
          {
              bool result = this.Adaptee.Contains(value);
              return result;
          }
          
          public int IndexOf(Payment value)
          {
              int result = this.Adaptee.IndexOf(value);
              return result;
          }
          
          public void Insert(int index, Payment value)
          {
              this.Adaptee.Insert(index, value);
          }
          
          public void Remove(Payment value)
          {
              this.Adaptee.Remove(value);
          }
          
          /// <summary>
          /// These members only forward to the base adapter; the list holds all state.
          /// </summary>
          public void CopyTo(Array array, int index)
          {
              base.CopyTo(array, index);
          }
          
          public int get_Count()
          {
              int result = this.Count;
              return result;
          }
          
          public object get_SyncRoot()
          {
              object result = this.SyncRoot;
              return result;
          }
          
          public bool get_IsSynchronized()
          {
              bool result = this.IsSynchronized;
              return result;
          }
          
          public IEnumerator GetEnumerator()
          {
              IEnumerator result = base.GetEnumerator();
              return result;
          }
          
          public void Clear()
          {
              base.Clear();
          }
          
          public void RemoveAt(int index)
          {
              base.RemoveAt(index);
          }
      }
  }
}
