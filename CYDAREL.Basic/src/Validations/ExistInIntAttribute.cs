/*
 * Validation attribute that accepts a value only when it is one of the integers passed to the
 * constructor, reporting the ErrorMessage set on the attribute otherwise.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace CYDAREL.Basic.Validations
{
    /// <summary>
    ///  用在资料表里的字段 确认某个值是否存在所指定的资料清单
    /// PS: 有别于<see cref="ExistInStringAttribute"/> 的如下
    ///  1: 资料格式为数字阵列/INT 阵列 
    /// </summary>
    public class ExistInIntAttribute : ValidationAttribute
    {
        public List<int> Items { set; get; }

        public ExistInIntAttribute(int[] items)
        {
            Items = items.ToList();
        }

        public string GetErrorMessage()
        {
            return ErrorMessage;
        }

        /// <summary>
        /// A null value passes; any other value is unboxed to int, so the property it guards must
        /// be int or int?.
        /// </summary>
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            //跳过null
            if (value != null)
            {
                //把输入的资料转int
                var input = (int)value;
                //规则：输入的值在 传入的阵列中存在。= 1：存在 是 -1：不存在 否
                if (!Items.Contains(input))
                {
                    return new ValidationResult(GetErrorMessage());
                }
            }

            return ValidationResult.Success;
        }
    }
}
