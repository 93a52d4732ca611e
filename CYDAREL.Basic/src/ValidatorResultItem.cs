/*
 * One field's validation outcome; ValidatorResult keeps only items whose Successful is false.
 */
using System;

namespace CYDAREL.Basic
{
    /// <summary>
    /// 一个字段的验证结果
    /// </summary>
    [Serializable]
    public class ValidatorResultItem
    {
        public string FieldName { set; get; }
        public string Message { set; get; }
        public bool Successful { set; get; }
    }
}
