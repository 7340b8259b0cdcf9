using System;
using Elrevia.Eco.Persistence.Configuration;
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

                PersistenceSpace fresh = new PersistenceSpace(PersistenceDatabase.Connect(db));
                DINChartRow row = (DINChartRow)fresh.Service<IExtentService>().AllInstances(typeof(DINChartRow))[0].AsObject;
                Assert.Equal(10, row.WeightMin);
                Assert.Equal(' ', row.SkierCode);
            }
        }

        [Fact]
        public void TheEcoSpacesDropColumnBatchDropsTheColumnAndItsDefault()
        {
            using (Part001Database db = new Part001Database())
            {
                db.Run("ALTER TABLE Items ALTER COLUMN Qty SET DEFAULT 0");
                db.Run((string)WithSettings.Run(DropQtyQuery, "BdpJaldeNoConnection.ConnectionString", db.ConnectionString(db.Name)));
                Assert.Equal(0L, Convert.ToInt64(db.Scalar("SELECT COUNT(*) FROM information_schema.columns WHERE table_name = 'items' AND column_name = 'qty'")));
            }
        }

        private static void DropQtyQuery()
        {
            SqlDatabaseConfig config = new JaldeNoEcoSpace.TJaldeNoEcoSpace(false).HirePersistenceMapper.SqlDatabaseConfig;
            AppDomain.CurrentDomain.SetData("result", config.GetDropColumnQuery("Items", "Qty"));
        }
    }
}
