using System;
using System.Data.Objects; 
namespace CYDAREL.OA.Models
{
    /// <summary>
    /// 通用枚举类型转换
    /// </summary>
    public class EnumHelper
    {
        /// <summary>
        /// 枚举名为空串时返回null
        /// </summary>
        /// <param name="pEnumName"></param>
        /// <returns></returns>
        public static Type GetEnumType(string pEnumName)
        {
            // Looks up the type in this assembly's namespace, e.g. "ImportantLevel" resolves to
            // CYDAREL.OA.Models.ImportantLevel; returns null if no such type is found.
            return Type.GetType(string.Format("{0}.{1}", typeof(EnumHelper).Namespace, pEnumName));
        }
    }
}
