/*
 * Implements user business logic on top of the entity context and DBHelper. It covers CRUD with
 * the same validate-then-Get pattern as the menu logic, plus password checks, login bookkeeping,
 * online-status tracking, role assignment and unread counters. Passwords are checked and reset as
 * ToSHAString hashes, while Save copies Password unchanged. Online presence lives in SysOnline
 * rows: UpdateUserStatus creates or refreshes a user's row, DeleteOfflineUser removes stale ones
 * and Logout removes the caller's. Role links in sysuserinrole are rewritten by raw SQL after the
 * user itself is saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYDAREL.OA.Models;
using CYDAREL.Basic.Helpers;
using CYDAREL.Basic;
using CYDAREL.Basic.Extensions;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;

namespace CYDAREL.OA.BLL
{
    public class SysUserBLL : SqlBLLBase, IEntityBLL<SysUser>
    {



        public IQueryable<SysUser> GetAll()
        {
            return Context.SysUsers.Select(p => p);
        }

        public Result<SysUser> Get(long pId)
        {
            Result<SysUser> result = new Result<SysUser>();
            var user = Context.SysUsers.FirstOrDefault(o => o.Id == pId);
            if (user == null)
            {
                result.Message = "数据不存在";
                return result;
            }

            result.Data = user;
            result.Successful = true;
            return result;
        }

        public ValidatorResult Validate(SysUser pEntity)
        {
            ValidatorResult result = new ValidatorResult();
            // Same checks as the menu Validate, applied to UserName: an Id above zero must exist,
            // the name is required, and no other user may have it. The first failure returns with
            // a single item.
            if (pEntity.Id > 0 && Context.SysUsers.Count(o => o.Id == pEntity.Id) == 0)
            {
                result.Message = "数据不存在";
                return result;
            }
            if (string.IsNullOrEmpty(pEntity.UserName))
            {
                result.InsertItem("UserName", "用户名不能为空");
                return result;
            }
            if (Context.SysUsers.Count(o => o.UserName == pEntity.UserName && o.Id != pEntity.Id) > 0)
            {
                result.InsertItem("UserName", "用户名已经存在，请选择其他");
                return result;
            }
            result.Successful = true;
            return result;
        }

        public ValidatorResult Add(SysUser pEntity)
        {
            ValidatorResult result = Validate(pEntity);
            if (!result.Successful)
                return result;
            
            Context.AddToSysUsers(pEntity);
            SaveContext();
            result.Successful = true;
            return result;
        }

        public ValidatorResult Save(SysUser pEntity)
        {
            ValidatorResult result = Validate(pEntity);
            if (!result.Successful)
                return result;

            var userResult = Get(pEntity.Id);
            if (!userResult.Successful)
            {
                result.Successful = false;
                result.Message = userResult.Message;
                return result;
            }

            SysUser user = userResult.Data;
            user.UserName = pEntity.UserName;
            // Password is stored as given, with no hashing here. ValidateUserPassword compares
            // against ToSHAString output, so a plain value passed in would stop the user from
            // logging in.
            user.Password = pEntity.Password;
            user.FullName = pEntity.FullName;
            user.DutyCode = pEntity.DutyCode;
            user.DepartmentCode = pEntity.DepartmentCode;
            user.DepartmentId = pEntity.DepartmentId;
            user.Memo = pEntity.Memo;
            user.RegTime = pEntity.RegTime;
            user.LoginNumber = pEntity.LoginNumber;
            user.LastLoginTime = pEntity.LastLoginTime;
            user.Telphone = pEntity.Telphone;
            user.Email = pEntity.Email;
            user.Description = pEntity.Description;
            SaveContext();
            result.Successful = true;
            return result;
        }

        public Result Delete(long pId)
        {
            Result result = new Result();
            var userResult = Get(pId);
            if (!userResult.Successful)
            {
                result.Message = userResult.Message;
                return result;
            }
            // DeleteObject only marks the user for removal, while ExecuteStoreCommand runs at
            // once. The messages sent to this user are therefore deleted before SaveContext
            // removes the user row.
            Context.DeleteObject(userResult.Data);
            Context.ExecuteStoreCommand(string.Format("delete from SysMessage where ToUserId={0}", pId));
            SaveContext();
            result.Successful = true;
            return result;
        }


        /// <summary>
        /// 保存用户设置,如果添加,请设置密码
        /// </summary>
        /// <param name="pEntity"></param>
        /// <param name="pSelectRoleId"></param>
        /// <returns></returns>
        public ValidatorResult Save(SysUser pEntity, string pSelectRoleId)
        {
            //验证实体
            ValidatorResult result = pEntity.Id > 0 ? Save(pEntity) : Add(pEntity);
            // The role rewrite below runs only after the user has been validated and saved, so it
            // uses pEntity.Id as it stands after Add or Save.
            if (!result.Successful)
                return result;
            //添加成功,，开始添加用户权限表
            string sql = "delete from sysuserinrole where userid=" + pEntity.Id.ToString() + ";";
            // Existing role links are always deleted first. A null or empty pSelectRoleId, or one
            // with no numeric parts, leaves the user with no roles.
            if (!string.IsNullOrEmpty(pSelectRoleId))
            {
                List<string> roleIds = new List<string>();
                foreach (string roleId in pSelectRoleId.Split(','))
                {
                    long id;
                    // Each comma-separated part is trimmed and parsed, and non-numeric parts are
                    // dropped. For example, "2, x, 07" for user 5 yields 2 and 7, and the batch
                    // adds: insert into sysuserinrole select 5,id from sysrole where id in (2,7);
                    if (long.TryParse(roleId.Trim(), out id))
                        roleIds.Add(id.ToString());
                }
                // Selecting from sysrole means ids with no matching role are skipped rather than
                // inserted.
                if (roleIds.Count > 0)
                    sql += "insert into sysuserinrole select " + pEntity.Id.ToString() + ",id from sysrole where id in (" + string.Join(",", roleIds) + ");";
            }
            DBHelper.ExecuteSql(sql);
            result.Successful = true;
            return result;
        }

        /// <summary>
        /// 验证用户名和密码
        /// </summary>
        /// <param name="pUserName">用户名</param>
        /// <param name="pPassword">密码</param>
        /// <returns></returns>
        public Result<SysUser> ValidateUserPassword(string pUserName, string pPassword)
        {
            Result<SysUser> result = new Result<SysUser>();
            // The plain input is hashed before the lookup, and a user matches only when both the
            // name and the hash agree. A wrong name and a wrong password give the same message.
            string pw = pPassword.ToSHAString();
            var user = Context.SysUsers.FirstOrDefault(o => o.Password == pw && o.UserName == pUserName);
            if (user == null)
            {
                result.Message = "用户名密码错误";
                return result;
            }
            result.Successful = true;
            result.Data = user;
            return result;
        }

        /// <summary>
        /// 验证用户ID和旧密码
        /// </summary>
        /// <param name="pId"></param>
        /// <param name="pPassword">密码</param>
        /// <returns></returns>
        public Result<SysUser> ValidateUserPassword(long pId, string pPassword)
        {
            Result<SysUser> result = new Result<SysUser>();

            // Unlike the name-based overload, this one reports an unknown Id and a wrong old
            // password with different messages.
            var user = Context.SysUsers.FirstOrDefault(o => o.Id == pId);
            if (user == null)
            {
                result.Message = "错误的用户标识";
                return result;
            }
            else if (user.Password != pPassword.ToSHAString())
            {
                return result.Return("原密码错误");
            }
            result.Successful = true;
            result.Data = user;
            return result;
        }

        /// <summary>
        /// 更新用户登陆时间
        /// </summary>
        /// <param name="pSysUser"></param>
        /// <param name="pUserIp"></param>
        /// <returns></returns>
        public Result UpdateUserLog(SysUser pSysUser, string pUserIp)
        {
            Result result = new Result();
            //更新登录时间
            pSysUser.LoginNumber = pSysUser.LoginNumber + 1L;
            pSysUser.LastLoginTime = DateTime.Now;
            //添加登录日志
            SysUserLog uslog = new SysUserLog();
            uslog.LoginIp = pUserIp;
            uslog.LoginTime = DateTime.Now;
            pSysUser.SysUserLogs.Add(uslog);
            SaveContext();
            result.Successful = true;
            return result;
        }

        /// <summary>
        /// 更新用户状态
        /// </summary>
        /// <param name="pUserId"></param>
        /// <param name="pMenuId"></param>
        public bool UpdateUserStatus(long pUserId, long pMenuId)
        {
            // Upsert by UserId: the first matching SysOnline row is reused, or else a new one is
            // added. Either way MenuId and ActiveTime are refreshed and the method returns true.
            SysOnline online = Context.SysOnlines.FirstOrDefault(o => o.UserId == pUserId);
            if (online == null)
            {
                online = new SysOnline();
                Context.AddToSysOnlines(online);
            }
            online.MenuId = pMenuId;
            online.UserId = pUserId;
            online.ActiveTime = DateTime.Now;
            SaveContext();
            return true;
        }

        /// <summary>
        /// 删除离线用户
        /// </summary>
        public bool DeleteOfflineUser()
        {
            // Removes SysOnline rows whose ActiveTime is more than 20 minute boundaries old. For
            // example, activetime 10:00 with now 10:21 gives 21 and the row goes, while 10:20
            // gives 20 and it stays. Any exception is swallowed and reported as false.
            try
            {
                //删除超过一定时间的在线用户
                Context.ExecuteStoreCommand("delete from sysonline where DATEDIFF(minute, activetime, getdate())>20");
                return true;
            }
            catch
            {
                return false;
            }
        }

        public DataTable GetUserRoles(long pId)
        {
            // The left join returns every role, with limit set to the user's sysuserinrole link Id
            // when the user holds the role and 0 when not. For example, roles 1 and 2 with only 2
            // linked give limit 0 for role 1 and the link Id for role 2.
            DataSet ds = DBHelper.Query(String.Format("select sysrole.id,sysrole.rolename,isnull(sysuserinrole.id,0) as limit from sysrole left join sysuserinrole on sysrole.id=sysuserinrole.roleid and sysuserinrole.userid={0}", pId));
            return ds.Tables[0];
        }

        public List<v_SysUserOnline> GetUserOnlineList()
        {
            return Context.v_SysUserOnline.ToList();
        }

        /// <summary>
        /// 删除用户登陆
        /// </summary>
        /// <param name="pId"></param>
        /// <returns></returns>
        public Result DeleteUserLog(long pId)
        {
            Result result = new Result();
            // Looks up one login-log row by its own Id, not by user Id; a missing row returns the
            // not-found message.
            var log = Context.SysUserLogs.FirstOrDefault(o => o.Id == pId);
            if (log == null)
            {
                result.Message = "数据不存在";
                return result;
            }
            Context.SysUserLogs.DeleteObject(log);
            SaveContext();
            result.Successful=true;
            return result;
        }

        /// <summary>
        /// 添加特定用户标识
        /// </summary>
        /// <param name="pId"></param>
        /// <param name="pLoginGuid"></param>
        public Result UpdateUserLoginGuid(long pId, Guid  pLoginGuid)
        {
            Result result = new Result();
            var user = Get(pId).Data;
            user.LoginGuid = pLoginGuid;
            Context.SaveChanges();
            result.Successful = true;
            return result;
        }
        /// <summary>
        /// 清空用户登陆日志
        /// </summary>
        public Result ClearUserLog()
        {
            Result result = new Result();
            // Removes every SysUserLog row for all users through DBHelper and reports success
            // without checking the outcome.
            DBHelper.Query(String.Format("delete from SysUserLog"));
            result.Successful = true;
            return result;
        }

        public int[] GetUnReadCount(long pUserId)
        {
            // Index 0 is the count of the user's mail entries whose IsFinish is not true; index 1
            // is the count of messages to the user whose Status is not true.
            int mail = Context.SysMailUsers.Count(o => o.UserId == pUserId && o.IsFinish != true);
            int notice = Context.SysMessages.Count(o => o.ToUserId == pUserId && o.Status != true);
            return new int[] { mail, notice };
        }


        /// <summary>
        /// 重置密码
        /// </summary>
        /// <param name="pUserId"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public Result ResetPassword(long? pUserId, string password)
        {
            // A null user Id becomes 0, which Get looks up like any other Id; when no row matches,
            // its not-found message is returned.
            long id = pUserId ?? 0;
            Result result = new Result();

            var userResult = Get(id);
            if (!userResult.Successful)
            {
                result.Message = userResult.Message;
                return result;
            }

            // Stored as the ToSHAString hash so that ValidateUserPassword can match it.
            userResult.Data.Password = password.ToSHAString();
            SaveContext();
            result.Successful = true;
            return result;
        }


        public Result Logout(long pUserId)
        {
            Result result = new Result();
            // Succeeds only when the user has a SysOnline row; otherwise nothing is deleted and
            // the message reports an unknown user.
            var online = Context.SysOnlines.FirstOrDefault(o => o.UserId == pUserId);
            if (online != null)
            {
                Context.SysOnlines.DeleteObject(online);
                Context.SaveChanges();
                result.Successful = true;
            }
            else {
                result.Message = "未知用户";
            }
            return result;
        }
    }


}
