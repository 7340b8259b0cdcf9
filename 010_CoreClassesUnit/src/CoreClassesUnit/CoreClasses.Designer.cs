namespace CoreClassesUnit
{
    #region Using

    using System.ComponentModel;
    using System.Collections;

    #endregion

    [Elrevia.Delphi.TUnitName("CoreClassesUnit")]
    [Elrevia.Eco.UmlCodeAttributes.UmlCollection(typeof(AdditionalNumber))]
    public interface IAdditionalNumberList :
                ICollection,
                IEnumerable
    {
        [Browsable(false)]
        AdditionalNumber this[int index]
        {
            get;
            set;
        }

        int Add(AdditionalNumber value);

        bool Contains(AdditionalNumber value);

        int IndexOf(AdditionalNumber value);

        void Insert(int index, AdditionalNumber value);

        void Remove(AdditionalNumber value);

        void Clear();

        void RemoveAt(int index);
    }
    [Elrevia.Delphi.TUnitName("CoreClassesUnit")]
    [Elrevia.Eco.UmlCodeAttributes.UmlCollection(typeof(Barcode))]
    public interface IBarcodeList :
                ICollection,
                IEnumerable
    {
        [Browsable(false)]
        Barcode this[int index]
        {
            get;
            set;
        }

        int Add(Barcode value);

        bool Contains(Barcode value);

        int IndexOf(Barcode value);

        void Insert(int index, Barcode value);

        void Remove(Barcode value);

        void Clear();

        void RemoveAt(int index);
    }
    [Elrevia.Delphi.TUnitName("CoreClassesUnit")]
    [Elrevia.Eco.UmlCodeAttributes.UmlCollection(typeof(Boot))]
    public interface IBootList :
                ICollection,
                IEnumerable
    {
        [Browsable(false)]
        Boot this[int index]
        {
            get;
            set;
        }

        int Add(Boot value);

        bool Contains(Boot value);

        int IndexOf(Boot value);

        void Insert(int index, Boot value);

        void Remove(Boot value);

        void Clear();

        void RemoveAt(int index);
    }
    [Elrevia.Delphi.TUnitName("CoreClassesUnit")]
    [Elrevia.Eco.UmlCodeAttributes.UmlCollection(typeof(Category))]
    public interface ICategoryList :
                ICollection,
                IEnumerable
    {
        [Browsable(false)]
        Category this[int index]
        {
            get;
            set;
        }

        int Add(Category value);

        bool Contains(Category value);

        int IndexOf(Category value);

        void Insert(int index, Category value);

        void Remove(Category value);

        void Clear();

        void RemoveAt(int index);
    }
    [Elrevia.Delphi.TUnitName("CoreClassesUnit")]
    [Elrevia.Eco.UmlCodeAttributes.UmlCollection(typeof(CustomerClass))]
    public interface IClassList :
                ICollection,
                IEnumerable
    {
        [Browsable(false)]
        CustomerClass this[int index]
        {
            get;
            set;
        }

        int Add(CustomerClass value);

        bool Contains(CustomerClass value);

        int IndexOf(CustomerClass value);

        void Insert(int index, CustomerClass value);

        void Remove(CustomerClass value);

        void Clear();

        void RemoveAt(int index);
    }
    [Elrevia.Delphi.TUnitName("CoreClassesUnit")]
    [Elrevia.Eco.UmlCodeAttributes.UmlCollection(typeof(Comment))]
    public interface ICommentList :
                ICollection,
                IEnumerable
    {
        [Browsable(false)]
        Comment this[int index]
        {
            get;
            set;
        }

        int Add(Comment value);

        bool Contains(Comment value);

        int IndexOf(Comment value);

        void Insert(int index, Comment value);

        void Remove(Comment value);

        void Clear();

        void RemoveAt(int index);
    }
    [Elrevia.Delphi.TUnitName("CoreClassesUnit")]
    [Elrevia.Eco.UmlCodeAttributes.UmlCollection(typeof(CustomerClass))]
    public interface ICustomerClassList :
                ICollection,
                IEnumerable
    {
        [Browsable(false)]
        CustomerClass this[int index]
        {
            get;
            set;
        }

        int Add(CustomerClass value);

        bool Contains(CustomerClass value);

        int IndexOf(CustomerClass value);

        void Insert(int index, CustomerClass value);

        void Remove(CustomerClass value);

        void Clear();

        void RemoveAt(int index);
    }
    [Elrevia.Delphi.TUnitName("CoreClassesUnit")]
    [Elrevia.Eco.UmlCodeAttributes.UmlCollection(typeof(Customer))]
    public interface ICustomerList :
                ICollection,
                IEnumerable
    {
        [Browsable(false)]
        Customer this[int index]
        {
            get;
            set;
        }

        int Add(Customer value);

        bool Contains(Customer value);

        int IndexOf(Customer value);

        void Insert(int index, Customer value);

        void Remove(Customer value);

        void Clear();

        void RemoveAt(int index);
    }
    [Elrevia.Delphi.TUnitName("CoreClassesUnit")]
    [Elrevia.Eco.UmlCodeAttributes.UmlCollection(typeof(GroupMember))]
    public interface IGroupMemberList :
                ICollection,
                IEnumerable
    {
        [Browsable(false)]
        GroupMember this[int index]
        {
            get;
            set;
        }

        int Add(GroupMember value);

        bool Contains(GroupMember value);

        int IndexOf(GroupMember value);

        void Insert(int index, GroupMember value);

        void Remove(GroupMember value);

        void Clear();

        void RemoveAt(int index);
    }
    [Elrevia.Delphi.TUnitName("CoreClassesUnit")]
    [Elrevia.Eco.UmlCodeAttributes.UmlCollection(typeof(Hire))]
    public interface IHireList :
                ICollection,
                IEnumerable
    {
        [Browsable(false)]
        Hire this[int index]
        {
            get;
            set;
        }

        int Add(Hire value);

        bool Contains(Hire value);

        int IndexOf(Hire value);

        void Insert(int index, Hire value);

        void Remove(Hire value);

        void Clear();

        void RemoveAt(int index);
    }
    [Elrevia.Delphi.TUnitName("CoreClassesUnit")]
    [Elrevia.Eco.UmlCodeAttributes.UmlCollection(typeof(HireLocation))]
    public interface IHireLocationList :
                ICollection,
                IEnumerable
    {
        [Browsable(false)]
        HireLocation this[int index]
        {
            get;
            set;
        }

        int Add(HireLocation value);

        bool Contains(HireLocation value);

        int IndexOf(HireLocation value);

        void Insert(int index, HireLocation value);

        void Remove(HireLocation value);

        void Clear();

        void RemoveAt(int index);
    }
    [Elrevia.Delphi.TUnitName("CoreClassesUnit")]
    [Elrevia.Eco.UmlCodeAttributes.UmlCollection(typeof(HiredItem))]
    public interface IHiredItemList :
                ICollection,
                IEnumerable
    {
        [Browsable(false)]
        HiredItem this[int index]
        {
            get;
            set;
        }

        int Add(HiredItem value);

        bool Contains(HiredItem value);

        int IndexOf(HiredItem value);

        void Insert(int index, HiredItem value);

        void Remove(HiredItem value);

        void Clear();

        void RemoveAt(int index);
    }
    [Elrevia.Delphi.TUnitName("CoreClassesUnit")]
    [Elrevia.Eco.UmlCodeAttributes.UmlCollection(typeof(HiredItemStatus))]
    public interface IHiredItemStatusList :
                ICollection,
                IEnumerable
    {
        [Browsable(false)]
        HiredItemStatus this[int index]
        {
            get;
            set;
        }

        int Add(HiredItemStatus value);

        bool Contains(HiredItemStatus value);

        int IndexOf(HiredItemStatus value);

        void Insert(int index, HiredItemStatus value);

        void Remove(HiredItemStatus value);

        void Clear();

        void RemoveAt(int index);
    }
    [Elrevia.Delphi.TUnitName("CoreClassesUnit")]
    [Elrevia.Eco.UmlCodeAttributes.UmlCollection(typeof(ImageDetails))]
    public interface IImageDetailsList :
                ICollection,
                IEnumerable
    {
        [Browsable(false)]
        ImageDetails this[int index]
        {
            get;
            set;
        }

        int Add(ImageDetails value);

        bool Contains(ImageDetails value);

        int IndexOf(ImageDetails value);

        void Insert(int index, ImageDetails value);

        void Remove(ImageDetails value);

        void Clear();

        void RemoveAt(int index);
    }
    [Elrevia.Delphi.TUnitName("CoreClassesUnit")]
    [Elrevia.Eco.UmlCodeAttributes.UmlCollection(typeof(Package))]
    public interface IPackageList :
                ICollection,
                IEnumerable
    {
        [Browsable(false)]
        Package this[int index]
        {
            get;
            set;
        }

        int Add(Package value);

        bool Contains(Package value);

        int IndexOf(Package value);

        void Insert(int index, Package value);

        void Remove(Package value);

        void Clear();

        void RemoveAt(int index);
    }
    [Elrevia.Delphi.TUnitName("CoreClassesUnit")]
    [Elrevia.Eco.UmlCodeAttributes.UmlCollection(typeof(Person))]
    public interface IPersonList :
                ICollection,
                IEnumerable
    {
        [Browsable(false)]
        Person this[int index]
        {
            get;
            set;
        }

        int Add(Person value);

        bool Contains(Person value);

        int IndexOf(Person value);

        void Insert(int index, Person value);

        void Remove(Person value);

        void Clear();

        void RemoveAt(int index);
    }
    [Elrevia.Delphi.TUnitName("CoreClassesUnit")]
    [Elrevia.Eco.UmlCodeAttributes.UmlCollection(typeof(Pricing))]
    public interface IPricingList :
                ICollection,
                IEnumerable
    {
        [Browsable(false)]
        Pricing this[int index]
        {
            get;
            set;
        }

        int Add(Pricing value);

        bool Contains(Pricing value);

        int IndexOf(Pricing value);

        void Insert(int index, Pricing value);

        void Remove(Pricing value);

        void Clear();

        void RemoveAt(int index);
    }
    [Elrevia.Delphi.TUnitName("CoreClassesUnit")]
    [Elrevia.Eco.UmlCodeAttributes.UmlCollection(typeof(PricingPeriod))]
    public interface IPricingPeriodList :
                ICollection,
                IEnumerable
    {
        [Browsable(false)]
        PricingPeriod this[int index]
        {
            get;
            set;
        }

        int Add(PricingPeriod value);

        bool Contains(PricingPeriod value);

        int IndexOf(PricingPeriod value);

        void Insert(int index, PricingPeriod value);

        void Remove(PricingPeriod value);

        void Clear();

        void RemoveAt(int index);
    }
    [Elrevia.Delphi.TUnitName("CoreClassesUnit")]
    [Elrevia.Eco.UmlCodeAttributes.UmlCollection(typeof(RetailStock))]
    public interface IRetailStockList :
                ICollection,
                IEnumerable
    {
        [Browsable(false)]
        RetailStock this[int index]
        {
            get;
            set;
        }

        int Add(RetailStock value);

        bool Contains(RetailStock value);

        int IndexOf(RetailStock value);

        void Insert(int index, RetailStock value);

        void Remove(RetailStock value);

        void Clear();

        void RemoveAt(int index);
    }
    [Elrevia.Delphi.TUnitName("CoreClassesUnit")]
    [Elrevia.Eco.UmlCodeAttributes.UmlCollection(typeof(Staff))]
    public interface IStaffList :
                ICollection,
                IEnumerable
    {
        [Browsable(false)]
        Staff this[int index]
        {
            get;
            set;
        }

        int Add(Staff value);

        bool Contains(Staff value);

        int IndexOf(Staff value);

        void Insert(int index, Staff value);

        void Remove(Staff value);

        void Clear();

        void RemoveAt(int index);
    }
    [Elrevia.Delphi.TUnitName("CoreClassesUnit")]
    [Elrevia.Eco.UmlCodeAttributes.UmlCollection(typeof(StockItem))]
    public interface IStockItemList :
                ICollection,
                IEnumerable
    {
        [Browsable(false)]
        StockItem this[int index]
        {
            get;
            set;
        }

        int Add(StockItem value);

        bool Contains(StockItem value);

        int IndexOf(StockItem value);

        void Insert(int index, StockItem value);

        void Remove(StockItem value);

        void Clear();

        void RemoveAt(int index);
    }
    [Elrevia.Delphi.TUnitName("CoreClassesUnit")]
    [Elrevia.Eco.UmlCodeAttributes.UmlCollection(typeof(Stock))]
    public interface IStockList :
                ICollection,
                IEnumerable
    {
        [Browsable(false)]
        Stock this[int index]
        {
            get;
            set;
        }

        int Add(Stock value);

        bool Contains(Stock value);

        int IndexOf(Stock value);

        void Insert(int index, Stock value);

        void Remove(Stock value);

        void Clear();

        void RemoveAt(int index);
    }
    [Elrevia.Delphi.TUnitName("CoreClassesUnit")]
    [Elrevia.Eco.UmlCodeAttributes.UmlCollection(typeof(StockMovement))]
    public interface IStockMovementList :
                ICollection,
                IEnumerable
    {
        [Browsable(false)]
        StockMovement this[int index]
        {
            get;
            set;
        }

        int Add(StockMovement value);

        bool Contains(StockMovement value);

        int IndexOf(StockMovement value);

        void Insert(int index, StockMovement value);

        void Remove(StockMovement value);

        void Clear();

        void RemoveAt(int index);
    }
    [Elrevia.Delphi.TUnitName("CoreClassesUnit")]
    [Elrevia.Eco.UmlCodeAttributes.UmlCollection(typeof(SystemAccess))]
    public interface ISystemAccessList :
                ICollection,
                IEnumerable
    {
        [Browsable(false)]
        SystemAccess this[int index]
        {
            get;
            set;
        }

        int Add(SystemAccess value);

        bool Contains(SystemAccess value);

        int IndexOf(SystemAccess value);

        void Insert(int index, SystemAccess value);

        void Remove(SystemAccess value);

        void Clear();

        void RemoveAt(int index);
    }
    [Elrevia.Delphi.TUnitName("CoreClassesUnit")]
    [Elrevia.Eco.UmlCodeAttributes.UmlCollection(typeof(SystemSettings))]
    public interface ISystemSettingsList :
                ICollection,
                IEnumerable
    {
        [Browsable(false)]
        SystemSettings this[int index]
        {
            get;
            set;
        }

        int Add(SystemSettings value);

        bool Contains(SystemSettings value);

        int IndexOf(SystemSettings value);

        void Insert(int index, SystemSettings value);

        void Remove(SystemSettings value);

        void Clear();

        void RemoveAt(int index);
    }

    namespace Units
    {
        public sealed class CoreClassesUnit
        {
            public const string STATUSRETURN = "RETURN";

            public const string STATUSPICKUP = "PICKUP";

            static CoreClassesUnit()
            {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FinanceClassesUnit.Units.FinanceClassesUnit).TypeHandle);
                Initialize();
            }

            public static void Initialize()
            {
            }

            private static class UnitTypes
            {

                private static byte[] TByteArray;

                private static CoreClasses CoreClasses;

                private static TPackageSummary TPackageSummary;

                private static IPersonList IPersonList;

                private static Person Person;

                private static IStaffList IStaffList;

                private static Staff Staff;

                private static IHireList IHireList;

                private static Hire Hire;

                private static ICommentList ICommentList;

                private static Comment Comment;

                private static ICustomerList ICustomerList;

                private static Customer Customer;

                private static IBarcodeList IBarcodeList;

                private static Barcode Barcode;

                private static IStockList IStockList;

                private static Stock Stock;

                private static ICategoryList ICategoryList;

                private static Category Category;

                private static IStockItemList IStockItemList;

                private static StockItem StockItem;

                private static IPricingList IPricingList;

                private static Pricing Pricing;

                private static IPricingPeriodList IPricingPeriodList;

                private static PricingPeriod PricingPeriod;

                private static IStockMovementList IStockMovementList;

                private static StockMovement StockMovement;

                private static ISystemSettingsList ISystemSettingsList;

                private static SystemSettings SystemSettings;

                private static ISystemAccessList ISystemAccessList;

                private static SystemAccess SystemAccess;

                private static IGroupMemberList IGroupMemberList;

                private static GroupMember GroupMember;

                private static IHiredItemList IHiredItemList;

                private static HiredItem HiredItem;

                private static IPackageList IPackageList;

                private static Package Package;

                private static IAdditionalNumberList IAdditionalNumberList;

                private static AdditionalNumber AdditionalNumber;

                private static IHiredItemStatusList IHiredItemStatusList;

                private static HiredItemStatus HiredItemStatus;

                private static IHireLocationList IHireLocationList;

                private static HireLocation HireLocation;

                private static IBootList IBootList;

                private static Boot Boot;

                private static IRetailStockList IRetailStockList;

                private static RetailStock RetailStock;

                private static IImageDetailsList IImageDetailsList;

                private static ImageDetails ImageDetails;

                private static IClassList IClassList;

                private static ICustomerClassList ICustomerClassList;

                private static CustomerClass CustomerClass;
            }
        }
    }

}
