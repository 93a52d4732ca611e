/*
 * Guards admin controller actions before they run. It first checks product registration. Then, for
 * any action whose name does not contain "Login", it requires a signed-in user, and while the
 * system is stopped it lets through only users holding permission 990002. URLs listed in the
 * cached menu are open only to users linked to that menu. Each failed check replaces the action's
 * result with a message page or a login redirect page built by the base controller's RedirectUrl
 * helpers.
 */
using System;
using System.Linq;
using System.Web.Mvc;
using CYDAREL.Basic.Helpers;
using CYDAREL.OA.Library.Helpers;
using CYDAREL.OA.Models;

namespace CYDAREL.OA.Library
{
    public abstract class AdminControllerBase : ControllerBase
    {
        /// <summary>
        /// Subclasses override this to put an area prefix on the URL used for the menu permission
        /// lookup; the empty default means no prefix.
        /// </summary>
        public virtual string GetAreaName()
        {
            return "";
        }

        protected override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            // An unregistered install gets a message page showing the machine code reported by
            // PCHelper.
            if (!PCHelper.IsRegisterd)
            {
                filterContext.Result = ShowMessage(string.Format("程序未被注册<br/>您的机器码为：{0} 请联系管理员购买序列号。", PCHelper.GetComputerCode()));
                base.OnActionExecuting(filterContext);
            }

            string action = filterContext.ActionDescriptor.ActionName;
            string controller = filterContext.ActionDescriptor.ControllerDescriptor.ControllerName;
            long userId = UserHelper.GetCurrentUserId();

            //不是登录页面
            if (!action.Contains("Login"))
            {
                //未登录
                if (userId == 0)
                {
                    // Target _parent lacks "self", so RedirectUrl emits the Go2UrlParent script
                    // and a page shown inside a frame sends its parent to the login page.
                    filterContext.Result = RedirectUrl(MessageConstants.NEED_LOGIN, "/Main/Login", RedirectType.url, "_parent");
                    base.OnActionExecuting(filterContext);
                }
                else
                {
                    //机房系统关闭且不能管理系统的用户不能进入系统
                    if (!SettingHelper.IsRunning)
                    {
                        if (!UserHelper.HasPermission("990002"))
                        {
                            filterContext.Result = ShowMessage(MessageConstants.SYSTEM_STOP);
                            base.OnActionExecuting(filterContext);
                        }
                    }

                    // Example: controller User, action Edit and area Admin give /Admin/User/Edit.
                    // The NavigateUrl matches below use exact, case-sensitive string equality, so
                    // stored menu URLs must use this same form and casing. URLs absent from
                    // SysMenuList are not restricted here.
                    string navigateUrl = string.Format("/{0}/{1}", controller, action);
                    if (!string.IsNullOrEmpty(GetAreaName()))
                        navigateUrl = "/" + GetAreaName() + navigateUrl;


                    //无权限
                    //请求的页面在权限管理列表中
                    if (CacheHelper.SysMenuList.Count(o => o.NavigateUrl == navigateUrl) > 0)
                    {
                        //没有该操作相应的权限
                        if (CacheHelper.SysUserInMenuList.Count(o => o.NavigateUrl == navigateUrl && o.UserId == userId) == 0)
                        {
                            filterContext.Result = ShowMessage(MessageConstants.NO_POWER);
                            base.OnActionExecuting(filterContext);
                        }
                        else
                        {
                            // The menu is looked up again only to get its Id, which
                            // UpdateUserStatus uses to record this user's latest visit.
                            SysMenu currMenu = CacheHelper.SysMenuList.FirstOrDefault(o => o.NavigateUrl == navigateUrl);
                            //更新最后访问时间
                            BF.SysUserBLL.UpdateUserStatus(userId, currMenu.Id);
                            base.OnActionExecuting(filterContext);
                            return;

                        }
                    }
                }
            }
        }
    }
}
