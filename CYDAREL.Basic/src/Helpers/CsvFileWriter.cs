using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace CYDAREL.Basic.Helpers
{
    /// <summary>
    /// Writes rows to a CSV file; a value holding the delimiter, the quote or a line break is quoted.
    /// </summary>
    public class CsvFileWriter : CsvFileCommon, IDisposable
    {
        private readonly StreamWriter Writer;

        public CsvFileWriter(string filename)
        {
            Writer = new StreamWriter(filename, false, new UTF8Encoding(true));
        }

        public void WriteRow(List<string> columns)
        {
            Writer.WriteLine(string.Join(Delimiter.ToString(), columns.Select(c =>
            {
                c = c ?? "";
                if (c.IndexOfAny(SpecialChars) < 0) return c;
                var quote = Quote.ToString();
                return quote + c.Replace(quote, quote + quote) + quote;
            })));
        }

        public void Dispose()
        {
            Writer.Dispose();
        }
    }
}
