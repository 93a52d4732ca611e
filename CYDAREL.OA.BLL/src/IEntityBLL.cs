/*
 * Common contract for BLL classes over auto-increment entities: query, fetch by long Id, add,
 * save, delete and validate.
 */
using System.Linq;
using CYDAREL.Basic;

namespace CYDAREL.OA.BLL
{
    /// <summary>
    /// 自动增长实体类的BLL层
    /// </summary>
    interface IEntityBLL<T>
    {
        IQueryable<T> GetAll();

        Result<T> Get(long pId);

        ValidatorResult Add(T pEntity);

        ValidatorResult Save(T pEntity);

        Result Delete(long pId);

        ValidatorResult Validate(T pEntity);
    }
}
