/*
 * Describes one form's validation setup as a name plus an ordered list of field rules, each with a
 * type, a required flag, length and value bounds, and a pattern.
 */
using System;
using System.Collections.Generic;

namespace CYDAREL.Basic
{
    /// <summary>
    /// 验证实体：一个表单的验证配置（SysValidatorEntity + SysValidatorConfig）
    /// </summary>
    [Serializable]
    public class ValidatorEntity
    {
        private readonly List<ValidatorField> _fields = new List<ValidatorField>();

        public string Name { set; get; }

        /// <summary>
        /// A read-only view of the list; InsertField is the only way to add, and it keeps insertion
        /// order and allows duplicate field names.
        /// </summary>
        public IEnumerable<ValidatorField> Fields
        {
            get { return _fields; }
        }

        public void InsertField(ValidatorField field)
        {
            _fields.Add(field);
        }
    }

    /// <summary>
    /// 验证字段：FieldType 为 String、Number 或 DateTime
    /// </summary>
    [Serializable]
    public class ValidatorField
    {
        public string FieldName { set; get; }
        public string Description { set; get; }
        public string FieldType { set; get; }
        public bool? Required { set; get; }
        public int? MinLength { set; get; }
        public int? MaxLength { set; get; }
        public long? MinValue { set; get; }
        public long? MaxValue { set; get; }
        public string RegularExpression { set; get; }
    }
}
