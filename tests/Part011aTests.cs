/*
 * Tests two input paths: the CSV reader on a temporary file, and the retail price prompt, whose
 * private text box is reached by reflection. The CSV file holds a header, a quoted field with a
 * comma and doubled quotes, a blank line and a trailing empty field. The reader must drop the
 * header, give Smith, "Jo" as one value, return an empty array for the blank line and return null
 * only at the end.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using EvsaTo.JaldeNo;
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

        [Fact]
        public void AskedRetailPriceRefusesAnEmptyOrBadPrice()
        {
            var ask = new TAskRetailPrice { NewPrice = 12.5 };
            // GetField gives null if the field is renamed, and GetValue then throws.
            var text = (TextBox)typeof(TAskRetailPrice).GetField("txtPrice", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(ask);
            foreach (string bad in new[] { "", "abc" })
            {
                text.Text = bad;
                Assert.False(ask.Accept());
                Assert.Equal(12.5, ask.NewPrice);
            }
            text.Text = "20.75";
            Assert.True(ask.Accept());
            Assert.Equal(20.75, ask.NewPrice);
            Assert.Equal(DialogResult.OK, ask.DialogResult);
        }
    }
}
