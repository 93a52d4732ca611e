/*
 * Tracks the signed-in user of the current ASP.NET request and answers questions about that user.
 * Login, AutoLogin and SetLoginSession write the session keys UserId, LoginGuid, RoleType and
 * DeptId, and LogOut clears them. GetCurrentUserId reads UserId back, and most other members build
 * on it. Remember-me cookies carry the user id and a MachineKey-protected copy of the SHA password
 * string, which AutoLogin compares against the stored password. Department and menu checks read
 * cached lists through CacheHelper, and a static timer periodically asks the BLL to delete offline
 * users.
 */
using CYDAREL.OA.BLL;
using CYDAREL.OA.Library.Helpers.Cache;
using CYDAREL.OA.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Text;
using System.Timers;
using CYDAREL.Basic;
using CYDAREL.Basic.Extensions;
namespace CYDAREL.OA.Library.Helpers
{
    public class UserHelper
    {
        /// <summary>
        /// 获取当前用户的ID
        /// </summary>
        /// <returns></returns>
        public static long GetCurrentUserId()
        {
            //此处预留未登录时或调试时用的默认用户ID
            long id = SettingHelper.GetSetting("DefaultUserId").ToLong();
            // Without a session value, the default id is written into the session, so later calls
            // in this session return it until login or logout changes it. IsLogin is therefore
            // true whenever DefaultUserId resolves above 0.
            if (System.Web.HttpContext.Current.Session["UserId"] != null)
            {
                id = System.Web.HttpContext.Current.Session["UserId"].ToString().ToLong();
            }
            else
            {
                System.Web.HttpContext.Current.Session["UserId"] = id;
            }
            return id;
        }

        /// <summary>
        /// 检测是否是登录状态
        /// </summary>
        /// <returns></returns>
        public static bool IsLogin
        {
            get
            {
                return GetCurrentUserId() > 0;
            }
        }

        /// <summary>
        /// 获取当前的登录信息。不能处理获取不到的情况
        /// </summary>
        /// <returns></returns>
        public static SysUser GetCurrentUser()
        {
            long id = GetCurrentUserId();
            // Id 0 means no user. Any other id is looked up through the BLL on every call, not
            // from a cache.
            if (id == 0) return null;
            return BLLFactory.BF.SysUserBLL.Get(id).Data;
        }

        public static List<SysUserInRole> UserInRoles
        {
            get
            {
                // Needs a current user: with id 0, GetCurrentUser returns null and this property
                // throws, so check IsLogin first.
                return GetCurrentUser().SysUserInRoles.ToList();
            }
        }

        /// <summary>
        /// 用户登录
        /// </summary>
        /// <param name="pUserName"></param>
        /// <param name="pPassword"></param>
        /// <param name="pSaveCookies">是否保存到Cookies以便自动登录</param>
        /// <returns></returns>
        public static Result<SysUser> Login(string pUserName, string pPassword, bool? pSaveCookies)
        {
            Result<SysUser> result = new Result<SysUser>();
            SysUserBLL userBLL = BLLFactory.BF.SysUserBLL;
            // On failure, the validator's result and its message are returned unchanged, and no
            // session or cookie is touched.
            result = userBLL.ValidateUserPassword(pUserName, pPassword);
            if (!result.Successful)
            {
                return result;
            }
            // The log update and session setup run only after the password check passes.
            // SetLoginSession also assigns the new login GUID that ValidateUserLoginGuid checks
            // later.
            userBLL.UpdateUserLog(result.Data, System.Web.HttpContext.Current.Request.UserHostAddress);
            SetLoginSession(result.Data);
            if (pSaveCookies == true)
            {
                System.Web.HttpContext.Current.Response.Cookies["UserId"].Value = result.Data.Id.ToString();
                // The cookie holds the same SHA string form that ChangePassword stores in
                // Password, encrypted and signed by MachineKey. AutoLogin can therefore decode it
                // and compare it directly with the database column.
                System.Web.HttpContext.Current.Response.Cookies["Password"].Value = MachineKey.Encode(Encoding.UTF8.GetBytes(pPassword.ToSHAString()), MachineKeyProtection.All);
                // Both cookies live for one year from now. LogOut removes them by setting the
                // expiry a year in the past.
                System.Web.HttpContext.Current.Response.Cookies["UserId"].Expires = DateTime.Now.AddYears(1);
                System.Web.HttpContext.Current.Response.Cookies["Password"].Expires = DateTime.Now.AddYears(1);
            }
            result.Successful = true;
            return result;
        }

        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="pId"></param>
        /// <param name="pOldPassword"></param>
        /// <param name="pNewPassword"></param>
        /// <param name="pNewPassword2"></param>
        /// <returns></returns>
        public static Result ChangePassword(long pId, string pOldPassword, string pNewPassword, string pNewPassword2)
        {
            Result result = new Result();
            // Checks run in order: matching repeat, length 6 to 15 inclusive, then the old
            // password. The first failure returns with its Message; for example, "abc12" has 5
            // characters and fails the length check.
            if (pNewPassword != pNewPassword2)
            {
                result.Message = "两次密码不一致";
                return result;
            }
            if (pNewPassword.Length < 6 || pNewPassword.Length > 15)
            {
                result.Message = "密码格式要求6-15位";
                return result;
            }
            SysUserBLL userBLL = BLLFactory.BF.SysUserBLL;
            if (!userBLL.ValidateUserPassword(pId, pOldPassword).Successful)
            {
                result.Message = "密码错误";
                return result;
            }
            SysUser user = userBLL.Get(pId).Data;
            // Stores the SHA string form, which is what Login puts into the remember-me cookie and
            // what AutoLogin compares.
            user.Password = pNewPassword.ToSHAString();
            userBLL.Save(user);
            result.Successful = true;
            result.Message = "密码修改成功";
            return result;
        }

        /// <summary>
        /// 注销登录
        /// </summary>
        /// <returns></returns>
        public static bool LogOut()
        {
            // Logout is called before the session is cleared because GetCurrentUserId reads the
            // UserId still in the session. After clearing, it would fall back to DefaultUserId.
            BLLFactory.BF.SysUserBLL.Logout(GetCurrentUserId());
            System.Web.HttpContext.Current.Session["UserId"] = null;
            System.Web.HttpContext.Current.Session["LoginGuid"] = null;
            System.Web.HttpContext.Current.Session["RoleType"] = null;
            System.Web.HttpContext.Current.Session["DeptId"] = null;
            // Overwriting the values and dating the expiry a year back makes the browser drop both
            // remember-me cookies.
            System.Web.HttpContext.Current.Response.Cookies["UserId"].Value = "";
            System.Web.HttpContext.Current.Response.Cookies["Password"].Value = "";
            System.Web.HttpContext.Current.Response.Cookies["UserId"].Expires = DateTime.Now.AddYears(-1);
            System.Web.HttpContext.Current.Response.Cookies["Password"].Expires = DateTime.Now.AddYears(-1);
            return true;
        }

        /// <summary>
        /// 根据Cookies自动登录
        /// </summary>
        /// <returns></returns>
        public static bool AutoLogin()
        {
            bool result = false;
            // A missing UserId cookie becomes "0", which fails the userId > 0 test and skips
            // auto-login.
            long userId = (System.Web.HttpContext.Current.Request.Cookies["UserId"] == null ? "0" : System.Web.HttpContext.Current.Request.Cookies["UserId"].Value).ToLong();
            if (userId > 0)
            {
                string cookieValue = System.Web.HttpContext.Current.Request.Cookies["Password"] == null ? "" : System.Web.HttpContext.Current.Request.Cookies["Password"].Value;
                string password = DecodePasswordCookie(cookieValue);
                if (!string.IsNullOrEmpty(password))
                {
                    GWOAEntities db = BLLFactory.BF.SysUserBLL.Context;
                    // The decoded cookie text must equal the stored Password exactly. After
                    // ChangePassword, an older cookie no longer matches and AutoLogin returns
                    // false.
                    SysUser user = db.SysUsers.FirstOrDefault(o => o.Id == userId && o.Password == password);
                    if (user != null)
                    {
                        SetLoginSession(user);
                        result = true;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Reverses the MachineKey protection applied in Login. Empty input, a null result, or a
        /// decode exception from an altered cookie all give null, which AutoLogin treats as no
        /// password.
        /// </summary>
        private static string DecodePasswordCookie(string pValue)
        {
            if (string.IsNullOrEmpty(pValue)) return null;
            try
            {
                byte[] data = MachineKey.Decode(pValue, MachineKeyProtection.All);
                return data == null ? null : Encoding.UTF8.GetString(data);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 设置登录的Session信息
        /// </summary>
        /// <param name="user"></param>
        public static void SetLoginSession(SysUser user)
        {
            // RoleType and DeptId are reset so values left by a previous user are recomputed;
            // CurrentDeptId fills DeptId again on its next read.
            System.Web.HttpContext.Current.Session["UserId"] = user.Id;
            System.Web.HttpContext.Current.Session["RoleType"] = null;
            System.Web.HttpContext.Current.Session["DeptId"] = null;
            // A fresh GUID per login is kept in the session and passed to UpdateUserLoginGuid.
            // Once the user record carries a newer GUID from a later login, ValidateUserLoginGuid
            // fails for sessions holding the older one.
            Guid loginGuid = Guid.NewGuid();
            System.Web.HttpContext.Current.Session["LoginGuid"] = loginGuid.ToString();
            // The passed object is updated too, so a caller still holding it sees the new GUID.
            user.LoginGuid = loginGuid;
            BLLFactory.BF.SysUserBLL.UpdateUserLoginGuid(user.Id, loginGuid);
        }

        /// <summary>
        /// 验证当前用户的登录标识是否一致
        /// </summary>
        /// <returns></returns>
        public static bool ValidateUserLoginGuid()
        {
            // Returns false when no user resolves or the session has no LoginGuid, as after
            // LogOut.
            SysUser user = GetCurrentUser();
            if (user == null) return false;
            object sessionGuid = System.Web.HttpContext.Current.Session["LoginGuid"];
            if (sessionGuid == null) return false;
            return user.LoginGuid.ToString() == sessionGuid.ToString();
        }

        /// <summary>
        /// 设置定时删除离线用户的时间间隔
        /// </summary>
        /// <param name="pInterval"></param>
        public static void SetDeleteOfflineUserTimer(double pInterval)
        {
            // Interval is in milliseconds and must be positive. The handler is attached on every
            // call, so calling this twice runs DeleteOfflineUser twice per tick; the timer repeats
            // until stopped.
            DeleteOfflineUserTimer.Interval = pInterval;
            DeleteOfflineUserTimer.Start();
            DeleteOfflineUserTimer.Elapsed += DeleteOfflineUserTimer_Elapsed;
        }
        /// <summary>
        /// The timer is shared by the whole application, not created per request. Its Elapsed
        /// handler runs on a thread-pool thread with no HttpContext.Current.
        /// </summary>
        public static System.Timers.Timer DeleteOfflineUserTimer = new Timer();

        public static void DeleteOfflineUserTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            BLLFactory.BF.SysUserBLL.DeleteOfflineUser();
        }

        /// <summary>
        /// 根据部门和用户获取所有用户ID
        /// </summary>
        /// <param name="pDeptIds"></param>
        /// <param name="pUserIds"></param>
        /// <returns></returns>
        public static long[] GetUserIdsFromDeptIdsAndUserIds(long[] pDeptIds, long[] pUserIds)
        {
            List<long> userIds = new List<long>();
            // Null arrays are skipped. Distinct removes ids given directly that also come from a
            // department; for example, users [5] plus department 2 holding 5 and 7 give [5, 7].
            if (pUserIds != null) userIds.AddRange(pUserIds.ToList());
            if (pDeptIds != null)
            {
                foreach (long deptId in pDeptIds)
                {
                    userIds.AddRange(GetUserIdsByDeptId(deptId));
                }
            }
            return userIds.Distinct().ToArray();
        }

        /// <summary>
        /// 获取部门及其下级部门的所有用户ID
        /// </summary>
        /// <param name="pDeptId"></param>
        /// <returns></returns>
        public static List<long> GetUserIdsByDeptId(long pDeptId)
        {
            List<long> userIds = new List<long>();
            // Direct members are added first, then each child department is searched recursively.
            // The ParentId chain in the cached list must be acyclic, or the recursion never ends.
            // Example: department 1 with user 3 and child department 4 with user 8 gives [3, 8].
            userIds.AddRange(CacheHelper.SysUserList.Where(o => o.DepartmentId == pDeptId).Select(p => p.Id).ToList());
            foreach (SysDepartment dept in CacheHelper.SysDepartmentList.Where(o => o.ParentId == pDeptId))
            {
                userIds.AddRange(GetUserIdsByDeptId(dept.Id));
            }
            return userIds;
        }

        /// <summary>
        /// 当前用户是否有菜单权限
        /// </summary>
        /// <param name="pMenuId"></param>
        /// <returns></returns>
        public static bool HasPermission(string pMenuId)
        {
            // GetCurrentUserId is evaluated for each cached row, so the session is read
            // repeatedly. Any row matching both the user and the menu id grants access.
            return CacheHelper.SysUserInMenuList.Count(o => o.UserId == GetCurrentUserId() && o.MenuId == pMenuId) != 0;
        }

        /// <summary>
        /// 当前用户是否属于某部门
        /// </summary>
        /// <param name="pDeptId"></param>
        /// <returns></returns>
        public static bool UserInDepartment(long pDeptId)
        {
            // Includes membership in sub-departments, since GetUserIdsByDeptId walks the
            // department tree.
            return GetUserIdsByDeptId(pDeptId).Contains(GetCurrentUserId());
        }

        public static string LoginType
        {
            get
            {
                // A value already in the session wins over the cookie. The result taken from the
                // cookie is not written back to the session.
                if (System.Web.HttpContext.Current.Session["LoginType"] != null)
                {
                    return System.Web.HttpContext.Current.Session["LoginType"].ToString();
                }
                string loginType = "default";
                if (System.Web.HttpContext.Current.Request.Cookies["LoginType"] == null || System.Web.HttpContext.Current.Request.Cookies["LoginType"].Value == null)
                {
                    loginType = "default";
                }
                else
                {
                    // Matching ignores case, so a cookie of "ALARM" yields "alarm". Any other
                    // value falls back to "default".
                    switch (System.Web.HttpContext.Current.Request.Cookies["LoginType"].Value.ToLower())
                    {
                        case "alarm":
                            loginType = "alarm";
                            break;
                        case "case":
                            loginType = "case";
                            break;
                        default:
                            loginType = "default";
                            break;
                    }
                }
                return loginType;
            }
        }

        public static SysUser GetUserById(long? id)
        {
            // Searches the cached user list. A null id matches no user and returns null.
            return CacheHelper.SysUserList.FirstOrDefault(o => o.Id == id);
        }

        public static string GetUserNameById(long? id)
        {
            SysUser user = GetUserById(id);
            // Unknown ids give an empty name rather than null.
            if (user != null) return user.FullName;
            return "";
        }

        public static long? CurrentDeptId
        {
            get
            {
                // Filled once per session from the current user's record and reset by
                // SetLoginSession and LogOut. Needs a logged-in user, since GetCurrentUser returns
                // null for id 0.
                if (System.Web.HttpContext.Current.Session["DeptId"] == null)
                {
                    System.Web.HttpContext.Current.Session["DeptId"] = GetCurrentUser().DepartmentId;
                }
                return (long?)System.Web.HttpContext.Current.Session["DeptId"];
            }
        }

        public static string CurrentDeptName
        {
            get
            {
                // A null department id is passed to GetDepartmentName as 0.
                return DepartmentHelper.GetDepartmentName(CurrentDeptId ?? 0);
            }
        }
    }
}
