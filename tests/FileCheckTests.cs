/*
 * Builds TFileCheck with true and expects it to flag a problem, list sqldmo.dll as missing, repeat
 * no entry, and report no entry ending in Incorrect Date.
 */
using System.Linq;
using EvsaTo.JaldeNo;
using Xunit;

namespace JaldeNo.Tests
{
    public class FileCheckTests
    {
        [Fact]
        public void MissingInstallFilesAreReportedOnceEach()
        {
            var check = new TFileCheck(true);

            Assert.True(check.ProblemWithFiles);
            var problems = check.ProblemList.Cast<string>().ToList();
            Assert.Contains("sqldmo.dll: Missing", problems);
            Assert.Equal(problems.Count, problems.Distinct().Count());
            Assert.DoesNotContain(problems, p => p.EndsWith("Incorrect Date"));
        }
    }
}
