/*
 * Represents one hired stock item within a hire. Every attribute and association is stored in a
 * content object and reached by the member indices listed in Eco_LoopbackIndices. CalculatePrice
 * reads the stock's pricing list, picks a base price for the hire's period or length, may swap in
 * an in-addition-to-package price and adds extra-day charges. It then stores the result in
 * ItemPrice and calls ApplyDefaultDiscount, which sets Discount from the customer's default
 * percentage. ActualPrice, Returned and PickedUp are derived values read back from the content,
 * and AutoCreatePickup adds the PICKUP status that PickedUp's derivation tests for.
 */
namespace CoreClassesUnit {
  using System;
  using Elrevia.Eco.UmlCodeAttributes;
  using Elrevia.Eco.ObjectImplementation;
  using Elrevia.Eco.ObjectRepresentation;
  using Elrevia.Delphi;
  using System.ComponentModel;
  using System.Collections.Generic;
  using System.Collections;
  using Elrevia.Eco.UmlRt;
  
  
  /// <summary>
  /// Model class for a hired item. Its state lives in eco_Content rather than in fields, so an
  /// instance is only usable once one of the content-setting constructors has run.
  /// </summary>
  [UmlMetaAttribute("stereotype", "Role")]
  [TUnitNameAttribute("CoreClassesUnit")]
  [UmlElementAttribute(Id="a8ffa8fd-2316-48e4-8ace-ec3613352fe5")]
  public class HiredItem : ILoopBack, IObjectProvider {
    
    /// <summary>
    /// Holds every attribute and association value. Each property reads or writes it by the index
    /// given in Eco_LoopbackIndices, so those numbers must stay in step with the property
    /// attributes.
    /// </summary>
    protected IContent eco_Content;
    
    /// <summary>
    /// Wraps a content object that already exists. The content is stored before
    /// AssertLoopbackUnassigned is called on it.
    /// </summary>
    public HiredItem(IContent content) {
      this.eco_Content = content;
      content.AssertLoopbackUnassigned();
    }
    
    public IObjectInstance AsIObject() {
      IObjectInstance tempI = this.eco_Content.AsIObject();
      return tempI;
    }
    
    [UmlElementAttribute(Id="b5695023-5120-48c1-819b-5c4e60a238b2", Index=4)]
    [BrowsableAttribute(false)]
    public double ItemPrice {
      get {
        double tempI = ((double)(this.eco_Content.get_MemberByIndex(4)));
        return tempI;
      }
      set {
        this.eco_Content.set_MemberByIndex(4, value);
      }
    }
    
    /// <summary>
    /// Sets Discount to a money amount taken from the customer's default discount percentage,
    /// capped by the stock's MaximumDiscount when CapDiscount is on. For example, ItemPrice 50 with
    /// a 15 percent default gives 7.50, or 5.00 if the cap is 10. A default of zero or less leaves
    /// Discount as it was.
    /// </summary>
    [UmlElementAttribute(Id="3b4d225e-da47-4fb8-8497-aea136e7a975")]
    public void ApplyDefaultDiscount() {
      double num1;
      if ((this.ItemMember.MemberCustomer.DefaultDiscount > 0)) {
        double d;
        d = this.ItemMember.MemberCustomer.DefaultDiscount;
        if ((this.HiredStockItem.ParentStock.CapDiscount && (this.HiredStockItem.ParentStock.MaximumDiscount < d))) {
          d = this.HiredStockItem.ParentStock.MaximumDiscount;
        }
        double d2;
        // The percentage becomes a fraction here, so 15 becomes 0.15 before it multiplies the
        // price.
        d2 = (this.ItemPrice * (d / 100));
        // The amount is rounded to two decimals, and an infinite or NaN product raises
        // OverflowException instead of being stored.
        this.Discount = ((!double.IsInfinity((num1 = d2)) && !double.IsNaN(num1)) ? Math.Round(num1, 2) : throw new OverflowException());
      }
    }
    
    /// <summary>
    /// Works out the item's price from the pricing list, writes it to ItemPrice, applies the
    /// default discount and returns ItemPrice. Suppose the hire's period matches an adult entry
    /// priced 20 whose period allows at most 3 days, the adult extra-day rate is 5 and the hire
    /// lasts 5 days. With UseExtraDays the result is then 20 + 2 × 5 = 30.
    /// </summary>
    [UmlElementAttribute(Id="ab0b0009-f4a5-4432-9d8e-14865a6066b4")]
    public double CalculatePrice(bool UseExtraDays, bool UseInAdditionToPackagePricing) {
      double Result = 0f;
      Pricing p;
      double adultDefault;
      double juniorDefault;
      double hireDayCalculatedMax = default(double);
      double adultExtraDay = 0d;
      double juniorExtraDay = 0d;
      double adultInAdditionToPackage;
      double juniorInAdditionToPackage;
      double addDays;
      hireDayCalculatedMax = 0d;
      addDays = 0d;
      juniorInAdditionToPackage = 0d;
      juniorDefault = 0d;
      adultInAdditionToPackage = 0d;
      adultDefault = 0d;
      bool adultPriceSetup = false;
      bool packagePriceUsed = false;
      IPricingList allPricing;
      // Category pricing, when enabled on the category, replaces the stock's own price list.
      if (this.HiredStockItem.ParentStock.StockCategory.UseCategoryPricing) {
        allPricing = this.HiredStockItem.ParentStock.StockCategory.CategoryPrices;
      }
      else {
        allPricing = this.HiredStockItem.ParentStock.StockPrice;
      }
      if ((this.HiredStockItem.ParentStock is RetailStock)) {
        // When AskPrice is set and a price was already entered, that entered price is kept.
        if (((!(this.HiredStockItem.ParentStock as RetailStock).AskPrice || (this.ItemPrice == 0)) 
                    && (allPricing.Count > 0))) {
          adultDefault = allPricing[0].Price;
        }
        else if ((this.HiredStockItem.ParentStock as RetailStock).AskPrice) {
          adultDefault = this.ItemPrice;
        }
      }
      else {
        // Scans every pricing entry, sorting it into extra-day rates, entries for the hire's own
        // pricing period (plain or in-addition-to-package) and fallback entries for other periods.
        int i;
        int upperBound;
        upperBound = (allPricing.Count - 1);
        for (i = 0; (i <= upperBound); i = (i + 1)) {
          p = allPricing[i];
          if (p.ExtraDaysRate) {
            if (p.AdultPrice) {
              adultExtraDay = p.Price;
            }
            else {
              juniorExtraDay = p.Price;
            }
          }
          else {
            // An entry for the hire's exact pricing period wins. It sets adultPriceSetup, which
            // stops later fallback entries from changing the defaults, and it overwrites any
            // fallback price already picked for the same adult or junior kind.
            if (object.Equals(p.Period, this.ItemMember.MemberHire.HirePricingPeriod)) {
              if (p.InAdditionToPackage) {
                if (p.AdultPrice) {
                  adultInAdditionToPackage = p.Price;
                }
                else {
                  juniorInAdditionToPackage = p.Price;
                }
              }
              else {
                if (p.AdultPrice) {
                  adultDefault = p.Price;
                }
                if (!p.AdultPrice) {
                  juniorDefault = p.Price;
                }
                adultPriceSetup = true;
                hireDayCalculatedMax = p.Period.MaximumDays;
              }
            }
            else {
              // A fallback entry counts only when its MinimumDays is strictly below the hire's day
              // count. Among those, the highest price for each kind is kept, and
              // hireDayCalculatedMax follows the entry that last raised a price.
              if (((p.Period.MinimumDays < this.ItemMember.MemberHire.HireDays) 
                          && !adultPriceSetup)) {
                if ((p.AdultPrice && (p.Price > adultDefault))) {
                  adultDefault = p.Price;
                  hireDayCalculatedMax = p.Period.MaximumDays;
                }
                if ((!p.AdultPrice && (p.Price > juniorDefault))) {
                  juniorDefault = p.Price;
                  hireDayCalculatedMax = p.Period.MaximumDays;
                }
              }
            }
          }
        }
        // Days beyond the chosen period's MaximumDays are billed as extra days. For example, 5
        // hire days against a maximum of 3 gives addDays 2.
        if ((this.ItemMember.MemberHire.HireDays > hireDayCalculatedMax)) {
          addDays = (this.ItemMember.MemberHire.HireDays - hireDayCalculatedMax);
        }
      }
      // The in-addition-to-package price applies only when the caller asks for it, some such price
      // is positive and PackageExists finds a packaged item in the same member's items. The
      // member's preferred kind is used first, with the other kind as fallback.
      if (UseInAdditionToPackagePricing) {
        if (((adultInAdditionToPackage > 0) || (juniorInAdditionToPackage > 0))) {
          if (this.PackageExists()) {
            if (this.ItemMember.UseAdultPrice) {
              if ((adultInAdditionToPackage > 0)) {
                Result = adultInAdditionToPackage;
              }
              else {
                Result = juniorInAdditionToPackage;
              }
            }
            else {
              if ((juniorInAdditionToPackage > 0)) {
                Result = juniorInAdditionToPackage;
              }
              else {
                Result = adultInAdditionToPackage;
              }
            }
            packagePriceUsed = true;
          }
        }
      }
      // Without a package price, the member's preferred adult or junior default is used, falling
      // back to the other kind when the preferred one is zero.
      if (!packagePriceUsed) {
        if (this.ItemMember.UseAdultPrice) {
          if ((adultDefault > 0)) {
            Result = adultDefault;
          }
          else {
            Result = juniorDefault;
          }
        }
        else {
          if ((juniorDefault > 0)) {
            Result = juniorDefault;
          }
          else {
            Result = adultDefault;
          }
        }
      }
      // Extra days are charged at the preferred kind's extra-day rate, or the other kind's rate
      // when the preferred one is zero. Each sum is checked for infinity or NaN.
      if (((addDays > 0) & UseExtraDays)) {
        if (this.ItemMember.UseAdultPrice) {
          if ((adultExtraDay > 0)) {
            double d2;
            d2 = (Result + (addDays * adultExtraDay));
            Result = ((!double.IsInfinity(d2) && !double.IsNaN(d2)) ? d2 : throw new OverflowException());
          }
          else {
            double d3;
            d3 = (Result + (addDays * juniorExtraDay));
            Result = ((!double.IsInfinity(d3) && !double.IsNaN(d3)) ? d3 : throw new OverflowException());
          }
        }
        else {
          if ((juniorExtraDay > 0)) {
            double d4;
            d4 = (Result + (addDays * juniorExtraDay));
            Result = ((!double.IsInfinity(d4) && !double.IsNaN(d4)) ? d4 : throw new OverflowException());
          }
          else {
            double d5;
            d5 = (Result + (addDays * adultExtraDay));
            Result = ((!double.IsInfinity(d5) && !double.IsNaN(d5)) ? d5 : throw new OverflowException());
          }
        }
      }
      // The price is stored before ApplyDefaultDiscount runs, because the discount is computed
      // from ItemPrice.
      this.ItemPrice = Result;
      this.ApplyDefaultDiscount();
      return this.ItemPrice;
    }
    
    [BrowsableAttribute(false)]
    [UmlElementAttribute(Id="0a8646a9-3f63-4ddd-9a12-c99480e76171", Index=1)]
    public double Discount {
      get {
        double tempI = ((double)(this.eco_Content.get_MemberByIndex(1)));
        return tempI;
      }
      set {
        this.eco_Content.set_MemberByIndex(1, value);
      }
    }

    /// <summary>
    /// Read-only derived value. The tagged derivation defines it as ItemPrice minus Discount, so 50
    /// with a discount of 7.50 gives 42.50.
    /// </summary>
    [UmlTaggedValueAttribute("derived", "true")]
    [UmlTaggedValueAttribute("Eco.DerivationOCL", "(self.ItemPrice - self.Discount)")]
    [BrowsableAttribute(false)]
    [UmlElementAttribute(Id="0767be54-cf25-4604-aa5c-914c72a75a7c", Index=0)]
    public double ActualPrice {
      get {
        double tempI = ((double)(this.eco_Content.get_MemberByIndex(0)));
        return tempI;
      }
    }
    
    /// <summary>
    /// The group member this item belongs to. CalculatePrice, ApplyDefaultDiscount,
    /// AutoCreatePickup and PackageExists all go through it to reach the hire, customer and sibling
    /// items.
    /// </summary>
    [UmlElementAttribute("AssociationEnd", Index=10, Id="e8a149db-dcaf-4524-892c-332f8d0aca35")]
    [UmlMetaAttribute("association", typeof(CoreClasses.HiredItems), Index=0)]
    [UmlMetaAttribute("multiplicity", '1')]
    [BrowsableAttribute(false)]
    public GroupMember ItemMember {
      get {
        GroupMember tempI = (this.eco_Content.get_MemberByIndex(10) as GroupMember);
        return tempI;
      }
      set {
        this.eco_Content.set_MemberByIndex(10, value);
      }
    }
    
    [UmlElementAttribute("AssociationEnd", Index=6, Id="3f4a6e71-dac0-450d-94fe-c4b49d52becb")]
    [UmlMetaAttribute("association", typeof(CoreClasses.HiredStockItems), Index=1)]
    [UmlMetaAttribute("multiplicity", '1')]
    [BrowsableAttribute(false)]
    public StockItem HiredStockItem {
      get {
        StockItem tempI = (this.eco_Content.get_MemberByIndex(6) as StockItem);
        return tempI;
      }
      set {
        this.eco_Content.set_MemberByIndex(6, value);
      }
    }
    
    [UmlElementAttribute("AssociationEnd", Index=9, Id="b86df767-32dc-4843-9224-19c69913c847")]
    [UmlMetaAttribute("aggregation", AggregationKind.Composite)]
    [UmlMetaAttribute("association", typeof(CoreClasses.StatusChanges), Index=0)]
    [UmlMetaAttribute("multiplicity", "0..*")]
    [BrowsableAttribute(false)]
    public IHiredItemStatusList HiredItemStatuses {
      get {
        IHiredItemStatusList tempI = new HiredItemStatus.HiredItemStatusListAdapter((this.eco_Content.get_MemberByIndex(9) as IList));
        return tempI;
      }
    }
    
    [UmlElementAttribute("AssociationEnd", Index=7, Id="726295ed-e265-40c0-a2d0-1dabea7328ad")]
    [UmlMetaAttribute("association", typeof(CoreClasses.HiredPackage), Index=0)]
    [UmlMetaAttribute("multiplicity", "0..1")]
    [BrowsableAttribute(false)]
    public Package PackageHeader {
      get {
        Package tempI = (this.eco_Content.get_MemberByIndex(7) as Package);
        return tempI;
      }
      set {
        this.eco_Content.set_MemberByIndex(7, value);
      }
    }
    
    /// <summary>
    /// Transient derived flag that is true when any status of the item is named RETURN.
    /// </summary>
    [UmlTaggedValueAttribute("derived", "True")]
    [UmlTaggedValueAttribute("Eco.DerivationOCL", "self.HiredItemStatuses->exists(StatusName = \'RETURN\')")]
    [UmlTaggedValueAttribute("persistence", "transient")]
    [BrowsableAttribute(false)]
    [UmlElementAttribute(Id="44898468-f239-40d9-80ac-e8d40a907f78", Index=2)]
    public bool Returned {
      get {
        bool tempI = ((bool)(this.eco_Content.get_MemberByIndex(2)));
        return tempI;
      }
    }

    /// <summary>
    /// Transient derived flag that is true when any status is named PICKUP, as created by
    /// AutoCreatePickup.
    /// </summary>
    [UmlTaggedValueAttribute("derived", "True")]
    [UmlTaggedValueAttribute("Eco.DerivationOCL", "self.HiredItemStatuses->exists(StatusName = \'PICKUP\')")]
    [UmlElementAttribute(Id="a49bbafb-835f-4dac-8e24-2ed2f2ae06d0", Index=3)]
    [UmlTaggedValueAttribute("persistence", "transient")]
    [BrowsableAttribute(false)]
    public bool PickedUp {
      get {
        bool tempI = ((bool)(this.eco_Content.get_MemberByIndex(3)));
        return tempI;
      }
    }
    
    [UmlElementAttribute("AssociationEnd", Index=5, Id="2204a7ad-13f0-4282-83ae-fa4c72cb9a72")]
    [UmlMetaAttribute("association", typeof(CoreClasses.BarcodesScanned), Index=0)]
    [UmlMetaAttribute("multiplicity", "0..1")]
    [BrowsableAttribute(false)]
    public Barcode BarcodeScanned {
      get {
        Barcode tempI = (this.eco_Content.get_MemberByIndex(5) as Barcode);
        return tempI;
      }
      set {
        this.eco_Content.set_MemberByIndex(5, value);
      }
    }
    
    /// <summary>
    /// For stock not marked NonStockItem, creates a PICKUP status stamped with the current time and
    /// the hire's staff. Setting ParentItem links the status to this item; non-stock items get no
    /// status.
    /// </summary>
    [UmlElementAttribute(Id="05cf6118-7cc2-4311-b121-d5e00d9dde2c")]
    public void AutoCreatePickup() {
      if (!this.HiredStockItem.ParentStock.NonStockItem) {
        HiredItemStatus pickupStatus = new HiredItemStatus(this.AsIObject().ServiceProvider);
        pickupStatus.StatusDateTime = DateTime.Now;
        pickupStatus.StatusName = "PICKUP";
        pickupStatus.StatusChangeStaff = this.ItemMember.MemberHire.Staff;
        pickupStatus.ParentItem = this;
      }
    }
    
    [BrowsableAttribute(false)]
    [UmlElementAttribute("AssociationEnd", Index=8, Id="72f87be2-476e-4432-b8a7-7af2d16e7f9c")]
    [UmlMetaAttribute("association", typeof(CoreClasses.GenericBooking), Index=1)]
    [UmlMetaAttribute("multiplicity", "0..1")]
    public Stock HiredStock {
      get {
        Stock tempI = (this.eco_Content.get_MemberByIndex(8) as Stock);
        return tempI;
      }
      set {
        this.eco_Content.set_MemberByIndex(8, value);
      }
    }
    
    /// <summary>
    /// Returns true as soon as any item of this item's group member, including this one, has a
    /// PackageHeader. An empty item list gives false.
    /// </summary>
    [UmlElementAttribute(Id="b8f92236-a2eb-42c2-bce4-3518a24878bd")]
    public bool PackageExists() {
      bool Result = false;
      int i;
      HiredItem myItem;
      int upperBound;
      upperBound = (this.ItemMember.MemberItems.Count - 1);
      for (i = 0; (i <= upperBound); i = (i + 1)) {
        myItem = this.ItemMember.MemberItems[i];
        if ((myItem.PackageHeader != null)) {
          Result = true;
          break;
        }
      }
      return Result;
    }
    
    /// <summary>
    /// Every index throws here. The properties read their values through eco_Content, not through
    /// these methods.
    /// </summary>
    public virtual object get_MemberByIndex(int index) {
      throw new IndexOutOfRangeException();
    }
    
    public virtual void set_MemberByIndex(int index, object value) {
      throw new IndexOutOfRangeException();
    }

    IObject IObjectProvider.AsIObject() {
      IObject tempI = this.eco_Content.AsIObject();
      return tempI;
    }
    
    /// <summary>
    /// Creates content only when none exists yet, using the content factory from the service
    /// provider, and then marks the loopback valid.
    /// </summary>
    protected void Initialize(IEcoServiceProvider serviceProvider) {
      if ((this.eco_Content == null))
      {
        IInternalObjectContentFactory tempObject;
        tempObject = (serviceProvider.GetEcoService(typeof(IInternalObjectContentFactory)) as IInternalObjectContentFactory);
        this.eco_Content = tempObject.CreateContent(this);
        this.eco_Content.LoopbackValid();
      }
    }
    
    /// <summary>
    /// Hands the content back to the factory as a failed creation and clears the field, so a second
    /// call does nothing.
    /// </summary>
    protected void Deinitialize(IEcoServiceProvider serviceProvider) {
      if ((this.eco_Content != null))
      {
        IInternalObjectContentFactory tempObject;
        tempObject = (serviceProvider.GetEcoService(typeof(IInternalObjectContentFactory)) as IInternalObjectContentFactory);
        tempObject.CreateContentFailed(this.eco_Content, this);
        this.eco_Content = null;
      }
    }
    
    /// <summary>
    /// Builds a new item whose content comes from the service provider through Initialize.
    /// </summary>
    public HiredItem(IEcoServiceProvider serviceProvider) {
      this.Initialize(serviceProvider);
      try {
      }
      catch (Exception) {
        this.Deinitialize(serviceProvider);
        throw;
      }
    }

    public HiredItem() {
    }
    
    /// <summary>
    /// Member index of each attribute and association in the content object. These are the same
    /// numbers the properties pass to get_MemberByIndex and set_MemberByIndex.
    /// </summary>
    public class Eco_LoopbackIndices {
      
      public const byte Eco_FirstMember = 0;
      
      public const byte Eco_MemberCount = 11;

      public const byte ActualPrice = 0;
      
      public const byte Discount = 1;
      
      public const byte Returned = 2;
      
      public const byte PickedUp = 3;

      public const byte ItemPrice = 4;
      
      public const byte BarcodeScanned = 5;
      
      public const byte HiredStockItem = 6;
      
      public const byte PackageHeader = 7;
      
      public const byte HiredStock = 8;
      
      public const byte HiredItemStatuses = 9;
      
      public const byte ItemMember = 10;
    }
    
    /// <summary>
    /// Typed view over an untyped list of hired items. Reads use an as cast, so an entry that is
    /// not a HiredItem comes back as null.
    /// </summary>
    public class HiredItemListAdapter : ObjectListAdapter, IHiredItemList, IEnumerable, ICollection {
      /// <summary>
      /// The explicit ICollection members forward to the get_ methods below, which in turn read the
      /// base adapter's values.
      /// </summary>
      int System.Collections.ICollection.Count { get { return get_Count(); } } object System.Collections.ICollection.SyncRoot { get { return get_SyncRoot(); } } bool System.Collections.ICollection.IsSynchronized { get { return get_IsSynchronized(); } }
      
      public HiredItemListAdapter(IList source) : 
          base(source) {
      }
      
      public HiredItem this[int index] {
        get {
          HiredItem tempI = (this.Adaptee[index] as HiredItem);
          return tempI;
        }
        set {
          this.Adaptee[index] = value;
        }
      }
      
      public int Add(HiredItem value) {
        int tempI = this.Adaptee.Add(value);
        return tempI;
      }
      
      public bool Contains(HiredItem value) {
        bool tempI = this.Adaptee.Contains(value);
        return tempI;
      }
      
      public int IndexOf(HiredItem value) {
        int tempI = this.Adaptee.IndexOf(value);
        return tempI;
      }
      
      public void Insert(int index, HiredItem value) {
        this.Adaptee.Insert(index, value);
      }
      
      public void Remove(HiredItem value) {
        this.Adaptee.Remove(value);
      }
      
      public void CopyTo(System.Array array, int index) {
        base.CopyTo(array, index);
      }
      
      public int get_Count() {
        int tempI = base.Count;
        return tempI;
      }
      
      public object get_SyncRoot() {
        object tempI = base.SyncRoot;
        return tempI;
      }
      
      public bool get_IsSynchronized() {
        bool tempI = base.IsSynchronized;
        return tempI;
      }
      
      public IEnumerator GetEnumerator() {
        IEnumerator tempI = base.GetEnumerator();
        return tempI;
      }
      
      public void Clear() {
        base.Clear();
      }
      
      public void RemoveAt(int index) {
        base.RemoveAt(index);
      }
    }
  }
}
