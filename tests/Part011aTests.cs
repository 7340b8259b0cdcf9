using System.IO;
using EvsaTo.Text;
using Xunit;

namespace JaldeNo.Tests
{
    /// <summary>The client's customer import files, as the importers read them.</summary>
    public class Part011aTests
    {
        [Fact]
        public void CsvImportSkipsTheHeaderKeepsQuotedCommasAndEndsWithNull()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "Number,Name,Suburb\r\n001,\"Smith, \"\"Jo\"\"\",Thredbo\r\n\r\n002,Brown,\r\n");
            using (var reader = new CSVReader(file) { HasHeader = true })
            {
                Assert.Equal(new[] { "001", "Smith, \"Jo\"", "Thredbo" }, reader.GetCSVLine());
                Assert.Empty(reader.GetCSVLine());
                Assert.Equal(new[] { "002", "Brown", "" }, reader.GetCSVLine());
                Assert.Null(reader.GetCSVLine());
            }
            File.Delete(file);
        }
    }
}
