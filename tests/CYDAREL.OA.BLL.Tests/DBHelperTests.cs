/*
 * Calls the GetRecordByPage stored procedure through DBHelper.RunProcedure over SysSetting rows
 * inserted by the test. It checks the two output counts and the rows of the requested page, then
 * deletes the inserted rows.
 */
using System;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using CYDAREL.Basic.Helpers;
using Xunit;

namespace CYDAREL.OA.BLL.Tests
{
    public class DBHelperTests
    {
        [Fact]
        public void RunProcedure_pages_through_GetRecordByPage_with_both_counts()
        {
            // A fresh eight-character prefix per run lets both the condition and the cleanup pick
            // out only these five rows.
            var key = "pg" + Guid.NewGuid().ToString("N").Substring(0, 8);
            for (int i = 1; i <= 5; i++)
                BLLFactory.BF.SysSettingBLL.Add(new Models.SysSetting { Key = key + i, Title = "t" + i, Value = i.ToString() });

            // Names match the procedure's parameters; the last two are outputs, read back by
            // position after the call.
            SqlParameter[] prams =
            {
                new SqlParameter("@sTable", SqlDbType.NVarChar, 2000) { Value = "SysSetting" },
                new SqlParameter("@sPkey", SqlDbType.NVarChar, 50) { Value = "Id" },
                new SqlParameter("@sField", SqlDbType.NVarChar, 2000) { Value = "*" },
                new SqlParameter("@iPageSize", SqlDbType.Int, 4) { Value = 2L },
                new SqlParameter("@iPageCurr", SqlDbType.Int, 4) { Value = 3L },
                new SqlParameter("@sCondition", SqlDbType.NVarChar, 2000) { Value = "key like '" + key + "%'" },
                new SqlParameter("@sOrder", SqlDbType.NVarChar, 2000) { Value = "" },
                new SqlParameter("@Counts", SqlDbType.Int, 4) { Direction = ParameterDirection.Output },
                new SqlParameter("@pageCount", SqlDbType.Int, 4) { Direction = ParameterDirection.Output },
            };
            // The page's result set is stored in the DataSet under the name given as the third
            // argument.
            var ds = DBHelper.RunProcedure("GetRecordByPage", prams, "PageTable");

            // Five matching rows at two per page give Counts 5 and pageCount 3 (2 + 2 + 1), so
            // page 3 holds a single row, the fifth, "t5".
            Assert.Equal(5, Convert.ToInt32(prams[7].Value));
            Assert.Equal(3, Convert.ToInt32(prams[8].Value));
            var page = ds.Tables["PageTable"];
            Assert.Single(page.Rows);
            Assert.Equal("t5", page.Rows[0]["title"]);
            foreach (var id in BLLFactory.BF.SysSettingBLL.GetAll().Where(o => o.Key.StartsWith(key)).Select(o => o.Id).ToList())
                BLLFactory.BF.SysSettingBLL.Delete(id);
        }
    }
}
