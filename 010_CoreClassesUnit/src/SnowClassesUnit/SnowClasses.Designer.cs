namespace SnowClassesUnit
{
    #region Using

    using System.ComponentModel;
    using System.Collections;

    #endregion

    [Elrevia.Delphi.TUnitName("SnowClassesUnit")]
    [Elrevia.Eco.UmlCodeAttributes.UmlCollection(typeof(Boarder))]
    public interface IBoarderList :
                ICollection,
                IEnumerable
    {
        [Browsable(false)]
        Boarder this[int index]
        {
            get;
            set;
        }

        int Add(Boarder value);

        bool Contains(Boarder value);

        int IndexOf(Boarder value);

        void Insert(int index, Boarder value);

        void Remove(Boarder value);

        void Clear();

        void RemoveAt(int index);
    }


    /// <summary>
    /// A typed list of SnowCustomer, which the UmlCollection attribute ties to its element class.
    /// Skier and Boarder both derive from SnowCustomer, so this list can hold either.
    /// </summary>
    [Elrevia.Delphi.TUnitName("SnowClassesUnit")]
    [Elrevia.Eco.UmlCodeAttributes.UmlCollection(typeof(SnowCustomer))]
    public interface ISnowCustomerList : ICollection
    {
        /// <summary>
        /// Browsable(false) keeps the indexer out of designer property grids.
        /// </summary>
        [Browsable(false)]
        SnowCustomer this[int index] {get; set;}
        /// <summary>
        /// Add returns the position of the new item, as IList.Add does.
        /// </summary>
        int Add(SnowCustomer value);
        bool Contains(SnowCustomer value);
        int IndexOf(SnowCustomer value);
        void Insert(int index, SnowCustomer value);
        void Remove(SnowCustomer value);
        void Clear();
        void RemoveAt(int index);
    }
    
    [Elrevia.Delphi.TUnitName("SnowClassesUnit")]
    [Elrevia.Eco.UmlCodeAttributes.UmlCollection(typeof(DINChartRow))]
    public interface IDINChartRowList : ICollection
    {
        [Browsable(false)]
        DINChartRow this[int index] {get; set;}
        int Add(DINChartRow value);
        bool Contains(DINChartRow value);
        int IndexOf(DINChartRow value);
        void Insert(int index, DINChartRow value);
        void Remove(DINChartRow value);
        void Clear();
        void RemoveAt(int index);
    }
    

    /// <summary>
    /// Typed to Skier, so a Boarder cannot be passed to Add, Contains or Insert even though both
    /// share SnowCustomer.
    /// </summary>
    [Elrevia.Eco.UmlCodeAttributes.UmlCollection(typeof(Skier))]
    [Elrevia.Delphi.TUnitName("SnowClassesUnit")]
    public interface ISkierList : ICollection
    {
        [Browsable(false)]
        Skier this[int index] {get; set;}
        int Add(Skier value);
        bool Contains(Skier value);
        int IndexOf(Skier value);
        void Insert(int index, Skier value);
        void Remove(Skier value);
        void Clear();
        void RemoveAt(int index);
    }
    
    
    [Elrevia.Delphi.TUnitName("SnowClassesUnit")]
    [Elrevia.Eco.UmlCodeAttributes.UmlCollection(typeof(SuitDetails))]
    public interface ISuitDetailsList : ICollection
    {
        [Browsable(false)]
        SuitDetails this[int index] {get; set;}
        int Add(SuitDetails value);
        bool Contains(SuitDetails value);
        int IndexOf(SuitDetails value);
        void Insert(int index, SuitDetails value);
        void Remove(SuitDetails value);
        void Clear();
        void RemoveAt(int index);
    }

    namespace Units
    {
        public sealed class SnowClassesUnit
        {

            static SnowClassesUnit()
            {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
                Initialize();
            }

            public static void Initialize()
            {
            }

            private static class UnitTypes
            {

                private static SnowClasses SnowClasses;

                private static ISnowCustomerList ISnowCustomerList;

                private static SnowCustomer SnowCustomer;

                private static ISkierList ISkierList;

                private static Skier Skier;

                private static IBoarderList IBoarderList;

                private static Boarder Boarder;

                private static IDINChartRowList IDINChartRowList;

                private static DINChartRow DINChartRow;

                private static ISuitDetailsList ISuitDetailsList;

                private static SuitDetails SuitDetails;
            }
        }
    }
}
