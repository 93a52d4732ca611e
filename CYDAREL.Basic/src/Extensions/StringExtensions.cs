/*
 * Static, stateless string and string[] extensions for regex checks, delimited email lists,
 * trimming and padding, HTML sanitizing through Ganss.XSS, SQL literal quoting, hashing and
 * length-limited summaries. Regexes and sanitizers are built anew on each call, so no instance is
 * shared. IsEmailList builds on IsEmail, GetDBValueString on GetSafeValue and SqlFilter, and
 * ToSHAString on CryptoUtil. Methods that use the input without a null check throw on null, while
 * others map null to an empty result.
 */
using Ganss.XSS;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace CYDAREL.Basic.Extensions
{
    /// <summary>
    /// 字符串的扩展方法
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// 验证输入字符串是否是email字符串
        /// </summary>
        /// <param name="sInput"></param>
        /// <returns></returns>
        public static bool IsEmail(this string sInput)
        {
            // Needs word characters before '@' and a domain with at least one dot, so
            // "a.b@c-d.com" matches and "a@b" does not. A null input throws ArgumentNullException.
            Regex r = new Regex(@"^\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*$");
            var m = r.Match(sInput);
            return m.Success;
        }
        public static bool IsPhoneNumber(this string sInput)
        {
            // Accepts exactly eleven digits: a 1, then 3, 4, 5, 7, 8 or 9, then nine more. So
            // "13812345678" matches, but "16812345678" does not.
            Regex r = new Regex(@"^1(3|4|5|7|8|9)\d{9}$");
            var m = r.Match(sInput);
            return m.Success;
        }
        /// <summary>
        /// 验证email字符串是否有效
        /// </summary>
        /// <param name="sInput"></param>
        /// <param name="splitChar"></param>
        /// <param name="allowZero"></param>
        /// <returns></returns>
        public static Result<string> IsEmailList(this string sInput, Char splitChar = ';', bool allowZero = true)
        {
            var r = new Result<string>();
            List<string> EmailList = new List<string>();
            var emails = sInput.Split(splitChar);
            if (emails.Length == 0 || emails[0].Trim().IsNullOrEmpty()) //如果长度是0
            {
                if (!allowZero)
                {
                    return r.Return("Please fill in the email. ");
                }
            }
            foreach (string item in emails)
            {
                var email = item.Trim();
                if (email.IsNullOrEmpty())
                {

                }
                else if (email.IsEmail())
                {
                    EmailList.Add(email);
                }
                else
                {
                    // The first invalid entry stops the scan, and the message quotes that entry
                    // untrimmed.
                    return r.Return("Invalid email:" + item);
                }
            }
            r.Successful = true;
            r.Data = string.Join(splitChar.ToString(), EmailList.ToArray());
            return r;
        }

        /// <summary>
        /// 返回字符左部的子字符串
        /// </summary>
        /// <param name="s"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static string Left(this string s, int length, bool hasdot = false)
        {
            if (string.IsNullOrEmpty(s))
            {
                return "";
            }
            string result = "";
            // Cuts, and adds "...", only when s is longer than length: "abcdef".Left(3, true)
            // gives "abc..." but "abc".Left(3, true) gives "abc". A negative length throws from
            // Substring.
            if (s.Length > length)
            {
                result = s.Substring(0, length);
                if (hasdot)
                {
                    return result + "...";
                }
                return result;
            }
            return s;
        }

        /// <summary>
        /// 返回含有html标签的字符串
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static string ReplaceToHtml(this string s)
        {
            // Only carriage returns become <br/>, so "a\r\nb" turns into "a<br/>\nb". Each pair of
            // spaces becomes two &nbsp;, and the result then goes through a default HtmlSanitizer.
            var content = string.IsNullOrEmpty(s) ? "" : s.Replace("\r", "<br/>").Replace("  ", "&nbsp;&nbsp;");
            var sanitizer = new HtmlSanitizer();
            return sanitizer.Sanitize(content);
        }

        public static string SanitizeHtml(this string html)
        {
            // Each call makes a new sanitizer, so the added id attribute applies to this call
            // alone.
            var sanitizer = new HtmlSanitizer();
            sanitizer.AllowedAttributes.Add("id");
            return sanitizer.Sanitize(html);
        }


        /// <summary>
        /// 返回用于过滤特殊符号的SQL字符串
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static string SqlFilter(this string s)
        {
            // Doubles each single quote, so "O'Brien" becomes "O''Brien". A null s throws
            // NullReferenceException.
            return s.Replace("'", "''");
        }

        public static string ToSHAString(this string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return string.Empty;
            }

            // Hashes the UTF-8 bytes with SHA-1 and returns 40 uppercase hex characters.
            using (var crypto = SHA1.Create())
            {
                var dataToEncrypt = UTF8Encoding.UTF8.GetBytes(s);
                var result = crypto.ComputeHash(dataToEncrypt);
                return CryptoUtil.BinaryToHex(result);
            }
        }
        public static string ToSHA256String(this string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return string.Empty;
            }

            using (var crypto = SHA256.Create())
            {
                var dataToEncrypt = Encoding.UTF8.GetBytes(s);
                var result = crypto.ComputeHash(dataToEncrypt);
                // Unlike ToSHAString, this returns Base64: 44 characters for the 32-byte digest.
                return Convert.ToBase64String(result);
            }
        }

        /// <summary>
        /// 将分割融合的数字字符串转换成数组(eg:1,2,34,23)
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static long[] ToLongArray(this string s)
        {
            // Splits on commas only and drops every value that ToLong turns into 0. A null s
            // throws NullReferenceException.
            return s.Split(',').ToList().Select(o => o.ToLong()).Where(p => p != 0).ToArray();
        }

        /// <summary>
        /// 进行javascritp脚本转义
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static string ToFckString(this string s)
        {
            if (!string.IsNullOrEmpty(s))
            {
                // Line breaks are removed rather than escaped, so "it's\r\nok" becomes "it\'sok".
                return s.Replace("\r", "").Replace("\n", "").Replace("'", "\\'");
            }
            return "";
        }

        /// <summary>
        /// 验证字符串是否符合正则表达式
        /// </summary>
        /// <param name="str"></param>
        /// <param name="regex"></param>
        /// <returns></returns>
        public static bool IsRegex(this string str, string regex)
        {
            // A null str or pattern throws ArgumentNullException, and an invalid pattern throws
            // ArgumentException.
            var reg = new Regex(regex);
            return reg.IsMatch(str);
        }

        /// <summary>
        /// 返回指定长度的内容摘要
        /// </summary>
        /// <param name="content"></param>
        /// <param name="length"></param>
        /// <param name="StripHTML"></param>
        /// <returns></returns>
        public static string ToContentSummary(this string content, int length, bool StripHTML)
        {
            if (string.IsNullOrEmpty(content) || length == 0)
                return "";
            if (StripHTML)
            {
                //strip HTML
                Regex regEx = new Regex("<[^>]*>");
                // Tags go first, then the listed space characters, so "<b>a b</b>" with length 5
                // gives "ab".
                content = regEx.Replace(content, "");
                content = content.Replace("　", "").Replace(" ", "");
                if (content.Length <= length)
                    return content;
                return content.Substring(0, length) + "……";
            }

            //has html 
            if (content.Length <= length)
                return content;
            // The early return above compares the raw length, tags included. From here on, count
            // tracks visible characters, and removeP, removeTR and removeLI each let their marker
            // through once after the limit. With length 5, "<p>Hello world</p>" gives "Hello……".
            int MaxIndex = content.Length;
            int index = 0;
            int Convertindex = 0;
            int count = 0;
            StringBuilder stringBuilder = new StringBuilder();
            bool removeP = false;
            bool removeTR = false;
            bool removeLI = false;
            while (index < MaxIndex)
            {
                string s = content.Substring(index, 1);
                // A "<" with no ">" after it opens no tag and is taken as text.
                if (s == "<" && content.IndexOf(">", index) > index)
                {
                    // Reads up to three characters after "<", fewer for a tag this close to the end
                    // of the string.
                    string t = content.Substring(index + 1, Math.Min(3, MaxIndex - index - 1)).ToLower();
                    // An opening p tag is dropped along with its attributes. The pre test sends
                    // <pre> to the catch-all branch, which copies it.
                    if (t.IndexOf("p") == 0 && t.IndexOf("pre") != 0)
                    {
                        //开始一个段落
                        Convertindex = content.IndexOf(">", index) + 1;
                    }
                    else if (t.IndexOf("/p") == 0 && t.IndexOf("/pr") != 0)
                    {
                        //结束一个段落
                        Convertindex = content.IndexOf(">", index) + 1;
                        if (count < length)
                            stringBuilder.Append("<br/>");
                    }
                    else if (t.IndexOf("br") == 0)
                    {
                        //遇到回车
                        Convertindex = content.IndexOf(">", index) + 1;
                        // Any tag starting with br is replaced by a plain <br/> while under the
                        // limit.
                        if (count < length)
                            stringBuilder.Append("<br/>");
                    }
                    else if (t.IndexOf("img") == 0)
                    {
                        //遇到图片
                        Convertindex = content.IndexOf(">", index) + 1;
                        if (count < length)
                        {
                            stringBuilder.Append(content.Substring(index, Convertindex - index));
                            // An image counts as its tag length plus one, so "<img src=a>" (11
                            // characters) adds 12 to count.
                            count += (Convertindex - index + 1);
                        }
                    }
                    else if (t.IndexOf("li") == 0 || t.IndexOf("/li") == 0)
                    {
                        //开始列表标记（无序或有序）
                        Convertindex = content.IndexOf(">", index) + 1;
                        if (count < length)
                        {
                            stringBuilder.Append(content.Substring(index, Convertindex - index));
                        }
                        else
                        {
                            // Past the limit, only the first closing li is kept, which closes the
                            // cut list item once.
                            if (!removeLI && t.IndexOf("/li") == 0)
                            {
                                stringBuilder.Append(content.Substring(index, Convertindex - index));
                                removeLI = true;
                            }
                        }
                    }
                    else if (t.IndexOf("tr") == 0 || t.IndexOf("/tr") == 0)
                    {
                        //遇到开始、结束表格行
                        Convertindex = content.IndexOf(">", index) + 1;
                        if (count < length)
                        {
                            stringBuilder.Append(content.Substring(index, Convertindex - index));
                        }
                        else
                        {
                            // The first closing tr past the limit is kept, and it also stops the
                            // td branch below from copying.
                            if (!removeTR && t.IndexOf("/tr") == 0)
                            {
                                stringBuilder.Append(content.Substring(index, Convertindex - index));
                                removeTR = true;
                            }
                        }
                    }
                    else if (t.IndexOf("td") == 0 || t.IndexOf("/td") == 0)
                    {
                        //遇到结束、开始表格单元
                        Convertindex = content.IndexOf(">", index) + 1;
                        if (count < length)
                        {
                            stringBuilder.Append(content.Substring(index, Convertindex - index));
                        }
                        else
                        {
                            // Past the limit, cell tags are still copied until that closing tr has
                            // been written.
                            if (!removeTR)
                            {
                                stringBuilder.Append(content.Substring(index, Convertindex - index));
                            }
                        }
                    }
                    else
                    {
                        // Any other tag, such as <b> or <a>, is copied whole even past the limit,
                        // so its closing tag survives.
                        Convertindex = content.IndexOf(">", index) + 1;
                        stringBuilder.Append(content.Substring(index, Convertindex - index));
                    }
                    // Keeps the scan moving on, so the loop always ends.
                    if (Convertindex <= index) Convertindex = index + 1;
                    index = Convertindex;
                }
                else
                {
                    if (count < length)
                    {
                        stringBuilder.Append(s);
                        count += 1;
                    }
                    else
                    {
                        // The first character past the limit adds a single "……". Later characters
                        // are dropped, while tags still pass through the branches above.
                        if (!removeP)
                        {
                            stringBuilder.Append("……");
                            removeP = true;
                        }
                    }
                    index += 1;
                }
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// 使字符串的实际长度为给定值
        /// </summary>
        /// <param name="r"></param>
        /// <param name="pLength"></param>
        /// <param name="pChar"> </param>
        /// <returns></returns>
        public static string ToFixedLengthString(this string r, int pLength, char pChar)
        {
            if (string.IsNullOrEmpty(r))
            {
                return new String(pChar, pLength);
            }
            // Pads or cuts on the right: with 4 and '*', "ab" gives "ab**" and "abcdef" gives
            // "abcd". A negative pLength throws.
            if (r.Length < pLength)
            {
                r += new String(pChar, pLength - r.Length);
            }
            else if (r.Length > pLength)
            {
                r = r.Substring(0, pLength);
            }
            return r;
        }

        /// <summary>
        /// 获取字符串的编码字节数
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public static int GetRealLength(this string o)
        {
            // The result depends on Encoding.Default: UTF-8 on .NET Core and later, the ANSI code
            // page on .NET Framework. A null o throws ArgumentNullException.
            return Encoding.Default.GetByteCount(o);
        }

        /// <summary>
        /// 字符串是否为空
        /// </summary>
        public static bool IsNullOrEmpty(this string o)
        {
            return string.IsNullOrEmpty(o);
        }

        /// <summary>
        /// 获取数组里指定序号的值（不抛出异常）
        /// </summary>
        /// <param name="o"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static string GetSafeValue(this string[] o, int index)
        {
            // A negative index still throws IndexOutOfRangeException.
            if (o == null || index >= o.Length)
            {
                return null;
            }
            return o[index];
        }

        /// <summary>
        ///  获取数组里指定序号带单引号的值（不抛出异常）
        /// </summary>
        /// <param name="o"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static string GetDBValueString(this string[] o, int index)
        {
            // {"O'Hara"} gives "'O''Hara'" at index 0 and the unquoted text NULL at index 1.
            var key = GetSafeValue(o, index);
            if (key == null)
            {
                return "NULL";
            }
            return string.Format("'{0}'", key.SqlFilter());
        }
        /// <summary>
        /// 不区分大小写对比值
        /// </summary>
        /// <param name="o"></param>
        /// <param name="s"></param>
        /// <returns></returns>
        public static bool EqualIgnoreCase(this string o, string s)
        {
            // Compares using the current culture. Two nulls compare equal, while null against any
            // string does not.
            return string.Compare(o, s, true) == 0;
        }
    }
}
