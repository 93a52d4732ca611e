/*
 * Runs the GWOAEntities object context and the GetRecordByPage stored procedure against the
 * PostgreSQL database named by the GWOAEntities connection string. Each test takes a fresh tag
 * from NewTag and creates its rows under that tag. The department-based tests then delete those
 * rows in a finally block through Remove, which matches on the tag so other rows are untouched.
 * Each step uses its own context, so each check reads what was stored rather than objects an
 * earlier context still tracks.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.EntityClient;
using System.Linq;
using Npgsql;
using Xunit;

namespace CYDAREL.OA.Models.Tests
{
    // GWOAEntities against PostgreSQL (db/pg.sh start): each test makes its own rows, tagged, and removes them.
    public class GWOAEntitiesTests
    {
        /// <summary>
        /// Gives "t" plus the first 10 hex digits of a new GUID, 11 characters in all; user names
        /// are the tag plus an index, so a prefix match on the tag finds only that test's users.
        /// </summary>
        static string NewTag() { return "t" + Guid.NewGuid().ToString("N").Substring(0, 10); }

        /// <summary>
        /// Users go in through the department's SysUsers collection, so one SaveChanges inserts
        /// both and sets each user's DepartmentId; the returned Id is the key the database
        /// generated.
        /// </summary>
        static long AddDepartment(string tag, int users)
        {
            using (var db = new GWOAEntities())
            {
                var dept = new SysDepartment { Name = tag };
                for (int i = 0; i < users; i++) dept.SysUsers.Add(new SysUser { UserName = tag + i, FullName = "F" + i });
                db.SysDepartments.AddObject(dept);
                db.SaveChanges();
                return dept.Id;
            }
        }

        /// <summary>
        /// Users are deleted before the department they point to through DepartmentId; the {0}
        /// placeholders are sent as parameters, and the trailing % matches every user name that
        /// begins with the tag.
        /// </summary>
        static void Remove(string tag)
        {
            using (var db = new GWOAEntities())
            {
                db.ExecuteStoreCommand("delete from sysuser where username like {0}", tag + "%");
                db.ExecuteStoreCommand("delete from sysdepartment where name = {0}", tag);
            }
        }

        [Fact]
        public void QueryFiltersOrdersPagesAndCounts()
        {
            string tag = NewTag();
            long deptId = AddDepartment(tag, 3);
            try
            {
                using (var db = new GWOAEntities())
                {
                    // With tag0..tag2, descending order gives tag2, tag1, tag0, and
                    // Skip(1).Take(1) keeps only tag1, so ordering and paging must both reach the
                    // query.
                    var page = db.SysUsers.Where(o => o.UserName.StartsWith(tag)).OrderByDescending(o => o.UserName).Skip(1).Take(1).ToList();
                    Assert.Equal(tag + "1", Assert.Single(page).UserName);
                    Assert.Equal(3, db.SysUsers.Count(o => o.DepartmentId == deptId));
                }
            }
            finally { Remove(tag); }
        }

        [Fact]
        public void IncludeAndLazyLoadingFollowTheRelationship()
        {
            string tag = NewTag();
            long deptId = AddDepartment(tag, 2);
            try
            {
                using (var db = new GWOAEntities())
                    Assert.Equal(2, db.SysDepartments.Include("SysUsers").Single(o => o.Id == deptId).SysUsers.Count);
                using (var db = new GWOAEntities())
                {
                    // The user is fetched alone here, so reaching SysDepartment and its SysUsers
                    // works only if the context loads navigation properties lazily.
                    var user = db.SysUsers.First(o => o.DepartmentId == deptId);
                    Assert.Equal(tag, user.SysDepartment.Name);
                    Assert.Equal(2, user.SysDepartment.SysUsers.Count);
                }
            }
            finally { Remove(tag); }
        }

        [Fact]
        public void InsertReturnsTheKeyThenUpdateAndDeleteReachTheRow()
        {
            string tag = NewTag();
            var role = new SysRole { RoleName = tag };
            using (var db = new GWOAEntities())
            {
                db.SysRoles.AddObject(role);
                db.SaveChanges();
            }
            // The role object outlives its context and keeps the key SaveChanges wrote back; a
            // value above 0 shows the store generated it, and later steps find the row by it.
            Assert.True(role.Id > 0);
            using (var db = new GWOAEntities())
            {
                db.SysRoles.Single(o => o.Id == role.Id).RoleName = tag + "x";
                db.SaveChanges();
            }
            using (var db = new GWOAEntities())
            {
                var saved = db.SysRoles.Single(o => o.Id == role.Id);
                Assert.Equal(tag + "x", saved.RoleName);
                db.SysRoles.DeleteObject(saved);
                db.SaveChanges();
            }
            // A count of 0 from a fresh context shows the delete reached the table.
            using (var db = new GWOAEntities())
                Assert.Equal(0, db.SysRoles.Count(o => o.Id == role.Id));
        }

        [Fact]
        public void IdleOnlineRowsAreDeletedByTheDateDiffCommand()
        {
            string tag = NewTag();
            long deptId = AddDepartment(tag, 1);
            try
            {
                using (var db = new GWOAEntities())
                {
                    long userId = db.SysUsers.Single(o => o.DepartmentId == deptId).Id;
                    // The row from 30 minutes ago gives DATEDIFF 30 > 20 and is deleted, while the
                    // current row gives 0 and stays; the statement has no user filter, so other
                    // idle online rows go too.
                    var idle = new SysOnline { UserId = userId, ActiveTime = DateTime.Now.AddMinutes(-30) };
                    var active = new SysOnline { UserId = userId, ActiveTime = DateTime.Now };
                    db.SysOnlines.AddObject(idle);
                    db.SysOnlines.AddObject(active);
                    db.SaveChanges();
                    // the given SQL of SysUserBLL, SQL Server form
                    db.ExecuteStoreCommand("delete from sysonline where DATEDIFF(minute, activetime, getdate())>20");
                    Assert.Equal(new[] { active.Id }, db.SysOnlines.Where(o => o.UserId == userId).Select(o => o.Id).ToArray());
                }
            }
            finally { Remove(tag); }
        }

        // The SQL Server forms of the given SQL run as written.
        [Theory]
        [InlineData("select sysrole.id,sysrole.rolename,isnull(sysuserinrole.id,0) as limit from sysrole left join sysuserinrole on sysrole.id=sysuserinrole.roleid and sysuserinrole.userid=0")]
        [InlineData("select count(*) from SiteNews where ontop = 1 and len(CategoryId) =4 and left(CategoryId,2) = '01'")]
        [InlineData("delete from SysMessage where ToUserId=0")]
        public void GivenSqlFormsRun(string sql)
        {
            // Each statement only has to run without an error; its result is not read.
            using (var db = new GWOAEntities())
                db.ExecuteStoreCommand(sql);
        }

        [Fact]
        public void GetRecordByPageReturnsAPageAndBothCounts()
        {
            string tag = NewTag();
            AddDepartment(tag, 3);
            try
            {
                // The EF connection string wraps metadata around the provider's own string;
                // ProviderConnectionString extracts the part Npgsql accepts.
                string connection = new EntityConnectionStringBuilder(ConfigurationManager.ConnectionStrings["GWOAEntities"].ConnectionString).ProviderConnectionString;
                using (var conn = new NpgsqlConnection(connection))
                {
                    conn.Open();
                    // The procedure hands back the page as a named cursor in PageTable, and a
                    // PostgreSQL cursor lives only until its transaction ends, so the call and the
                    // FETCH share tran.
                    using (var tran = conn.BeginTransaction())
                    using (var cmd = new NpgsqlCommand("GetRecordByPage", conn, tran) { CommandType = CommandType.StoredProcedure })
                    {
                        // as Pager.GetPager passes them
                        cmd.Parameters.AddWithValue("sTable", "SysUser");
                        cmd.Parameters.AddWithValue("sPkey", "Id");
                        cmd.Parameters.AddWithValue("sField", "*");
                        // Page size 2, page 2 of three users sorted by username desc: page 1 is
                        // tag2 and tag1, page 2 holds only tag0; Counts is 3 and pageCount is
                        // ceil(3 / 2) = 2.
                        cmd.Parameters.AddWithValue("iPageSize", 2L);
                        cmd.Parameters.AddWithValue("iPageCurr", 2L);
                        cmd.Parameters.AddWithValue("sCondition", "username like '" + tag + "%'");
                        cmd.Parameters.AddWithValue("sOrder", "username desc");
                        string cursor;
                        using (var reader = cmd.ExecuteReader())
                        {
                            Assert.True(reader.Read());
                            Assert.Equal(3, Convert.ToInt32(reader["Counts"]));
                            Assert.Equal(2, Convert.ToInt32(reader["pageCount"]));
                            cursor = reader.GetString(reader.GetOrdinal("PageTable"));
                        }
                        var page = new DataTable();
                        // The name is double-quoted as an identifier so PostgreSQL keeps its case
                        // instead of folding it to lower case.
                        using (var fetch = new NpgsqlCommand("FETCH ALL FROM \"" + cursor + "\"", conn, tran))
                        using (var reader = fetch.ExecuteReader())
                            page.Load(reader);
                        Assert.Equal(tag + "0", ((DataRow)Assert.Single(page.Rows))["username"]);
                    }
                }
            }
            finally { Remove(tag); }
        }
    }
}
