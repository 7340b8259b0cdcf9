/*
 * Describes a customer as a Person with extra members stored in slots 12 to 24 of the content
 * store that Person holds. Scalar properties cast the slot value to their type, and association
 * ends hold a single related object. Each collection association builds a new typed adapter around
 * the IList in its slot on every read, so additions and removals go straight to the stored list.
 * CustomerClass reads through get_Class. Both constructors defer to Person, and
 * CustomerListAdapter is the typed list returned by LinkedCustomers.
 */
using System;
using System.Collections;
using Elrevia.Eco;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.Services;
using Elrevia.Eco.UmlCodeAttributes;
using CoreClassesUnit.Units;
using static CoreClassesUnit.CoreClasses;

namespace CoreClassesUnit
{
	/// <summary>
	/// Customer
	/// Represents customers of the company; can be stock items suppliers or buyers (e.g. clients buying/renting items), inherits from Person.
	/// </summary>
	[Elrevia.Delphi.TUnitName("CoreClassesUnit")]
	[UmlElement(Id = "f18d5d8c-8a61-4524-961d-cdea8fa11e99")]
	[UmlMetaAttribute("stereotype", "Role")]
	[UmlTaggedValue("Eco.DefaultStringRepresentation", "FullName")]
	public class Customer : Person
	{
		/// <summary>
		/// Person keeps this content as eco_Content, which every accessor in this class reads.
		/// </summary>
		public Customer(Elrevia.Eco.ObjectImplementation.IContent content) : base(content) { }

		/// <summary>
		/// Eco_FirstMember 12 follows Person's slots 0 to 11. Eco_MemberCount 25 is 12 inherited
		/// members plus the 13 listed here, so the last index is 24.
		/// </summary>
		public class Eco_LoopbackIndices
		{
			public const byte Eco_FirstMember = 12;
			public const byte Eco_MemberCount = 25;
			public const byte LicenceState = 12;
			public const byte WorkPhone = 13;
			public const byte LicenceNumber = 14;
			public const byte LicenceExpiry = 15;
			public const byte CustomerNumber = 16;
			public const byte DefaultDiscount = 17;
			public const byte InterestedInPurchasing = 18;
			public const byte CustomerAdditionalNumber = 19;
			public const byte PrimaryCustomer = 20;
			public const byte GroupMember = 21;
			public const byte CustomerClass = 22;
			public const byte DefaultSkierSettings = 23;
			public const byte LinkedCustomers = 24;
		}

		[UmlElement(Index = 14, Id = "716982cc-d596-4582-9b57-a3db57feebe3")]
		[System.ComponentModel.Browsable(false)]
		[UmlTaggedValue("Eco.Length", "25")]
		[UmlTaggedValue("Eco.AllowNULL", "true")]
		public System.String LicenceNumber
		{
			get
			{
				// The 'as' cast turns a null or non-string slot value into null.
				System.String res = this.eco_Content.get_MemberByIndex(14) as System.String;
				return res;
			}
			set
			{
				this.eco_Content.set_MemberByIndex(14, value);
			}
		}

		[UmlElement(Index = 12, Id = "417e443c-9fd0-4ea6-b849-0183da3ac7b0")]
		[System.ComponentModel.Browsable(false)]
		[UmlTaggedValue("Eco.Length", "10")]
		[UmlTaggedValue("Eco.AllowNULL", "true")]
		public System.String LicenceState
		{
			get
			{
				System.String res = this.eco_Content.get_MemberByIndex(12) as System.String;
				return res;
			}
			set
			{
				this.eco_Content.set_MemberByIndex(12, value);
			}
		}

		[UmlElement(Index = 15, Id = "739f4081-13d2-4792-bddf-758b70092b41")]
		[System.ComponentModel.Browsable(false)]
		[UmlTaggedValue("Eco.AllowNULL", "True")]
		public System.DateTime LicenceExpiry
		{
			get
			{
				// The unboxing cast throws NullReferenceException when the slot is null and
				// InvalidCastException when it holds anything other than a DateTime.
				System.DateTime res = ((System.DateTime)(this.eco_Content.get_MemberByIndex(15)));
				return res;
			}
			set
			{
				this.eco_Content.set_MemberByIndex(15, value);
			}
		}

		[UmlElement(Index = 13, Id = "63512b96-4a61-4d3d-bde3-c38a4a1e9ad0")]
		[System.ComponentModel.Browsable(false)]
		[UmlTaggedValue("Eco.Length", "15")]
		[UmlTaggedValue("Eco.AllowNULL", "true")]
		public System.String WorkPhone
		{
			get
			{
				System.String res = this.eco_Content.get_MemberByIndex(13) as System.String;
				return res;
			}
			set
			{
				this.eco_Content.set_MemberByIndex(13, value);
			}
		}

		[UmlElement(Index = 16, Id = "9d4d5763-383b-40f6-ba58-368edd6a1ce6")]
		[System.ComponentModel.Browsable(false)]
		[UmlTaggedValue("Eco.Length", "15")]
		public string CustomerNumber
		{
			get
			{
				// Returns null when the slot holds no string.
				System.String res = this.eco_Content.get_MemberByIndex(16) as System.String;
				return res;
			}
			set
			{
				this.eco_Content.set_MemberByIndex(16, value);
			}
		}

		#region GroupMember association
		/// <summary>
		/// Represents Customer in group, Customer can be in any number of groups.
		/// </summary>
		[UmlMetaAttribute("association", typeof(CoreClasses.GroupCustomer), Index = 1)]
		[UmlMetaAttribute("multiplicity", "0..*")]
		[System.ComponentModel.Browsable(false)]
		[UmlElement("AssociationEnd", Index = 21, Id = "65745b89-e155-41f2-8934-5433700cef35")]
		public IGroupMemberList GroupMember
		{
			get
			{
				// Builds a fresh adapter on each read, so holding on to one adapter or asking
				// again both reach the same stored list in slot 21.
				IGroupMemberList res = new CoreClassesUnit.GroupMember.GroupMemberListAdapter(this.eco_Content.get_MemberByIndex(21) as System.Collections.IList);
				return res;
			}
		}
		#endregion

		#region CustomerAdditionalNumber association
		/// <summary>
		/// Additional number in prefix-number-suffix format, several additional numbers can refer to one Customer.
		/// </summary>
		[UmlMetaAttribute("association", typeof(CoreClasses.AdditionallNumbers), Index = 0)]
		[UmlMetaAttribute("multiplicity", "0..*")]
		[UmlElement("AssociationEnd", Index = 19, Id = "389237d5-c73f-49e1-8860-9697975f48cb")]
		[UmlMetaAttribute("aggregation", Elrevia.Eco.UmlRt.AggregationKind.Composite)]
		[System.ComponentModel.Browsable(false)]
		public IAdditionalNumberList CustomerAdditionalNumber
		{
			get
			{
				// Slot 19 is the composite end of AdditionallNumbers. Its other end is
				// AdditionalNumber.ParentCustomer, which is index 1 of the same association.
				IAdditionalNumberList res = new AdditionalNumber.AdditionalNumberListAdapter(this.eco_Content.get_MemberByIndex(19) as System.Collections.IList);
				return res;
			}
		}
		#endregion

		[UmlElement(Index = 17, Id = "bb81cba1-3d6f-4678-9ed3-bd470f339e6f")]
		[System.ComponentModel.Browsable(false)]
		public double DefaultDiscount
		{
			get
			{
				// Unboxes to double exactly, so a boxed int or float in slot 17 throws
				// InvalidCastException. For example, a boxed 5 fails even though 5.0 would work.
				double res = ((double)(this.eco_Content.get_MemberByIndex(17)));
				return res;
			}
			set
			{
				this.eco_Content.set_MemberByIndex(17, value);
			}
		}

		#region PrimaryCustomer Association
		/// <summary>
		/// Link to Customer considered to be a primary (e.g. friends/relatives can use this link to understand each other as one customer).
		/// </summary>
		[UmlMetaAttribute("association", typeof(CoreClasses.CustomerLinks), Index = 0)]
		[UmlMetaAttribute("multiplicity", "0..1")]
		[UmlElement("AssociationEnd", Index = 20, Id = "5938e02b-483f-4fd9-a5c3-6aa42dd458db")]
		[System.ComponentModel.Browsable(false)]
		public Customer PrimaryCustomer
		{
			get
			{
				// This is index 0 of CustomerLinks, with at most one value. LinkedCustomers is
				// index 1 of the same association.
				Customer res = this.eco_Content.get_MemberByIndex(20) as Customer;
				return res;
			}
			set
			{
				this.eco_Content.set_MemberByIndex(20, value);
			}
		}
		#endregion

		#region LinkedCustomers association
		/// <summary>
		/// Represents Customers registered as friends/relatives (most likely, to make rental agreement for several persons with common benefits (e.g. discount).
		/// </summary>
		[UmlMetaAttribute("association", typeof(CoreClasses.CustomerLinks), Index = 1)]
		[UmlMetaAttribute("multiplicity", "0..*")]
		[UmlElement("AssociationEnd", Index = 24, Id = "f500797a-a722-4fa7-a856-3fd0599f1282")]
		[System.ComponentModel.Browsable(false)]
		public ICustomerList LinkedCustomers
		{
			get
			{
				// Wraps slot 24 in this file's CustomerListAdapter, so each element read back is
				// typed as Customer.
				ICustomerList res = new CustomerListAdapter(this.eco_Content.get_MemberByIndex(24) as System.Collections.IList);
				return res;
			}
		}
		#endregion

		#region DefaultSkierSettings association
		/// <summary>
		/// Each customer can have his/her own skier settings, and often it's better to use customer's settings as a primary source, because this object represents a client and not someone's objects.
		/// </summary>
		[UmlElement("AssociationEnd", Index = 23, Id = "d38c2a83-f178-4682-aae7-98f244fafbb3")]
		[UmlMetaAttribute("association", typeof(CoreClasses.CustomerSkierSettings), Index = 0)]
		[UmlMetaAttribute("multiplicity", "0..1")]
		[System.ComponentModel.Browsable(false)]
		public object DefaultSkierSettings
		{
			get
			{
				// Returned without a cast, so callers receive whatever object slot 23 holds, or
				// null.
				object res = this.eco_Content.get_MemberByIndex(23);
				return res;
			}
			set
			{
				this.eco_Content.set_MemberByIndex(23, value);
			}
		}
		#endregion

		#region InterestedInPurchasing association
		/// <summary>
		/// Used to store StockItems of interest of our firm dealers.
		/// </summary>
		[UmlElement("AssociationEnd", Index = 18, Id = "21eac3fd-4a94-468c-baff-f52615fb2c5f")]
		[UmlMetaAttribute("association", typeof(CoreClasses.PurchaseInterest), Index = 1)]
		[UmlMetaAttribute("multiplicity", "0..*")]
		[System.ComponentModel.Browsable(false)]
		public IStockItemList InterestedInPurchasing
		{
			get
			{
				// Wraps slot 18 in StockItem's adapter. Items added here are stored in the
				// association's list.
				IStockItemList res = new StockItem.StockItemListAdapter(this.eco_Content.get_MemberByIndex(18) as System.Collections.IList);
				return res;
			}
		}
		#endregion

		#region Class method
		/// <summary>
		/// Wraps slot 22. The CustomerClass property calls this method, so both give views over the
		/// same stored list.
		/// </summary>
		public ICustomerClassList get_Class()
		{
			ICustomerClassList res = new CoreClassesUnit.CustomerClass.CustomerClassListAdapter(this.eco_Content.get_MemberByIndex(22) as System.Collections.IList);
			return res;
		}
		#endregion

		#region CustomerClass association
		/// <summary>
		/// Associated with CustomerClass; a Customer can belong to any number of CustomerClasses.
		/// </summary>
		[UmlMetaAttribute("association", typeof(CoreClasses.CustomerCustomersCustomerClassCustomerClass), Index = 0)]
		[UmlMetaAttribute("multiplicity", "0..*")]
		[UmlElement("AssociationEnd", Index = 22, Id = "adec913e-c984-40ce-9f23-1ad95cc8cd57")]
		[System.ComponentModel.Browsable(false)]
		public ICustomerClassList CustomerClass
		{
			get
			{
				// Delegates to get_Class, so the property and the method cannot differ in what
				// they return.
				ICustomerClassList res = this.get_Class();
				return res;
			}
		}
		#endregion

		/// <summary>
		/// The provider goes to Person's constructor. The catch uses Deinitialize from the base
		/// type to release content and then rethrows.
		/// </summary>
		public Customer(Elrevia.Eco.ObjectRepresentation.IEcoServiceProvider serviceProvider) : base(serviceProvider)
		{
			try
			{
			}
			catch (System.Exception)
			{
				this.Deinitialize(serviceProvider);
				throw;
			}
		}

		public Customer()
		{
		}

		/// <summary>
		/// Adapter that LinkedCustomers returns. Every member forwards to Adaptee, so edits change
		/// the stored link list.
		/// </summary>
		public class CustomerListAdapter : Elrevia.Eco.ObjectImplementation.ObjectListAdapter, ICustomerList, System.Collections.IEnumerable, System.Collections.ICollection
		{
			public CustomerListAdapter(System.Collections.IList source) : base(source) { }

			public new CoreClassesUnit.Customer this[int index]
			{
				get
				{
					// An element that is not a Customer reads as null.
					CoreClassesUnit.Customer res = base.Adaptee[index] as CoreClassesUnit.Customer;
					return res;
				}
				set
				{
					base.Adaptee[index] = value;
				}
			}

			public int Add(CoreClassesUnit.Customer value)
			{
				// Returns the index that the underlying IList.Add reports.
				int res = base.Adaptee.Add(value);
				return res;
			}

			public bool Contains(CoreClassesUnit.Customer value)
			{
				bool res = base.Adaptee.Contains(value);
				return res;
			}

			public int IndexOf(CoreClassesUnit.Customer value)
			{
				int res = base.Adaptee.IndexOf(value);
				return res;
			}

			/// <summary>
			/// Inserts straight into the source list, so the valid range for index is whatever
			/// Adaptee accepts.
			/// </summary>
			public void Insert(int index, CoreClassesUnit.Customer value)
			{
				base.Adaptee.Insert(index, value);
			}

			public void Remove(CoreClassesUnit.Customer value)
			{
				base.Adaptee.Remove(value);
			}
		}
	}
}
