/*
 * Reads one element by index without failing on a null source or an index past the end, returning
 * the type's default value instead. The string overload first splits on a separator string, then
 * converts the chosen piece to T through the TypeDescriptor converter, so a conversion error also
 * yields the default value.
 */
using System;
using System.ComponentModel;
using System.Linq;


namespace CYDAREL.Basic.Extensions
{
    public static class ArrayExtensions
    {
        /// <summary>
        /// 安全获取阵列元素，若没有则是类型的初始值
        /// 支持泛型
        /// </summary>
        public static T GetSafeValue<T>(this T[] o, int index)
        {
            if (o == null) return default(T);
            return o.Count() > index ? o[index] : default(T);
        }

        /// <summary>
        /// 安全获取阵列元素，若没有则是类型的初始值
        /// 支持泛型
        /// 可能转换失败的不要用
        /// </summary>
        public static T GetSafeValue<T>(this string o, int index, string split = ",")
        {
            if (o == null) return default(T);
            // Split keeps empty entries, so "a,,b" gives three pieces and index 1 hands the
            // converter an empty string.
            var arr = o.Split(new[] { split }, StringSplitOptions.None);

            if (arr.Count() > index)
            {
                var item = arr[index];
                try
                {
                    var converter = TypeDescriptor.GetConverter(typeof(T));
                    if (converter != null)
                    {
                        return (T) converter.ConvertFromString(item);
                    }
                    else
                    {
                        return default(T);
                    }
                }
                catch (Exception)
                {
                    return default(T);
                }
            }

            return default(T);
        }
    }
}
