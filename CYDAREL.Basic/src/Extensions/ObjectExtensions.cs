/*
 * Extension methods on object turn loosely typed values into dates, numbers, booleans, enums,
 * GUIDs and strings by parsing ToString(), mapping failures to null, zero, false or an empty
 * string instead of exceptions. The nullable converters form the base layer and the non-nullable
 * ones wrap them with a fallback, while ToNullInt, ToDecimal and ToDecimalString all go through
 * ToNullDecimal. The rest builds SQL literals, property dictionaries through reflection, and a
 * dynamic OrderBy that composes a lambda expression and invokes Queryable.OrderBy or
 * OrderByDescending by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;


namespace CYDAREL.Basic.Extensions
{
    public static class ObjectExtensions
    {
        /// <summary>
        /// Gives a relative age for recent times and a plain date for older ones, measured against
        /// the clock at call time; text that fails to parse leaves dt at MinValue and, like
        /// anything before 1950, returns an empty string.
        /// </summary>
        public static String ToShortDate(this object o)
        {
            if (o == null) return "";
            var dt = DateTime.MinValue;
            DateTime.TryParse(o.ToString(), out dt);
            if (dt < new DateTime(1950, 1, 1)) return "";
            var ti = DateTime.Now - dt;
            // Checks go from oldest to newest: a time 3 h 20 min ago fails the month and day
            // checks, passes dt.AddHours(1) < now, and gives ti.Hours 3 with the hours suffix;
            // anything under a minute old, or in the future, falls through to the one-minute text.
            if (dt.AddMonths(1) < DateTime.Now) return dt.ToString("yyyy-MM-dd");
            if (dt.AddDays(1) < DateTime.Now) return $"{ti.Days}天前";
            if (dt.AddHours(1) < DateTime.Now) return ti.Hours + "小时前";
            if (dt.AddMinutes(1) < DateTime.Now) return ti.Minutes + "分钟前";
            return "1分钟前";
        }

        public static String ToDate(this object o)
        {
            if (o == null) return "";
            var dt = DateTime.MinValue;
            DateTime.TryParse(o.ToString(), out dt);
            // A year below 1950 also catches the MinValue left by a failed parse.
            if (dt.Year < 1950) return "";
            return dt.ToString("yyyy-MM-dd");
        }

        public static String ToDateTimeMM(this object o)
        {
            if (o == null) return "";
            var dt = DateTime.MinValue;
            DateTime.TryParse(o.ToString(), out dt);
            if (dt.Year < 1950) return "";
            return dt.ToString("yyyy-MM-dd HH:mm");
        }

        public static String ToDateTimeMMUTC(this object o)
        {
            if (o == null) return "";
            var dt = DateTime.MinValue;
            DateTime.TryParse(o.ToString(), out dt);
            // Conversion happens before the year check, so the 1950 cut-off applies to the UTC
            // value; ToUniversalTime treats a parsed time of unspecified kind as local.
            dt = dt.ToUniversalTime();
            if (dt.Year < 1950) return "";
            return dt.ToString("yyyy-MM-dd HH:mm UTC");
        }

        public static String ToDateTimeString(this object o)
        {
            if (o == null) return "";
            var dt = DateTime.MinValue;
            DateTime.TryParse(o.ToString(), out dt);
            if (dt.Year < 1950) return "";
            return dt.ToString("yyyy/MM/dd HH:mm:ss");
        }

        public static String ToUTCDateTimeString(this object o)
        {
            if (o == null) return "";
            var dt = DateTime.MinValue;
            DateTime.TryParse(o.ToString(), out dt);
            // Here the cut-off applies to the parsed value and conversion follows; T and Z in the
            // format are not specifiers and are copied as literal characters.
            if (dt.Year < 1950) return "";
            return dt.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ssZ");
        }


        public static bool ToBoolean(this object o)
        {
            if (o == null) return false;
            var r = false;
            // Only text that bool.TryParse accepts, such as "true" or "False", gives true; "1" or
            // "yes" stay false.
            bool.TryParse(o.ToString(), out r);
            return r;
        }

        public static String ToSelectString(this object o, string trueText, string falseText = "")
        {
            // A null o is fine here because ToBoolean is an extension method that checks for null
            // itself.
            var r = o.ToBoolean();
            if (r) return trueText;
            return falseText;
        }


        /// <summary>
        /// 转枚举失败返回null
        /// </summary>
        public static T? ToEnum<T>(this object o) where T : struct
        {
            if (o == null) return null;
            T? pType = null;
            try
            {
                // Enum.Parse is case-sensitive and accepts both member names and numeric text, so
                // a number with no matching member still converts; any exception leaves pType
                // null.
                pType = (T) Enum.Parse(typeof(T), o.ToString());
            }
            catch
            {
            }

            return pType;
        }

        /// <summary>
        /// 传入null返回null，转Long失败返回0
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static long? ToNullLong(this object s)
        {
            if (s == null) return null;
            var r = (long) 0;
            // Only whole numbers parse, so "12.5" returns 0 rather than null, whereas ToNullInt
            // gives 12 for the same input.
            if (Int64.TryParse(s.ToString(), out r))
            {
                return r;
            }

            return 0;
        }

        /// <summary>
        /// 转INT失败返回null
        /// </summary>
        public static int? ToNullInt(this object s)
        {
            // Parsing as decimal first lets fractional text through and makes the range check
            // possible before the cast.
            var r = ToNullDecimal(s);
            if (r == null || r < int.MinValue || r > int.MaxValue) return null;

            // The decimal-to-int cast truncates toward zero, so "-7.9" gives -7.
            return (int) r.Value;
        }

        /// <summary>
        /// 转GUID失败返回null
        /// </summary>
        public static Guid? ToNullGuid(this object s)
        {
            if (s == null) return null;
            var r = new Guid();
            if (Guid.TryParse(s.ToString(), out r))
            {
                return r;
            }

            return null;
        }

        /// <summary>
        /// 传入null或空返回null，转double失败返回0
        /// </summary>
        public static double? ToNullDouble(this object s)
        {
            if (s == null) return null;
            // Empty text gives null, but non-numeric text such as "abc" gives 0, unlike
            // ToNullDecimal, which returns null.
            if (String.IsNullOrEmpty(s.ToString())) return null;
            var r = (double) 0;
            if (double.TryParse(s.ToString(), out r))
            {
                return r;
            }

            return 0;
        }

        /// <summary>
        /// 转DateTime失败返回null
        /// </summary>
        public static DateTime? ToNullDateTime(this object s)
        {
            if (s == null) return null;
            if (String.IsNullOrEmpty(s.ToString())) return null;

            var r = DateTime.Now;
            if (DateTime.TryParse(s.ToString(), out r))
            {
                return r;
            }

            return null;
        }


        /// <summary>
        /// 转long失败返回 0
        /// </summary>
        public static long ToLong(this object o)
        {
            // Null input and unparseable input both end as 0 here, since ToNullLong already maps a
            // parse failure to 0.
            return o.ToNullLong() ?? 0;
        }

        /// <summary>
        /// 转INT失败返回 0
        /// </summary>
        public static int ToInt(this object o)
        {
            return o.ToNullInt() ?? 0;
        }

        /// <summary>
        /// 转double失败返回 0
        /// </summary>
        public static double ToDouble(this object o)
        {
            return o.ToNullDouble() ?? 0;
        }

        /// <summary>
        /// 转decimal失败返回 0
        /// </summary>
        public static decimal ToDecimal(this object o)
        {
            // Null, empty and unparseable input all give 0 through the null from ToNullDecimal.
            return o.ToNullDecimal() ?? 0;
        }

        /// <summary>
        /// 转decimal失败返回 null
        /// </summary>
        public static decimal? ToNullDecimal(this object s)
        {
            if (s == null) return null;
            if (String.IsNullOrEmpty(s.ToString())) return null;

            decimal? d = null;
            try
            {
                // decimal.Parse uses the current culture, so the accepted decimal and group
                // separators follow the thread's culture settings.
                d = decimal.Parse(s.ToString());
            }
            catch
            {
            }

            return d;
        }

        /// <summary>
        /// 转DateTime失败返回 DateTime.MinValue
        /// </summary>
        public static DateTime ToDateTime(this object o)
        {
            // Null and unparseable input give DateTime.MinValue, which the formatting methods
            // above turn into an empty string because its year is before 1950.
            return o.ToNullDateTime() ?? DateTime.MinValue;
        }

        /// <summary>
        /// 转传入格式字符串，无法转为DateTime返回null
        /// </summary>
        /// <param name="o"></param>
        /// <param name="format">如"yyyy-MM-dd"</param>
        /// <returns></returns>
        public static DateTime? ToDateTime(this object o, string format)
        {
            DateTime? d = null;
            try
            {
                // Interpolation turns null into an empty string, which ParseExact rejects, so null
                // input yields null; a null provider means the current culture, and the text must
                // match the format exactly, so "5/1" fails against "yyyy-MM-dd".
                d = DateTime.ParseExact($"{o}", format, null);
            }
            catch
            {
                // ignored
            }

            return d;
        }

        /// <summary>
        /// 物件转字符串。参数：预设值当有异常则转预设值。
        /// </summary>
        /// <param name="o"></param>
        /// <param name="pDefaultString">预设值，正常是空且做非空检查后传参，用以防系统出错，资料错误用。</param>
        public static string ToNullString(this object o, string pDefaultString)
        {
            // Whitespace-only text is not empty here and is returned as is.
            if (o == null || string.IsNullOrEmpty(o.ToString())) return pDefaultString;
            return o.ToString();
        }

        public static string ToString(this object o, int pLength, char pChar)
        {
            var r = o.ToString();
            if (r.Length < pLength)
            {
                // Pads on the left only and never truncates: 7 with length 3 and '0' gives "007",
                // while "12345" stays unchanged.
                r = new string(pChar, pLength - r.Length) + r;
            }

            return r;
        }

        public static string ToDecimalString(this object o, int dCount = 2)
        {
            // Null or unparseable input leaves d null, and interpolating a null decimal? gives an
            // empty string whatever dCount is.
            var d = o.ToNullDecimal();
            var s = $"{d}";
            // Only 0 to 4 are handled; any other dCount keeps the default rendering of d without
            // rounding. The # placeholders drop trailing zeros, so with dCount 2 the value 3.456
            // gives "3.46" and 3.10 gives "3.1".
            switch (dCount)
            {
                case 2:
                    s = $"{d:0.##}";
                    break;
                case 1:
                    s = $"{d:0.#}";
                    break;
                case 3:
                    s = $"{d:0.###}";
                    break;
                case 4:
                    s = $"{d:0.####}";
                    break;
                case 0:
                    s = $"{d:0}";
                    break;
            }

            return s;
        }


        public static string ToDBValueString(this object o)
        {
            if (o == null) return "NULL";
            // Embedded single quotes are doubled before wrapping, so it's becomes 'it''s'; null
            // becomes an unquoted NULL, and numbers are quoted too, so 5 gives '5'.
            return $"'{$"{o}".Replace("'", "''")}'";
        }

        /// <summary>
        /// 将物件转为dictionary
        /// Sample：
        ///   var x = new { a = "1" };
        ///   var d = x.ConvertToDictionary();
        /// </summary>
        public static Dictionary<string, object?> ConvertToDictionary(this object o)
        {
            Dictionary<string, object?> dict = new Dictionary<string, object?>();
            // Reflects over the runtime type, so an object passed as a base type still yields all
            // public properties of its actual type.
            foreach (var propertyInfo in o.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                var m = propertyInfo.GetGetMethod();
                if (m != null && m.IsPublic)
                {
                    // Each getter is invoked with no arguments at this moment, and an exception
                    // thrown by a getter reaches the caller wrapped in a
                    // TargetInvocationException.
                    dict.Add(propertyInfo.Name, m?.Invoke(o, new object[0]));
                }
            }

            return dict;
        }

        /// <summary>
        /// 类似ordered的方法，但可以动态依属性名排序
        /// 相较于 EFCore.BulkExtensions 的方法，可以处理IQueryable
        /// https://stackoverflow.com/questions/54268208/dynamic-orderby-and-thenby-in-linq
        /// https://stackoverflow.com/questions/31955378/how-is-it-one-can-call-orderby-using-reflection-in-c-sharp
        ///
        /// Sample ：Products.OrderBy<Products>("UnitPrice desc");
        /// Sample：postList.OrderBy<Post>("Title ASC")
        /// </summary>
        /// <param name="query"></param>
        /// <param name="propertyName"></param>
        /// <typeparam name="TSource"></typeparam>
        /// <returns></returns>
        public static IOrderedQueryable<TSource> OrderBy<TSource>(this IQueryable<TSource> query, string propertyName)
        {
            string sort = "OrderBy";
            // Any text containing " desc" in any letter case selects descending; "Title ASC",
            // plain "Title" or any other suffix sorts ascending.
            if (propertyName.ToLower().Contains(" desc"))
            {
                sort = "OrderByDescending";
            }


            if (propertyName.Contains(" "))
            {
                // Only the text before the first space is used as the property name, so "UnitPrice
                // desc" becomes "UnitPrice".
                propertyName = propertyName.Split(' ')[0];
            }


            var entityType = typeof(TSource);


            // The property type from this lookup becomes the key type argument of the generic sort
            // method.
            var propertyInfo = entityType.GetProperty(propertyName,
                BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance);
            //// create x => x.SomeProperty
            ParameterExpression arg = Expression.Parameter(entityType, "x");
            // Expression.Property builds an x.Property access node that a query provider can
            // translate, rather than a compiled delegate.
            Expression property = Expression.Property(arg, propertyName);
            var selector = Expression.Lambda(property, new ParameterExpression[] {arg});

            //// get Queryable.OrderBy method for chosen property type
            var queryableType = typeof(System.Linq.Queryable);
            // Of the Queryable methods with this name, only the overload taking a source and a key
            // selector has two parameters; the one with an IComparer has three, so Single finds
            // exactly one.
            var method = queryableType
                .GetMethods()
                .Where(m => m.Name == sort && m.IsGenericMethodDefinition).Where(m =>
                    m.GetParameters().ToList().Count == 2 )
                .Single();
            // The two type arguments are TSource and TKey, matching Queryable.OrderBy<TSource,
            // TKey>.
            var genericMethod = method
                .MakeGenericMethod(entityType, propertyInfo.PropertyType);
            //调用的immeditae 真正的启动
            var ret = genericMethod.Invoke(genericMethod, new object[] {query, selector});
            // The method is static, so the first argument to Invoke is ignored; the call only adds
            // the ordering to the expression tree, and sorting runs when the query is enumerated.
            return (IOrderedQueryable<TSource>) ret;
        }
    }
}
