/*
 * Defines two persisted model classes whose properties hold no data of their own: every get and
 * set is routed by slot number to an IContent object supplied by the object framework. DINChartRow
 * holds one row of limits (heights, weights, boot-range values and a skier code) and links to a
 * list of Skier objects. Boarder extends SnowCustomer with a stance, a binding angle and a single
 * linked member. Each class nests a list adapter that gives typed access to an untyped IList, and
 * an Eco_LoopbackIndices table that fixes the slot number of every member. Content is either
 * passed in ready-made or created from a service provider during construction, and that must
 * happen before any property is touched.
 */
namespace SnowClassesUnit
{
    using System;
    using Elrevia.Delphi;
    using Elrevia.Eco.ObjectImplementation;
    using Elrevia.Eco.UmlCodeAttributes;
    using Elrevia.Eco.ObjectRepresentation;
    using System.ComponentModel;
    using SnowClassesUnit;

    /// <summary>
    /// A row of limits stored entirely through eco_Content. Its 18 members occupy slots 0 to 17,
    /// and each property uses the slot number given both in its UmlElementAttribute Index and in
    /// Eco_LoopbackIndices.
    /// </summary>
    [UmlElementAttribute(Id="3f3e503e-9ae6-4f27-adfe-ff8e196eda2d")]
    [UmlMetaAttributeAttribute("stereotype", "Document")]
    [TUnitNameAttribute("SnowClassesUnit")]
    public class DINChartRow : ILoopBack, IObjectProvider
    {
        /// <summary>
        /// Gives typed access to an untyped IList of DINChartRow objects. The typed members keep no
        /// state here and forward each call to Adaptee.
        /// </summary>
        public class DINChartRowListAdapter : ObjectListAdapter, IDINChartRowList, System.Collections.IEnumerable, System.Collections.ICollection
        {
            
            public DINChartRowListAdapter(System.Collections.IList source) : 
                    base(source)
            {
            }
            
            /// <summary>
            /// Reading uses an as cast, so an element that is not a DINChartRow comes back as null
            /// instead of throwing. Writing stores the value with no type check.
            /// </summary>
            public DINChartRow this[int index]
            {
                [System.Runtime.CompilerServices.SpecialName()]
                get
                {
                    return (this.Adaptee[index] as DINChartRow);
                }
                [System.Runtime.CompilerServices.SpecialName()]
                set
                {
                    this.Adaptee[index] = value;
                }
            }
            
            /// <summary>
            /// Returns whatever position the underlying list reports for the new element, as
            /// IList.Add does.
            /// </summary>
            public int Add(DINChartRow value)
            {
                int Result = this.Adaptee.Add(value);
                return Result;
            }
            
            public bool Contains(DINChartRow value)
            {
                bool Result = this.Adaptee.Contains(value);
                return Result;
            }
            
            public int IndexOf(DINChartRow value)
            {
                int Result = this.Adaptee.IndexOf(value);
                return Result;
            }
            
            public void Insert(int index, DINChartRow value)
            {
                this.Adaptee.Insert(index, value);
            }
            
            public void Remove(DINChartRow value)
            {
                this.Adaptee.Remove(value);
            }

            /// <summary>
            /// Hides the base CopyTo with new and only calls it, so copying behaves the same
            /// through either reference type.
            /// </summary>
            public new void CopyTo(System.Array array, int index)
            {
                base.CopyTo(array, index);
            }

            /// <summary>
            /// The explicit ICollection members below pass the base class values straight through,
            /// so count, sync root and synchronisation flag always agree with the base.
            /// </summary>
            int System.Collections.ICollection.Count
            {
                get
                {
                    int Result = base.Count;
                    return Result;
                }
            }
            
            object System.Collections.ICollection.SyncRoot
            {
                get
                {
                    object Result = base.SyncRoot;
                    return Result;
                }
            }
            
            bool System.Collections.ICollection.IsSynchronized
            {
                get
                {
                    bool Result = base.IsSynchronized;
                    return Result;
                }
            }

            /// <summary>
            /// Returns the base enumerator, so enumeration walks the same items the typed indexer
            /// reads.
            /// </summary>
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                System.Collections.IEnumerator Result = base.GetEnumerator();
                return Result;
            }
            
            /// <summary>
            /// Inside an explicit implementation, this.Clear() cannot bind back to
            /// IDINChartRowList.Clear. It resolves to the inherited public Clear, so the call does
            /// not recurse.
            /// </summary>
            void IDINChartRowList.Clear()
            {
                this.Clear();
            }
            
            /// <summary>
            /// Same pattern as Clear: the call binds to the inherited public RemoveAt, not to this
            /// explicit member.
            /// </summary>
            void IDINChartRowList.RemoveAt(int index)
            {
                this.RemoveAt(index);
            }
        }
        
        /// <summary>
        /// Slot numbers for every member. Eco_FirstMember 0 and Eco_MemberCount 18 cover slots 0 to
        /// 17. The numbers follow neither name nor declaration order, so each property must use
        /// exactly the constant of its own name; for example, SkierCode reads and writes slot 15.
        /// </summary>
        public class Eco_LoopbackIndices
        {
            
            public Eco_LoopbackIndices()
            {
            }

            public const byte Eco_FirstMember = 0;
            
            public const byte Eco_MemberCount = 18;
            
            public const byte HeightMax = 0;
            
            public const byte Boot_251_270 = 1;
            
            public const byte HeightMaxFeet = 2;
            
            public const byte Boot_311_330 = 3;
            
            public const byte WeightMax = 4;
            
            public const byte Boot_271_290 = 5;
            
            public const byte HeightMin = 6;
            
            public const byte Boot_291_310 = 7;
            
            public const byte WeightMaxPounds = 8;
            
            public const byte HeightMinFeet = 9;
            
            public const byte Boot_331_999 = 10;
            
            public const byte HeightMaxInches = 11;
            
            public const byte Boot_0_250 = 12;
            
            public const byte WeightMin = 13;
            
            public const byte HeightMinInches = 14;
            
            public const byte SkierCode = 15;
            
            public const byte WeightMinPounds = 16;
            
            public const byte Skier = 17;
        }
        
        /// <summary>
        /// The store behind every property. It stays null until a constructor or Initialize assigns
        /// it, and any property access before that throws a NullReferenceException.
        /// </summary>
        protected IContent eco_Content;

        /// <summary>
        /// Explicit IObjectProvider member that returns the content's IObject view. The public
        /// AsIObject below returns the IObjectInstance view of the same content.
        /// </summary>
        IObject IObjectProvider.AsIObject()
        {
            IObject Result = eco_Content.AsIObject();
            return Result;
        }

        /// <summary>
        /// Used when the content already exists. The field is assigned first and
        /// AssertLoopbackUnassigned is called on the content afterwards, so the check runs after
        /// this object holds the reference.
        /// </summary>
        public DINChartRow(IContent content)
        {
            this.eco_Content = content;
            content.AssertLoopbackUnassigned();
        }
        
        /// <summary>
        /// A single character unboxed from slot 15. A direct cast to System.Char does not convert
        /// other types, so the slot must hold a boxed Char.
        /// </summary>
        [UmlElementAttribute(Index=15, Id="fa242d74-78b8-4284-86b4-7f8fe36e859b")]
        [BrowsableAttribute(false)]
        public System.Char SkierCode
        {
            get
            {
                System.Char Result = ((System.Char)(this.eco_Content.get_MemberByIndex(15)));
                return Result;
            }
            set
            {
                this.eco_Content.set_MemberByIndex(15, value);
            }
        }
        
        /// <summary>
        /// Minimum weight in slot 13. The getter unboxes with an int cast, so the slot must hold a
        /// boxed int, and the setter boxes the value into the slot.
        /// </summary>
        [UmlElementAttribute(Index=13, Id="e21d51df-708c-48c4-9ea0-91f4c9fa3d1d")]
        [BrowsableAttribute(false)]
        [UmlTaggedValueAttribute("Eco.AllowNULL", "True")]
        public int WeightMin
        {
            get
            {
                int Result = ((int)(this.eco_Content.get_MemberByIndex(13)));
                return Result;
            }
            set
            {
                this.eco_Content.set_MemberByIndex(13, value);
            }
        }
        
        /// <summary>
        /// Maximum weight in slot 4, read and written the same way as WeightMin. Nothing here
        /// checks that it is not below WeightMin.
        /// </summary>
        [BrowsableAttribute(false)]
        [UmlElementAttribute(Index=4, Id="3dd7121c-35e7-4883-942f-4ef3ccce60e2")]
        [UmlTaggedValueAttribute("Eco.AllowNULL", "True")]
        public int WeightMax
        {
            get
            {
                int Result = ((int)(this.eco_Content.get_MemberByIndex(4)));
                return Result;
            }
            set
            {
                this.eco_Content.set_MemberByIndex(4, value);
            }
        }
        
        /// <summary>
        /// Minimum height in slot 6. It is a boxed int, like the weights.
        /// </summary>
        [UmlElementAttribute(Index=6, Id="56914176-d0d0-4183-941b-fae9354304b7")]
        [BrowsableAttribute(false)]
        [UmlTaggedValueAttribute("Eco.AllowNULL", "True")]
        public int HeightMin
        {
            get
            {
                int Result = ((int)(this.eco_Content.get_MemberByIndex(6)));
                return Result;
            }
            set
            {
                this.eco_Content.set_MemberByIndex(6, value);
            }
        }
        
        /// <summary>
        /// Maximum height in slot 0, the first slot. No ordering against HeightMin is enforced
        /// here.
        /// </summary>
        [UmlElementAttribute(Index=0, Id="227ce819-972d-4d95-ba74-1d457e6695d3")]
        [BrowsableAttribute(false)]
        [UmlTaggedValueAttribute("Eco.AllowNULL", "True")]
        public int HeightMax
        {
            get
            {
                int Result = ((int)(this.eco_Content.get_MemberByIndex(0)));
                return Result;
            }
            set
            {
                this.eco_Content.set_MemberByIndex(0, value);
            }
        }
        
        /// <summary>
        /// The Boot_ members are doubles spread over slots 12, 1, 5, 7, 3 and 10. Each getter
        /// unboxes with a double cast, so a slot holding a boxed int throws InvalidCastException
        /// rather than widening.
        /// </summary>
        [UmlElementAttribute(Index=12, Id="dd0a3665-1322-4c57-b7ea-f4d4a9ee57aa")]
        [BrowsableAttribute(false)]
        [UmlTaggedValueAttribute("Eco.AllowNULL", "True")]
        public double Boot_0_250
        {
            get
            {
                double Result = ((double)(this.eco_Content.get_MemberByIndex(12)));
                return Result;
            }
            set
            {
                this.eco_Content.set_MemberByIndex(12, value);
            }
        }
        
        [UmlElementAttribute(Index=1, Id="2bda9c6f-af62-4c97-804c-bfba3cd09d5d")]
        [BrowsableAttribute(false)]
        [UmlTaggedValueAttribute("Eco.AllowNULL", "True")]
        public double Boot_251_270
        {
            get
            {
                double Result = ((double)(this.eco_Content.get_MemberByIndex(1)));
                return Result;
            }
            set
            {
                this.eco_Content.set_MemberByIndex(1, value);
            }
        }
        
        [UmlElementAttribute(Index=5, Id="43fa2836-8123-4f16-ae49-26d48e13a539")]
        [BrowsableAttribute(false)]
        [UmlTaggedValueAttribute("Eco.AllowNULL", "True")]
        public double Boot_271_290
        {
            get
            {
                double Result = ((double)(this.eco_Content.get_MemberByIndex(5)));
                return Result;
            }
            set
            {
                this.eco_Content.set_MemberByIndex(5, value);
            }
        }
        
        [UmlElementAttribute(Index=7, Id="6d778335-2fa5-49b6-bfeb-842b5f796a27")]
        [BrowsableAttribute(false)]
        [UmlTaggedValueAttribute("Eco.AllowNULL", "True")]
        public double Boot_291_310
        {
            get
            {
                double Result = ((double)(this.eco_Content.get_MemberByIndex(7)));
                return Result;
            }
            set
            {
                this.eco_Content.set_MemberByIndex(7, value);
            }
        }
        
        [UmlElementAttribute(Index=3, Id="39632a95-1689-44be-a03d-515b2555d15f")]
        [BrowsableAttribute(false)]
        [UmlTaggedValueAttribute("Eco.AllowNULL", "True")]
        public double Boot_311_330
        {
            get
            {
                double Result = ((double)(this.eco_Content.get_MemberByIndex(3)));
                return Result;
            }
            set
            {
                this.eco_Content.set_MemberByIndex(3, value);
            }
        }
        
        [UmlElementAttribute(Index=10, Id="c1ce8212-035c-4d50-8113-c855a178863f")]
        [BrowsableAttribute(false)]
        [UmlTaggedValueAttribute("Eco.AllowNULL", "True")]
        public double Boot_331_999
        {
            get
            {
                double Result = ((double)(this.eco_Content.get_MemberByIndex(10)));
                return Result;
            }
            set
            {
                this.eco_Content.set_MemberByIndex(10, value);
            }
        }
        
        /// <summary>
        /// Read-only association to Skier objects in slot 17. Each get builds a new
        /// SkierListAdapter over the slot's list, so two reads return different adapter objects
        /// over the same list. Items are added or removed through the adapter because there is no
        /// setter.
        /// </summary>
        [UmlMetaAttributeAttribute("multiplicity", "0..*")]
        [BrowsableAttribute(false)]
        [UmlElementAttribute("AssociationEnd", Index=17, Id="506c8c09-a733-4ba4-836e-2980abe857d1")]
        [UmlMetaAttributeAttribute("association", typeof(SnowClasses.SkierCalculations), Index=1)]
        public ISkierList Skier
        {
            get
            {
                ISkierList Result = new global::SnowClassesUnit.Skier.SkierListAdapter(this.eco_Content.get_MemberByIndex(17) as System.Collections.IList);
                return Result;
            }
        }
        
        /// <summary>
        /// Public form of the object view: it returns the content's IObjectInstance, while the
        /// explicit IObjectProvider member above returns IObject.
        /// </summary>
        public IObjectInstance AsIObject()
        {
            IObjectInstance Result = this.eco_Content.AsIObject();
            return Result;
        }
        
        /// <summary>
        /// The feet, inch and pound members live in slots 2, 8, 9, 11, 14 and 16 as plain ints with
        /// no Eco.AllowNULL tag. Nothing in this class derives one from another, so setting
        /// HeightMax leaves HeightMaxFeet and HeightMaxInches unchanged.
        /// </summary>
        [UmlElementAttribute(Index=2, Id="2f8c7df8-6deb-4f0b-8d23-70b52ac6e17f")]
        [BrowsableAttribute(false)]
        public int HeightMaxFeet
        {
            get
            {
                int Result = ((int)(this.eco_Content.get_MemberByIndex(2)));
                return Result;
            }
            set
            {
                this.eco_Content.set_MemberByIndex(2, value);
            }
        }
        
        /// <summary>
        /// Pound form of the maximum weight, slot 8. It is stored independently of WeightMax in
        /// slot 4.
        /// </summary>
        [UmlElementAttribute(Index=8, Id="7e21b0bb-1980-45a3-87fc-791946994dd7")]
        [BrowsableAttribute(false)]
        public int WeightMaxPounds
        {
            get
            {
                int Result = ((int)(this.eco_Content.get_MemberByIndex(8)));
                return Result;
            }
            set
            {
                this.eco_Content.set_MemberByIndex(8, value);
            }
        }
        
        [UmlElementAttribute(Index=9, Id="c1a9f25a-f656-4bb0-b6f1-6b7d55db5163")]
        [BrowsableAttribute(false)]
        public int HeightMinFeet
        {
            get
            {
                int Result = ((int)(this.eco_Content.get_MemberByIndex(9)));
                return Result;
            }
            set
            {
                this.eco_Content.set_MemberByIndex(9, value);
            }
        }
        
        [UmlElementAttribute(Index=11, Id="cbf0aa52-503e-4383-8c25-f0a876f8c459")]
        [BrowsableAttribute(false)]
        public int HeightMaxInches
        {
            get
            {
                int Result = ((int)(this.eco_Content.get_MemberByIndex(11)));
                return Result;
            }
            set
            {
                this.eco_Content.set_MemberByIndex(11, value);
            }
        }
        
        [UmlElementAttribute(Index=14, Id="f68a81b5-ae92-44a5-9f63-0c507e8b3d1d")]
        [BrowsableAttribute(false)]
        public int HeightMinInches
        {
            get
            {
                int Result = ((int)(this.eco_Content.get_MemberByIndex(14)));
                return Result;
            }
            set
            {
                this.eco_Content.set_MemberByIndex(14, value);
            }
        }
        
        [UmlElementAttribute(Index=16, Id="fe285e80-cc81-4375-9055-df814af2b7f7")]
        [BrowsableAttribute(false)]
        public int WeightMinPounds
        {
            get
            {
                int Result = ((int)(this.eco_Content.get_MemberByIndex(16)));
                return Result;
            }
            set
            {
                this.eco_Content.set_MemberByIndex(16, value);
            }
        }

        /// <summary>
        /// Virtual slot accessors on the object itself that throw IndexOutOfRangeException for
        /// every index. The properties do not use them; they call eco_Content's methods of the same
        /// name.
        /// </summary>
        public virtual object get_MemberByIndex(int index)
        {
            throw new IndexOutOfRangeException();
        }

        public virtual void set_MemberByIndex(int index, object value)
        {
            throw new IndexOutOfRangeException();
        }

        /// <summary>
        /// Creates content only when none is assigned. It fetches the content factory from the
        /// service provider, has it build content for this object, and then calls LoopbackValid
        /// once the field already holds the new content.
        /// </summary>
        protected void Initialize(IEcoServiceProvider serviceProvider)
        {
            if ((this.eco_Content == null))
            {
                // The service is looked up by its type and cast with as.
                IInternalObjectContentFactory contentFactory = serviceProvider.GetEcoService(typeof(IInternalObjectContentFactory)) as IInternalObjectContentFactory;
                this.eco_Content = contentFactory.CreateContent(this);
                this.eco_Content.LoopbackValid();
            }
        }

        /// <summary>
        /// Reverses Initialize: hands the content and this object to the factory's
        /// CreateContentFailed, then clears the field. Because of the null check, a second call
        /// does nothing.
        /// </summary>
        protected void Deinitialize(IEcoServiceProvider serviceProvider)
        {
            if ((this.eco_Content != null))
            {
                IInternalObjectContentFactory contentFactory = serviceProvider.GetEcoService(typeof(IInternalObjectContentFactory)) as IInternalObjectContentFactory;
                contentFactory.CreateContentFailed(this.eco_Content, this);
                this.eco_Content = null;
            }
        }

        /// <summary>
        /// Builds a new object from a service provider, with Initialize running first. On the catch
        /// path, Deinitialize releases the content, and the bare throw keeps the original exception
        /// and stack trace for the caller.
        /// </summary>
        public DINChartRow(IEcoServiceProvider serviceProvider)
        {
            this.Initialize(serviceProvider);
            try
            {}
            catch (Exception)
            {
                this.Deinitialize(serviceProvider);
                throw;
            }
        }
    }
    
    /// <summary>
    /// A SnowCustomer with board settings of its own in slots 6 to 8. Clone also writes Age,
    /// BootSize, Sex, Height and Weight, members that come from SnowCustomer.
    /// </summary>
    [UmlMetaAttributeAttribute("stereotype", "Person")]
    [UmlElementAttribute(Id="c38b4b4f-b078-4866-a224-b3b3f5647a26")]
    [TUnitNameAttribute("SnowClassesUnit")]
    public class Boarder : SnowCustomer
    {
        /// <summary>
        /// Same pattern as the DINChartRow adapter: typed access over an untyped IList, with every
        /// member forwarding to Adaptee.
        /// </summary>
        public class BoarderListAdapter : ObjectListAdapter, IBoarderList, System.Collections.IEnumerable, System.Collections.ICollection
        {
            
            public BoarderListAdapter(System.Collections.IList source) : 
                    base(source)
            {
            }
            
            /// <summary>
            /// An element that is not a Boarder reads as null; writes are stored with no type
            /// check.
            /// </summary>
            public Boarder this[int index]
            {
                [System.Runtime.CompilerServices.SpecialName()]
                get
                {
                    return (this.Adaptee[index] as Boarder);
                }
                [System.Runtime.CompilerServices.SpecialName()]
                set
                {
                    this.Adaptee[index] = value;
                }
            }
            
            public int Add(Boarder value)
            {
                int Result = this.Adaptee.Add(value);
                return Result;
            }
            
            public bool Contains(Boarder value)
            {
                bool Result = this.Adaptee.Contains(value);
                return Result;
            }
            
            public int IndexOf(Boarder value)
            {
                int Result = this.Adaptee.IndexOf(value);
                return Result;
            }
            
            public void Insert(int index, Boarder value)
            {
                this.Adaptee.Insert(index, value);
            }
            
            public void Remove(Boarder value)
            {
                this.Adaptee.Remove(value);
            }

            public new void CopyTo(System.Array array, int index)
            {
                base.CopyTo(array, index);
            }

            int System.Collections.ICollection.Count
            {
                get
                {
                    int Result = base.Count;
                    return Result;
                }
            }
            
            object System.Collections.ICollection.SyncRoot
            {
                get
                {
                    object Result = base.SyncRoot;
                    return Result;
                }
            }
            
            bool System.Collections.ICollection.IsSynchronized
            {
                get
                {
                    bool Result = base.IsSynchronized;
                    return Result;
                }
            }

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                System.Collections.IEnumerator Result = base.GetEnumerator();
                return Result;
            }
            
            /// <summary>
            /// Binds to the inherited public Clear, not to this explicit member, so the call does
            /// not recurse.
            /// </summary>
            void IBoarderList.Clear()
            {
                this.Clear();
            }
            
            void IBoarderList.RemoveAt(int index)
            {
                this.RemoveAt(index);
            }
        }
        
        /// <summary>
        /// Eco_FirstMember 6 and Eco_MemberCount 9 give this class the three slots 6, 7 and 8. No
        /// lower slot number is declared in this table.
        /// </summary>
        public class Eco_LoopbackIndices
        {
            
            public Eco_LoopbackIndices()
            {
            }

            public const byte Eco_FirstMember = 6;
            
            public const byte Eco_MemberCount = 9;
            
            public const byte BindingAngle = 6;
            
            public const byte Stance = 7;
            
            public const byte BoarderMember = 8;
        }
        
        /// <summary>
        /// Passes existing content to SnowCustomer's constructor and adds nothing of its own.
        /// </summary>
        public Boarder(IContent content) : 
                base(content)
        {
        }
        
        /// <summary>
        /// Stance text in slot 7. The as cast makes a slot holding null or a non-string value read
        /// as null rather than throw.
        /// </summary>
        [BrowsableAttribute(false)]
        [UmlElementAttribute(Index=7, Id="5424d4ca-9cd6-4204-8e71-99391fe0d7a8")]
        public string Stance
        {
            get
            {
                string Result = (this.eco_Content.get_MemberByIndex(7) as string);
                return Result;
            }
            set
            {
                this.eco_Content.set_MemberByIndex(7, value);
            }
        }
        
        /// <summary>
        /// Binding angle in slot 6, held as text rather than a number, so no range or format is
        /// checked here.
        /// </summary>
        [BrowsableAttribute(false)]
        [UmlElementAttribute(Index=6, Id="1a849156-40e9-4f54-a161-949ad9f7e92a")]
        public string BindingAngle
        {
            get
            {
                string Result = (this.eco_Content.get_MemberByIndex(6) as string);
                return Result;
            }
            set
            {
                this.eco_Content.set_MemberByIndex(6, value);
            }
        }
        
        /// <summary>
        /// Single linked member in slot 8, typed as object. The getter returns whatever the slot
        /// holds, and the setter accepts any value without a type check.
        /// </summary>
        [UmlTaggedValueAttribute("Eco.Embed", "False")]
        [BrowsableAttribute(false)]
        [UmlElementAttribute("AssociationEnd", Index=8, Id="b429e726-3e28-4de6-923a-eec0b4e8d761")]
        [UmlMetaAttributeAttribute("association", "CoreClasses.MemberBoarders", Index=1)]
        [UmlMetaAttributeAttribute("multiplicity", '1')]
        public object BoarderMember
        {
            get
            {
                object Result = this.eco_Content.get_MemberByIndex(8);
                return Result;
            }
            set
            {
                this.eco_Content.set_MemberByIndex(8, value);
            }
        }

        /// <summary>
        /// Copies values one property at a time from OldBoarder, which must not be null because its
        /// properties are read directly. BoarderMember is not copied, so the receiving Boarder
        /// keeps its own link.
        /// </summary>
        [UmlElementAttribute(Id="e7b00ca7-4538-467d-b44e-95540af97564")]
        public void Clone(Boarder OldBoarder)
        {
            this.BindingAngle = OldBoarder.BindingAngle;
            this.Stance = OldBoarder.Stance;
            this.Age = OldBoarder.Age;
            this.BootSize = OldBoarder.BootSize;
            this.Sex = OldBoarder.Sex;
            this.Height = OldBoarder.Height;
            this.Weight = OldBoarder.Weight;
        }

        /// <summary>
        /// SnowCustomer's constructor runs first with the service provider. On the catch path,
        /// Deinitialize is called and the exception is rethrown unchanged.
        /// </summary>
        public Boarder(IEcoServiceProvider serviceProvider) : 
                base(serviceProvider)
        {
            try
            {}
            catch (Exception)
            {
                this.Deinitialize(serviceProvider);
                throw;
            }
        }
    }
}
