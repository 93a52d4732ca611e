/*
 * Gives every BLL its own GWOAEntities context, created with the instance, and lets one BLL borrow
 * another's through SetParentContext. Once a parent is set, Context resolves up the chain of
 * parents and SaveContext does nothing. All the work is then saved once by the outermost BLL.
 */
using CYDAREL.OA.Models;

namespace CYDAREL.OA.BLL
{
    /// <summary>
    /// 基础BLL抽象类，从该继承的BLL类必须实现一定的业务接口
    /// </summary>
    public abstract class SqlBLLBase
    {
        /// <summary>
        /// 数据上下文
        /// </summary>
        GWOAEntities _Context = new GWOAEntities();

        public GWOAEntities Context
        {
            get
            {
                if (ParentContext == null)
                    return _Context;
                else
                    return ParentContext.Context;
            }
        }

        /// <summary>
        /// 将当前的DbContext保存到当前上下文环境
        /// </summary>
        public void SaveContext()
        {
            if (ParentContext == null)
                Context.SaveChanges();
        }

        public SqlBLLBase ParentContext = null;
        /// <summary>
        /// 将上级的DbContext设置给当前的子级BLL
        /// </summary>
        /// <param name="pParentContext"></param>
        public void SetParentContext(SqlBLLBase pParentContext)
        {
            ParentContext = pParentContext;
        }
    }
}
