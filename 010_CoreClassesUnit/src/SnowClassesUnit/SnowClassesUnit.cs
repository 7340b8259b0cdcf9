using System;
using System.ComponentModel;
using Elrevia.Eco.ObjectImplementation;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Subscription;
using Elrevia.Eco.UmlCodeAttributes;
using Elrevia.Delphi;
using Elrevia.Delphi.Units;

namespace SnowClassesUnit
{
	/// <summary>
    /// A person
    /// </summary>
	[TUnitName("SnowClassesUnit")]
    [UmlMetaAttribute("stereotype", "Person")]
    [UmlElement(Id="8f83bb20-bc7a-41c2-b3ee-3eb5ee6eda8a")]
    public abstract class SnowCustomer : ILoopBack, IObjectProvider
	{
	    /// <summary>
	    /// Indicies for member variable loopbacks
	    /// </summary>
		public class Eco_LoopbackIndices
		{
	        /// <summary>
	        /// The index for eco object first member 
	        /// </summary>
			public const byte Eco_FirstMember = 0;
	        /// <summary>
	        /// The index for eco object member count 
	        /// </summary>
			public const byte Eco_MemberCount = 6;
	        /// <summary>
	        /// The index for eco object member 'HeightFeetInches' 
	        /// </summary>
			public const byte HeightFeetInches = 0;
	        /// <summary>
	        /// The index for eco object member 'Sex' 
	        /// </summary>
			public const byte Sex = 1;
	        /// <summary>
	        /// The index for eco object member 'Age' 
	        /// </summary>
			public const byte Age = 2;
	        /// <summary>
	        /// The index for eco object member 'Height' 
	        /// </summary>
			public const byte Height = 3;
	        /// <summary>
	        /// The index for eco object member 'BootSize' 
	        /// </summary>
			public const byte BootSize = 4;
	        /// <summary>
	        /// The index for eco object member 'Weight' 
	        /// </summary>
			public const byte Weight = 5;
		}
	    /// <summary>
	    /// Container for iteration
	    /// </summary>
	    public class SnowCustomerListAdapter : ObjectListAdapter, ISnowCustomerList, System.Collections.IEnumerable, System.Collections.ICollection
	    {
	        int System.Collections.ICollection.Count { get { return get_Count(); } } object System.Collections.ICollection.SyncRoot { get { return get_SyncRoot(); } } bool System.Collections.ICollection.IsSynchronized { get { return get_IsSynchronized(); } }
	        /// <summary>
	        /// Internal constructor for creating container wrapping list
	        /// </summary>
	        /// <remarks>For internal use and may not be visible in the interface</remarks>
	        public SnowCustomerListAdapter(System.Collections.IList source)
	            : base(source)
	        {
	        }
	        /// <summary>
	        /// Gets the object at the given index
	        /// </summary>
	        public new SnowCustomer this[int index]
	        {
	            // An element that is not a SnowCustomer reads as null here rather than throwing.
	            get { return Adaptee[index] as SnowCustomer; }
	            // The setter writes into the wrapped list directly, with no type check beyond the
	            // parameter type.
	            set { Adaptee[index] = value; }
	        }
	        /// <summary>
	        /// Add method adding an object
	        /// </summary>
	        /// <param name="value">The object to add</param>
	        /// <returns>The index for the added item</returns>
	        public int Add(SnowCustomer value)
	        {
	            int Result;
	            // The result is the index that the wrapped list reports for the added item.
	            Result = Adaptee.Add(value);
	            return Result;
	        }

	        /// <summary>
	        /// Checks whether container contains given object
	        /// </summary>
	        /// <param name="value">The object to check for</param>
	        /// <returns>True if object is found, false otherwise</returns>
	        public bool Contains(SnowCustomer value)
	        {
	            bool Result;
	            Result = Adaptee.Contains(value);
	            return Result;
	        }

	        /// <summary>
	        /// Gets index at which given object is found
	        /// </summary>
	        /// <param name="value">The object to check for</param>
	        /// <returns>Index or -1 if not found</returns>
	        public int IndexOf(SnowCustomer value)
	        {
	            int Result;
	            // This returns -1 when the object is not in the list.
	            Result = Adaptee.IndexOf(value);
	            return Result;
	        }

	        /// <summary>
	        /// Inserts an object into the container
	        /// </summary>
	        /// <param name="index">The index at which to insert</param>
	        /// <param name="value">The object to insert</param>
	        public void Insert(int index, SnowCustomer value)
	        {
	            Adaptee.Insert(index, value);
	        }

	        /// <summary>
	        /// Removes an object from the container
	        /// </summary>
	        /// <param name="value">The object to remove</param>
	        public void Remove(SnowCustomer value)
	        {
	            Adaptee.Remove(value);
	        }
	        #region Implementation of ICollection
	        public new void CopyTo(System.Array array, int index)
	        {
	            base.CopyTo(array, index);
	        }

	        /// <summary>
	        /// This is an accessor-style method for ICollection that passes through to the base
	        /// Count.
	        /// </summary>
	        public int get_Count()
	        {
	            int Result;
	            Result = base.Count;
	            return Result;
	        }

	        public object get_SyncRoot()
	        {
	            object Result;
	            Result = base.SyncRoot;
	            return Result;
	        }

	        public bool get_IsSynchronized()
	        {
	            bool Result;
	            Result = base.IsSynchronized;
	            return Result;
	        }

	        public new System.Collections.IEnumerator GetEnumerator()
	        {
	            System.Collections.IEnumerator Result;
	            Result = base.GetEnumerator();
	            return Result;
	        }

	        public new void Clear()
	        {
	            base.Clear();
	        }

	        public new void RemoveAt(int index)
	        {
	            base.RemoveAt(index);
	        }
	        #endregion
	    }
	    /// <summary>
	    /// Content part of loopback
	    /// </summary>
		protected IContent eco_Content;
	    /// <summary>
	    /// Creation initializer
	    /// </summary>
	    /// <remarks>For internal use and may not be visible in the interface></remarks>
	    public SnowCustomer(IContent content)
		    : base()
		{
			// The content is stored before the assertion, so the field is already set if the
			// assertion throws.
			this.eco_Content = content;
			// This content must not already be bound to another loopback object.
			content.AssertLoopbackUnassigned();
		}
	    /// <summary>
	    /// Provides the content part of the loopback
	    /// </summary>
	    /// <remarks>For internal use and may not be visible in the interface></remarks>
		public IObjectInstance AsIObject()
		{
			IObjectInstance Result;
			Result = eco_Content.AsIObject();
			return Result;
		}
        /// <summary>
        /// Gets and sets the value of the Sex
        /// </summary>
        [UmlElement(Id="0cd92374-e936-4c2e-b35a-90801622eda7", Index = 1)]
        [Browsable(false)]
		public String Sex
		{
			get
			{
				String Result;
				// The index 1 must match Eco_LoopbackIndices.Sex. Changing either one alone reads
				// or writes a different attribute.
				Result = eco_Content.get_MemberByIndex(1) as String;
				return Result;
			}
			set
			{
				eco_Content.set_MemberByIndex(1, value);
			}
		}
        /// <summary>
        /// Gets and sets the value of the Height of the customer
        /// </summary>
        [UmlElement(Id="851550a0-9e56-411e-acf4-2f501deb1722", Index = 3)]
        [Browsable(false)]
		public int Height
		{
			get
			{
				int Result;
				// The member is unboxed straight to int, so a stored null or a value of any other
				// type throws instead of giving 0.
				Result = (int)eco_Content.get_MemberByIndex(3);
				return Result;
			}
			set
			{
				eco_Content.set_MemberByIndex(3, value);
			}
		}
        /// <summary>
        /// Gets and sets the value of the Weight
        /// </summary>
        [UmlElement(Id="be74c078-c212-48f6-8942-6e7008434454", Index = 5)]
        [Browsable(false)]
		public int Weight
		{
			get
			{
				int Result;
				// The member is unboxed straight to int, so a stored null or a value of any other
				// type throws.
				Result = (int)eco_Content.get_MemberByIndex(5);
				return Result;
			}
			set
			{
				eco_Content.set_MemberByIndex(5, value);
			}
		}
        /// <summary>
        /// Gets and sets the value of the Age
        /// </summary>
        [UmlElement(Id="0cf94b9f-8fbb-4e19-9665-6b8a9f7b5b66", Index = 2)]
        [Browsable(false)]
		public int Age
		{
			get
			{
				int Result;
				// The member is unboxed straight to int, so a stored null or a value of any other
				// type throws.
				Result = (int)eco_Content.get_MemberByIndex(2);
				return Result;
			}
			set
			{
				eco_Content.set_MemberByIndex(2, value);
			}
		}
        /// <summary>
        /// Gets and sets the value of the BootSize
        /// </summary>
        [UmlElement(Id="ba1a507c-fd20-4a41-844c-51d266c5b9c7", Index = 4)]
        [Browsable(false)]
		public int BootSize
		{
			get
			{
				int Result;
				// The member is unboxed straight to int, so a stored null or a value of any other
				// type throws.
				Result = (int)eco_Content.get_MemberByIndex(4);
				return Result;
			}
			set
			{
				eco_Content.set_MemberByIndex(4, value);
			}
		}
        public virtual Object get_MemberByIndex(int index)
        {
            // Members are read through eco_Content by index. This base lookup has no members of
            // its own, so every index throws.
            throw new IndexOutOfRangeException();
        }
        public virtual void set_MemberByIndex(int index, Object value)
        {
            // Every index throws, in the same way as the lookup above.
            throw new IndexOutOfRangeException();
        }
        /// <summary>
        /// Gets dependent values of HeightFeetInches.
        /// </summary>
        [UmlTaggedValue("persistence", "transient")]
        [UmlElement(Id="018f4865-e861-49ce-a26c-7b947a2b3970", Index = 0)]
        [UmlTaggedValue("derived", "True")]
        [Browsable(false)]
        public String HeightFeetInches
        {
            get
            {
                String Result;
                 // This member is derived and transient, so the value comes from
                 // HeightFeetInchesDeriveAndSubscribe through the content and is never stored.
                 // There is no setter.
                 Result = eco_Content.get_MemberByIndex(0) as String;
                 return Result;
            }
        }
        /// <summary>
        /// Derives the HeightFeetInches value.
        /// </summary>
        /// <param name="reevaluateSubscriber">The object to subscribe for reevaluation when evaluated member's value changes.</param>
        /// <param name="resubscribeSubscriber">The object to subscribe for variation in which member's value we evaluate.</param>
        public virtual Object HeightFeetInchesDeriveAndSubscribe(ISubscriber reevaluateSubscriber, ISubscriber resubscribeSubscriber)
        {
            Object Result;
            // A deleted object subscribes to nothing and derives null, so HeightFeetInches reads
            // as null once the object is deleted.
            if (!AsIObject().Deleted) 
			{
				(AsIObject().Properties["Height"] as IElement).SubscribeToValue(reevaluateSubscriber);
				// Integer division splits the height into whole feet and leftover inches. A height
				// of 70 gives 5 feet, and 70 % 12 gives 10 inches.
				int feet = Convert.ToInt32(System.Math.Truncate(Height / (12D)));
				int inches = Height % 12;
				// The text shows as 5' 10" for a height of 70. A negative height keeps its sign in
				// both parts, so -14 gives -1' -2".
				Result = feet.ToString() + "' " + inches.ToString() + "\"";
			}
			else
			{
				// Returning null here means HeightFeetInches, which casts with "as String", also
				// reads null.
				Result = null;
			}
			return Result;
		}
		/// <summary>
		/// The explicit IObjectProvider form returns the same content view as the public AsIObject.
		/// </summary>
		IObject IObjectProvider.AsIObject()
		{
			IObject Result;
			Result = eco_Content.AsIObject();
			return Result;
		}
	    /// <summary>
	    /// Initialized the loopback
	    /// </summary>
	    /// <remarks>For internal use</remarks>
	    protected void Initialize(IEcoServiceProvider serviceProvider)
		{
			// Content is created only when none exists yet, so calling this a second time does
			// nothing.
			if (eco_Content == null)
			{
				IInternalObjectContentFactory factory = serviceProvider.GetEcoService(typeof(IInternalObjectContentFactory)) as IInternalObjectContentFactory;
				// The factory binds the new content to this object.
				eco_Content = factory.CreateContent(this);
				// The content is marked valid only after it has been bound.
				eco_Content.LoopbackValid();
			}
		}
	    /// <summary>
	    /// Deinitialized the loopback
	    /// </summary>
	    /// <remarks>For internal use</remarks>
	    protected void Deinitialize(IEcoServiceProvider serviceProvider)
		{
			// The guard and the reset below mean a second call does nothing.
			if (eco_Content != null)
			{
				IInternalObjectContentFactory factory = serviceProvider.GetEcoService(typeof(IInternalObjectContentFactory)) as IInternalObjectContentFactory;
				// The factory is told that creation failed, so it can drop the content it made for
				// this object.
				factory.CreateContentFailed(eco_Content, this);
				// The field is cleared so that later calls and Initialize both treat the object as
				// having no content.
				eco_Content = null;
			}
		}
        /// <summary>
        /// Loopback creation initializer
        /// </summary>
	    /// <remarks>For internal use and may not be visible in the interface></remarks>
        public SnowCustomer(IEcoServiceProvider serviceProvider)
		    : base()
        {
            Initialize(serviceProvider);
            try
            {
            }
            catch (Exception)
            {
                // Anything set up by Initialize is undone before the exception is rethrown.
                Deinitialize(serviceProvider);
                throw;
            }
        }
    }

	/// <summary>
    /// Model of a skier
    /// </summary>
	[UmlMetaAttribute("stereotype", "Person")]
    [UmlElement(Id="f2cab3ef-268e-40f0-9de1-b89ddfc33ce1")]
	[TUnitName("SnowClassesUnit")]
    public class Skier : SnowCustomer
	{
	    /// <summary>
	    /// Container for iteration
	    /// </summary>
	    public class SkierListAdapter : ObjectListAdapter, ISkierList, System.Collections.IEnumerable, System.Collections.ICollection
	    {
	        int System.Collections.ICollection.Count { get { return get_Count(); } } object System.Collections.ICollection.SyncRoot { get { return get_SyncRoot(); } } bool System.Collections.ICollection.IsSynchronized { get { return get_IsSynchronized(); } }
	        /// <summary>
	        /// Internal constructor for creating container wrapping list
	        /// </summary>
	        /// <remarks>For internal use and may not be visible in the interface</remarks>
	        public SkierListAdapter(System.Collections.IList source)
	            : base(source)
	        {
	        }
	        /// <summary>
	        /// Gets the object at the given index
	        /// </summary>
	        public new Skier this[int index]
	        {
	            // An element that is not a Skier reads as null here rather than throwing.
	            get { return Adaptee[index] as Skier; }
	            // The setter writes into the wrapped list directly, with no type check beyond the
	            // parameter type.
	            set { Adaptee[index] = value; }
	        }
	        /// <summary>
	        /// Add method adding an object
	        /// </summary>
	        /// <param name="value">The object to add</param>
	        /// <returns>The index for the added item</returns>
	        public int Add(Skier value)
	        {
	            int Result;
	            Result = Adaptee.Add(value);
	            return Result;
	        }

	        /// <summary>
	        /// Checks whether container contains given object
	        /// </summary>
	        /// <param name="value">The object to check for</param>
	        /// <returns>True if object is found, false otherwise</returns>
	        public bool Contains(Skier value)
	        {
	            bool Result;
	            Result = Adaptee.Contains(value);
	            return Result;
	        }

	        /// <summary>
	        /// Gets index at which given object is found
	        /// </summary>
	        /// <param name="value">The object to check for</param>
	        /// <returns>Index or -1 if not found</returns>
	        public int IndexOf(Skier value)
	        {
	            int Result;
	            Result = Adaptee.IndexOf(value);
	            return Result;
	        }

	        /// <summary>
	        /// Inserts an object into the container
	        /// </summary>
	        /// <param name="index">The index at which to insert</param>
	        /// <param name="value">The object to insert</param>
	        public void Insert(int index, Skier value)
	        {
	            Adaptee.Insert(index, value);
	        }

	        /// <summary>
	        /// Removes an object from the container
	        /// </summary>
	        /// <param name="value">The object to remove</param>
	        public void Remove(Skier value)
	        {
	            Adaptee.Remove(value);
	        }
	        #region Implementation of ICollection
	        public new void CopyTo(System.Array array, int index)
	        {
	            base.CopyTo(array, index);
	        }

	        public int get_Count()
	        {
	            int Result;
	            Result = base.Count;
	            return Result;
	        }

	        public object get_SyncRoot()
	        {
	            object Result;
	            Result = base.SyncRoot;
	            return Result;
	        }

	        public bool get_IsSynchronized()
	        {
	            bool Result;
	            Result = base.IsSynchronized;
	            return Result;
	        }

	        public new System.Collections.IEnumerator GetEnumerator()
	        {
	            System.Collections.IEnumerator Result;
	            Result = base.GetEnumerator();
	            return Result;
	        }

	        public new void Clear()
	        {
	            base.Clear();
	        }

	        public new void RemoveAt(int index)
	        {
	            base.RemoveAt(index);
	        }
	        #endregion
	    }
	    /// <summary>
	    /// Creation initializer
	    /// </summary>
	    /// <remarks>For internal use and may not be visible in the interface></remarks>
	    public Skier(IContent content)
		    : base(content)
		{
		}
	    /// <summary>
	    /// Indicies for member variable loopbacks
	    /// </summary>
		public new class Eco_LoopbackIndices
		{
	        /// <summary>
	        /// The index for eco object first member 
	        /// </summary>
			public const byte Eco_FirstMember = 6;
	        /// <summary>
	        /// The index for eco object member count 
	        /// </summary>
			public const byte Eco_MemberCount = 12;
	        /// <summary>
	        /// The index for eco object member 'DIN' 
	        /// </summary>
			public const byte DIN = 6;
	        /// <summary>
	        /// The index for eco object member 'SkierCode' 
	        /// </summary>
			public const byte SkierCode = 7;
	        /// <summary>
	        /// The index for eco object member 'SkierType' 
	        /// </summary>
			public const byte SkierType = 8;
	        /// <summary>
	        /// The index for eco object member 'SkierMember' 
	        /// </summary>
			public const byte SkierMember = 9;
	        /// <summary>
	        /// The index for eco object member 'SkierDINChartRow' 
	        /// </summary>
			public const byte SkierDINChartRow = 10;
	        /// <summary>
	        /// The index for eco object member 'SkierCustomer' 
	        /// </summary>
			public const byte SkierCustomer = 11;
		}
		/// <summary>
		/// Gets and sets the value of the SkierType
		/// </summary>
        [UmlElement(Id="e26e580c-2911-4086-9de2-639d5ce255ed", Index = 8)]
        [Browsable(false)]
		public String SkierType
		{
			get
			{
				String Result;
				// Skier members start at 6, straight after the six SnowCustomer members 0 to 5.
				// Index 8 must match Eco_LoopbackIndices.SkierType.
				Result = eco_Content.get_MemberByIndex(8) as String;
				return Result;
			}
			set
			{
				eco_Content.set_MemberByIndex(8, value);
			}
		}
		/// <summary>
		/// Gets and sets the value of the DIN
		/// </summary>
        [UmlElement(Id="00ee5662-272e-48d7-a618-985f0e8bea2d", Index = 6)]
        [Browsable(false)]
		public double DIN
		{
			get
			{
				double Result;
				// The member is unboxed straight to double. A stored null, or a boxed int, throws
				// rather than converting.
				Result = (double)eco_Content.get_MemberByIndex(6);
				return Result;
			}
			set
			{
				eco_Content.set_MemberByIndex(6, value);
			}
		}
		/// <summary>
		/// Constructor from serviceprovider
		/// </summary>
        /// <remarks>
        /// <para>This constructor supports loopback to be created from ecosystems</para>
        /// </remarks>
		public Skier(IEcoServiceProvider serviceProvider)
			: base(serviceProvider)
		{
			try
			{
			}
			catch (Exception)
			{
				// The base constructor has already run Initialize, so a failure here undoes it in
				// the same way.
				Deinitialize(serviceProvider);
				throw;
			}
		}
		
		/// <summary>
        /// The higher multiplicity, 1, association end of the ' SkierMember : Skier/* ' association
        /// </summary>
        [UmlElement("AssociationEnd", Index = 9, Id="4d2b826c-1fa4-4e17-a2a8-96345b7a9f53")]
        [UmlTaggedValue("Eco.Embed", "False")]
        [UmlMetaAttribute("multiplicity", '1')]
        [UmlMetaAttribute("association", "CoreClasses.MemberSkiers", Index = 1)]
        [Browsable(false)]
		public Object SkierMember
		{
			get
			{
				Object Result;
				Result = eco_Content.get_MemberByIndex(9);
				return Result;
			}
			set
			{
				// This end has multiplicity 1 but is typed as Object, so no type check happens at
				// this level.
				eco_Content.set_MemberByIndex(9, value);
			}
		}
		/// <summary>
        /// Clone from another skier
        /// </summary>
        [UmlElement(Id="8fcf0184-9960-4c6f-bfed-9c5b3bb0f1ed")]
		public void Clone(Skier OldSkier)
		{
			// Only the plain attributes are copied. SkierCode and the SkierMember,
			// SkierDINChartRow and SkierCustomer links are left as they were on this skier. A null
			// OldSkier throws on this first read.
			SkierType = OldSkier.SkierType;
			DIN = OldSkier.DIN;
			Age = OldSkier.Age;
			BootSize = OldSkier.BootSize;
			Sex = OldSkier.Sex;
			Height = OldSkier.Height;
			Weight = OldSkier.Weight;
		}
		
		/// <summary>
        /// The lower multiplicity, 0..1, association end of the ' SkierDINChartRow : Skier/0..1 ' association
        /// </summary>
        [UmlElement("AssociationEnd", Index = 10, Id="7a1ff846-3d3f-4c86-8478-0751512020a7")]
        [UmlMetaAttribute("multiplicity", "0..1")]
        [UmlMetaAttribute("association", typeof(SnowClasses.SkierCalculations), Index = 0)]
        [Browsable(false)]
        public DINChartRow SkierDINChartRow
		{
			get
			{
				DINChartRow Result;
				// The cast with "as" gives null both for an empty 0..1 link and for any value that
				// is not a DINChartRow.
				Result = eco_Content.get_MemberByIndex(10) as DINChartRow;
				return Result;
			}
			set
			{
				// Null is allowed, because the link is 0..1.
				eco_Content.set_MemberByIndex(10, value);
			}
		}
		/// <summary>
		/// Gets and sets the value of the SkierCode
		/// </summary>
        [UmlElement(Id="708c38b3-4e7a-489c-9613-8899cd9db5e1", Index = 7)]
        [UmlMetaAttribute("stereotype", "Dead Field")]
        [UmlTaggedValue("Eco.AllowNULL", "True")]
        [Browsable(false)]
        public Char SkierCode
		{
			get
			{
				Char Result;
				Result = (Char)eco_Content.get_MemberByIndex(7);
				return Result;
			}
			set
			{
				eco_Content.set_MemberByIndex(7, value);
			}
		}
		
		/// <summary>
        /// The lower multiplicity, 0..1, association end of the ' SkierCustomer : Skier/0..1 ' association
        /// </summary>
        [UmlElement("AssociationEnd", Index = 11, Id="c75c0f8e-5391-4493-b0fa-4638c4309b19")]
        [UmlMetaAttribute("multiplicity", "0..1")]
        [UmlMetaAttribute("association", "CoreClasses.CustomerSkierSettings", Index = 1)]
        [Browsable(false)]
		public Object SkierCustomer
		{
			get
			{
				Object Result;
				Result = eco_Content.get_MemberByIndex(11);
				return Result;
			}
			set
			{
				// Null is allowed, because the link is 0..1, and the value is typed as Object with
				// no check here.
				eco_Content.set_MemberByIndex(11, value);
			}
		}
    }
}
