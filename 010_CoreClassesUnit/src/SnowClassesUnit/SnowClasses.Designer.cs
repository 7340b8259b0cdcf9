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
