/*
 * Checks posted form values against validation rules looked up by name in
 * CacheHelper.ValidatorEntityList. ValidatorForm walks each configured field of a rule set, and
 * ValidatorField tests one submitted value for required, regular expression, length, numeric range
 * or date format. The per-field items are gathered into a ValidatorResult. GetHTMLResult and
 * GetJSONResult run the same check and render the result either as messages separated by <br/> or
 * as JSON. Form keys without a configured field are not checked.
 */
using CYDAREL.Basic;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Specialized;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using CYDAREL.OA.Library.Helpers.Cache;
using CYDAREL.Basic.Extensions;

namespace CYDAREL.OA.Library.Helpers
{
    public class ValidatorHelper
    {
        private static List<ValidatorEntity> GetValidatorEntityList()
        {
            return CacheHelper.ValidatorEntityList;
        }

        public static ValidatorEntity GetValidatorEntity(string pName)
        {
            // Returns the first entity whose Name matches exactly, or null, which ValidatorForm
            // treats as nothing to check.
            return GetValidatorEntityList().FirstOrDefault(o => o.Name == pName);
        }

        /// <summary>
        /// 验证提交的表单，根据验证实体信息名称
        /// </summary>
        /// <param name="pForm">被验证的表单数据</param>
        /// <param name="pEntityName">验证实体名称</param>
        /// <returns></returns>
        public static ValidatorResult ValidatorForm(NameValueCollection pForm, string pEntityName)
        {
            return ValidatorForm(pForm, GetValidatorEntity(pEntityName));
        }

        /// <summary>
        /// 验证提交的表单，根据验证实体
        /// </summary>
        /// <param name="pForm">被验证的表单数据</param>
        /// <param name="pEntity">验证实体</param>
        /// <returns></returns>
        public static ValidatorResult ValidatorForm(NameValueCollection pForm, ValidatorEntity pEntity)
        {
            var result = new ValidatorResult();
            //只会验证配置存在的项目，如果此实体没有配置返回真
            if (pEntity == null)
            {
                result.Successful = true;
                result.Message = "暂时没有配置验证信息";
                return result;
            }
            // Starts as success. The outcome of every configured field is passed to InsertItem in
            // the order the fields are declared.
            result.Successful = true;
            if (pEntity.Fields != null)
            {
                foreach (var item in pEntity.Fields)
                {
                    // A field missing from the form reads as null, and ValidatorField handles it
                    // as empty.
                    result.InsertItem(ValidatorField(item, pForm[item.FieldName]));
                }
            }
            return result;
        }

        /// <summary>
        /// 验证某个字段
        /// </summary>
        /// <param name="item"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private static ValidatorResultItem ValidatorField(ValidatorField item, string value)
        {
            // The item starts as success, and each failing check returns at once, so only the
            // first problem of a field is reported.
            var result = new ValidatorResultItem() { Successful = true, Message = "验证成功", FieldName = item.FieldName };
            //判断是否可以为空
            if (string.IsNullOrEmpty(value))
            {
                // An empty value that is not Required passes without any format, length or type
                // check.
                if (item.Required == true)
                {
                    result.Successful = false;
                    result.Message = string.Format("必须填写{0}信息", item.Description);
                    return result;
                }
            }
            else
            {
                //验证正则表达式
                if (!string.IsNullOrEmpty(item.RegularExpression))
                {
                    // IsMatch looks for the pattern anywhere in the value, so a pattern such as \d
                    // accepts "a1". The configured expression needs ^ and $ to require a
                    // whole-value match, and a new Regex is built on every call.
                    Regex regularExpression = new Regex(item.RegularExpression);
                    if (!regularExpression.IsMatch(value))
                    {
                        result.Successful = false;
                        result.Message = string.Format("{0}格式不符合要求", item.Description);
                        return result;
                    }
                }

                //根据字段类型验证
                switch (item.FieldType)
                {
                    case "String":
                        // A MinLength or MaxLength of 0 or less disables that bound. With
                        // MinLength 6, "abc" fails with the minimum length message.
                        if (item.MinLength > 0 && value.Length < item.MinLength)
                        {
                            result.Successful = false;
                            result.Message = string.Format("{0}长度不能小于{1}", item.Description, item.MinLength);
                            return result;
                        }
                        if (item.MaxLength > 0 && value.Length > item.MaxLength)
                        {
                            result.Successful = false;
                            result.Message = string.Format("{0}长度不能大于{1}", item.Description, item.MaxLength);
                            return result;
                        }
                        break;
                    case "Number":
                        //验证是数字类型
                        //验证范围
                        if (string.IsNullOrEmpty(value)) break;
                        try
                        {
                            // decimal.Parse uses the current culture. Text it rejects or that
                            // overflows decimal lands in the catch and is reported as not a
                            // number.
                            decimal d = decimal.Parse(value);
                            // A Required number equal to 0 counts as not filled, so "0" or "0.00"
                            // fails even though the text is not empty.
                            if (d == 0 && item.Required == true)
                            {
                                result.Successful = false;
                                result.Message = string.Format("{0}不能为空", item.Description);
                                return result;
                            }
                            // With MinValue 1 and MaxValue 100, "0.5" fails the lower bound and
                            // "150" fails the upper bound. A null bound is not checked.
                            if (item.MinValue != null && d < item.MinValue)
                            {
                                result.Successful = false;
                                result.Message = string.Format("{0}不能小于{1}", item.Description, item.MinValue);
                                return result;
                            }
                            if (item.MaxValue != null && d > item.MaxValue)
                            {
                                result.Successful = false;
                                result.Message = string.Format("{0}不能大于{1}", item.Description, item.MaxValue);
                                return result;
                            }
                        }
                        catch
                        {
                            result.Successful = false;
                            result.Message = string.Format("填写的{0}不是数字", item.Description);
                            return result;
                        }
                        break;
                    case "DateTime":
                        //验证日期类型
                        try
                        {
                            // Only parseability under the current culture is checked. The parsed
                            // date is not compared with any range.
                            DateTime.Parse(value);
                        }
                        catch
                        {
                            result.Successful = false;
                            result.Message = string.Format("填写的{0}不是时间", item.Description);
                            return result;
                        }
                        break;
                    // Unknown field types get only the required and regular expression checks.
                    default:
                        break;
                }
            }
            return result;
        }

        public static string GetHTMLResult(NameValueCollection pForm, string pEntityName)
        {
            var result = ValidatorForm(pForm, pEntityName);
            return GetHTMLResult(result);
        }

        public static string GetHTMLResult(ValidatorResult result)
        {
            var message = "";
            // Every item's message is appended, each followed by <br/>, including "验证成功" for
            // fields that passed.
            foreach (var item in result.Items)
            {
                message += item.Message + "<br/>";
            }
            return message;
        }

        public static string GetJSONResult(NameValueCollection pForm, string pEntityName)
        {
            var result = ValidatorForm(pForm, pEntityName);
            return GetJSONResult(result);
        }

        public static string GetJSONResult(ValidatorResult result)
        {
            // JavaScriptSerializer writes the public properties of the result, including its list
            // of items.
            JavaScriptSerializer serialize = new JavaScriptSerializer();
            return serialize.Serialize(result);
        }
    }
}
