/*
 * Saves a DINChartRow that has only WeightMin set into a freshly created schema, then reads it
 * back through a second space on the same database, expecting WeightMin 10 and SkierCode as a
 * blank character.
 */
using System;
using Elrevia.Eco.Services;
using SnowClassesUnit;
using Xunit;

namespace JaldeNo.Tests
{
    public class DbLayerTests
    {
        [Fact]
        public void NewDINChartRowWithItsUnsetSkierCodeIsSavedAndReadBack()
        {
            using (PersistenceDatabase db = new PersistenceDatabase())
            {
                db.Mapper.CreateDataBaseSchema(PersistenceModel.Instance);
                PersistenceSpace space = new PersistenceSpace(db.Mapper);
                new DINChartRow(space) { WeightMin = 10 };
                space.Service<IPersistenceService>().UpdateDatabaseWithList(space.Service<IDirtyListService>().AllDirtyObjects());
                Assert.False(space.Service<IDirtyListService>().HasDirtyObjects());

                // This space is built on its own connection and did not create the row, so what it
                // finds comes from the saved data.
                PersistenceSpace fresh = new PersistenceSpace(PersistenceDatabase.Connect(db));
                DINChartRow row = (DINChartRow)fresh.Service<IExtentService>().AllInstances(typeof(DINChartRow))[0].AsObject;
                Assert.Equal(10, row.WeightMin);
                Assert.Equal(' ', row.SkierCode);
            }
        }
    }
}
