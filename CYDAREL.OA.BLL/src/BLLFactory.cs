/*
 * Gives callers one shared entry point, BF, for the entity context and the business-logic objects
 * for users, menus, roles, logs, settings, mail, news, departments, messages and site content. The
 * factory is created once, on the first read of BF, and is then reused. It holds no other state:
 * every property getter builds a fresh object on each read. A caller that needs the same object
 * across several steps must keep the returned reference in a variable rather than read the
 * property again.
 */
using CYDAREL.OA.Models;
using System.Data.Objects;
using CYDAREL.Basic.Helpers;

namespace CYDAREL.OA.BLL
{
    public class BLLFactory
    {
        /// <summary>
        /// Null until BF is first read; after that it holds the one factory that BF hands out.
        /// </summary>
        private static BLLFactory _BF;
        public static BLLFactory BF
        {
            get
            {
                // Lazy creation: the first read builds the factory, and every later read returns
                // that same instance, since nothing resets _BF.
                if (_BF == null)
                    _BF = new BLLFactory();
                return _BF;
            }
        }

        public GWOAEntities Context
        {
            get
            {
                // A new GWOAEntities is built on every read. BF.Context.SysUsers followed by
                // BF.Context.SaveChanges() therefore works on two separate contexts, and the
                // second has none of the first one's changes. Read Context once and reuse the
                // variable for one unit of work.
                return new GWOAEntities();
            }
        }

        public SysUserBLL SysUserBLL
        {
            // Like the other BLL getters below, this returns a new instance on each read, so two
            // reads never share an object or any state it holds.
            get { return new SysUserBLL(); }
        }


        public SysMenuBLL SysMenuBLL
        {
            get { return new SysMenuBLL(); }
        }

        public SysRoleBLL SysRoleBLL
        {
            get { return new SysRoleBLL(); }
        }

        /// <summary>
        /// 错误日志BLL层
        /// </summary>
        public SysErrorLogBLL SysErrorLogBLL
        {
            get
            {
                return new SysErrorLogBLL();
            }
        }

        public SysMainCodeBLL SysMainCodeBLL
        {
            get
            {
                return new SysMainCodeBLL();
            }
        }

        public SysValidatorConfigBLL SysValidatorConfigBLL
        {
            get
            {
                return new SysValidatorConfigBLL();
            }
        }

        public SysValidatorEntityBLL SysValidatorEntityBLL
        {
            get
            {
                return new SysValidatorEntityBLL();
            }
        }



        public SysClassCodeBLL SysClassCodeBLL
        {
            get
            {
                return new SysClassCodeBLL();
            }
        }
        public SysTableBLL SysTableBLL
        {
            get
            {
                return new SysTableBLL();
            }
        }
        public SysTableColumnBLL SysTableColumnBLL
        {
            get
            {
                return new SysTableColumnBLL();
            }
        }

        /// <summary>
        /// 新闻BLL层
        /// </summary>
        public SysNewsBLL SysNewsBLL
        {
            get
            {
                return new SysNewsBLL();
            }
        }

        /// <summary>
        /// 部门BLL层
        /// </summary>
        public SysDepartmentBLL SysDepartmentBLL
        {
            get
            {
                return new SysDepartmentBLL();
            }
        }

        /// <summary>
        /// 站内消息BLL层
        /// </summary>
        public SysMessageBLL SysMessageBLL
        {
            get
            {
                return new SysMessageBLL();
            }
        }

        /// <summary>
        /// 邮件BLL层
        /// </summary>
        public SysMailBLL SysMailBLL
        {
            get
            {
                return new SysMailBLL();
            }
        }

        /// <summary>
        /// 邮件附件BLL层
        /// </summary>
        public SysMailFileBLL SysMailFileBLL
        {
            get
            {
                return new SysMailFileBLL();
            }
        }

        /// <summary>
        /// 邮件用户BLL层
        /// </summary>
        public SysMailUserBLL SysMailUserBLL
        {
            get
            {
                return new SysMailUserBLL();
            }
        }


        public SysSettingBLL SysSettingBLL
        {
            get
            {
                return new SysSettingBLL();
            }
        }



        /// <summary>
        /// 网站内容
        /// </summary>
        public SiteContentBLL SiteContentBLL
        {
            get
            {
                return new SiteContentBLL();
            }
        }
        /// <summary>
        /// 网站留言
        /// </summary>
        public SiteGuestbookBLL SiteGuestbookBLL
        {
            get
            {
                return new SiteGuestbookBLL();
            }
        }



        /// <summary>
        /// 网站导航菜单
        /// </summary>
        public SiteMenuBLL SiteMenuBLL
        {
            get
            {
                return new SiteMenuBLL();
            }
        }


    }
}
