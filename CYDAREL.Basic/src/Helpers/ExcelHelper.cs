/*
 * Converts between the binary .xls format, through NPOI's HSSF classes, and lists of string rows.
 * Reading walks one sheet row by row and cell by cell, turning each cell into its display text;
 * writing builds a new workbook with one sheet of string cells and then saves it. Both methods
 * report exceptions in the Result message instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace CYDAREL.Basic.Helpers
{
    public static class ExcelHelper
    {
        public static Result<List<List<string>>> Read(string filename, int sheetIndex = 0)
        {
            var r = new Result<List<List<string>>>();

            try
            {
                var dataList = new List<List<string>>();
                using var fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read);
                var wb = new HSSFWorkbook(fileStream);
                var sheet = wb.GetSheetAt(sheetIndex);

                if (sheet != null)
                {
                    // LastRowNum is a zero-based index, so adding one gives a bound that includes
                    // the last row.
                    var rowCount = sheet.LastRowNum + 1;
                    for (var i = 0; i < rowCount; i++)
                    {
                        var row = sheet.GetRow(i); //获取第i行
                        // Rows with no stored cells come back null and are skipped, so list
                        // positions can differ from sheet row numbers.
                        if (row != null)
                        {
                            // LastCellNum is one past the last cell index; a missing cell inside
                            // that range throws on ToString and becomes an empty string, so column
                            // positions stay aligned.
                            var count = row.LastCellNum;
                            var rowValues = new List<string>();
                            for (var j = 0; j < count; j++)
                            {
                                var value = "";
                                try
                                {
                                    var cell = row.GetCell(j); //获取i行第j列数据
                                    value = cell.ToString(); //.ToString() 是将获取出来的数据转字符串
                                }
                                catch
                                {
                                    // ignored
                                }

                                rowValues.Add(value);
                            }

                            dataList.Add(rowValues);
                        }
                    }

                    r.Successful = true;
                    r.Data = dataList;
                }
                else
                {
                    r.Message = "Invalid sheet index";
                }
            }
            catch (Exception e)
            {
                r.Message = e.Message;
            }

            return r;
        }

        public static Result Write(string filename, List<List<string>> dataList, string sheet = "translate")
        {
            var r = new Result();

            try
            {
                var wb = new HSSFWorkbook();
                var ws = wb.CreateSheet(sheet);
                for (var i = 0; i < dataList.Count; i++)
                {
                    var row = ws.CreateRow(i);
                    for (var j = 0; j < dataList[i].Count; j++)
                    {
                        var cell = row.CreateCell(j);
                        // Every value is stored as a text cell, not a numeric one.
                        cell.SetCellValue(dataList[i][j]);
                    }
                }

                // The workbook is fully built before File.Create replaces any existing file, so an
                // error while filling cells leaves an existing file untouched.
                using (var stream = File.Create(filename))
                {
                    wb.Write(stream);
                }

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
