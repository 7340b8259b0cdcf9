/*
 * Round-trip tests of the model's persistence. Each test builds objects in one StoredModelEcoSpace
 * on the fixture's mapper, writes every dirty object through the persistence service, then opens a
 * second ecospace on its own connection to the same database and reads the objects back with OCL
 * queries. Reading in a second space makes the assertions check what was loaded from the stored
 * rows, not the objects the first space still holds. All tests share one database through the
 * class fixture, so rows from earlier tests remain, and most queries select by a name unique to
 * their test.
 */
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
        /// <summary>
        /// The mapper is assigned before Active is set, so the space is activated with persistence
        /// already attached.
        /// </summary>
        public StoredModelEcoSpace(PersistenceMapper mapper)
        {
            PersistenceMapper = mapper;
            Active = true;
        }
    }

    /// <summary>
    /// xUnit makes one PersistenceDatabase for the whole class but a new instance of this class for
    /// each test, so EnsureSchema runs before every test against the same database.
    /// </summary>
    public class CachePersistenceTests : IClassFixture<PersistenceDatabase>
    {
        private readonly PersistenceDatabase db;

        public CachePersistenceTests(PersistenceDatabase db)
        {
            this.db = db;
            db.EnsureSchema();
        }

        /// <summary>A pricing read back links to its period, and the period's list holds it.</summary>
        [Fact]
        public void SavedObjectsAndLinksAreReadBackInAnotherEcospace()
        {
            var space = new StoredModelEcoSpace(db.Mapper);
            var week = new PricingPeriod(space) { PeriodName = "Week", MinimumDays = 4, MaximumDays = 7 };
            new Pricing(space) { Period = week, Price = 50 };
            // Saving the list of all dirty objects writes the period and the pricing together,
            // which clears the dirty list as the next assertion checks.
            space.Service<IPersistenceService>().UpdateDatabaseWithList(space.Service<IDirtyListService>().AllDirtyObjects());
            Assert.False(space.Service<IDirtyListService>().HasDirtyObjects());

            // A second ecospace on its own connection; everything asserted below is what this
            // space loads.
            var other = new StoredModelEcoSpace(PersistenceDatabase.Connect(db));
            var pricing = (Pricing)other.Service<IOclService>().Evaluate("Pricing.allInstances->first").AsObject;
            Assert.Equal(50, pricing.Price);
            PricingPeriod read = pricing.Period;
            Assert.Equal("Week", read.PeriodName);
            Assert.Equal(7, read.MaximumDays);
            // The association is checked from both ends: the period reached from the pricing lists
            // that same pricing.
            Assert.True(read.PeriodPrice.Contains(pricing));
            // Loading objects does not mark them dirty, but changing one loaded attribute does, as
            // the next two lines show.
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
            // The period is found by its name, since the shared database may hold periods saved by
            // other tests.
            var read = (PricingPeriod)other.Service<IOclService>().Evaluate("PricingPeriod.allInstances->select(p | p.PeriodName = 'Season')->first").AsObject;
            Assert.Equal(2, read.PeriodPrice.Count);
            // Assert.Same needs the pricing on the list to lead back to the very period object it
            // was read from, not a second copy of it.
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
            // The delete takes the pricing off the period's list at once, before anything is
            // saved.
            Assert.Equal(0, period.PeriodPrice.Count);
            // The second save writes the delete; the dirty list is empty afterwards.
            persistence.UpdateDatabaseWithList(space.Service<IDirtyListService>().AllDirtyObjects());
            Assert.False(space.Service<IDirtyListService>().HasDirtyObjects());

            var other = new StoredModelEcoSpace(PersistenceDatabase.Connect(db));
            var read = (PricingPeriod)other.Service<IOclService>().Evaluate("PricingPeriod.allInstances->select(p | p.PeriodName = 'Day')->first").AsObject;
            // A fresh space shows the deleted pricing is gone from the stored period's list as
            // well.
            Assert.Equal(0, read.PeriodPrice.Count);
        }

        /// <summary>A hire with two members, their items and statuses is saved through the ecospace and read back in a fresh one.</summary>
        [Fact]
        public void HireWithMembersItemsAndStatusesIsSavedAndReadBack()
        {
            var space = new StoredModelEcoSpace(db.Mapper);
            var hire = new Hire(space) { GroupName = "Saved Group", PickupDate = new System.DateTime(2026, 7, 10), ReturnDate = new System.DateTime(2026, 7, 12) };
            var image = new ImageDetails(space) { ParentHire = hire };
            // A new ImageDetails has no image until one is assigned.
            Assert.Null(image.ScannedImage);
            image.ScannedImage = new byte[] { 1, 2, 3 };
            var stock = new Stock(space) { StockDescription = "Race Skis", StockCategory = new Category(space) { CategoryName = "Skis" } };
            // Each pass makes one member with its own customer, one hired item on a new stock item
            // and one status; both stock items share the same Stock and Category.
            foreach (string name in new[] { "Ann", "Bob" })
            {
                var member = new GroupMember(space) { MemberHire = hire, MemberCustomer = new Customer(space) { CustomerNumber = name, FirstName = name, LastName = "Hirer", Address1 = "1 Hill Rd" } };
                var item = new HiredItem(space) { ItemMember = member, HiredStockItem = new StockItem(space) { ParentStock = stock, ItemSize = "160", QuantityOwned = 1 } };
                new HiredItemStatus(space) { StatusName = "PICKUP", StatusDateTime = new System.DateTime(2026, 7, 10), ParentItem = item };
            }
            space.Service<IPersistenceService>().UpdateDatabaseWithList(space.Service<IDirtyListService>().AllDirtyObjects());
            Assert.False(space.Service<IDirtyListService>().HasDirtyObjects());

            var other = new StoredModelEcoSpace(PersistenceDatabase.Connect(db));
            var read = (Hire)other.Service<IOclService>().Evaluate("Hire.allInstances->select(h | h.GroupName = 'Saved Group')->first").AsObject;
            Assert.Equal(2, read.Members.Count);
            // xUnit compares the two byte arrays element by element, so this checks the stored
            // image content.
            Assert.Equal(new byte[] { 1, 2, 3 }, read.HireImage.ScannedImage);
            foreach (GroupMember member in read.Members)
            {
                Assert.Equal("Hirer", member.MemberCustomer.LastName);
                // Each member was given exactly one item with one status, so index 0 is the one
                // saved in the loop.
                Assert.Equal("160", member.MemberItems[0].HiredStockItem.ItemSize);
                Assert.Equal("PICKUP", member.MemberItems[0].HiredItemStatuses[0].StatusName);
            }
        }

        /// <summary>
        /// A new customer holding only what the new-customer form fills, and a group member's customer
        /// holding only names, are saved: never-null strings start empty, an AllowNULL one stays null.
        /// </summary>
        [Fact]
        public void NewCustomersWithOnlyTheFormsFieldsAreSaved()
        {
            var space = new StoredModelEcoSpace(db.Mapper);
            new Customer(space)
            {
                CustomerNumber = "N100", FirstName = "Nina", LastName = "Newman", Address1 = "2 Snow St", Address2 = "", Suburb = "Jindabyne",
                Postcode = "2627", State = "NSW", HomePhone = "", MobilePhone = "", WorkPhone = "", Email = "", LicenceNumber = "", LicenceState = ""
            };
            // This customer gets only names, as a group member's customer does.
            new Customer(space) { FirstName = "Ned", LastName = "Newman" };
            // An unset integer attribute reads as 0 on a new object.
            Assert.Equal(0, new StockItem(space).QuantityOwned);
            space.Service<IPersistenceService>().UpdateDatabaseWithList(space.Service<IDirtyListService>().AllDirtyObjects());
            Assert.False(space.Service<IDirtyListService>().HasDirtyObjects());

            var other = new StoredModelEcoSpace(PersistenceDatabase.Connect(db));
            var formCustomer = (Customer)other.Service<IOclService>().Evaluate("Customer.allInstances->select(c | c.FirstName = 'Nina')->first").AsObject;
            Assert.Equal("2 Snow St", formCustomer.Address1);
            // Country was never assigned, so it reads back as null.
            Assert.Null(formCustomer.Country);
            var memberCustomer = (Customer)other.Service<IOclService>().Evaluate("Customer.allInstances->select(c | c.FirstName = 'Ned')->first").AsObject;
            // Strings never assigned on the names-only customer read back as empty strings, not
            // null.
            Assert.Equal("", memberCustomer.CustomerNumber);
            Assert.Equal("", memberCustomer.Address1);
        }
    }
}
