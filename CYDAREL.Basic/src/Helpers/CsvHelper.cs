/*
 * Reads a whole CSV file into a list of string rows, and writes such rows back, through
 * CsvFileReader and CsvFileWriter, reporting the outcome in a Result whose Message carries any
 * exception text instead of throwing.
 */
using System;
using System.Collections.Generic;

namespace CYDAREL.Basic.Helpers
{
    public static class CsvHelper
    {
        public static Result<List<List<string>>> Read(string filename)
        {
            var r = new Result<List<List<string>>>();

            try
            {
                var dataList = new List<List<string>>();
                using (var reader = new CsvFileReader(filename, EmptyLineBehavior.NoColumns))
                {
                    dataList.Add(new List<string>());
                    var i = 0;
                    // ReadRow fills the list it is given and returns false at the end, so a fresh
                    // list is appended after each successful read and one unused list is left
                    // over.
                    while (reader.ReadRow(dataList[i]))
                    {
                        i++;
                        dataList.Add(new List<string>());
                    }

                    //移除没有资料的最后一列
                    dataList.RemoveAt(dataList.Count - 1);
                }


                r.Successful = true;
                r.Data = dataList;
            }
            catch (Exception e)
            {
                r.Message = e.Message;
            }

            return r;
        }

        public static Result Write(string filename, List<List<string>> dataList)
        {
            var r = new Result();

            try
            {
                using (var writer = new CsvFileWriter(filename))
                {
                    writer.Delimiter = ',';
                    foreach (var row in dataList)
                    {
                        writer.WriteRow(row);
                    }
                }

                // Successful is set only after the writer is disposed, so a failure while writing
                // or closing leaves it false.
                r.Successful = true;
            }
            catch (Exception e)
            {
                r.Message = e.Message;
            }

            return r;
        }
    }
}
