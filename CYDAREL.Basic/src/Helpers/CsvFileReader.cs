/*
 * Parses CSV text line by line from a UTF-8 stream into lists of strings, reading further lines
 * while a quoted value is still open. Each ReadRow call fills the caller's list with one row, and
 * the reader must be disposed to close the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace CYDAREL.Basic.Helpers
{
    /// <summary>
    /// Reads the rows of a CSV file, one list of values a row; quoted values may hold the delimiter,
    /// doubled quotes and line breaks.
    /// </summary>
    public class CsvFileReader : CsvFileCommon, IDisposable
    {
        private readonly StreamReader Reader;
        private readonly EmptyLineBehavior EmptyLineBehavior;

        public CsvFileReader(string filename, EmptyLineBehavior emptyLineBehavior = EmptyLineBehavior.NoColumns)
        {
            // The true flag lets a byte order mark choose the encoding and keeps the mark out of
            // the first value.
            Reader = new StreamReader(filename, Encoding.UTF8, true);
            EmptyLineBehavior = emptyLineBehavior;
        }

        /// <summary>Fills the list with the next row's values; false at the end of the file.</summary>
        public bool ReadRow(List<string> columns)
        {
            while (true)
            {
                var line = Reader.ReadLine();
                // The list is cleared only after this check, so at end of file it still holds the
                // previous row.
                if (line == null) return false;
                columns.Clear();
                if (line.Length == 0)
                {
                    switch (EmptyLineBehavior)
                    {
                        case EmptyLineBehavior.NoColumns: return true;
                        case EmptyLineBehavior.EmptyColumn: columns.Add(""); return true;
                        case EmptyLineBehavior.Ignore: continue;
                        // An EmptyLineBehavior value outside the three cases ends reading as
                        // though the file were over.
                        default: return false;
                    }
                }

                var value = new StringBuilder();
                var pos = 0;
                while (true)
                {
                    // In a quoted part, a doubled quote yields one quote and a single quote closes
                    // the value. Example: a,"b,""c""",d gives a, then b,"c", then d.
                    if (pos < line.Length && line[pos] == Quote)
                    {
                        pos++;
                        while (true)
                        {
                            if (pos >= line.Length)
                            {
                                // A line break inside quotes joins the next line with \n; at end
                                // of file the value keeps what was read so far.
                                var next = Reader.ReadLine();
                                if (next == null) break;
                                value.Append('\n');
                                line = next;
                                pos = 0;
                                continue;
                            }
                            if (line[pos] == Quote)
                            {
                                if (pos + 1 < line.Length && line[pos + 1] == Quote)
                                {
                                    value.Append(Quote);
                                    pos += 2;
                                    continue;
                                }
                                pos++;
                                break;
                            }
                            value.Append(line[pos++]);
                        }
                    }
                    while (pos < line.Length && line[pos] != Delimiter) value.Append(line[pos++]);
                    columns.Add(value.ToString());
                    value.Clear();
                    // A line ending just after a delimiter loops once more and adds an empty last
                    // value, so a, gives a and "".
                    if (pos >= line.Length) return true;
                    pos++;
                }
            }
        }

        public void Dispose()
        {
            Reader.Dispose();
        }
    }
}
