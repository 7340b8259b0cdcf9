/*
 * Defines two model classes, Pricing and PricingPeriod, whose values are held not in fields but in
 * an Eco IContent object. Each property reads or writes one slot of that content by a small
 * integer index taken from the nested Eco_LoopbackIndices class. A PricingPeriod links to many
 * Pricing objects, and a Pricing to at most one PricingPeriod, through the shared PricePeriods
 * association. The nested list adapters give typed access to such to-many ends. An object gets its
 * content either handed in through the IContent constructor or created by the content factory in
 * Initialize; until then every property and AsIObject call dereferences a null field.
 */
using Elrevia.Delphi;
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System;
using Elrevia.Eco;
using Elrevia.Eco.ObjectImplementation;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.UmlCodeAttributes;

namespace CoreClassesUnit
{
  /// <summary>
  /// <para>
  ///   Role () 
  /// </para>
  /// </summary>
  [UmlElement(Id = "729bdaff-bcd0-4495-bed4-eed3d68d8eac")]
  [UmlMetaAttribute("stereotype", "Role")]
  [TUnitName("CoreClassesUnit")]
  public class Pricing : ILoopBack, IObjectProvider
  {
    /// <summary>
    /// Sole store of this object's state: every property and AsIObject call goes through it, so it
    /// must be set before any of them is used. It stays null after the parameterless constructor
    /// until Initialize runs.
    /// </summary>
    protected IContent eco_Content;
    
    /// <summary>
    /// Returns the framework's object view of this instance by asking the content; the explicit
    /// IObjectProvider.AsIObject below makes the same call.
    /// </summary>
    public IObjectInstance AsIObject()
    {
      IObjectInstance result = eco_Content.AsIObject();
      return result;
    }
    
    public Pricing(IContent content)
    {
      eco_Content = content;
      // The field is assigned first, and only then is the content asked to assert that no loopback
      // is assigned to it yet.
      content.AssertLoopbackUnassigned();
    }
    
    [UmlElement(Id = "6cacda8d-bb3e-4a31-90a9-1b1938e84c56", Index = 1)]
    [Browsable(false)]
    public double Price
    {
      get
      {
        // The cast unboxes the stored value, so a slot holding null or a non-double throws instead
        // of yielding 0. Slot 1 matches the Index = 1 in this property's UmlElement attribute.
        double result = (double) eco_Content.get_MemberByIndex(Pricing.Eco_LoopbackIndices.Price);
        return result;
      }
      set
      {
        eco_Content.set_MemberByIndex(Pricing.Eco_LoopbackIndices.Price, value);
      }
    }
    
    [UmlElement(Id = "2549127d-99fe-4a9f-877a-d6621a2e167d", Index = 0)]
    [Browsable(false)]
    public bool AdultPrice
    {
      get
      {
        // Same unboxing rule as Price: a null or non-bool slot throws rather than reading as
        // false.
        bool result = (bool) eco_Content.get_MemberByIndex(Pricing.Eco_LoopbackIndices.AdultPrice);
        return result;
      }
      set
      {
        eco_Content.set_MemberByIndex(Pricing.Eco_LoopbackIndices.AdultPrice, value);
      }
    }
    
    [UmlElement("AssociationEnd", Id = "8be2e60e-d51e-415d-b9da-77160c69eb0a", Index = 5)]
    [Browsable(false)]
    [UmlMetaAttribute("association", typeof (CoreClasses.StockPricing), Index = 0)]
    [UmlMetaAttribute("multiplicity", "0..1")]
    public Stock PricingStock
    {
      get
      {
        // Uses as, so a slot that is empty or holds another type yields null, which fits the 0..1
        // multiplicity of this end.
        Stock result = eco_Content.get_MemberByIndex(Pricing.Eco_LoopbackIndices.PricingStock) as Stock;
        return result;
      }
      set
      {
        eco_Content.set_MemberByIndex(Pricing.Eco_LoopbackIndices.PricingStock, value);
      }
    }
    
    [UmlElement("AssociationEnd", Id = "97d02482-5e58-4b68-a742-c5b144849976", Index = 6)]
    [Browsable(false)]
    [UmlMetaAttribute("association", typeof (CoreClasses.PricePeriods), Index = 0)]
    [UmlMetaAttribute("multiplicity", "0..1")]
    public PricingPeriod Period
    {
      get
      {
        // Period is the 0..1 end of the PricePeriods association; its 0..* end is
        // PricingPeriod.PeriodPrice (association Index 0 here, 1 there).
        PricingPeriod result = eco_Content.get_MemberByIndex(Pricing.Eco_LoopbackIndices.Period) as PricingPeriod;
        return result;
      }
      set
      {
        eco_Content.set_MemberByIndex(Pricing.Eco_LoopbackIndices.Period, value);
      }
    }
    
    [UmlElement("AssociationEnd", Id = "4ca78e31-f8ac-42e0-acee-4d6a59750ddb", Index = 4)]
    [Browsable(false)]
    [UmlMetaAttribute("association", typeof (CoreClasses.CategoryPricing), Index = 1)]
    [UmlMetaAttribute("multiplicity", "0..1")]
    public Category PricingCategory
    {
      get
      {
        // Reads as null when no category is linked, matching the 0..1 multiplicity.
        Category result = eco_Content.get_MemberByIndex(Pricing.Eco_LoopbackIndices.PricingCategory) as Category;
        return result;
      }
      set
      {
        eco_Content.set_MemberByIndex(Pricing.Eco_LoopbackIndices.PricingCategory, value);
      }
    }
    
    [UmlElement(Id = "cb0e1073-bd83-4f63-86b2-61acbf815117", Index = 3)]
    [Browsable(false)]
    public bool ExtraDaysRate
    {
      get
      {
        // Unboxing cast: a null or non-bool slot throws.
        bool result = (bool) eco_Content.get_MemberByIndex(Pricing.Eco_LoopbackIndices.ExtraDaysRate);
        return result;
      }
      set
      {
        eco_Content.set_MemberByIndex(Pricing.Eco_LoopbackIndices.ExtraDaysRate, value);
      }
    }
    
    [UmlElement(Id = "ba0c9660-5dd4-40a7-9b2e-a08e12b4861a", Index = 2)]
    [Browsable(false)]
    public bool InAdditionToPackage
    {
      get
      {
        bool result = (bool) eco_Content.get_MemberByIndex(Pricing.Eco_LoopbackIndices.InAdditionToPackage);
        return result;
      }
      set
      {
        eco_Content.set_MemberByIndex(Pricing.Eco_LoopbackIndices.InAdditionToPackage, value);
      }
    }
    
    /// <summary>
    /// Throws for every index, since this class keeps no members of its own; values are read
    /// through eco_Content.get_MemberByIndex instead.
    /// </summary>
    public virtual object get_MemberByIndex(int index)
    {
      throw new IndexOutOfRangeException();
    }
    
    /// <summary>
    /// Likewise throws for every index; writes go through eco_Content.set_MemberByIndex.
    /// </summary>
    public virtual void set_MemberByIndex(int index, object value)
    {
      throw new IndexOutOfRangeException();
    }
    
    /// <summary>
    /// Explicit interface version for callers holding an IObjectProvider; it makes the same content
    /// call as the public AsIObject above.
    /// </summary>
    IObject IObjectProvider.AsIObject()
    {
      IObject result = eco_Content.AsIObject();
      return result;
    }
    
    /// <summary>
    /// Creates content only when none exists, so a second call keeps the first content. The factory
    /// is fetched with as, so a provider without IInternalObjectContentFactory leaves contentFac
    /// null and CreateContent throws.
    /// </summary>
    protected void Initialize(IEcoServiceProvider serviceProvider)
    {
      if (eco_Content == null)
      {
        IInternalObjectContentFactory contentFac = serviceProvider.GetEcoService(typeof(IInternalObjectContentFactory)) as IInternalObjectContentFactory;
        eco_Content = contentFac.CreateContent((object) this);
        // Runs after the assignment, so eco_Content is already set when the content is told its
        // loopback is valid.
        eco_Content.LoopbackValid();
      }
    }
    
    /// <summary>
    /// Undoes Initialize: hands the content back to the factory through CreateContentFailed and
    /// clears the field, so a later call does nothing.
    /// </summary>
    protected void Deinitialize(IEcoServiceProvider serviceProvider)
    {
      if (eco_Content != null)
      {
        IInternalObjectContentFactory contentFac = serviceProvider.GetEcoService(typeof(IInternalObjectContentFactory)) as IInternalObjectContentFactory;
        contentFac.CreateContentFailed(eco_Content, (object) this);
        eco_Content = null;
      }
    }
    
    /// <summary>
    /// Builds a new object with fresh content obtained from the service provider.
    /// </summary>
    public Pricing(IEcoServiceProvider serviceProvider)
    {
      Initialize(serviceProvider);
      try
      {
      }
      catch (Exception e)
      {
        // Stores the exception in the runtime's ExceptObject, releases the content, then rethrows
        // with throw;, which keeps the original stack trace.
        global::Elrevia.Delphi.Units.System.ExceptObject = e;
        Deinitialize(serviceProvider);
        throw ;
      }
    }
    
    /// <summary>
    /// Leaves eco_Content null; any property access before Initialize throws
    /// NullReferenceException.
    /// </summary>
    public Pricing()
    {
    }
    
    /// <summary>
    /// Slot numbers into the content, one per modelled member; each value equals the Index in that
    /// member's UmlElement attribute. Valid slots start at Eco_FirstMember and span Eco_MemberCount
    /// entries, here 0 through 6.
    /// </summary>
    public class Eco_LoopbackIndices
    {
      public const byte Eco_FirstMember = 0;
      public const byte Eco_MemberCount = 7;
      public const byte AdultPrice = 0;
      public const byte Price = 1;
      public const byte InAdditionToPackage = 2;
      public const byte ExtraDaysRate = 3;
      public const byte PricingCategory = 4;
      public const byte PricingStock = 5;
      public const byte Period = 6;
      
      public Eco_LoopbackIndices()
      {
      }
    }
    
    /// <summary>
    /// Typed view over an untyped IList of Pricing objects; each member forwards to the wrapped
    /// Adaptee or to the ObjectListAdapter base and keeps no storage of its own.
    /// </summary>
    public class PricingListAdapter : ObjectListAdapter, IPricingList, ICollection, IEnumerable
    {
      public PricingListAdapter(System.Collections.IList source)
      : 
      base(source)
      {
      }
      
      public Pricing this[int index]
      {
        get
        {
          // An element that is not a Pricing reads as null rather than throwing.
          Pricing result = Adaptee[index] as Pricing;
          return result;
        }
        set
        {
          Adaptee[index] = value;
        }
      }
      
      public int Add(Pricing value)
      {
        // Returns the position reported by the wrapped list's Add.
        int result = Adaptee.Add(value);
        return result;
      }
      
      public bool Contains(Pricing value)
      {
        bool result = Adaptee.Contains(value);
        return result;
      }
      
      public int IndexOf(Pricing value)
      {
        int result = Adaptee.IndexOf(value);
        return result;
      }
      
      public void Insert(int index, Pricing value)
      {
        Adaptee.Insert(index, value);
      }
      
      public void Remove(Pricing value)
      {
        Adaptee.Remove(value);
      }
      
      public void CopyTo(Array array, int index)
      {
        base.CopyTo(array, index);
      }
      
      /// <summary>
      /// Count, SyncRoot, IsSynchronized, GetEnumerator, Clear and RemoveAt only pass through to
      /// the base class members.
      /// </summary>
      public int Count
      {
        get
        {
          int result = base.Count;
          return result;
        }
      }
      
      public object SyncRoot
      {
        get
        {
          object result = base.SyncRoot;
          return result;
        }
      }
      
      public bool IsSynchronized
      {
        get
        {
          bool result = base.IsSynchronized;
          return result;
        }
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
  
  /// <summary>
  /// <para>
  ///   Description () 
  /// </para>
  /// </summary>
  [UmlElement(Id = "30f1a53a-2b73-4970-8899-d26698bdeca2")]
  [UmlMetaAttribute("stereotype", "Description")]
  [TUnitName("CoreClassesUnit")]
  public class PricingPeriod : ILoopBack, IObjectProvider
  {
    /// <summary>
    /// Same role as in Pricing: the only store of this object's values, null until content is
    /// passed in or Initialize runs.
    /// </summary>
    protected IContent eco_Content;
    
    public IObjectInstance AsIObject()
    {
      IObjectInstance result = eco_Content.AsIObject();
      return result;
    }
    
    public PricingPeriod(IContent content)
    {
      eco_Content = content;
      content.AssertLoopbackUnassigned();
    }
    
    /// <summary>
    /// The tagged Eco.Length of 30 is model metadata; the setter below does not check the string
    /// length itself.
    /// </summary>
    [UmlTaggedValue("Eco.Length", "30")]
    [Browsable(false)]
    [UmlElement(Id = "5a895d39-b7a3-4117-be39-c7b6f4a9a12b", Index = 2)]
    public string PeriodName
    {
      get
      {
        // Reads as null when the slot is empty or holds a non-string.
        string result = eco_Content.get_MemberByIndex(PricingPeriod.Eco_LoopbackIndices.PeriodName) as string;
        return result;
      }
      set
      {
        eco_Content.set_MemberByIndex(PricingPeriod.Eco_LoopbackIndices.PeriodName, value);
      }
    }
    
    [UmlElement("AssociationEnd", Id = "344632aa-24c4-442b-bf50-ccda1d5ca2e9", Index = 4)]
    [Browsable(false)]
    [UmlMetaAttribute("association", typeof (CoreClasses.PricePeriods), Index = 1)]
    [UmlMetaAttribute("multiplicity", "0..*")]
    public IPricingList PeriodPrice
    {
      get
      {
        // Builds a new adapter on every read over the list the content returns for slot 4. With no
        // setter, the linked pricings are changed through the adapter's Add, Insert and Remove
        // rather than by replacing the list.
        IPricingList result = new Pricing.PricingListAdapter(eco_Content.get_MemberByIndex(PricingPeriod.Eco_LoopbackIndices.PeriodPrice) as System.Collections.IList);
        return result;
      }
    }
    
    [UmlMetaAttribute("multiplicity", "0..*")]
    [UmlElement("AssociationEnd", Id = "c97eea02-1d79-4845-97e0-497ba034ed5f", Index = 5)]
    [Browsable(false)]
    [UmlMetaAttribute("association", typeof (CoreClasses.HirePricingPeriods), Index = 0)]
    public IHireList PricingPeriodHire
    {
      get
      {
        // Same pattern as PeriodPrice, wrapping slot 5 in Hire's list adapter.
        IHireList result = new Hire.HireListAdapter(eco_Content.get_MemberByIndex(PricingPeriod.Eco_LoopbackIndices.PricingPeriodHire) as System.Collections.IList);
        return result;
      }
    }
    
    [UmlElement(Id = "296b63bc-eb17-4d95-916d-9aac3c49fe8f", Index = 1)]
    [Browsable(false)]
    public int MinimumDays
    {
      get
      {
        // The cast unboxes the stored value, so a null or non-int slot throws.
        int result = (int) eco_Content.get_MemberByIndex(PricingPeriod.Eco_LoopbackIndices.MinimumDays);
        return result;
      }
      set
      {
        eco_Content.set_MemberByIndex(PricingPeriod.Eco_LoopbackIndices.MinimumDays, value);
      }
    }
    
    [UmlElement(Id = "0011fdf2-a92d-4ca5-9b28-1941893e8e67", Index = 0)]
    [Browsable(false)]
    public int MaximumDays
    {
      get
      {
        // Slot 0; same unboxing rule as MinimumDays.
        int result = (int) eco_Content.get_MemberByIndex(PricingPeriod.Eco_LoopbackIndices.MaximumDays);
        return result;
      }
      set
      {
        eco_Content.set_MemberByIndex(PricingPeriod.Eco_LoopbackIndices.MaximumDays, value);
      }
    }
    
    /// <summary>
    /// Throws for every index; values of this class are read through eco_Content, not through this
    /// method.
    /// </summary>
    public virtual object get_MemberByIndex(int index)
    {
      throw new IndexOutOfRangeException();
    }
    
    public virtual void set_MemberByIndex(int index, object value)
    {
      throw new IndexOutOfRangeException();
    }
    
    [Browsable(false)]
    [UmlElement(Id = "a87782d1-5f01-4d3a-b2aa-70a70a31d4ed", Index = 3)]
    public int DisplayOrder
    {
      get
      {
        // Unboxing cast on slot 3: a null or non-int slot throws.
        int result = (int) eco_Content.get_MemberByIndex(PricingPeriod.Eco_LoopbackIndices.DisplayOrder);
        return result;
      }
      set
      {
        eco_Content.set_MemberByIndex(PricingPeriod.Eco_LoopbackIndices.DisplayOrder, value);
      }
    }
    
    IObject IObjectProvider.AsIObject()
    {
      IObject result = eco_Content.AsIObject();
      return result;
    }
    
    /// <summary>
    /// Same as Pricing.Initialize: creates content from the factory only when none is set yet.
    /// </summary>
    protected void Initialize(IEcoServiceProvider serviceProvider)
    {
      if (eco_Content == null)
      {
        IInternalObjectContentFactory contentFac = serviceProvider.GetEcoService(typeof(IInternalObjectContentFactory)) as IInternalObjectContentFactory;
        eco_Content = contentFac.CreateContent((object) this);
        eco_Content.LoopbackValid();
      }
    }
    
    /// <summary>
    /// Releases the content via CreateContentFailed and clears the field; does nothing when no
    /// content exists.
    /// </summary>
    protected void Deinitialize(IEcoServiceProvider serviceProvider)
    {
      if (eco_Content != null)
      {
        IInternalObjectContentFactory contentFac = serviceProvider.GetEcoService(typeof(IInternalObjectContentFactory)) as IInternalObjectContentFactory;
        contentFac.CreateContentFailed(eco_Content, (object) this);
        eco_Content = null;
      }
    }
    
    public PricingPeriod(IEcoServiceProvider serviceProvider)
    {
      Initialize(serviceProvider);
      try
      {
      }
      catch (Exception e)
      {
        // Same cleanup as the Pricing constructor: record the exception, release the content,
        // rethrow.
        global::Elrevia.Delphi.Units.System.ExceptObject = e;
        Deinitialize(serviceProvider);
        throw ;
      }
    }
    
    /// <summary>
    /// Leaves eco_Content null until a subclass calls Initialize.
    /// </summary>
    public PricingPeriod()
    {
    }
    
    /// <summary>
    /// Six slots, 0 through 5; each constant equals the UmlElement Index of its member. PeriodPrice
    /// and PricingPeriodHire are the to-many association ends.
    /// </summary>
    public class Eco_LoopbackIndices
    {
      public const byte Eco_FirstMember = 0;
      public const byte Eco_MemberCount = 6;
      public const byte MaximumDays = 0;
      public const byte MinimumDays = 1;
      public const byte PeriodName = 2;
      public const byte DisplayOrder = 3;
      public const byte PeriodPrice = 4;
      public const byte PricingPeriodHire = 5;
      
      public Eco_LoopbackIndices()
      {
      }
    }
    
    /// <summary>
    /// Typed wrapper over an IList of PricingPeriod objects, built the same way as
    /// Pricing.PricingListAdapter.
    /// </summary>
    public class PricingPeriodListAdapter : ObjectListAdapter, IPricingPeriodList, ICollection, IEnumerable
    {
      public PricingPeriodListAdapter(System.Collections.IList source)
      : 
      base(source)
      {
      }
      
      public PricingPeriod this[int index]
      {
        get
        {
          // An element that is not a PricingPeriod reads as null.
          PricingPeriod result = Adaptee[index] as PricingPeriod;
          return result;
        }
        set
        {
          Adaptee[index] = value;
        }
      }
      
      public int Add(PricingPeriod value)
      {
        // Returns the position reported by the wrapped list's Add.
        int result = Adaptee.Add(value);
        return result;
      }
      
      public bool Contains(PricingPeriod value)
      {
        bool result = Adaptee.Contains(value);
        return result;
      }
      
      public int IndexOf(PricingPeriod value)
      {
        int result = Adaptee.IndexOf(value);
        return result;
      }
      
      public void Insert(int index, PricingPeriod value)
      {
        Adaptee.Insert(index, value);
      }
      
      public void Remove(PricingPeriod value)
      {
        Adaptee.Remove(value);
      }
      
      public void CopyTo(Array array, int index)
      {
        base.CopyTo(array, index);
      }
      
      /// <summary>
      /// This and the remaining members only forward to ObjectListAdapter.
      /// </summary>
      public int Count
      {
        get
        {
          int result = base.Count;
          return result;
        }
      }
      
      public object SyncRoot
      {
        get
        {
          object result = base.SyncRoot;
          return result;
        }
      }
      
      public bool IsSynchronized
      {
        get
        {
          bool result = base.IsSynchronized;
          return result;
        }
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
