using CoreClassesUnit;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.Services;
using Xunit;

namespace JaldeNo.Tests
{
    /// <summary>The model ecospace stored in the database of a PersistenceDatabase.</summary>
    public class StoredModelEcoSpace : ModelEcoSpace
    {
        public StoredModelEcoSpace(PersistenceMapper mapper)
        {
            PersistenceMapper = mapper;
            Active = true;
        }
    }

    public class CachePersistenceTests : IClassFixture<PersistenceDatabase>
    {
        private readonly PersistenceDatabase db;

        public CachePersistenceTests(PersistenceDatabase db)
        {
            this.db = db;
            if (!db.Mapper.DatabaseHasTable("Customer"))
                db.Mapper.CreateDataBaseSchema(PersistenceModel.Instance);
        }

        /// <summary>A pricing read back links to its period, and the period's list holds it.</summary>
        [Fact]
        public void SavedObjectsAndLinksAreReadBackInAnotherEcospace()
        {
            var space = new StoredModelEcoSpace(db.Mapper);
            var week = new PricingPeriod(space) { PeriodName = "Week", MinimumDays = 4, MaximumDays = 7 };
            new Pricing(space) { Period = week, Price = 50 };
            space.Service<IPersistenceService>().UpdateDatabaseWithList(space.Service<IDirtyListService>().AllDirtyObjects());
            Assert.False(space.Service<IDirtyListService>().HasDirtyObjects());

            var other = new StoredModelEcoSpace(PersistenceDatabase.Connect(db));
            var pricing = (Pricing)other.Service<IOclService>().Evaluate("Pricing.allInstances->first").AsObject;
            Assert.Equal(50, pricing.Price);
            PricingPeriod read = pricing.Period;
            Assert.Equal("Week", read.PeriodName);
            Assert.Equal(7, read.MaximumDays);
            Assert.True(read.PeriodPrice.Contains(pricing));
            Assert.False(other.Service<IDirtyListService>().HasDirtyObjects());
            read.MaximumDays = 8;
            Assert.True(other.Service<IDirtyListService>().HasDirtyObjects());
        }

        /// <summary>A list read before its objects holds what was saved in it.</summary>
        [Fact]
        public void ListReadFirstHoldsTheSavedObjects()
        {
            var space = new StoredModelEcoSpace(db.Mapper);
            var season = new PricingPeriod(space) { PeriodName = "Season", MinimumDays = 8, MaximumDays = 99 };
            new Pricing(space) { Period = season, Price = 200 };
            new Pricing(space) { Period = season, Price = 150 };
            space.Service<IPersistenceService>().UpdateDatabaseWithList(space.Service<IDirtyListService>().AllDirtyObjects());

            var other = new StoredModelEcoSpace(PersistenceDatabase.Connect(db));
            var read = (PricingPeriod)other.Service<IOclService>().Evaluate("PricingPeriod.allInstances->select(p | p.PeriodName = 'Season')->first").AsObject;
            Assert.Equal(2, read.PeriodPrice.Count);
            Assert.Same(read, read.PeriodPrice[0].Period);
        }

        /// <summary>A saved object deleted and saved again is gone from the database and from its list.</summary>
        [Fact]
        public void DeletedObjectIsRemovedFromTheDatabase()
        {
            var space = new StoredModelEcoSpace(db.Mapper);
            var period = new PricingPeriod(space) { PeriodName = "Day", MinimumDays = 1, MaximumDays = 1 };
            var pricing = new Pricing(space) { Period = period, Price = 10 };
            IPersistenceService persistence = space.Service<IPersistenceService>();
            persistence.UpdateDatabaseWithList(space.Service<IDirtyListService>().AllDirtyObjects());
            ((Elrevia.Eco.ObjectImplementation.ILoopBack)pricing).AsIObject().Delete();
            Assert.Equal(0, period.PeriodPrice.Count);
            persistence.UpdateDatabaseWithList(space.Service<IDirtyListService>().AllDirtyObjects());
            Assert.False(space.Service<IDirtyListService>().HasDirtyObjects());

            var other = new StoredModelEcoSpace(PersistenceDatabase.Connect(db));
            var read = (PricingPeriod)other.Service<IOclService>().Evaluate("PricingPeriod.allInstances->select(p | p.PeriodName = 'Day')->first").AsObject;
            Assert.Equal(0, read.PeriodPrice.Count);
        }
    }
}
