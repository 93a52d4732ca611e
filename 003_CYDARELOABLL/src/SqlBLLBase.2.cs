using CYDAREL.OA.Models;

namespace CYDAREL.OA.BLL
{
    /// <summary>
    /// 业务逻辑层基类
    /// </summary>
    public class SqlBLLBase
    {
        public GWOAEntities Context
        {
            get
            {
                return BLLFactory.BF.Context;
            }
        }

        public void SaveContext()
        {
            Context.SaveChanges();
        }
    }
}
