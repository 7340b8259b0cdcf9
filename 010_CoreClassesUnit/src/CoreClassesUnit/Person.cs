namespace CoreClassesUnit
{
    using System;
    using Elrevia.Delphi;
    using System.Collections;
    using System.Runtime.InteropServices;
    #pragma warning disable 219, 414

    /// <generator>
    /// <summary>
    /// Person
    /// </summary>
    /// <remarks>
    /// stereotype: Person
    /// </remarks>
    /// </generator>
	[TUnitName("CoreClassesUnit")]
	[Elrevia.Eco.UmlCodeAttributes.UmlElement(Id="b79c6ef1-035e-40e7-a855-1df7cf4732fe")]
	[Elrevia.Eco.UmlCodeAttributes.UmlMetaAttribute("stereotype", "Person")]
	public abstract partial class Person : Elrevia.Eco.ObjectImplementation.ILoopBack, Elrevia.Eco.ObjectRepresentation.IObjectProvider
	{
		protected Elrevia.Eco.ObjectImplementation.IContent eco_Content;

		/// <summary>
		/// <p>
		/// Returns this object as an <see cref="Elrevia.Eco.ObjectRepresentation.IObjectInstance"/>.
		/// </p>
		/// </summary>
		/// <returns>
		/// The IObjectInstance interface equivalent to this object.
		/// </returns>
		/// <remarks>
		/// Each EcoSpace like object has a corresponding Eco-space object that represents that object.
		/// </remarks>
		public Elrevia.Eco.ObjectRepresentation.IObjectInstance AsIObject()
		{
			return ((Elrevia.Eco.ObjectRepresentation.IObjectInstance)(this.eco_Content.AsIObject()));
		}

		Elrevia.Eco.ObjectRepresentation.IObject Elrevia.Eco.ObjectRepresentation.IObjectProvider.AsIObject()
		{
			Elrevia.Eco.ObjectRepresentation.IObject result = this.eco_Content.AsIObject();
			return result;
		}

		/// <summary>
		/// <p>
		/// Creates the instance and assigns its content. This constructor bypasses all initialization because
		/// the initialization has already been performed on the object the content is based on.
		/// </p>
		/// </summary>
		/// <param name="content">
		/// The Content to assign to this instance.
		/// </param>
		/// <remarks>
		/// He content contains all the data the instance co-works with. Usually the content is also
		/// moved into an EcoSpace and is then related to the database.
		/// </remarks>
		public Person(Elrevia.Eco.ObjectImplementation.IContent content)
		{
			this.eco_Content = content;
			// Throws if the content is already bound to another Person, so one content never backs
			// two wrappers. The field is assigned first, so the object already points at its
			// content even when this check fails.
			content.AssertLoopbackUnassigned();
		}

        #region Attributes

        /// <generator>
        /// <summary>
        /// Gets or sets the value of FirstName.
        /// </summary>
        /// <remarks>
        /// If this attribute value changes, the object will receive <see cref="Elrevia.Eco.ObjectSpace.IObjectSpaceChangeReceiver.ChangingMember"/>
        /// and <see cref="Elrevia.Eco.ObjectSpace.IObjectSpaceChangeReceiver.ChangedMember"/> notifications.
        /// </remarks>
		[Elrevia.Eco.UmlCodeAttributes.UmlTaggedValue("Eco.Length", "50")]
		[System.ComponentModel.Browsable(false)]
		[Elrevia.Eco.UmlCodeAttributes.UmlElement(Id="8aaa29fd-e279-4042-bfb1-a32c56e00dea", Index=(int)4)]
		public string FirstName
		{
			get
			{
				// Index 4 must match Eco_LoopbackIndices.FirstName and the UmlElement Index on
				// this property. If they disagree, this property reads a different attribute's
				// slot.
				return ((string)(this.eco_Content.get_MemberByIndex((int)4)));
			}
			set
			{
				this.eco_Content.set_MemberByIndex((int)4, value);
			}
		}

        /// <generator>
        /// <summary>
        /// Gets or sets the value of LastName.
        /// </summary>
        /// <remarks>
        /// If this attribute value changes, the object will receive <see cref="Elrevia.Eco.ObjectSpace.IObjectSpaceChangeReceiver.ChangingMember"/>
        /// and <see cref="Elrevia.Eco.ObjectSpace.IObjectSpaceChangeReceiver.ChangedMember"/> notifications.
        /// </remarks>
		[System.ComponentModel.Browsable(false)]
		[Elrevia.Eco.UmlCodeAttributes.UmlTaggedValue("Eco.Length", "50")]
		[Elrevia.Eco.UmlCodeAttributes.UmlElement(Id="f46e2e21-f476-44fb-8331-71531935d0fe", Index=(int)11)]
		public string LastName
		{
			get
			{
				// Index 11 is the last slot, which is Eco_MemberCount 12 minus 1. Adding an
				// attribute means renumbering here, in the attribute and in Eco_LoopbackIndices
				// together.
				return ((string)(this.eco_Content.get_MemberByIndex((int)11)));
			}
			set
			{
				this.eco_Content.set_MemberByIndex((int)11, value);
			}
		}

        /// <generator>
        /// <summary>
        /// Gets or sets the value of Address1.
        /// </summary>
        /// <remarks>
        /// If this attribute value changes, the object will receive <see cref="Elrevia.Eco.ObjectSpace.IObjectSpaceChangeReceiver.ChangingMember"/>
        /// and <see cref="Elrevia.Eco.ObjectSpace.IObjectSpaceChangeReceiver.ChangedMember"/> notifications.
        /// </remarks>
		[Elrevia.Eco.UmlCodeAttributes.UmlTaggedValue("Eco.Length", "100")]
		[System.ComponentModel.Browsable(false)]
		[Elrevia.Eco.UmlCodeAttributes.UmlElement(Id="a6a129ba-e53d-4ef0-8600-f4cd29d17e46", Index=(int)6)]
		public string Address1
		{
			get
			{
				return ((string)(this.eco_Content.get_MemberByIndex((int)6)));
			}
			set
			{
				this.eco_Content.set_MemberByIndex((int)6, value);
			}
		}

        /// <generator>
        /// <summary>
        /// Gets or sets the value of Address2.
        /// </summary>
        /// <remarks>
        /// If this attribute value changes, the object will receive <see cref="Elrevia.Eco.ObjectSpace.IObjectSpaceChangeReceiver.ChangingMember"/>
        /// and <see cref="Elrevia.Eco.ObjectSpace.IObjectSpaceChangeReceiver.ChangedMember"/> notifications.
        /// </remarks>
		[System.ComponentModel.Browsable(false)]
		[Elrevia.Eco.UmlCodeAttributes.UmlTaggedValue("Eco.Length", "100")]
		[Elrevia.Eco.UmlCodeAttributes.UmlTaggedValue("Eco.AllowNULL", "true")]
		[Elrevia.Eco.UmlCodeAttributes.UmlElement(Id="e80fcfe0-e44e-40b2-b2ed-4b0eb6a418f5", Index=(int)8)]
		public string Address2
		{
			get
			{
				// The Eco.AllowNULL tag means this value may be null. Callers that concatenate or
				// format it must allow for that.
				return ((string)(this.eco_Content.get_MemberByIndex((int)8)));
			}
			set
			{
				this.eco_Content.set_MemberByIndex((int)8, value);
			}
		}

        /// <generator>
        /// <summary>
        /// Gets or sets the value of Suburb.
        /// </summary>
        /// <remarks>
        /// If this attribute value changes, the object will receive <see cref="Elrevia.Eco.ObjectSpace.IObjectSpaceChangeReceiver.ChangingMember"/>
        /// and <see cref="Elrevia.Eco.ObjectSpace.IObjectSpaceChangeReceiver.ChangedMember"/> notifications.
        /// </remarks>
		[Elrevia.Eco.UmlCodeAttributes.UmlTaggedValue("Eco.Length", "50")]
		[System.ComponentModel.Browsable(false)]
		[Elrevia.Eco.UmlCodeAttributes.UmlElement(Id="eba2646c-d898-4918-962d-839980dfef8c", Index=(int)9)]
		public string Suburb
		{
			get
			{
				return ((string)(this.eco_Content.get_MemberByIndex((int)9)));
			}
			set
			{
				this.eco_Content.set_MemberByIndex((int)9, value);
			}
		}

        /// <generator>
        /// <summary>
        /// Gets or sets the value of State.
        /// </summary>
        /// <remarks>
        /// If this attribute value changes, the object will receive <see cref="Elrevia.Eco.ObjectSpace.IObjectSpaceChangeReceiver.ChangingMember"/>
        /// and <see cref="Elrevia.Eco.ObjectSpace.IObjectSpaceChangeReceiver.ChangedMember"/> notifications.
        /// </remarks>
		[Elrevia.Eco.UmlCodeAttributes.UmlTaggedValue("Eco.AllowNULL", "true")]
		[System.ComponentModel.Browsable(false)]
		[Elrevia.Eco.UmlCodeAttributes.UmlTaggedValue("Eco.Length", "4")]
		[Elrevia.Eco.UmlCodeAttributes.UmlElement(Id="61aab73b-bc02-4847-86e6-23600e32ce10", Index=(int)2)]
		public string State
		{
			get
			{
				// Marked AllowNULL with Eco.Length 4, so the value may be null.
				return ((string)(this.eco_Content.get_MemberByIndex((int)2)));
			}
			set
			{
				this.eco_Content.set_MemberByIndex((int)2, value);
			}
		}

        /// <generator>
        /// <summary>
        /// Gets or sets the value of Postcode.
        /// </summary>
        /// <remarks>
        /// If this attribute value changes, the object will receive <see cref="Elrevia.Eco.ObjectSpace.IObjectSpaceChangeReceiver.ChangingMember"/>
        /// and <see cref="Elrevia.Eco.ObjectSpace.IObjectSpaceChangeReceiver.ChangedMember"/> notifications.
        /// </remarks>
		[System.ComponentModel.Browsable(false)]
		[Elrevia.Eco.UmlCodeAttributes.UmlTaggedValue("Eco.Length", "6")]
		[Elrevia.Eco.UmlCodeAttributes.UmlElement(Id="470270f2-8efc-4a36-ba38-c2eb27d1d8ab", Index=(int)0)]
		public string Postcode
		{
			get
			{
				// Postcode has no AllowNULL tag, unlike State, Address2, the phone fields, Email
				// and Country. Eco.Length is 6.
				return ((string)(this.eco_Content.get_MemberByIndex((int)0)));
			}
			set
			{
				this.eco_Content.set_MemberByIndex((int)0, value);
			}
		}

        /// <generator>
        /// <summary>
        /// Gets or sets the value of HomePhone.
        /// </summary>
        /// <remarks>
        /// If this attribute value changes, the object will receive <see cref="Elrevia.Eco.ObjectSpace.IObjectSpaceChangeReceiver.ChangingMember"/>
        /// and <see cref="Elrevia.Eco.ObjectSpace.IObjectSpaceChangeReceiver.ChangedMember"/> notifications.
        /// </remarks>
		[Elrevia.Eco.UmlCodeAttributes.UmlTaggedValue("Eco.Length", "15")]
		[Elrevia.Eco.UmlCodeAttributes.UmlTaggedValue("Eco.AllowNULL", "true")]
		[System.ComponentModel.Browsable(false)]
		[Elrevia.Eco.UmlCodeAttributes.UmlElement(Id="573a29dd-fbff-45f3-b2d1-03316aa3f634", Index=(int)1)]
		public string HomePhone
		{
			get
			{
				return ((string)(this.eco_Content.get_MemberByIndex((int)1)));
			}
			set
			{
				this.eco_Content.set_MemberByIndex((int)1, value);
			}
		}

        /// <generator>
        /// <summary>
        /// Gets or sets the value of MobilePhone.
        /// </summary>
        /// <remarks>
        /// If this attribute value changes, the object will receive <see cref="Elrevia.Eco.ObjectSpace.IObjectSpaceChangeReceiver.ChangingMember"/>
        /// and <see cref="Elrevia.Eco.ObjectSpace.IObjectSpaceChangeReceiver.ChangedMember"/> notifications.
        /// </remarks>
		[Elrevia.Eco.UmlCodeAttributes.UmlTaggedValue("Eco.Length", "15")]
		[Elrevia.Eco.UmlCodeAttributes.UmlTaggedValue("Eco.AllowNULL", "true")]
		[Elrevia.Eco.UmlCodeAttributes.UmlElement(Id="f1816a79-3e47-4264-a049-6fa98feb3fe9", Index=(int)10)]
		[System.ComponentModel.Browsable(false)]
		public string MobilePhone
		{
			get
			{
				return ((string)(this.eco_Content.get_MemberByIndex((int)10)));
			}
			set
			{
				this.eco_Content.set_MemberByIndex((int)10, value);
			}
		}

        /// <generator>
        /// <summary>
        /// Gets or sets the value of Email.
        /// </summary>
        /// <remarks>
        /// If this attribute value changes, the object will receive <see cref="Elrevia.Eco.ObjectSpace.IObjectSpaceChangeReceiver.ChangingMember"/>
        /// and <see cref="Elrevia.Eco.ObjectSpace.IObjectSpaceChangeReceiver.ChangedMember"/> notifications.
        /// </remarks>
		[Elrevia.Eco.UmlCodeAttributes.UmlTaggedValue("Eco.Length", "50")]
		[Elrevia.Eco.UmlCodeAttributes.UmlTaggedValue("Eco.AllowNULL", "true")]
		[System.ComponentModel.Browsable(false)]
		[Elrevia.Eco.UmlCodeAttributes.UmlElement(Id="e66fd929-474f-435d-bfae-b36e879e2219", Index=(int)7)]
		public string Email
		{
			get
			{
				return ((string)(this.eco_Content.get_MemberByIndex((int)7)));
			}
			set
			{
				this.eco_Content.set_MemberByIndex((int)7, value);
			}
		}

        /// <generator>
        /// <summary>
        /// Gets the value of FullName.
        /// </summary>
        /// <remarks>
        /// If this attribute value changes, the object will receive <see cref="Elrevia.Eco.ObjectSpace.IObjectSpaceChangeReceiver.ChangingMember"/>
        /// and <see cref="Elrevia.Eco.ObjectSpace.IObjectSpaceChangeReceiver.ChangedMember"/> notifications.
        /// </remarks>
		[System.ComponentModel.Browsable(false)]
		[Elrevia.Eco.UmlCodeAttributes.UmlTaggedValue("Eco.DerivationOCL", "self.FirstName + \' \' + self.LastName")]
		[Elrevia.Eco.UmlCodeAttributes.UmlTaggedValue("derived", "true")]
		[Elrevia.Eco.UmlCodeAttributes.UmlElement(Id="a19b896f-35b8-432e-b089-65e001e63c79", Index=(int)5)]
		public string FullName
		{
			get
			{
				// There is no setter because the value is derived. The Eco.DerivationOCL tag
				// builds it as FirstName, a space, then LastName. For example, "Ann" and "Lee"
				// give "Ann Lee". An empty first name still leaves the space in front of the last
				// name.
				return ((string)(this.eco_Content.get_MemberByIndex((int)5)));
			}
		}

        /// <generator>
        /// <summary>
        /// Gets or sets the value of Country.
        /// </summary>
        /// <remarks>
        /// If this attribute value changes, the object will receive <see cref="Elrevia.Eco.ObjectSpace.IObjectSpaceChangeReceiver.ChangingMember"/>
        /// and <see cref="Elrevia.Eco.ObjectSpace.IObjectSpaceChangeReceiver.ChangedMember"/> notifications.
        /// </remarks>
		[Elrevia.Eco.UmlCodeAttributes.UmlTaggedValue("Eco.AllowNULL", "True")]
		[System.ComponentModel.Browsable(false)]
		[Elrevia.Eco.UmlCodeAttributes.UmlElement(Id="70b7b56a-6bc0-41f5-83fa-9cbcc24bf497", Index=(int)3)]
		public string Country
		{
			get
			{
				// The AllowNULL tag here is written as "True" in capitals, whereas the other
				// attributes use "true".
				return ((string)(this.eco_Content.get_MemberByIndex((int)3)));
			}
			set
			{
				this.eco_Content.set_MemberByIndex((int)3, value);
			}
		}

        #endregion

        #region Methods

        /// <generator>
        /// <summary>
        /// Gets the value of an attribute with a specified index.
        /// </summary>
        /// <param name="index">
        /// The index of the attribute to get the value for.
        /// </param>
        /// <returns>
        /// The value of the attribute with the specified index.
        /// </returns>
        /// <remarks>
        /// The value is the default value of the attribute type if the attribute has not been set.
        /// </remarks>
        public virtual object get_MemberByIndex(int index)
        {
            // Each attribute reads and writes through eco_Content by index, not through this
            // method. A direct call to it always throws IndexOutOfRangeException.
            throw new IndexOutOfRangeException();
        }

        /// <generator>
        /// <summary>
        /// Sets the value of an attribute with a specified index.
        /// </summary>
        /// <param name="index">
        /// The index of the attribute to set the value for.
        /// </param>
        /// <param name="value">
        /// The value to set the attribute to.
        /// </param>
        /// <remarks>
        /// If the attribute has associations, these are automatically maintained by the framework.
        /// </remarks>
        public virtual void set_MemberByIndex(int index, object value)
        {
            // Like get_MemberByIndex, this always throws when called directly. Attribute writes go
            // through eco_Content.set_MemberByIndex.
            throw new IndexOutOfRangeException();
        }

        /// <generator>
        /// <summary>
        /// Initializes this object by giving it an Eco service provider to get hold of other services from.
        /// </summary>
        /// <param name="serviceProvider">
        /// The current Eco service provider.
        /// </param>
        /// <remarks>
        /// This method is called by Eco, please do not call it manually.
        /// </remarks>
        protected  void Initialize(Elrevia.Eco.ObjectRepresentation.IEcoServiceProvider serviceProvider)
        {
            // Runs only when no content exists yet. An object built through the content
            // constructor already has one, and creating a second one here would orphan the first.
            if (this.eco_Content == null)
            {
                Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory ecoObjectContentFactory;
                ecoObjectContentFactory = ((Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory)(serviceProvider.GetEcoService(typeof(Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory))));
                // The factory is handed this object so the new content can loop back to it.
                // LoopbackValid then marks that link as usable, so it must come after eco_Content
                // is assigned.
                this.eco_Content = ecoObjectContentFactory.CreateContent(this);
                this.eco_Content.LoopbackValid();
            }
        }

        /// <generator>
        /// <summary>
        /// Deinitializes this object in the event of an exception in the constructor.
        /// </summary>
        /// <param name="serviceProvider">
        /// The current Eco service provider.
        /// </param>
        /// <remarks>
        /// This method is called by Eco, please do not call it manually.
        /// </remarks>
        protected  void Deinitialize(Elrevia.Eco.ObjectRepresentation.IEcoServiceProvider serviceProvider)
        {
            // Runs only when Initialize got as far as creating content. Without content there is
            // nothing to report back to the factory.
            if (this.eco_Content != null)
            {
                Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory ecoObjectContentFactory;
                ecoObjectContentFactory = ((Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory)(serviceProvider.GetEcoService(typeof(Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory))));
                // The factory is told about the failed creation before the field is cleared, so it
                // still receives the content it made.
                ecoObjectContentFactory.CreateContentFailed(this.eco_Content, this);
                // Clearing the field means a second Deinitialize call does nothing, and the
                // half-built object no longer points at content the factory has been told about.
                this.eco_Content = null;
            }
        }

        /// <generator>
        /// <summary>
        /// Called to create the object
        /// </summary>
        /// <param name="serviceProvider">
        /// The current ECO service provider
        /// </param>
        /// <remarks>
        /// This method is called by ECO. Please do not call this method directly.
        /// </remarks>
        public Person(Elrevia.Eco.ObjectRepresentation.IEcoServiceProvider serviceProvider)
        {
            // Initialize runs outside the try block. If it throws, Deinitialize is not called by
            // this constructor.
            Initialize(serviceProvider);
            try
            {
            }
            catch (Exception ex)
            {
                // The exception is stored in a runtime unit field before cleanup and is then
                // rethrown unchanged, so the original stack trace is kept.
                Elrevia.Delphi.Units.System.ExceptObject = ex;
                Deinitialize(serviceProvider);
                // A bare throw keeps the original stack trace. Cleanup happens first, so the
                // caller never gets back a Person with dangling content.
                throw;
            }
        }
        #endregion

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(TClass))]
        public TClass ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethod(4)]
        public static string ClassName(Person.MetaPerson Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4)]
        public static bool ClassNameIs(Person.MetaPerson Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [return: TAliasType(typeof(TClass))]
        [TMethod(4)]
        public static TClass ClassParent(Person.MetaPerson Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4)]
        public static System.Type ClassInfo(Person.MetaPerson Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4)]
        public static bool InheritsFrom(Person.MetaPerson Self, TClass AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4)]
        public static System.Reflection.MemberInfo MethodAddress(Person.MetaPerson Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4)]
        public static string MethodName(Person.MetaPerson Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        static Person()
        {
            // Forces the unit-level class constructor to run before any Person member is used, so
            // unit initialisation happens first, whichever type is touched first.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
        }

        /// <summary>
        /// Leaves eco_Content null. Nothing that reads through eco_Content should be used until
        /// content has been assigned.
        /// </summary>
        public Person()
        {
        }

        /// <generator>
        /// <remarks>
        /// This class contains the loopback fields for the object. The initialization
        /// and implementation methods use these fields for direct access to attribute values.
        /// </remarks>
        public partial class Eco_LoopbackIndices
        {
            /// <summary>
            /// The indices run from 0 to 11 with no gaps or repeats. Each one must equal the Index
            /// in the matching property's UmlElement attribute and the literal used in that
            /// property's getter and setter.
            /// </summary>
            public const byte Eco_FirstMember = 0;
            /// <summary>
            /// This count must equal the number of attribute constants below, which is 12. FullName
            /// is counted even though it is derived.
            /// </summary>
            public const byte Eco_MemberCount = 12;
            public const byte Postcode = 0;
            public const byte HomePhone = 1;
            public const byte State = 2;
            public const byte Country = 3;
            public const byte FirstName = 4;
            public const byte FullName = 5;
            public const byte Address1 = 6;
            public const byte Email = 7;
            public const byte Address2 = 8;
            public const byte Suburb = 9;
            public const byte MobilePhone = 10;
            public const byte LastName = 11;

            public void Free()
            {
                TObjectHelper.Free(this);
            }

            [return: TAliasType(typeof(TClass))]
            public TClass ClassType()
            {
                return TObjectHelper.ClassType(this);
            }

            [TMethod(4)]
            public static string ClassName(Person.Eco_LoopbackIndices.MetaEco_LoopbackIndices Self)
            {
                return TObjectHelper.ClassName(Self);
            }

            [TMethod(4)]
            public static bool ClassNameIs(Person.Eco_LoopbackIndices.MetaEco_LoopbackIndices Self, [In] string Name)
            {
                return TObjectHelper.ClassNameIs(Self, Name);
            }

            [return: TAliasType(typeof(TClass))]
            [TMethod(4)]
            public static TClass ClassParent(Person.Eco_LoopbackIndices.MetaEco_LoopbackIndices Self)
            {
                return TObjectHelper.ClassParent(Self);
            }

            [TMethod(4)]
            public static System.Type ClassInfo(Person.Eco_LoopbackIndices.MetaEco_LoopbackIndices Self)
            {
                return TObjectHelper.ClassInfo(Self);
            }

            [TMethod(4)]
            public static bool InheritsFrom(Person.Eco_LoopbackIndices.MetaEco_LoopbackIndices Self, TClass AClass)
            {
                return TObjectHelper.InheritsFrom(Self, AClass);
            }

            [TMethod(4)]
            public static System.Reflection.MemberInfo MethodAddress(Person.Eco_LoopbackIndices.MetaEco_LoopbackIndices Self, [In] string AName)
            {
                return TObjectHelper.MethodAddress(Self, AName);
            }

            [TMethod(4)]
            public static string MethodName(Person.Eco_LoopbackIndices.MetaEco_LoopbackIndices Self, System.Reflection.MemberInfo ACode)
            {
                return TObjectHelper.MethodName(Self, ACode);
            }

            public object FieldAddress([In] string AName)
            {
                return TObjectHelper.FieldAddress(this, AName);
            }

            public void Dispatch(ref object Message)
            {
                TObjectHelper.Dispatch(this, ref Message);
            }

            static Eco_LoopbackIndices()
            {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
            }

            public Eco_LoopbackIndices()
            {
            }
        }

        /// <generator>
        /// <summary>
        /// Auto generated class PersonListAdapter
        /// </summary>
        /// <remarks>
        /// This class is a list adapter class for Person.
        /// </remarks>
        public class PersonListAdapter : Elrevia.Eco.ObjectImplementation.ObjectListAdapter, IPersonList, ICollection
        {
            int System.Collections.ICollection.Count { get { return get_Count(); } } object System.Collections.ICollection.SyncRoot { get { return get_SyncRoot(); } } bool System.Collections.ICollection.IsSynchronized { get { return get_IsSynchronized(); } }
            Person IPersonList.this[int index] { get { return get_Item(index); } set { set_Item(index, value); } }
            
            /// <generator>
            /// <summary>
            /// <p>
            /// Creates the object list around the specified list.
            /// </p>
            /// </summary>
            /// <param name="source">
            /// <p>
            /// The list of objects. The type of the objects are checked if they are
            /// assignment comptible with the item type implied by the object list.
            /// </p>
            /// </param>
			public  PersonListAdapter(IList source) : 
					base(source)
			{
			}

            /// <generator>
            /// <summary>
            /// Getter function for the Items property
            /// </summary>
            /// <param name="index">
            /// The list index of the item in the list to get.
            /// </param>
            /// <returns>
            /// The list item at the specified list index.
            /// </returns>
			public  Person get_Item(int index)
			{
				// The cast throws InvalidCastException if the underlying list holds an item that
				// is not a Person.
				Person result = ((Person)(this.Adaptee[index]));
				return result;
			}
            
			
            /// <generator>
            /// <summary>
            /// Setter procedure for the Items property
            /// </summary>
            /// <param name="index">
            /// <p>
            /// The list index of the item in the list to set.
            /// </p>
            /// </param>
            /// <param name="Value">
            /// <p>
            /// The item to has the value of the slot index.
            /// </p>
            /// </param>
			public  void set_Item(int index, Person Value)
			{
				// Writes straight through to the adapted list. Any type checking or association
				// upkeep is left to that list.
				this.Adaptee[index] = Value;
			}
			
            /// <generator>
            /// <summary>
            /// <p>
            /// Adds an item to the list.
            /// </p>
            /// </summary>
            /// <param name="value">
            /// <p>
            /// The item to add to the list.
            /// </p>
            /// </param>
            /// <returns>
            /// the index where the item was added.
            /// </returns>
			public  int Add(Person value)
			{
				// Returns the index that the adapted list reports for the new item.
				int result = this.Adaptee.Add(value);
				return result;
			}
			
            /// <generator>
            /// <summary>
            /// <p>
            /// Returns true if the list contains the specified item.
            /// </p>
            /// </summary>
            /// <param name="value">
            /// <p>
            /// The item to locate in the list.
            /// </p>
            /// </param>
            /// <returns>
            /// true if the item is found in the list; otherwise, false.
            /// </returns>
			public  bool Contains(Person value)
			{
				bool result = this.Adaptee.Contains(value);
				return result;
			}
			
            /// <generator>
            /// <summary>
            /// <p>
            /// Returns the index of the first occurrence of the item in the list.
            /// </p>
            /// </summary>
            /// <param name="value">
            /// <p>
            /// The item to locate in the list.
            /// </p>
            /// </param>
            /// <returns>
            /// The zero-based index of the first occurrence of value within the entire list,
            /// if found; otherwise, -1.
            /// </returns>
			public  int IndexOf(Person value)
			{
				// Returns -1 when the item is absent, following IList.IndexOf.
				int result = this.Adaptee.IndexOf(value);
				return result;
			}
			
            /// <generator>
            /// <summary>
            /// <p>
            /// Inserts an item into the list at the specified index.
            /// </p>
            /// </summary>
            /// <param name="index">
            /// <p>
            /// The zero-based index at which the item should be inserted.
            /// </p>
            /// </param>
            /// <param name="value">
            /// <p>
            /// The item to insert into the list.
            /// </p>
            /// </param>
			public  void Insert(int index, Person value)
			{
				this.Adaptee.Insert(index, value);
			}
			
            /// <generator>
            /// <summary>
            /// <p>
            /// Removes the first occurrence of the item from the list.
            /// </p>
            /// </summary>
            /// <param name="value">
            /// <p>
            /// The value of the item to remove from the list.
            /// </p>
            /// </param>
			public  void Remove(Person value)
			{
				// Only the first occurrence is removed. Duplicates after it stay in the list.
				this.Adaptee.Remove(value);
			}
			
            /// <generator>
            /// <summary>
            /// Static constructor
            /// </summary>
            /// <remarks>
            /// The static constructor is called just before the first use of the type.
            /// It is safe to call public methods here directly.
            /// </remarks>
            static PersonListAdapter() {
			    // As in Person, this makes the unit-level initialisation run before the adapter is
			    // first used.
			    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
			}
			
			
			/// <summary>
			/// Each member marked new hides the base member and only forwards to it. Together they
			/// expose ICollection and list members on the adapter type itself.
			/// </summary>
			new public void CopyTo(System.Array array, int index)
			{
				base.CopyTo(array, index);
			}
			
			new public int get_Count()
			{
				// Forwards to the base Count, so it always agrees with the adapted list.
				int result = base.Count;
				return result;
			}
			
			new public object get_SyncRoot()
			{
				object result = base.SyncRoot;
				return result;
			}
			
			new public bool get_IsSynchronized()
			{
				bool result = base.IsSynchronized;
				return result;
			}
			
			new public System.Collections.IEnumerator GetEnumerator()
			{
				System.Collections.IEnumerator result = base.GetEnumerator();
				return result;
			}
			
			new public void Clear()
			{
				base.Clear();
			}
			
			new public void RemoveAt(int index)
			{
				base.RemoveAt(index);
			}
		}
    }
}
