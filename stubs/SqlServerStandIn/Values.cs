// An in-memory stand-in for SQL Server, because SQL Server can't run here:
// value rules shared by both evaluators: conversions, comparison (case-insensitive, as SQL Server's
// default collation), SQL null semantics, arithmetic, LIKE, the built-in functions and aggregates.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    public static class Values
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        public static bool IsNumeric(object v) =>
            v is int || v is long || v is short || v is byte || v is decimal || v is double || v is float || v is sbyte || v is ushort || v is uint || v is ulong;

        public static object ConvertTo(object v, Type t)
        {
            if (v == null || v is DBNull || t == null || t == typeof(object)) return v is DBNull ? null : v;
            t = Nullable.GetUnderlyingType(t) ?? t;
            if (t.IsInstanceOfType(v)) return v;
            if (t.IsEnum) return Enum.ToObject(t, ConvertTo(v, Enum.GetUnderlyingType(t)));
            if (v.GetType().IsEnum) v = Convert.ChangeType(v, Enum.GetUnderlyingType(v.GetType()), Inv);
            var s = v as string;
            // A DateTime becomes "yyyy-MM-dd HH:mm:ss.fff" in this stub. SQL Server's default
            // conversion of datetime to a string uses the "mon dd yyyy hh:miAM" style instead.
            if (t == typeof(string))
                return v is DateTime d ? d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv)
                     : v is bool b ? (b ? "1" : "0")
                     : v is byte[] bytes ? Encoding.Unicode.GetString(bytes)
                     : Convert.ToString(v, Inv);
            if (t == typeof(DateTime))
                return s != null ? DateTime.Parse(s, Inv, DateTimeStyles.RoundtripKind)
                     : v is DateTimeOffset o ? o.DateTime : (object)Convert.ToDateTime(v, Inv);
            if (t == typeof(DateTimeOffset))
                return s != null ? DateTimeOffset.Parse(s, Inv) : v is DateTime dt ? new DateTimeOffset(dt) : (object)v;
            if (t == typeof(TimeSpan))
                return s != null ? TimeSpan.Parse(s, Inv) : v is DateTime dt2 ? dt2.TimeOfDay : (object)TimeSpan.FromTicks(Convert.ToInt64(v, Inv));
            if (t == typeof(Guid)) return s != null ? Guid.Parse(s) : v is byte[] g ? new Guid(g) : (object)v;
            if (t == typeof(byte[])) return s != null ? Convert.FromBase64String(s) : v is Guid gg ? gg.ToByteArray() : (object)v;
            if (t == typeof(bool))
            {
                if (s != null) return s.Trim() == "1" || s.Trim().Equals("true", StringComparison.OrdinalIgnoreCase);
                return Convert.ToDecimal(v, Inv) != 0;
            }
            if (t == typeof(char)) return s != null && s.Length > 0 ? s[0] : Convert.ToChar(v, Inv);
            if (s != null) v = decimal.Parse(s.Trim(), NumberStyles.Float, Inv);
            if (v is bool bb) v = bb ? 1 : 0;
            if ((v is decimal || v is double || v is float) && (t == typeof(int) || t == typeof(long) || t == typeof(short) || t == typeof(byte)))
                v = Math.Truncate(Convert.ToDecimal(v, Inv));
            return Convert.ChangeType(v, t, Inv);
        }

        /// <summary>Compares two non-null values the way SQL Server does (strings case-insensitive, trailing blanks ignored).</summary>
        public static int Compare(object a, object b)
        {
            if (IsNumeric(a) || a is bool)
            {
                if (b is string || b is bool || IsNumeric(b))
                {
                    if (a is double || a is float || b is double || b is float)
                        return Convert.ToDouble(ConvertTo(a, typeof(double)), Inv).CompareTo(Convert.ToDouble(ConvertTo(b, typeof(double)), Inv));
                    return ((decimal)ConvertTo(a, typeof(decimal))).CompareTo((decimal)ConvertTo(b, typeof(decimal)));
                }
            }
            if (a is string sa && b is string sb)
                return string.Compare(sa.TrimEnd(), sb.TrimEnd(), Inv, CompareOptions.IgnoreCase);
            if (a is string && !(b is string)) return -Compare(b, a);
            if (a.GetType() != b.GetType()) b = ConvertTo(b, a.GetType());
            if (a is byte[] x && b is byte[] y)
            {
                for (int i = 0; i < Math.Min(x.Length, y.Length); i++) if (x[i] != y[i]) return x[i].CompareTo(y[i]);
                return x.Length.CompareTo(y.Length);
            }
            // Guids compare with Guid.CompareTo in this stub, which goes through the fields in
            // declaration order. SQL Server orders uniqueidentifier values by their last byte
            // group first, so sorted Guids can come out in a different order.
            return ((IComparable)a).CompareTo(b);
        }

        /// <summary>Ordering with NULL first, as SQL Server sorts.</summary>
        public static int CompareNullsFirst(object a, object b) =>
            a == null ? (b == null ? 0 : -1) : b == null ? 1 : Compare(a, b);

        /// <summary>SQL comparison: null when either side is null.</summary>
        public static bool? Comparison(string op, object a, object b)
        {
            if (a == null || b == null) return null;
            int c = Compare(a, b);
            switch (op)
            {
                case "=": return c == 0;
                case "<>": return c != 0;
                case "<": return c < 0;
                case "<=": return c <= 0;
                case ">": return c > 0;
                default: return c >= 0;
            }
        }

        public static bool? Truth(object v) => v == null ? (bool?)null : (bool)ConvertTo(v, typeof(bool));
        public static bool? And(bool? a, bool? b) => a == false || b == false ? false : a == true && b == true ? true : (bool?)null;
        public static bool? Or(bool? a, bool? b) => a == true || b == true ? true : a == false && b == false ? false : (bool?)null;

        public static object Arithmetic(string op, object a, object b)
        {
            if (a == null || b == null) return null;
            // Here, "+" with any string operand always concatenates, so '1' + 1 gives "11". SQL
            // Server converts the string to the numeric type by data type precedence: '1' + 1
            // gives 2, and 'a' + 1 raises a conversion error.
            if (op == "+" && (a is string || b is string)) return Convert.ToString(a, Inv) + Convert.ToString(b, Inv);
            if (a is DateTime da && IsNumeric(b)) return op == "+" ? da.AddDays(Convert.ToDouble(b, Inv)) : da.AddDays(-Convert.ToDouble(b, Inv));
            if (a is double || a is float || b is double || b is float)
            {
                // Float division or modulo by zero returns Infinity or NaN in this stub. SQL
                // Server raises error 8134 for float the same way it does for the integer and
                // decimal paths below.
                double x = Convert.ToDouble(ConvertTo(a, typeof(double)), Inv), y = Convert.ToDouble(ConvertTo(b, typeof(double)), Inv);
                switch (op) { case "+": return x + y; case "-": return x - y; case "*": return x * y; case "/": return x / y; default: return x % y; }
            }
            if (a is decimal || b is decimal || a is string || b is string)
            {
                decimal x = (decimal)ConvertTo(a, typeof(decimal)), y = (decimal)ConvertTo(b, typeof(decimal));
                if ((op == "/" || op == "%") && y == 0) throw new StandInException(8134, "Divide by zero error encountered.");
                switch (op) { case "+": return x + y; case "-": return x - y; case "*": return x * y; case "/": return x / y; default: return x % y; }
            }
            long p = Convert.ToInt64(a, Inv), q = Convert.ToInt64(b, Inv);
            if ((op == "/" || op == "%") && q == 0) throw new StandInException(8134, "Divide by zero error encountered.");
            long r = op == "+" ? p + q : op == "-" ? p - q : op == "*" ? p * q : op == "/" ? p / q : p % q;
            // An integer result outside the int range is returned as a long in this stub. For
            // example, 2147483647 + 1 gives 2147483648L, where SQL Server raises an arithmetic
            // overflow error for int operands. SUM over ints inherits this widening.
            if ((a is long || b is long) || r > int.MaxValue || r < int.MinValue) return r;
            return (int)r;
        }

        static readonly Dictionary<string, Regex> LikeCache = new Dictionary<string, Regex>();

        public static bool? Like(object value, object pattern, string escape = null)
        {
            if (value == null || pattern == null) return null;
            string p = Convert.ToString(pattern, Inv), key = p + "\u0001" + escape;
            Regex re;
            lock (LikeCache)
                if (!LikeCache.TryGetValue(key, out re))
                {
                    var sb = new StringBuilder("^");
                    for (int i = 0; i < p.Length; i++)
                    {
                        char c = p[i];
                        if (escape != null && escape.Length > 0 && c == escape[0] && i + 1 < p.Length) { sb.Append(Regex.Escape(p[++i].ToString())); continue; }
                        if (c == '%') sb.Append(".*");
                        else if (c == '_') sb.Append('.');
                        else if (c == '[')
                        {
                            int end = p.IndexOf(']', i + 1);
                            if (end < 0) { sb.Append("\\["); continue; }
                            var set = p.Substring(i + 1, end - i - 1);
                            sb.Append('[').Append(set.StartsWith("^") ? "^" + set.Substring(1).Replace("\\", "\\\\") : set.Replace("\\", "\\\\")).Append(']');
                            i = end;
                        }
                        else sb.Append(Regex.Escape(c.ToString()));
                    }
                    LikeCache[key] = re = new Regex(sb.Append(" *$").ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant);
                }
            return re.IsMatch(Convert.ToString(value, Inv));
        }

        /// <summary>Structural equality (NULL equals NULL) for DISTINCT, GROUP BY, UNION and keys.</summary>
        public sealed class KeyComparer : IEqualityComparer<object>
        {
            public static readonly KeyComparer Instance = new KeyComparer();
            public new bool Equals(object a, object b)
            {
                if (a == null || b == null) return a == null && b == null;
                if (a is Rec ra && b is Rec rb) return ra.Values.Length == rb.Values.Length && ra.Values.Zip(rb.Values, Equals).All(x => x);
                if (a is object[] xa && b is object[] xb) return xa.Length == xb.Length && xa.Zip(xb, Equals).All(x => x);
                try { return Compare(a, b) == 0; } catch { return false; }
            }
            public int GetHashCode(object v)
            {
                if (v == null) return 0;
                if (v is Rec r) return r.Values.Aggregate(17, (h, x) => h * 31 + GetHashCode(x));
                if (v is object[] xs) return xs.Aggregate(17, (h, x) => h * 31 + GetHashCode(x));
                if (v is string s) return s.TrimEnd().ToUpperInvariant().GetHashCode();
                if (IsNumeric(v) || v is bool) { try { return ((decimal)ConvertTo(v, typeof(decimal))).GetHashCode(); } catch { return 1; } }
                if (v is byte[] b) return b.Length;
                return v.GetHashCode();
            }
        }

        public static object Aggregate(string name, IEnumerable<object> input, bool distinct)
        {
            var vals = input.Where(v => v != null).ToList();
            if (distinct) vals = vals.Distinct(KeyComparer.Instance).ToList();
            switch (name.ToUpperInvariant())
            {
                case "COUNT": return vals.Count;
                case "BIGCOUNT": case "COUNT_BIG": return (long)vals.Count;
                case "SUM": return vals.Count == 0 ? null : vals.Aggregate((a, b) => Arithmetic("+", a, b));
                case "MIN": return vals.Count == 0 ? null : vals.Aggregate((a, b) => Compare(a, b) <= 0 ? a : b);
                case "MAX": return vals.Count == 0 ? null : vals.Aggregate((a, b) => Compare(a, b) >= 0 ? a : b);
                case "AVG":
                    if (vals.Count == 0) return null;
                    if (vals.Any(v => v is double || v is float)) return vals.Average(v => Convert.ToDouble(v, Inv));
                    var avg = vals.Average(v => Convert.ToDecimal(v, Inv));
                    return vals.All(v => v is int || v is long || v is short || v is byte) ? ConvertTo(avg, vals[0].GetType()) : avg;
                default: throw new NotSupportedException("The SQL Server stand-in has no aggregate " + name);
            }
        }

        public static bool IsAggregate(string name) =>
            new[] { "COUNT", "BIGCOUNT", "COUNT_BIG", "SUM", "MIN", "MAX", "AVG" }.Contains(name.ToUpperInvariant());

        static string Str(object v) => v == null ? null : Convert.ToString(v, Inv);
        static int Int(object v) => Convert.ToInt32(ConvertTo(v, typeof(int)), Inv);
        static DateTime Date(object v) => (DateTime)ConvertTo(v is DateTimeOffset o ? o.DateTime : v, typeof(DateTime));

        /// <summary>The canonical (Edm) functions and the SQL Server built-ins of the same meaning.</summary>
        public static object Call(string name, object[] a)
        {
            var n = name.ToUpperInvariant();
            switch (n)
            {
                case "CURRENTDATETIME": case "GETDATE": case "SYSDATETIME": return DateTime.Now;
                case "CURRENTUTCDATETIME": case "GETUTCDATE": case "SYSUTCDATETIME": return DateTime.UtcNow;
                case "CURRENTDATETIMEOFFSET": case "SYSDATETIMEOFFSET": return DateTimeOffset.Now;
                case "NEWGUID": case "NEWID": return Guid.NewGuid();
                case "COALESCE": return a.FirstOrDefault(x => x != null);
                // The replacement value is returned unchanged in this stub. SQL Server's ISNULL
                // converts it to the type of the first argument.
                case "ISNULL": return a[0] ?? a[1];
                case "CONCAT": return string.Concat(a.Select(Str));
            }
            if (a.Any(x => x == null)) return null;
            switch (n)
            {
                case "CONTAINS": return Str(a[0]).IndexOf(Str(a[1]), StringComparison.OrdinalIgnoreCase) >= 0;
                case "STARTSWITH": return Str(a[0]).StartsWith(Str(a[1]), StringComparison.OrdinalIgnoreCase);
                case "ENDSWITH": return Str(a[0]).TrimEnd().EndsWith(Str(a[1]).TrimEnd(), StringComparison.OrdinalIgnoreCase);
                case "INDEXOF": case "CHARINDEX": return Str(a[1]).IndexOf(Str(a[0]), StringComparison.OrdinalIgnoreCase) + 1;
                case "TOLOWER": case "LOWER": return Str(a[0]).ToLowerInvariant();
                case "TOUPPER": case "UPPER": return Str(a[0]).ToUpperInvariant();
                case "TRIM": return Str(a[0]).Trim(' ');
                case "LTRIM": return Str(a[0]).TrimStart(' ');
                case "RTRIM": return Str(a[0]).TrimEnd(' ');
                case "LENGTH": return Str(a[0]).Length;
                case "LEN": return Str(a[0]).TrimEnd(' ').Length;
                case "REVERSE": return new string(Str(a[0]).Reverse().ToArray());
                case "REPLACE": return Regex.Replace(Str(a[0]), Regex.Escape(Str(a[1])), Str(a[2]).Replace("$", "$$"), RegexOptions.IgnoreCase);
                case "LEFT": { var s = Str(a[0]); return s.Substring(0, Math.Max(0, Math.Min(s.Length, Int(a[1])))); }
                case "RIGHT": { var s = Str(a[0]); int k = Math.Max(0, Math.Min(s.Length, Int(a[1]))); return s.Substring(s.Length - k); }
                case "SUBSTRING":
                    {
                        var s = Str(a[0]); int start = Int(a[1]), len = a.Length > 2 ? Int(a[2]) : int.MaxValue / 2;
                        int from = Math.Max(1, start), to = Math.Min(s.Length + 1, start + len);
                        return to <= from ? "" : s.Substring(from - 1, to - from);
                    }
                case "YEAR": return Date(a[0]).Year;
                case "MONTH": return Date(a[0]).Month;
                case "DAY": return Date(a[0]).Day;
                case "HOUR": return a[0] is TimeSpan t1 ? t1.Hours : Date(a[0]).Hour;
                case "MINUTE": return a[0] is TimeSpan t2 ? t2.Minutes : Date(a[0]).Minute;
                case "SECOND": return a[0] is TimeSpan t3 ? t3.Seconds : Date(a[0]).Second;
                case "MILLISECOND": return Date(a[0]).Millisecond;
                case "DAYOFYEAR": return Date(a[0]).DayOfYear;
                case "TRUNCATETIME": return a[0] is DateTimeOffset o ? new DateTimeOffset(o.Date, o.Offset) : (object)Date(a[0]).Date;
                case "CREATEDATETIME": return new DateTime(Int(a[0]), Int(a[1]), Int(a[2]), Int(a[3]), Int(a[4]), 0).AddSeconds(Convert.ToDouble(a[5], Inv));
                case "ADDYEARS": return Date(a[0]).AddYears(Int(a[1]));
                case "ADDMONTHS": return Date(a[0]).AddMonths(Int(a[1]));
                case "ADDDAYS": return Date(a[0]).AddDays(Int(a[1]));
                case "ADDHOURS": return Date(a[0]).AddHours(Int(a[1]));
                case "ADDMINUTES": return Date(a[0]).AddMinutes(Int(a[1]));
                case "ADDSECONDS": return Date(a[0]).AddSeconds(Int(a[1]));
                case "ADDMILLISECONDS": return Date(a[0]).AddMilliseconds(Int(a[1]));
                case "DIFFYEARS": return Date(a[1]).Year - Date(a[0]).Year;
                case "DIFFMONTHS": return (Date(a[1]).Year - Date(a[0]).Year) * 12 + Date(a[1]).Month - Date(a[0]).Month;
                case "DIFFDAYS": return (int)(Date(a[1]).Date - Date(a[0]).Date).TotalDays;
                case "DIFFHOURS": return (int)((Date(a[1]).Ticks / TimeSpan.TicksPerHour) - (Date(a[0]).Ticks / TimeSpan.TicksPerHour));
                case "DIFFMINUTES": return (int)((Date(a[1]).Ticks / TimeSpan.TicksPerMinute) - (Date(a[0]).Ticks / TimeSpan.TicksPerMinute));
                case "DIFFSECONDS": return (int)((Date(a[1]).Ticks / TimeSpan.TicksPerSecond) - (Date(a[0]).Ticks / TimeSpan.TicksPerSecond));
                case "DIFFMILLISECONDS": return (int)((Date(a[1]).Ticks / TimeSpan.TicksPerMillisecond) - (Date(a[0]).Ticks / TimeSpan.TicksPerMillisecond));
                case "DATEADD": return Call("ADD" + Part(a[0]) + "S", new[] { a[2], a[1] });
                case "DATEDIFF": return Call("DIFF" + Part(a[0]) + "S", new[] { a[1], a[2] });
                case "DATEPART": return Call(Part(a[0]), new[] { a[1] });
                case "ABS": return a[0] is int i1 ? Math.Abs(i1) : a[0] is long l1 ? Math.Abs(l1) : a[0] is double d1 ? Math.Abs(d1) : (object)Math.Abs(Convert.ToDecimal(a[0], Inv));
                // For any input other than double, FLOOR and CEILING here return a decimal, so an
                // int argument gives a decimal. SQL Server returns the same type as the argument.
                case "FLOOR": return a[0] is double d2 ? Math.Floor(d2) : (object)Math.Floor(Convert.ToDecimal(a[0], Inv));
                case "CEILING": return a[0] is double d3 ? Math.Ceiling(d3) : (object)Math.Ceiling(Convert.ToDecimal(a[0], Inv));
                case "ROUND":
                    return a[0] is double d4 ? Math.Round(d4, a.Length > 1 ? Int(a[1]) : 0, MidpointRounding.AwayFromZero)
                        : (object)Math.Round(Convert.ToDecimal(a[0], Inv), a.Length > 1 ? Int(a[1]) : 0, MidpointRounding.AwayFromZero);
                case "TRUNCATE": return Math.Round(Convert.ToDecimal(a[0], Inv) - (Convert.ToDecimal(a[0], Inv) % (decimal)Math.Pow(10, -Int(a[1]))), Int(a[1]));
                // POWER always returns a double here. SQL Server returns the type of the first
                // argument, so POWER(2, 0.5) there yields the int 1, not 1.414….
                case "POWER": return Math.Pow(Convert.ToDouble(a[0], Inv), Convert.ToDouble(a[1], Inv));
                case "BITWISEAND": return Convert.ToInt64(a[0], Inv) & Convert.ToInt64(a[1], Inv);
                case "BITWISEOR": return Convert.ToInt64(a[0], Inv) | Convert.ToInt64(a[1], Inv);
                case "BITWISEXOR": return Convert.ToInt64(a[0], Inv) ^ Convert.ToInt64(a[1], Inv);
                case "BITWISENOT": return ~Convert.ToInt64(a[0], Inv);
                case "NULLIF": return Compare(a[0], a[1]) == 0 ? null : a[0];
            }
            throw new NotSupportedException("The SQL Server stand-in has no function " + name);
        }

        static string Part(object p)
        {
            switch (Str(p).ToUpperInvariant())
            {
                case "YEAR": case "YY": case "YYYY": return "YEAR";
                case "MONTH": case "MM": case "M": return "MONTH";
                case "DAY": case "DD": case "D": return "DAY";
                case "HOUR": case "HH": return "HOUR";
                case "MINUTE": case "MI": case "N": return "MINUTE";
                case "SECOND": case "SS": case "S": return "SECOND";
                // Any date part name not listed here, such as quarter, week or dayofyear, silently
                // maps to MILLISECOND in this stub. SQL Server supports those parts and rejects
                // unknown names.
                default: return "MILLISECOND";
            }
        }
    }

    /// <summary>A row value inside a query: named fields (a row type, an entity or the variables of a join).</summary>
    public sealed class Rec
    {
        public readonly Shape Shape;
        public readonly object[] Values;
        public Rec(Shape shape, object[] values) { Shape = shape; Values = values; }
        public object Get(string name) => Shape.Index.TryGetValue(name, out var i) ? Values[i] : null;
    }

    public sealed class Shape
    {
        public readonly string[] Names;
        public readonly Dictionary<string, int> Index = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        public Shape(IEnumerable<string> names)
        {
            Names = names.ToArray();
            for (int i = 0; i < Names.Length; i++) if (!Index.ContainsKey(Names[i])) Index[Names[i]] = i;
        }
    }
}
