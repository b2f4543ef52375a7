/*
 * Lenient conversions in which null, DBNull, unparsable text and conversion exceptions give a
 * default (0, false, an empty string, MinValue or null) instead of throwing. Strings are trimmed
 * and parsed with the invariant culture first, then with the current culture. Other IConvertible
 * values go through Convert with the invariant culture, and any other object is retried through
 * the same method as its ToString text, which always lands in the string branch. Small string
 * helpers for dates, points, encodings, key-value splitting and SQL literals sit alongside.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;

namespace WELVOLIN.Utils
{
    /// <summary>
    /// 类型转换扩展：空值、DBNull 和无法识别的文本不抛异常，而是给出默认值
    /// </summary>
    public static class Ext
    {
        /// <summary>
        /// Accepts signs, a decimal point, thousands separators and exponents, so "1,234.5" and
        /// "1e3" both parse.
        /// </summary>
        private const NumberStyles NumberStyle = NumberStyles.Number | NumberStyles.AllowExponent;

        private static bool IsNull(object o)
        {
            return o == null || o is DBNull;
        }

        private static bool TryParseDecimal(string s, out decimal d)
        {
            s = (s ?? "").Trim();
            // The invariant culture wins whenever it accepts the text. For example, "1,5" parses
            // as 15, with the comma read as a thousands separator, and the current culture never
            // gets a turn even where the comma is the decimal mark.
            return decimal.TryParse(s, NumberStyle, CultureInfo.InvariantCulture, out d)
                || decimal.TryParse(s, NumberStyle, CultureInfo.CurrentCulture, out d);
        }

        /// <summary>转为整数：数值按 Convert.ToInt32 舍入，枚举取其数值，无效值为 0</summary>
        public static int ToInt(this object o)
        {
            if (IsNull(o)) return 0;
            try
            {
                if (o is string s)
                {
                    // Plain integers are parsed exactly. Other text is parsed as a decimal and
                    // rounded by Convert.ToInt32 to even, so "2.5" gives 2 and "3.5" gives 4.
                    if (int.TryParse(s.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out int i)) return i;
                    // Text beyond the int range, such as "3000000000", makes Convert throw
                    // OverflowException, and the catch turns that into 0.
                    return TryParseDecimal(s, out decimal d) ? Convert.ToInt32(d) : 0;
                }
                if (o is IConvertible)
                {
                    // Doubles also round to even and bools give 1 or 0. A char gives its character
                    // code, so '5' becomes 53, and a DateTime throws and ends as 0.
                    return Convert.ToInt32(o, CultureInfo.InvariantCulture);
                }
                return ToInt(o.ToString());
            }
            catch
            {
                return 0;
            }
        }

        public static int ToInt32(this object o)
        {
            return ToInt(o);
        }

        /// <summary>转为金额/数量，无效值为 0</summary>
        public static decimal ToDecimal(this object o)
        {
            if (IsNull(o)) return 0m;
            try
            {
                if (o is string s)
                {
                    return TryParseDecimal(s, out decimal d) ? d : 0m;
                }
                if (o is IConvertible)
                {
                    return Convert.ToDecimal(o, CultureInfo.InvariantCulture);
                }
                return ToDecimal(o.ToString());
            }
            catch
            {
                return 0m;
            }
        }

        /// <summary>保留 digits 位小数（四舍五入）</summary>
        public static decimal ToDecimal(this decimal d, int digits)
        {
            // Halves round away from zero: 2.345 to 2 digits gives 2.35 and -2.345 gives -2.35,
            // unlike the to-even rounding in ToInt.
            return Math.Round(d, digits, MidpointRounding.AwayFromZero);
        }

        public static double ToDouble(this object o)
        {
            if (IsNull(o)) return 0d;
            try
            {
                if (o is string s)
                {
                    s = s.Trim();
                    return double.TryParse(s, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double d)
                        || double.TryParse(s, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out d) ? d : 0d;
                }
                if (o is IConvertible)
                {
                    return Convert.ToDouble(o, CultureInfo.InvariantCulture);
                }
                return ToDouble(o.ToString());
            }
            catch
            {
                return 0d;
            }
        }

        public static float ToFloat(this object o)
        {
            // Values beyond the float range become infinity rather than 0.
            return (float)ToDouble(o);
        }

        /// <summary>
        /// 转为布尔：true、"1"、"true"/"yes"/"是"（不区分大小写）和非零数值为 true，其余为 false
        /// </summary>
        public static bool ToBool(this object o)
        {
            if (IsNull(o)) return false;
            if (o is bool b) return b;
            if (o is string s)
            {
                s = s.Trim();
                if (s.Length == 0) return false;
                if (string.Equals(s, "true", StringComparison.OrdinalIgnoreCase)
                    || string.Equals(s, "yes", StringComparison.OrdinalIgnoreCase)
                    || s == "是")
                {
                    return true;
                }
                // Any numeric text other than zero is true: "2" and "-0.5" give true and "0.00"
                // gives false. Non-numeric text such as "no" gives false.
                return TryParseDecimal(s, out decimal d) && d != 0m;
            }
            if (o is Enum) return ToInt(o) != 0;
            if (o is IConvertible)
            {
                try
                {
                    return Convert.ToDecimal(o, CultureInfo.InvariantCulture) != 0m;
                }
                catch
                {
                    return false;
                }
            }
            return ToBool(o.ToString());
        }

        /// <summary>转为字符串，null/DBNull 为空串</summary>
        public static string ToString(object o)
        {
            return IsNull(o) ? "" : o.ToString();
        }

        public static string ToStringExt(this object o)
        {
            return ToString(o);
        }

        public static string ToStr(this object o)
        {
            return ToString(o);
        }

        /// <summary>转为日期，无效值为 DateTime.MinValue</summary>
        public static DateTime ToDate(this object o)
        {
            return ToDateOrNull(o) ?? DateTime.MinValue;
        }

        /// <summary>转为日期，无效值为 null</summary>
        public static DateTime? ToDateOrNull(this object o)
        {
            if (IsNull(o)) return null;
            if (o is DateTime dt) return dt;
            // The clock time is kept as written and the offset is discarded.
            if (o is DateTimeOffset dto) return dto.DateTime;
            string s = o.ToString().Trim();
            // The current culture is tried first, so text whose day and month could be swapped is
            // read in the machine's order. Only text that culture rejects falls through to the
            // invariant culture.
            if (DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out DateTime r)
                || DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out r))
            {
                return r;
            }
            return null;
        }

        /// <summary>日期部分，yyyy-MM-dd</summary>
        public static string ToDateString(this DateTime d)
        {
            return d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        /// <summary>null、DBNull、空白字符串和 default(DateTime) 为空</summary>
        public static bool IsEmpty(this object o)
        {
            if (IsNull(o)) return true;
            if (o is string s) return string.IsNullOrWhiteSpace(s);
            if (o is DateTime dt) return dt == default(DateTime);
            return false;
        }

        public static bool IsNullOrEmpty(this string s)
        {
            return string.IsNullOrEmpty(s);
        }

        public static bool IsNullOrEmpty<T>(this IEnumerable<T> e)
        {
            return e == null || !e.Any();
        }

        /// <summary>界面提示文本</summary>
        public static string CSFormat(string s)
        {
            return s ?? "";
        }

        /// <summary>"x,y" 转为坐标，无效值为 Point.Empty</summary>
        public static Point ToPoint(this string s)
        {
            if (string.IsNullOrWhiteSpace(s)) return Point.Empty;
            // A comma, a full-width comma, '*', 'x' and 'X' all separate the parts, so "800x600"
            // and "800*600" both give (800, 600). Empty parts are dropped, so "800,,600" also
            // works, but three parts give Point.Empty. A non-numeric part becomes 0 through ToInt.
            string[] parts = s.Split(new[] { ',', '，', '*', 'x', 'X' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length != 2) return Point.Empty;
            return new Point(ToInt(parts[0]), ToInt(parts[1]));
        }

        /// <summary>打印机指令文本按 GB2312 编码</summary>
        public static byte[] ToBytes(this string s)
        {
            // GetEncoding throws when GB2312 is not available to the runtime.
            return Encoding.GetEncoding("GB2312").GetBytes(s ?? "");
        }

        public static byte[] ToBytesDefault(this string s)
        {
            // Encoding.Default is the system ANSI code page on .NET Framework but UTF-8 on .NET
            // Core and later, so the bytes depend on the runtime.
            return Encoding.Default.GetBytes(s ?? "");
        }

        /// <summary>每项按 sep 拆为键和值</summary>
        public static Hashtable ToHashtable(this string[] items, char sep)
        {
            Hashtable hash = new Hashtable();
            if (items == null) return hash;
            foreach (string item in items)
            {
                if (string.IsNullOrEmpty(item)) continue;
                int i = item.IndexOf(sep);
                string key = i < 0 ? item : item.Substring(0, i);
                if (key.Length == 0) continue;
                // Only the first separator splits, so "a=b=c" gives the key a with the value
                // "b=c". An item with no separator gets an empty value, and a later duplicate key
                // overwrites the earlier one.
                hash[key] = i < 0 ? "" : item.Substring(i + 1);
            }
            return hash;
        }

        /// <summary>主键文本（32位，不含连字符）</summary>
        public static string ToPrimaryKey(this Guid g)
        {
            return g.ToString("N");
        }

        public static bool ContainsAny(this string s, string[] parts)
        {
            if (string.IsNullOrEmpty(s) || parts == null) return false;
            // Empty entries are skipped because every string contains the empty string.
            return parts.Any(p => !string.IsNullOrEmpty(p) && s.Contains(p));
        }

        /// <summary>SQL 文本常量：加单引号，内部单引号加倍</summary>
        public static string Q(this string s)
        {
            // For example, it's becomes 'it''s', and null becomes ''.
            return "'" + (s ?? "").Replace("'", "''") + "'";
        }
    }
}
