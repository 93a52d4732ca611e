/*
 * Round-trips rows through CsvHelper and reads an Excel sheet through ExcelHelper. Success and
 * failure are checked through the Successful, Message and Data members of the returned result, not
 * through exceptions. Each test works on its own temporary file, so the tests share no state.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CYDAREL.Basic.Helpers;
using NPOI.HSSF.UserModel;
using Xunit;

namespace CYDAREL.Basic.Tests
{
    public class CsvHelperTests
    {
        [Fact]
        public void WriteThenReadKeepsQuotedValues()
        {
            // GetTempFileName already creates an empty file, which Write is expected to overwrite.
            var file = Path.GetTempFileName();
            var rows = new List<List<string>>
            {
                new List<string> { "Name", "Memo" },
                new List<string> { "a,b", "say \"hi\"\r\nnext line" },
                new List<string> { "", "plain" }
            };

            Assert.True(CsvHelper.Write(file, rows).Successful);
            var read = CsvHelper.Read(file);

            Assert.True(read.Successful);
            Assert.Equal(3, read.Data.Count);
            // The comma and the doubled quotes survive, but the CRLF inside the quoted memo comes
            // back as a lone "\n".
            Assert.Equal(new[] { "a,b", "say \"hi\"\nnext line" }, read.Data[1]);
            Assert.Equal(new[] { "", "plain" }, read.Data[2]);
        }

        [Fact]
        public void ReadOfMissingFileFailsWithMessage()
        {
            var read = CsvHelper.Read(Path.Combine(Path.GetTempPath(), "no-such-file.csv"));
            // A missing file is reported as a failed result with a message, not thrown.
            Assert.False(read.Successful);
            Assert.False(string.IsNullOrEmpty(read.Message));
        }

        [Fact]
        public void ExcelReadKeepsTheRowsAfterBlankOnes()
        {
            var file = Path.GetTempFileName();
            var wb = new HSSFWorkbook();
            var ws = wb.CreateSheet("translate");
            ws.CreateRow(0).CreateCell(0).SetCellValue("Name");
            // Rows 1 and 2 are never created, leaving a gap; Read is expected to skip it and still
            // return "last" as the second row.
            ws.CreateRow(3).CreateCell(0).SetCellValue("last");
            using (var stream = File.Create(file)) wb.Write(stream);

            var read = ExcelHelper.Read(file);
            Assert.True(read.Successful, read.Message);
            Assert.Equal(new[] { "Name", "last" }, read.Data.Select(row => row[0]));
        }
    }
}
