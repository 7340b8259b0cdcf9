/*
 * Represents one member of a hire group as a role object whose attribute and association values
 * live in a content object, each addressed by a fixed index. Several prices, bonds, tax and
 * pickup/return flags are derived values, declared as OCL expressions in attributes and only read
 * back here. CalculatePrice resets item prices through CalculateItemPrices and asks
 * CheckIfAllPackageItemsHired which active packages the items could form. It then trials each
 * package through ApplyPackagePrice and keeps the cheapest. SetMemberPrice and
 * ApplyPercentageDiscount spread a target price or ratio over item discounts within per-stock
 * caps, and CheckForExistingHires reports date clashes through ExceptionMessage.
 */
namespace CoreClassesUnit
{
    using Elrevia.Eco.ObjectImplementation;
    using Elrevia.Eco.ObjectRepresentation;
    using Elrevia.Eco.Services;
    using Elrevia.Eco.Subscription;
    using Elrevia.Eco.UmlCodeAttributes;
    using Elrevia.Eco.UmlRt;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Text;
    
    
    [Elrevia.Delphi.TUnitName("CoreClassesUnit")]
    [UmlElement(Id="61524342-4333-4e9b-8cf5-2c166f7852f9")]
    [UmlMetaAttribute("stereotype", "Role")]
    public class GroupMember : ILoopBack, IObjectProvider
    {
        
        /// <summary>
        /// Backing store for every member value; each property reads or writes it by the index
        /// listed in Eco_LoopbackIndices, so an index here must match the UmlElement Index on the
        /// property.
        /// </summary>
        protected IContent eco_Content;
        
        /// <summary>
        /// Forwards to the content, so the returned object instance is the one the content
        /// represents rather than this wrapper.
        /// </summary>
        public IObjectInstance AsIObject()
        {
            IObjectInstance Result;
            Result = this.eco_Content.AsIObject();
            return Result;
        }
        
        /// <summary>
        /// Wraps an already created content; used when the framework builds the object around
        /// existing state.
        /// </summary>
        public GroupMember(IContent content)
        {
            this.eco_Content = content;
            // The content is stored first and then checked to have no loopback assigned yet, so
            // one content is not shared by two wrappers.
            content.AssertLoopbackUnassigned();
        }
        
        /// <summary>
        /// Sum of ItemPrice minus Discount over items with no PackageHeader; items absorbed into a
        /// package drop out, and the package's own item line counts instead.
        /// </summary>
        [UmlTaggedValue("persistence", "transient")]
        [BrowsableAttribute(false)]
        [UmlElement(Id="340f9271-5a0e-4c99-886d-3cc3458fc7ba", Index=3)]
        [UmlTaggedValue("Eco.DerivationOCL", "MemberItems->select(PackageHeader.IsNull).ItemPrice->sum - MemberItems->select(PackageHeader.IsNull).Discount->sum")]
        [UmlTaggedValue("derived", "true")]
        public double MemberPrice
        {
            // The framework computes the value from the OCL expression; the getter only unboxes
            // it, so reading before any items exist yields whatever the expression gives for an
            // empty set.
            get
            {
                double Result;
                Result = ((double)(this.eco_Content.get_MemberByIndex(3)));
                return Result;
            }
        }
        
        /// <summary>
        /// Bond total taken from the parent stock of each unpackaged item, e.g. two items with
        /// bonds 50 and 20 give 70.
        /// </summary>
        [UmlTaggedValue("persistence", "transient")]
        [UmlTaggedValue("derived", "true")]
        [UmlElement(Id="26cc5782-270b-4b58-9a41-caa5e6e760cc", Index=2)]
        [UmlTaggedValue("Eco.DerivationOCL", "MemberItems->select(PackageHeader.IsNull).HiredStockItem.ParentStock.BondAmount->sum")]
        [BrowsableAttribute(false)]
        public double MemberBond
        {
            get
            {
                double Result;
                Result = ((double)(this.eco_Content.get_MemberByIndex(2)));
                return Result;
            }
        }
        
        /// <summary>
        /// Stored attribute with a declared initial value of true, so a new member starts on adult
        /// pricing until set otherwise.
        /// </summary>
        [UmlMetaAttribute("initialValue", "true")]
        [BrowsableAttribute(false)]
        [UmlElement(Id="504ba169-7a49-433c-a055-5ab943e6e1a0", Index=4)]
        public bool UseAdultPrice
        {
            get
            {
                bool Result;
                Result = ((bool)(this.eco_Content.get_MemberByIndex(4)));
                return Result;
            }
            set
            {
                this.eco_Content.set_MemberByIndex(4, value);
            }
        }
        
        /// <summary>
        /// Mandatory link to the hire this member belongs to; CheckForExistingHires reads its dates
        /// and group number, and TaxAmount reads its tax rate.
        /// </summary>
        [UmlElement("AssociationEnd", Index=13, Id="11107193-a78b-4e0c-8029-00b8e570f103")]
        [UmlMetaAttribute("multiplicity", '1')]
        [BrowsableAttribute(false)]
        [UmlMetaAttribute("association", typeof(CoreClasses.GroupMembers), Index=0)]
        public Hire MemberHire
        {
            get
            {
                Hire Result;
                Result = ((Hire)(this.eco_Content.get_MemberByIndex(13)));
                return Result;
            }
            set
            {
                this.eco_Content.set_MemberByIndex(13, value);
            }
        }
        
        /// <summary>
        /// Mandatory link to the customer; CheckForExistingHires walks from here to all of that
        /// customer's group memberships.
        /// </summary>
        [UmlMetaAttribute("multiplicity", '1')]
        [UmlElement("AssociationEnd", Index=21, Id="f0cdfd6d-6af3-4ddb-84bb-7dfc04974796")]
        [UmlMetaAttribute("association", typeof(CoreClasses.GroupCustomer), Index=0)]
        [BrowsableAttribute(false)]
        public Customer MemberCustomer
        {
            get
            {
                Customer Result;
                Result = ((Customer)(this.eco_Content.get_MemberByIndex(21)));
                return Result;
            }
            set
            {
                this.eco_Content.set_MemberByIndex(21, value);
            }
        }
        
        /// <summary>
        /// Composite association, so the items are owned by this member; each read wraps the list
        /// from the content in a new typed adapter.
        /// </summary>
        [UmlMetaAttribute("association", typeof(CoreClasses.HiredItems), Index=1)]
        [UmlMetaAttribute("aggregation", Elrevia.Eco.UmlRt.AggregationKind.Composite)]
        [UmlMetaAttribute("multiplicity", "0..*")]
        [BrowsableAttribute(false)]
        [UmlElement("AssociationEnd", Index=14, Id="296c8d8d-49fd-4492-96d9-c77d337f0c27")]
        public IHiredItemList MemberItems
        {
            get
            {
                IHiredItemList Result;
                Result = new HiredItem.HiredItemListAdapter(((IList)(this.eco_Content.get_MemberByIndex(14))));
                return Result;
            }
        }
        
        /// <summary>
        /// Optional owned detail object exposed untyped; callers cast it themselves.
        /// </summary>
        [UmlMetaAttribute("multiplicity", "0..1")]
        [BrowsableAttribute(false)]
        [UmlMetaAttribute("aggregation", Elrevia.Eco.UmlRt.AggregationKind.Composite)]
        [UmlMetaAttribute("association", typeof(CoreClasses.MemberBoarders), Index=0)]
        [UmlElement("AssociationEnd", Index=20, Id="e653a3e1-61f8-4dcb-b5b0-b136f44bd3a3")]
        public object MemberBoarder
        {
            get
            {
                object Result;
                Result = this.eco_Content.get_MemberByIndex(20);
                return Result;
            }
            set
            {
                this.eco_Content.set_MemberByIndex(20, value);
            }
        }
        
        /// <summary>
        /// Optional owned detail object exposed untyped, like MemberBoarder.
        /// </summary>
        [UmlMetaAttribute("association", typeof(CoreClasses.MemberSkiers), Index=0)]
        [BrowsableAttribute(false)]
        [UmlMetaAttribute("aggregation", Elrevia.Eco.UmlRt.AggregationKind.Composite)]
        [UmlElement("AssociationEnd", Index=18, Id="7cd8b0ee-7c5d-409c-b137-8f82a8d4657e")]
        [UmlMetaAttribute("multiplicity", "0..1")]
        public object MemberSkier
        {
            get
            {
                object Result;
                Result = this.eco_Content.get_MemberByIndex(18);
                return Result;
            }
            set
            {
                this.eco_Content.set_MemberByIndex(18, value);
            }
        }
        
        /// <summary>
        /// Price including tax minus the sum of payment amounts; e.g. 165.00 incl. tax with
        /// payments of 100 and 20 leaves 45.00.
        /// </summary>
        [UmlTaggedValue("Eco.DerivationOCL", "self.MemberPriceIncTax - self.MemberPayments.Amount->Sum")]
        [UmlTaggedValue("derived", "True")]
        [UmlElement(Id="9cadf0bc-e4d3-468c-a2c2-2fe2550bd73e", Index=9)]
        [UmlTaggedValue("persistence", "transient")]
        [BrowsableAttribute(false)]
        public double BalanceOwing
        {
            get
            {
                double Result;
                Result = ((double)(this.eco_Content.get_MemberByIndex(9)));
                return Result;
            }
        }
        
        /// <summary>
        /// Returns the member's price after trying every active multi-category package that the
        /// hired items can satisfy, and leaves the member's items priced with the winning package
        /// applied or with no package at all.
        /// </summary>
        [UmlElement(Id="8f005a34-8ba2-47aa-9164-68fbbad08a3e")]
        public double CalculatePrice(bool UseExtraDays, bool UseInAdditionToPackagePricing)
        {
            System.Collections.ArrayList MatchingPackagesList;
            double Result = 0;
            // Reached only when the adapter is null; the derived price is returned without
            // recalculating anything.
            if ((this.MemberItems == null))
            {
                Result = this.MemberPrice;
            }
            else
            {
                // These flags are stored on the content so CalculateItemPrices and
                // ApplyPackagePrice, which read them, price items the same way as this call; they
                // must be set before those helpers run.
                this.FUseExtraDays = UseExtraDays;
                this.FUseInAdditionToPackagePricing = UseInAdditionToPackagePricing;
                // Clears any earlier package state and reprices unreturned items so package
                // matching starts from plain item prices.
                this.CalculateItemPrices();
                Elrevia.Eco.ObjectRepresentation.IElement AvailablePackageList;
                Elrevia.Eco.Services.IOclService tempoclService;
                tempoclService = ((IOclService)(((IObject)(this.AsIObject())).ServiceProvider.GetEcoService(typeof(IOclService))));
                // Candidates are packages not marked NotActive that span more than one category; a
                // one-category package can never pass the "more than one matched category" test in
                // CheckIfAllPackageItemsHired.
                AvailablePackageList = tempoclService.Evaluate("Package.AllInstances->reject(NotActive)->select(Categories->size > 1)");
                // If the OCL result is not an object list, no branch sets Result and the method
                // returns 0.
                if ((AvailablePackageList is IObjectList))
                {
                    IObjectList candidates = ((IObjectList)(AvailablePackageList));
                    MatchingPackagesList = new System.Collections.ArrayList();
                    // A single item cannot make up a multi-category package, so with one item no
                    // candidate is checked and the plain price is returned below.
                    if ((this.MemberItems.Count > 1))
                    {
                        // Walks candidates from last to first; the order in which summaries are
                        // appended therefore reverses the OCL result order, which decides ties
                        // below.
                        int i = (candidates.Count - 1);
                        if ((i >= 0))
                        {
                            do
                            {
                                Package CurrentPackage = ((Package)(candidates[i].AsObject));
                                this.CheckIfAllPackageItemsHired(CurrentPackage, MatchingPackagesList);
                                i = (i - 1);
                            }
                            while ((i != -1));
                        }
                    }
                    // No package matched enough categories, so the plain price from the
                    // recalculation above stands.
                    if ((MatchingPackagesList.Count == 0))
                    {
                        Result = this.MemberPrice;
                    }
                    else
                    {
                        // Starts from the first summary with a large sentinel price so any real
                        // trial price replaces it; the sentinel is overwritten when that same
                        // summary is priced at index 0.
                        TPackageSummary BestPackage = ((TPackageSummary)(MatchingPackagesList[0]));
                        BestPackage.TotalPrice = 999999;
                        int i = 0;
                        int _maxi = (MatchingPackagesList.Count - 1);
                        for (; (i <= _maxi); i = (i + 1))
                        {
                            TPackageSummary CurrentPackageDetail = ((TPackageSummary)(MatchingPackagesList[i]));
                            // Each trial resets the items first, so a package applied in an
                            // earlier iteration does not stack with this one.
                            this.CalculateItemPrices();
                            this.ApplyPackagePrice(CurrentPackageDetail);
                            CurrentPackageDetail.TotalPrice = this.MemberPrice;
                            // Strict comparison keeps the earlier summary on equal prices; e.g.
                            // trials of 130 then 130 keep the first.
                            if ((CurrentPackageDetail.TotalPrice < BestPackage.TotalPrice))
                            {
                                BestPackage = CurrentPackageDetail;
                            }
                            // All items in the package apply.
                            if (((CurrentPackageDetail.ItemsPresent == (this.MemberItems.Count - 1)) 
                                        && (CurrentPackageDetail.MissingItemsCount == 0)))
                            {
                                // A package with no missing categories whose ItemsPresent equals
                                // one less than the item count overrides the cheapest choice, even
                                // if another package priced lower.
                                BestPackage = CurrentPackageDetail;
                            }
                        }
                        // Re-calculate all items to determine if
                        // package pricing is necessary.
                        this.CalculateItemPrices();
                        // Applied only if it actually beats the unpackaged total; e.g. plain 150
                        // and best trial 130 applies it and returns 130, while a best trial of 155
                        // leaves the items unpackaged and returns 150.
                        if ((BestPackage.TotalPrice < this.MemberPrice))
                        {
                            this.ApplyPackagePrice(BestPackage);
                        }
                        Result = this.MemberPrice;
                    }
                }
            }
            return Result;
        }
        
        /// <summary>
        /// Optional bond record exposed untyped; BondOwing subtracts its BondAmount values from
        /// MemberBond.
        /// </summary>
        [UmlMetaAttribute("multiplicity", "0..1")]
        [UmlElement("AssociationEnd", Index=19, Id="80ae1d0a-a7b1-48d0-bbb9-6807f654ce87")]
        [UmlMetaAttribute("association", typeof(CoreClasses.GroupMembersBonds), Index=0)]
        [BrowsableAttribute(false)]
        public object GroupMemberBond
        {
            get
            {
                object Result;
                Result = this.eco_Content.get_MemberByIndex(19);
                return Result;
            }
            set
            {
                this.eco_Content.set_MemberByIndex(19, value);
            }
        }
        
        /// <summary>
        /// Payments linked from the finance model, wrapped in an untyped list adapter; BalanceOwing
        /// sums their Amount.
        /// </summary>
        [UmlElement("AssociationEnd", Index=15, Id="36ac1b60-1209-482f-99c4-878341c6d8da")]
        [UmlMetaAttribute("association", "FinanceClasses.GroupMemberPayments", Index=1)]
        [UmlMetaAttribute("multiplicity", "0..*")]
        [BrowsableAttribute(false)]
        public System.Collections.IList MemberPayments
        {
            get
            {
                System.Collections.IList Result;
                Result = new ObjectListAdapter(((System.Collections.IList)(this.eco_Content.get_MemberByIndex(15))));
                return Result;
            }
        }
        
        /// <summary>
        /// Like MemberPrice but before discounts: the sum of ItemPrice over unpackaged items.
        /// SetMemberPrice uses it as the base for its discount ratio.
        /// </summary>
        [UmlTaggedValue("Eco.DerivationOCL", "MemberItems->select(PackageHeader.IsNull).ItemPrice->sum")]
        [UmlTaggedValue("derived", "True")]
        [UmlElement(Id="6033f314-4d5f-4cef-bd8d-c69acb780ec8", Index=6)]
        [UmlTaggedValue("persistence", "transient")]
        [BrowsableAttribute(false)]
        public double FullPrice
        {
            get
            {
                double Result;
                Result = ((double)(this.eco_Content.get_MemberByIndex(6)));
                return Result;
            }
        }
        
        /// <summary>
        /// Bond still owed, e.g. MemberBond 70 with bond records of 50 leaves 20.
        /// </summary>
        [UmlTaggedValue("Eco.DerivationOCL", "self.MemberBond - self.GroupMemberBond.BondAmount->sum")]
        [UmlTaggedValue("derived", "True")]
        [UmlTaggedValue("persistence", "transient")]
        [UmlElement(Id="224db542-eb65-41c8-9fc6-4286a3c8b237", Index=1)]
        [BrowsableAttribute(false)]
        public double BondOwing
        {
            get
            {
                double Result;
                Result = ((double)(this.eco_Content.get_MemberByIndex(1)));
                return Result;
            }
        }
        
        /// <summary>
        /// Returns true when the same customer belongs to another hire group whose dates overlap
        /// this member's hire, and fills ExceptionMessage with one line per clash.
        /// </summary>
        [UmlElement(Id="265d16b0-6d9c-460d-a54a-2b400ea597ea")]
        public bool CheckForExistingHires()
        {
            bool Result;
            bool ClashingHires = false;
            IOclService tempoclService;
            tempoclService = ((IOclService)(((IObject)(this.AsIObject())).ServiceProvider.GetEcoService(typeof(IOclService))));
            string OCLQuery;
            // Two ranges clash unless one ends before the other starts; because the tests are
            // strict, ranges that share a boundary day count as overlapping. Memberships with this
            // hire's group number, including this member, are rejected. Dates are written as
            // yyyy-MM-dd after the # marker used for OCL date literals.
            OCLQuery = (("self.MemberCustomer.GroupMember->select(not ((MemberHire.ReturnDate < #" 
                            + (this.MemberHire.PickupDate.ToString("yyyy-MM-dd") + (") or (MemberHire.PickupDate > #" 
                            + (this.MemberHire.ReturnDate.ToString("yyyy-MM-dd") + ")))")))) 
                        + "->reject(MemberHire.GroupNumber=self.MemberHire.GroupNumber)");
            Elrevia.Eco.ObjectRepresentation.IElement MatchingProductList;
            // Building and evaluating the query happen outside the try block, so a failure here,
            // such as MemberHire being null, reaches the caller.
            MatchingProductList = tempoclService.EvaluateAndSubscribe(this.AsIObject(), OCLQuery, null, null);
            try {
                if ((MatchingProductList is IObjectList))
                {
                    System.Text.StringBuilder GroupNumberList = new System.Text.StringBuilder();
                    IObjectList MatchingProductListAsObjectList = ((IObjectList)(MatchingProductList));
                    int i = 0;
                    int _maxi = (MatchingProductListAsObjectList.Count - 1);
                    for (; (i <= _maxi); i = (i + 1))
                    {
                        GroupMember MatchingProduct = ((GroupMember)(MatchingProductListAsObjectList[i].AsObject));
                        // Short date format "d" follows the current culture, so the message text
                        // varies by locale while the query above always uses a fixed format.
                        GroupNumberList.Append((MatchingProduct.MemberHire.GroupNumber + (", " + (MatchingProduct.MemberHire.GroupName + (", " + (MatchingProduct.MemberHire.PickupDate.ToString("d") + (" to " + (MatchingProduct.MemberHire.ReturnDate.ToString("d") + "\r\n"))))))));
                        ClashingHires = true;
                    }
                    if ((ClashingHires == true))
                    {
                        // Set only when at least one clash was found; otherwise ExceptionMessage
                        // keeps its previous value.
                        this.ExceptionMessage = ("This Customer Is a Member of Other Hires for this Period.\r\nCheck Existing Hires to Prevent Double Bookings\r\n\r\n" 
                                    + GroupNumberList.ToString());
                    }
                }
            }
            catch (Exception) {
            }
            finally {
                // Any exception inside the try is discarded, and the flag as it stood at that
                // moment is returned.
                Result = ClashingHires;
            }
            return Result;
        }
        
        /// <summary>
        /// Transient text slot used by CheckForExistingHires to hand a user-facing message to the
        /// caller.
        /// </summary>
        [UmlTaggedValue("persistence", "transient")]
        [UmlElement(Id="9706c707-4a4d-4cb0-ba23-80aaad4dc65f", Index=8)]
        [BrowsableAttribute(false)]
        public string ExceptionMessage
        {
            get
            {
                string Result;
                Result = ((string)(this.eco_Content.get_MemberByIndex(8)));
                return Result;
            }
            set
            {
                this.eco_Content.set_MemberByIndex(8, value);
            }
        }
        
        /// <summary>
        /// Adjusts unpackaged item discounts until MemberPrice reaches NewPrice, or comes within
        /// 5%, or every item is held at its cap. Returns true only if no item was clipped or reset
        /// along the way; an empty member or a zero FullPrice returns true with nothing changed.
        /// </summary>
        [UmlElement(Id="887e7ce2-73ed-4d90-bc69-1104d035a942")]
        public bool SetMemberPrice(double NewPrice)
        {
            double DiscountRatio;
            bool IsSettable = true;
            // An empty group obviously cannot be forced to any price.
            // 99% of reason for this sub being called with no items in group is a hire being
            // resized from a hire that has had an item deleted.
            // nb: would only be called when the FullPrice = 0
            if (((this.MemberItems.Count != 0) 
                        && (this.FullPrice != 0)))
            {
                // Ratio is the inverse of the required discount.
                DiscountRatio = checked(((double)(((this.FullPrice - NewPrice) / this.FullPrice))));
                int CappedItems;
                bool bFirstPass = true;
                // First pass example: FullPrice 200 and NewPrice 150 give a ratio of 0.25, so an
                // uncapped item priced 100 gets a discount of 25.00. A negative ratio, from a
                // NewPrice above FullPrice, becomes a surcharge carried as a negative discount.
                while (true)
                {
                    // Both sums and the cap count restart each pass because every pass reapplies a
                    // ratio to all items from scratch.
                    CappedItems = 0;
                    // The amount of discount that can be applied by Item Level discounts
                    // This is to prevent the discount from getting to large for the items
                    // (eg, 100% discount).
                    double SumTotalCapableDiscount = 0;
                    // nb: Package discounst do not apply here - only used to do percentage calculations.

                    // The value of all of the items that are fixed (eg, Packages, and items with a percentage cap discount
                    // that is reached.
                    double SumActualTotalFixed = 0; 
                    // MemberPrice is reread after each discount change, so the loop depends on the
                    // derived value reflecting the discounts just written.
                    int _maxi = (this.MemberItems.Count - 1);
                    for (int i = 0; (i <= _maxi); i = (i + 1))
                    {
                        bool ItemCanAcceptAdditionalDiscount = false;
                        HiredItem CurrentItem = this.MemberItems[i];
                        // Items already absorbed into a package are left alone; MemberPrice
                        // excludes them anyway.
                        if ((CurrentItem.PackageHeader == null))
                        {
                            double NewDiscountRatio;
                            NewDiscountRatio = DiscountRatio;
                            // Is the discount ratio greater than the maximum allowed?
                            if (CurrentItem.HiredStockItem.ParentStock.CapDiscount)
                            {
                                // The stored cap is a percentage and the ratio a fraction, e.g. a
                                // cap of 10 clips a ratio of 0.25 to 0.10, so an item priced 100
                                // gets 10.00 instead of 25.00.
                                if ((NewDiscountRatio > (CurrentItem.HiredStockItem.ParentStock.MaximumDiscount / 100)))
                                {
                                    // It it, clip it
                                    NewDiscountRatio = (CurrentItem.HiredStockItem.ParentStock.MaximumDiscount / 100);
                                    bFirstPass = false;
                                    CappedItems = (CappedItems + 1);
                                    ItemCanAcceptAdditionalDiscount = true;
                                }
                                // For a surcharge on a capped item, if the new negative discount
                                // would be below the current discount, the discount is reset to 0
                                // and the item skipped for this pass, and the result can no longer
                                // be true.
                                if ((NewDiscountRatio < 0))
                                {
                                    if (Math.Round((CurrentItem.ItemPrice * NewDiscountRatio), 2) < CurrentItem.Discount) {
                                        CurrentItem.Discount = 0;
                                        bFirstPass = false;
                                        continue;
                                    }
                                }
                            }
                            // Apply the discount ratio discount.  Now doesn't matter what the capped setting is
                            CurrentItem.Discount = Math.Round((CurrentItem.ItemPrice * NewDiscountRatio), 2);
                            // Clipped items are treated as fixed: their full price leaves the pool
                            // the ratio is spread over, and their ActualPrice leaves the target.
                            if (ItemCanAcceptAdditionalDiscount)
                            {
                                SumActualTotalFixed = (SumActualTotalFixed + CurrentItem.ItemPrice);
                                SumTotalCapableDiscount = (SumTotalCapableDiscount + CurrentItem.ActualPrice);
                            }
                            // Have we reached our goal yet?
                            if ((this.MemberPrice == NewPrice))
                            {
                                // Exact hit part way through the items; later items keep their
                                // discounts from the previous pass.
                                break;
                            }
                        }
                    }
                    // All of the capable items (ie, the items that preferred to have the maximum
                    // possible discount applied, rather than the discount ratio) are in this state.
                    // This means we cannot change the total price any further as we have hit our
                    // limits.
                    if (((this.MemberPrice == NewPrice) 
                                || (CappedItems >= this.MemberItems.Count)))
                    {
                        break;
                    }
                    // Inside the 5% band, e.g. target 150 with MemberPrice between 142.50 and
                    // 157.50, a single item absorbs the whole remaining gap and the loop ends.
                    if ((((this.MemberPrice > NewPrice) 
                                && (this.MemberPrice <= (NewPrice * 1.05)))
                                || ((this.MemberPrice < NewPrice) 
                                && (this.MemberPrice >= (NewPrice * 0.95)))))
                    {
                        // Only the first suitable unpackaged item is adjusted, since every branch
                        // below breaks out after one change.
                        _maxi = (this.MemberItems.Count - 1);
                        for (int i = 0; (i <= _maxi); i = (i + 1))
                        {
                            HiredItem CurrentItem = this.MemberItems[i];
                            if ((CurrentItem.PackageHeader == null))
                            {
                                if (CurrentItem.HiredStockItem.ParentStock.CapDiscount)
                                {
                                    // As we have items that are insistant on being capped at the max discount - we enter the next stage of correction - 5%
                                    // tolerances, adjusting the discounts as if they were always capped - this then should allow us to gradually reach
                                    // the new price.  We cannot put it down to the exact amount required yet, and have to settle for within allotted 
                                    // tolerances (5%).
                                    if (((CurrentItem.Discount / CurrentItem.ItemPrice) 
                                                < (CurrentItem.HiredStockItem.ParentStock.MaximumDiscount / 100)))
                                    {
                                        // A capped item takes the gap only while its discount is
                                        // still below the cap, measured as Discount divided by
                                        // ItemPrice against the cap fraction; the added amount can
                                        // take it past the cap.
                                        CurrentItem.Discount = Math.Round((CurrentItem.Discount + (this.MemberPrice - NewPrice)), 2);
                                        break;
                                    }
                                }
                                else
                                {
                                    // A positive gap means the member is still too dear, so the
                                    // discount grows by the gap; a negative gap shrinks it.
                                    if (((this.MemberPrice > NewPrice) 
                                                && (CurrentItem.Discount < 0)))
                                    {
                                        CurrentItem.Discount = Math.Round((CurrentItem.Discount + (this.MemberPrice - NewPrice)), 2);
                                        break;
                                    }
                                    if (((this.MemberPrice < NewPrice) 
                                                && (CurrentItem.Discount > 0)))
                                    {
                                        CurrentItem.Discount = Math.Round((CurrentItem.Discount + (this.MemberPrice - NewPrice)), 2);
                                        break;
                                    }
                                    // Reached when the gap's direction does not match the sign of
                                    // the discount. Here the gap is added in the same way.
                                    CurrentItem.Discount = Math.Round((CurrentItem.Discount + (this.MemberPrice - NewPrice)), 2);
                                    break;
                                }
                            }
                        }
                        // If we have reached the resolution of the screen.  Put this change into effect
                        // next time you open the hire.
                        break;
                    }
                    // Recomputes the ratio for the uncapped items only: the gap left after the
                    // capped items' ActualPrice, divided by the FullPrice of the uncapped items.
                    // If every item was capped, the exit above is taken before this divide is
                    // reached.
                    DiscountRatio = checked(((double)(((this.FullPrice - SumActualTotalFixed - (NewPrice - SumTotalCapableDiscount)) 
                                        / (this.FullPrice - SumActualTotalFixed)))));
                }
                // Any clip or reset in any pass cleared the flag, so true means the ratio applied
                // cleanly everywhere.
                IsSettable = bFirstPass;
            }
            return IsSettable;
        }
        
        /// <summary>
        /// Sets every item's discount to Percentage times its ItemPrice, where Percentage is a
        /// fraction, e.g. 0.2 on an item priced 50 gives 10.00. Unlike SetMemberPrice, items
        /// carrying a PackageHeader are not skipped.
        /// </summary>
        [UmlElement(Id="2188b7ff-5469-4129-9baa-05ed9b6265f3")]
        public bool ApplyPercentageDiscount(double Percentage)
        {
            bool Result;
            // The percentage only gets used as a ratio to calculate the total
            // price of all items in the group.
            bool IsAchievable = true;
            int i1 = 0;
            int _maxi = (this.MemberItems.Count - 1);
            int i = i1;
            for (; (i <= _maxi); i = (i + 1))
            {
                HiredItem CurrentItem = this.MemberItems[i];
                double NewPercentage;
                NewPercentage = Percentage;
                // Is the discount ratio greater than the maximum allowed?
                if (CurrentItem.HiredStockItem.ParentStock.CapDiscount)
                {
                    // With a cap of 15, a fraction of 0.2 is clipped to 0.15, the item priced 50
                    // gets 7.50, and the result becomes false.
                    if ((NewPercentage > (CurrentItem.HiredStockItem.ParentStock.MaximumDiscount / 100)))
                    {
                        // It it, clip it
                        NewPercentage = (CurrentItem.HiredStockItem.ParentStock.MaximumDiscount / 100);
                        IsAchievable = false;
                    }
                    // The sign test uses the caller's Percentage, not the clipped value, so it
                    // only applies when a surcharge was requested.
                    if ((Percentage < 0))
                    {
                        if (Math.Round((CurrentItem.ItemPrice * NewPercentage), 2) < CurrentItem.Discount) {
                            CurrentItem.Discount = 0;
                            IsAchievable = false;
                            continue;
                        }
                    }
                }
                // Apply the discount ratio discount.  Now doesn't matter what the capped setting is
                CurrentItem.Discount = Math.Round((CurrentItem.ItemPrice * NewPercentage), 2);
            }
            // True only if no item was clipped or reset, so callers can tell the requested
            // discount was met in full.
            Result = IsAchievable;
            return Result;
        }
        
        /// <summary>
        /// True only when there is at least one stock item (non-stock items ignored) and every such
        /// item is returned; a member with only non-stock items yields false.
        /// </summary>
        [UmlTaggedValue("persistence", "transient")]
        [UmlTaggedValue("Eco.DerivationOCL", "self.MemberItems->reject(HiredStockItem.ParentStock.NonStockItem)->forAll(p|p.Returned) and (self.MemberItems->reject(HiredStockItem.ParentStock.NonStockItem)->size > 0)")]
        [BrowsableAttribute(false)]
        [UmlTaggedValue("derived", "True")]
        [UmlElement(Id="edd7c61e-1826-482e-9b7e-e5936c888645", Index=12)]
        public bool AllItemsReturned
        {
            get
            {
                bool Result;
                Result = ((bool)(this.eco_Content.get_MemberByIndex(12)));
                return Result;
            }
        }
        
        /// <summary>
        /// Optional link to a hire for which this member is the primary hirer.
        /// </summary>
        [UmlMetaAttribute("association", typeof(CoreClasses.GroupMemberPrimaryHirerHireResponsibleFor), Index=0)]
        [UmlElement("AssociationEnd", Index=16, Id="3def7dbc-ff03-4cbd-b703-1842b3173548")]
        [UmlMetaAttribute("multiplicity", "0..1")]
        [BrowsableAttribute(false)]
        public Hire ResponsibleFor
        {
            get
            {
                Hire Result;
                Result = ((Hire)(this.eco_Content.get_MemberByIndex(16)));
                return Result;
            }
            set
            {
                this.eco_Content.set_MemberByIndex(16, value);
            }
        }
        
        /// <summary>
        /// MemberPrice plus TaxAmount, e.g. 150.00 plus 15.00 gives 165.00.
        /// </summary>
        [UmlTaggedValue("persistence", "transient")]
        [UmlTaggedValue("Eco.DerivationOCL", "self.MemberPrice + self.TaxAmount")]
        [UmlElement(Id="be866621-358b-4117-a965-44804d82f4a2", Index=11)]
        [UmlTaggedValue("derived", "True")]
        [BrowsableAttribute(false)]
        public double MemberPriceIncTax
        {
            get
            {
                double Result;
                Result = ((double)(this.eco_Content.get_MemberByIndex(11)));
                return Result;
            }
        }
        
        /// <summary>
        /// Tax on MemberPrice at the hire's percentage rate, rounded to cents by scaling by 100,
        /// rounding and scaling back: 150 at 10 gives 15.00, and 33.33 at 12.5 gives 4.17.
        /// </summary>
        [UmlElement(Id="6fac0e2a-e8ca-415a-a51f-1e2b2b584669", Index=7)]
        [BrowsableAttribute(false)]
        [UmlTaggedValue("derived", "True")]
        [UmlTaggedValue("Eco.DerivationOCL", "(self.MemberPrice * (self.MemberHire.TaxRate / 100) * 100).Round / 100")]
        [UmlTaggedValue("persistence", "transient")]
        public double TaxAmount
        {
            get
            {
                double Result;
                Result = ((double)(this.eco_Content.get_MemberByIndex(7)));
                return Result;
            }
        }
        
        /// <summary>
        /// Optional owned detail object exposed untyped.
        /// </summary>
        [UmlElement("AssociationEnd", Index=17, Id="541b14e9-2bec-4100-a3f6-61904b514113")]
        [UmlMetaAttribute("association", typeof(CoreClasses.GroupMemberMemberSuitDetailsSuitDetailsSuitDetail), Index=1)]
        [UmlMetaAttribute("multiplicity", "0..1")]
        [BrowsableAttribute(false)]
        [UmlMetaAttribute("aggregation", Elrevia.Eco.UmlRt.AggregationKind.Composite)]
        public object SuitDetail
        {
            get
            {
                object Result;
                Result = this.eco_Content.get_MemberByIndex(17);
                return Result;
            }
            set
            {
                this.eco_Content.set_MemberByIndex(17, value);
            }
        }
        
        /// <summary>
        /// Every index is rejected; member values are reached through eco_Content, not through this
        /// method or its setter.
        /// </summary>
        public virtual object get_MemberByIndex(int index)
        {
            throw new IndexOutOfRangeException();
        }
        
        public virtual void set_MemberByIndex(int index, object value)
        {
            throw new IndexOutOfRangeException();
        }
        
        [UmlElement(Id="b8d5e607-9e80-4d0c-9d2a-8ef0ce3d0235", Index=10)]
        [BrowsableAttribute(false)]
        [UmlTaggedValue("persistence", "transient")]
        [UmlTaggedValue("derived", "True")]
        [UmlTaggedValue("Eco.DerivationOCL", "self.MemberItems->reject(HiredStockItem.ParentStock.NonStockItem)->forAll(p|p.Pickedup) and (self.MemberItems->reject(HiredStockItem.ParentStock.NonStockItem)->size > 0)")]
        public bool AllItemsPickedUp
        {
            get
            {
                bool Result;
                Result = ((bool)(this.eco_Content.get_MemberByIndex(10)));
                return Result;
            }
        }
        
        [UmlElement(Id="5417cea5-fd66-431d-b5f2-386da2c01210", Index=5)]
        [UmlTaggedValue("persistence", "transient")]
        [BrowsableAttribute(false)]
        public bool FUseExtraDays
        {
            get
            {
                bool Result;
                Result = ((bool)(this.eco_Content.get_MemberByIndex(5)));
                return Result;
            }
            set
            {
                this.eco_Content.set_MemberByIndex(5, value);
            }
        }
        
        [UmlTaggedValue("persistence", "transient")]
        [BrowsableAttribute(false)]
        [UmlElement(Id="146cd4ce-27e5-4d33-b21e-71484a58841b", Index=0)]
        public bool FUseInAdditionToPackagePricing
        {
            get
            {
                bool Result;
                Result = ((bool)(this.eco_Content.get_MemberByIndex(0)));
                return Result;
            }
            set
            {
                this.eco_Content.set_MemberByIndex(0, value);
            }
        }
        
        /// <summary>
        /// Explicit implementation that, like the public AsIObject, forwards to the content.
        /// </summary>
        IObject IObjectProvider.AsIObject()
        {
            IObject Result;
            Result = this.eco_Content.AsIObject();
            return Result;
        }
        
        /// <summary>
        /// Creates a fresh content for this wrapper only when none is present, then marks the
        /// loopback valid so the content and wrapper are linked before any property is read.
        /// </summary>
        protected void Initialize(IEcoServiceProvider serviceProvider)
        {
            if ((this.eco_Content == null))
            {
                IInternalObjectContentFactory eco_factory;
                eco_factory = ((IInternalObjectContentFactory)(serviceProvider.GetEcoService(typeof(IInternalObjectContentFactory))));
                this.eco_Content = eco_factory.CreateContent(this);
                this.eco_Content.LoopbackValid();
            }
        }
        
        /// <summary>
        /// Hands an existing content back to the factory as a failed creation and clears the field,
        /// so a later Initialize would create a new one.
        /// </summary>
        protected void Deinitialize(IEcoServiceProvider serviceProvider)
        {
            if ((this.eco_Content != null))
            {
                IInternalObjectContentFactory eco_factory;
                eco_factory = ((IInternalObjectContentFactory)(serviceProvider.GetEcoService(typeof(IInternalObjectContentFactory))));
                eco_factory.CreateContentFailed(this.eco_Content, this);
                this.eco_Content = null;
            }
        }
        
        /// <summary>
        /// Applies one package to this member: adds a package item line priced by the package's
        /// first stock item, then marks one member item per package category as part of the package
        /// and gives it a discount.
        /// </summary>
        [UmlElement(Id="5f95507c-d7bf-4cc1-98bf-84d38336fa4a")]
        internal void ApplyPackagePrice(TPackageSummary aPackageSummary)
        {
            double PackageDiscountRatio;
            // Remember the categories that have already applied
            // a package price.
            System.Collections.ArrayList CategoriesAlreadyApplied = new System.Collections.ArrayList();
            // The package stock item.
            Package CurrentPackage = ((Package)(aPackageSummary.PackageObject));
            HiredItem PackageItem;
            // The new item is created in the same service context as this member and attached to
            // it; CalculateItemPrices later deletes items whose parent stock is a Package before
            // another package is tried.
            PackageItem = new HiredItem(((IObject)(this.AsIObject())).ServiceProvider);
            PackageItem.ItemMember = this;
            PackageItem.HiredStockItem = CurrentPackage.Items[0];
            // Priced with the flags stored by CalculatePrice, so package and item lines are priced
            // under the same options.
            PackageItem.ItemPrice = PackageItem.CalculatePrice(this.FUseExtraDays, this.FUseInAdditionToPackagePricing);
            // Basically, need to divide the current (net) price.
            // e.g., if price of items = $100; Package price = $350;
            // if Package price < sum(items), apply a discount calculated by
            // PackagePrice/sum(items) giving a ratio.
            // Each item price * ratio = item price
            // total = total of all items in the package.
            // remove package price from this.
            // net price of items when discount is applied = e.g, $90
            // new total = $90 + $250 = $340
            double discount;
            double actualItemsTotal;
            // The gap between the matched items' total and the package price, e.g. items totalling
            // 100 and a package at 90 give 10.
            actualItemsTotal = (aPackageSummary.ItemsTotal - PackageItem.ItemPrice);
            // Avoid infinity (non-decimal error)
            if (((aPackageSummary.ItemsTotal != 0) 
                        && (actualItemsTotal != 0)))
            {
                // In that example the ratio is 10 / 100 = 0.1, so a matched item priced 60 gets a
                // discount of 6.00; a package dearer than its items gives a negative ratio.
                PackageDiscountRatio = checked(((double)((actualItemsTotal / aPackageSummary.ItemsTotal))));
            }
            else
            {
                // A zero total, or a package priced exactly at the items' total, uses a ratio of
                // 0, so no division by zero happens and matched items get no discount.
                PackageDiscountRatio = 0;
            }
            int _maxi = (this.MemberItems.Count - 1);
            int i = 0;
            for (; (i <= _maxi); i = (i + 1))
            {
                // Search for the item in the group that matches the item code.
                // Each category can only be used to match one item - other items with the
                // same category are not to be discounted.
                HiredItem CurrentItem = this.MemberItems[i];
                // Matching is by the package's category set and by category name; the first item
                // in list order wins, so with two items of one category only the first is
                // packaged.
                if (CurrentPackage.Categories.Contains(CurrentItem.HiredStockItem.ParentStock.StockCategory) 
                            && (!CategoriesAlreadyApplied.Contains(CurrentItem.HiredStockItem.ParentStock.StockCategory.CategoryName)))
                {
                    // get the percentage discount that the package price is from this.
                    // Apply the percentage discount
                    // the item discount ratio can be as high as it likes :)
                    CurrentItem.PackageHeader = CurrentPackage;
                    // Matched items gain a PackageHeader, so MemberPrice excludes them and their
                    // discount does not lower MemberPrice; the package line's own price counts
                    // instead.
                    discount = Math.Round((CurrentItem.ItemPrice * PackageDiscountRatio), 2);
                    CurrentItem.Discount = discount;
                    // this item cannot discount other items of the same category.
                    CategoriesAlreadyApplied.Add(CurrentItem.HiredStockItem.ParentStock.StockCategory.CategoryName);
                }
            }
        }
        
        /// <summary>
        /// Returns the member's items to plain pricing: package lines are deleted, package links
        /// and their discounts cleared, and unreturned items repriced with the stored flags.
        /// </summary>
        [UmlElement(Id="efe0bbb9-3de0-4ec0-98d8-f0d5a52c3380")]
        internal void CalculateItemPrices()
        {
            // Walks from the last index down, so deleting an item does not shift the indices still
            // to be visited.
            int i = (this.MemberItems.Count - 1);
            if ((i >= 0))
            {
                do
                {
                    HiredItem CurrentItem = this.MemberItems[i];
                    // Exact type check, so only items whose parent stock is precisely a Package
                    // are removed.
                    if ((CurrentItem.HiredStockItem.ParentStock.GetType() == typeof(Package)))
                    {
                        CurrentItem.AsIObject().Delete();
                    }
                    else
                    {
                        // Discount is zeroed only for items that were packaged; other items keep
                        // any discount set by SetMemberPrice or ApplyPercentageDiscount.
                        if ((CurrentItem.PackageHeader != null))
                        {
                            CurrentItem.PackageHeader = null;
                            CurrentItem.Discount = 0;
                        }
                        // Returned items keep their existing price and are not repriced.
                        if ((CurrentItem.Returned == false))
                        {
                            CurrentItem.CalculatePrice(this.FUseExtraDays, this.FUseInAdditionToPackagePricing);
                        }
                    }
                    i = (i - 1);
                }
                while ((i != -1));
            }
        }
        
        /// <summary>
        /// Adds a summary to MatchingPackagesList when the member's items cover all but at most one
        /// of the package's categories and more than one category is covered.
        /// </summary>
        [UmlElement(Id="bdf9229d-7f20-4031-9c4e-474d2db00bb6")]
        internal void CheckIfAllPackageItemsHired(Package CurrentPackage, System.Collections.ArrayList MatchingPackagesList)
        {
            System.Collections.ArrayList FoundCategories = new System.Collections.ArrayList();
            int MissingStockItems;
            MissingStockItems = 0;
            double TotalItemsValue = 0;
            int i = 0;
            int _maxi = (CurrentPackage.Categories.Count - 1);
            for (; (i <= _maxi); i = (i + 1))
            {
                Category CurrentCategory;
                CurrentCategory = CurrentPackage.Categories[i];
                bool ItemFound;
                ItemFound = false;
                int i1 = 0;
                int _maxi1 = (this.MemberItems.Count - 1);
                for (; (i1 <= _maxi1); i1 = (i1 + 1))
                {
                    StockItem CurrentItem;
                    CurrentItem = this.MemberItems[i1].HiredStockItem;
                    // A category counts as covered by the first item of that category whose
                    // category name has not already been used, so one item cannot satisfy two
                    // categories of the same name.
                    if ((object.Equals(CurrentItem.ParentStock.StockCategory, CurrentCategory) 
                                && (!FoundCategories.Contains(this.MemberItems[i1].HiredStockItem.ParentStock.StockCategory.CategoryName))))
                    {
                        ItemFound = true;
                        TotalItemsValue = (TotalItemsValue + this.MemberItems[i1].ItemPrice);
                        FoundCategories.Add(this.MemberItems[i1].HiredStockItem.ParentStock.StockCategory.CategoryName);
                        break;
                    }
                }
                // Example: a package of categories A, B and C against items of A and B gives one
                // miss. Items of A only give two misses, and the method returns without a summary.
                if ((ItemFound == false))
                {
                    MissingStockItems = (MissingStockItems + 1);
                    // Can't have a package missing more than 1 item of the Package category mappings
                    if ((MissingStockItems == 2))
                    {
                        return;
                    }
                }
            }
            // Covered categories must exceed one: the A, B, C case above gives 3 - 1 = 2 and is
            // added, while a two-category package missing one gives 1 and is not.
            if (((CurrentPackage.Categories.Count - MissingStockItems) > 1))
            {
                // Found a package
                TPackageSummary CurrentPackageSummary;
                CurrentPackageSummary = new TPackageSummary();
                CurrentPackageSummary.PackageObject = CurrentPackage;
                CurrentPackageSummary.ItemsTotal = TotalItemsValue;
                // ItemCount is the package's category count, not the number of items matched;
                // ItemsTotal holds only the matched items' prices.
                CurrentPackageSummary.ItemCount = CurrentPackage.Categories.Count;
                CurrentPackageSummary.PackageCode = CurrentPackage.StockCode;
                CurrentPackageSummary.MissingItemsCount = MissingStockItems;
                MatchingPackagesList.Add(CurrentPackageSummary);
            }
        }
        
        /// <summary>
        /// Creates a new member with its own content obtained through the service provider;
        /// Deinitialize is the matching undo step for a failed construction.
        /// </summary>
        public GroupMember(IEcoServiceProvider serviceProvider)
        {
            this.Initialize(serviceProvider);
            try {
            }
            catch (Exception) {
                this.Deinitialize(serviceProvider);
                throw;
            }
        }
        
        /// <summary>
        /// Index constants for the content slots, matching the Index on each property's UmlElement
        /// attribute.
        /// </summary>
        public class Eco_LoopbackIndices
        {
            
            public const byte Eco_FirstMember = 0;
            
            /// <summary>
            /// Slots run from 0 to 21, which is 22 members.
            /// </summary>
            public const byte Eco_MemberCount = 22;
            
            public const byte FUseInAdditionToPackagePricing = 0;
            
            public const byte BondOwing = 1;
            
            public const byte MemberBond = 2;
            
            public const byte MemberPrice = 3;
            
            public const byte UseAdultPrice = 4;
            
            public const byte FUseExtraDays = 5;
            
            public const byte FullPrice = 6;
            
            public const byte TaxAmount = 7;
            
            public const byte ExceptionMessage = 8;
            
            public const byte BalanceOwing = 9;
            
            public const byte AllItemsPickedUp = 10;
            
            public const byte MemberPriceIncTax = 11;
            
            public const byte AllItemsReturned = 12;
            
            public const byte MemberHire = 13;
            
            public const byte MemberItems = 14;
            
            public const byte MemberPayments = 15;
            
            public const byte ResponsibleFor = 16;
            
            public const byte SuitDetail = 17;
            
            public const byte MemberSkier = 18;
            
            public const byte GroupMemberBond = 19;
            
            public const byte MemberBoarder = 20;
            
            public const byte MemberCustomer = 21;
        }
        
        /// <summary>
        /// Typed view over an untyped list of group members; typed members cast or pass straight
        /// through to the adaptee, and the explicit collection members forward to the base adapter.
        /// </summary>
        public class GroupMemberListAdapter : ObjectListAdapter, IGroupMemberList, IEnumerable, ICollection
        {
            
            public GroupMemberListAdapter(IList source) : 
                    base(source)
            {
            }
            
            /// <summary>
            /// Reads cast the stored element, so an element that is not a GroupMember throws
            /// InvalidCastException here.
            /// </summary>
            public new GroupMember this[int index]
            {
                get
                {
                    GroupMember Result;
                    Result = ((GroupMember)(this.Adaptee[index]));
                    return Result;
                }
                set
                {
                    this.Adaptee[index] = value;
                }
            }
            
            /// <summary>
            /// Returns the index reported by the underlying list's Add.
            /// </summary>
            public int Add(GroupMember value)
            {
                int Result;
                Result = this.Adaptee.Add(value);
                return Result;
            }
            
            public bool Contains(GroupMember value)
            {
                bool Result;
                Result = this.Adaptee.Contains(value);
                return Result;
            }
            
            public int IndexOf(GroupMember value)
            {
                int Result;
                Result = this.Adaptee.IndexOf(value);
                return Result;
            }
            
            public void Insert(int index, GroupMember value)
            {
                this.Adaptee.Insert(index, value);
            }
            
            public void Remove(GroupMember value)
            {
                this.Adaptee.Remove(value);
            }
            
            /// <summary>
            /// Explicit interface members forward to the base adapter so the typed wrapper behaves
            /// as the base list does for untyped callers.
            /// </summary>
            void ICollection.CopyTo(Array array, int index)
            {
                base.CopyTo(array, index);
            }
            
            int ICollection.Count
            {
                get
                {
                    int Result;
                    Result = base.Count;
                    return Result;
                }
            }
            
            object ICollection.SyncRoot
            {
                get
                {
                    object Result;
                    Result = base.SyncRoot;
                    return Result;
                }
            }
            
            bool ICollection.IsSynchronized
            {
                get
                {
                    bool Result;
                    Result = base.IsSynchronized;
                    return Result;
                }
            }
            
            IEnumerator IEnumerable.GetEnumerator()
            {
                IEnumerator Result;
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
        }
    }
}
