// Stand-in for the Jet expression functions of the Access OLE DB provider that the program's SQL
// calls (DateValue, CVDate, CDbl, Weekday, DateAdd, DateDiff, Date, Format, Left, Right, +).
using System.Globalization;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// Dates are kept in SQLite as text in the form Mono.Data.Sqlite writes for DateTime values
    /// ("yyyy-MM-dd HH:mm:ss" with an optional fraction), so they compare and sort as dates. The
    /// functions below return dates in the same form.
    /// </summary>
    internal static class JetFunctions
    {
        private const string StoredPattern = "yyyy-MM-dd HH:mm:ss.FFFFFFF";

        private static readonly string[] StoredPatterns =
            { "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd" };

        private static readonly object s_Lock = new object();
        private static bool s_Registered;

        public static void Register()
        {
            lock (s_Lock)
            {
                if (!s_Registered)
                {
                    Type[] functions =
                    {
                        typeof(DateValueFunction), typeof(CVDateFunction), typeof(CDblFunction),
                        typeof(WeekdayFunction), typeof(DateAddFunction), typeof(DateDiffFunction),
                        typeof(DateFunction), typeof(FormatFunction), typeof(LeftFunction),
                        typeof(RightFunction), typeof(AddFunction)
                    };
                    foreach (Type function in functions)
                    {
                        SqliteFunction.RegisterFunction(function);
                    }
                    s_Registered = true;
                }
            }
        }

        public static string ToStored(DateTime value)
        {
            return value.ToString(StoredPattern, CultureInfo.InvariantCulture);
        }

        public static bool TryParseStored(string text, out DateTime value)
        {
            return DateTime.TryParseExact(text, StoredPatterns, CultureInfo.InvariantCulture,
                DateTimeStyles.None, out value);
        }

        /// <summary>
        /// Jet's conversion of a value to a date: a number is a day count (OLE Automation date);
        /// text is a stored date, the dd/MM/yyyy text that FORMAT(x, 'DD/MM/YYYY') gives, or a
        /// date in the current culture (DateTime.ToString()).
        /// </summary>
        public static DateTime ToDate(object value)
        {
            if (value is DateTime)
            {
                return (DateTime)value;
            }
            if (value is long || value is double)
            {
                return DateTime.FromOADate(Convert.ToDouble(value));
            }

            string text = AsText(value).Trim();
            DateTime date;
            double number;
            if (TryParseStored(text, out date) ||
                DateTime.TryParseExact(text, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ||
                DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
            {
                return date;
            }
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                return DateTime.FromOADate(number);
            }
            throw new FormatException("Data type mismatch in criteria expression.");
        }

        public static string AsText(object value)
        {
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        public static bool TryNumber(object value, out double number)
        {
            if (value is long || value is double)
            {
                number = Convert.ToDouble(value);
                return true;
            }
            return double.TryParse(AsText(value), NumberStyles.Float, CultureInfo.InvariantCulture, out number);
        }

        /// <summary>
        /// Only the intervals 'd' and 'y' are accepted, and DateAdd and DateDiff count both as
        /// whole days. Jet also takes yyyy, q, m, w, ww, h, n and s, which throw
        /// NotSupportedException here and so fail the statement.
        /// </summary>
        public static void CheckInterval(object interval)
        {
            string text = AsText(interval).ToLowerInvariant();
            if (text != "d" && text != "y")
            {
                throw new NotSupportedException("Only the day interval 'd' is available.");
            }
        }

        /// <summary>
        /// Turns a Jet date format (DD/MM/YYYY, hh:nn, AM/PM; letters in any case, m after h is
        /// minutes) or a .NET one (dd/MM/yyyy, HH:mm) into a .NET custom format. Other characters
        /// are kept as they are, so '/' stays '/' in every culture. Returns null when the format
        /// has no date or time part.
        /// </summary>
        public static string ToDatePattern(string format)
        {
            StringBuilder pattern = new StringBuilder();
            bool twelveHour = format.IndexOf("AM/PM", StringComparison.OrdinalIgnoreCase) >= 0 ||
                format.IndexOf("tt", StringComparison.Ordinal) >= 0;
            bool afterHour = false;
            bool datePart = false;
            int i = 0;
            while (i < format.Length)
            {
                char letter = char.ToLowerInvariant(format[i]);
                if (string.Compare(format, i, "AM/PM", 0, 5, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    pattern.Append("tt");
                    i += 5;
                    continue;
                }
                if ("dmynhst".IndexOf(letter) < 0)
                {
                    pattern.Append('\\').Append(format[i]);
                    i++;
                    continue;
                }

                int run = 1;
                while (i + run < format.Length && char.ToLowerInvariant(format[i + run]) == letter)
                {
                    run++;
                }
                i += run;
                datePart = true;
                switch (letter)
                {
                    case 'd':
                        pattern.Append('d', Math.Min(run, 4));
                        break;
                    case 'y':
                        pattern.Append(run <= 2 ? "yy" : "yyyy");
                        break;
                    case 'm':
                        pattern.Append(afterHour ? (run == 1 ? "m" : "mm") : new string('M', Math.Min(run, 4)));
                        break;
                    case 'n':
                        pattern.Append(run == 1 ? "m" : "mm");
                        break;
                    case 'h':
                        pattern.Append(twelveHour ? 'h' : 'H', Math.Min(run, 2));
                        break;
                    case 's':
                        pattern.Append('s', Math.Min(run, 2));
                        break;
                    case 't':
                        pattern.Append("tt");
                        break;
                }
                afterHour = letter == 'h';
            }
            if (!datePart)
            {
                return null;
            }
            return (pattern.Length == 1) ? "%" + pattern : pattern.ToString();
        }
    }

    /// <summary>
    /// A Jet function: Null in gives Null out; an error becomes an SQL error (Mono.Data.Sqlite
    /// reports a returned exception as the error of the statement).
    /// </summary>
    internal abstract class JetFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            foreach (object arg in args)
            {
                if (arg == null || arg is DBNull)
                {
                    return DBNull.Value;
                }
            }
            try
            {
                return Evaluate(args);
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        protected abstract object Evaluate(object[] args);
    }

    [SqliteFunction(Name = "DATEVALUE", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal sealed class DateValueFunction : JetFunction
    {
        protected override object Evaluate(object[] args)
        {
            return JetFunctions.ToStored(JetFunctions.ToDate(args[0]).Date);
        }
    }

    [SqliteFunction(Name = "CVDATE", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal sealed class CVDateFunction : JetFunction
    {
        protected override object Evaluate(object[] args)
        {
            return JetFunctions.ToStored(JetFunctions.ToDate(args[0]));
        }
    }

    [SqliteFunction(Name = "CDBL", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal sealed class CDblFunction : JetFunction
    {
        protected override object Evaluate(object[] args)
        {
            double number;
            if (JetFunctions.TryNumber(args[0], out number))
            {
                return number;
            }
            return JetFunctions.ToDate(args[0]).ToOADate();
        }
    }

    // 1 = Sunday ... 7 = Saturday.
    [SqliteFunction(Name = "WEEKDAY", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal sealed class WeekdayFunction : JetFunction
    {
        protected override object Evaluate(object[] args)
        {
            return (long)JetFunctions.ToDate(args[0]).DayOfWeek + 1;
        }
    }

    [SqliteFunction(Name = "DATEADD", Arguments = 3, FuncType = FunctionType.Scalar)]
    internal sealed class DateAddFunction : JetFunction
    {
        protected override object Evaluate(object[] args)
        {
            JetFunctions.CheckInterval(args[0]);
            double days;
            if (!JetFunctions.TryNumber(args[1], out days))
            {
                throw new FormatException("Data type mismatch in criteria expression.");
            }
            return JetFunctions.ToStored(JetFunctions.ToDate(args[2]).AddDays(Math.Truncate(days)));
        }
    }

    // The number of midnights between the two dates.
    [SqliteFunction(Name = "DATEDIFF", Arguments = 3, FuncType = FunctionType.Scalar)]
    internal sealed class DateDiffFunction : JetFunction
    {
        protected override object Evaluate(object[] args)
        {
            JetFunctions.CheckInterval(args[0]);
            return (long)(JetFunctions.ToDate(args[2]).Date - JetFunctions.ToDate(args[1]).Date).TotalDays;
        }
    }

    // Jet's Date(): today at midnight.
    [SqliteFunction(Name = "JET_DATE", Arguments = 0, FuncType = FunctionType.Scalar)]
    internal sealed class DateFunction : JetFunction
    {
        protected override object Evaluate(object[] args)
        {
            return JetFunctions.ToStored(DateTime.Today);
        }
    }

    // Jet's Format(value, format) for date formats; any other value or format gives the value as
    // text.
    [SqliteFunction(Name = "JET_FORMAT", Arguments = 2, FuncType = FunctionType.Scalar)]
    internal sealed class FormatFunction : JetFunction
    {
        /// <summary>
        /// Only date formats are applied. Jet's Format also applies number formats such as "0.00",
        /// but here such a format gives the value back as plain text.
        /// </summary>
        protected override object Evaluate(object[] args)
        {
            string pattern = JetFunctions.ToDatePattern(JetFunctions.AsText(args[1]));
            if (pattern != null)
            {
                try
                {
                    return JetFunctions.ToDate(args[0]).ToString(pattern, CultureInfo.CurrentCulture);
                }
                catch (FormatException)
                {
                }
            }
            return JetFunctions.AsText(args[0]);
        }
    }

    [SqliteFunction(Name = "JET_LEFT", Arguments = 2, FuncType = FunctionType.Scalar)]
    internal sealed class LeftFunction : JetFunction
    {
        protected override object Evaluate(object[] args)
        {
            string text = JetFunctions.AsText(args[0]);
            return text.Substring(0, Math.Min(text.Length, Convert.ToInt32(args[1])));
        }
    }

    [SqliteFunction(Name = "JET_RIGHT", Arguments = 2, FuncType = FunctionType.Scalar)]
    internal sealed class RightFunction : JetFunction
    {
        protected override object Evaluate(object[] args)
        {
            string text = JetFunctions.AsText(args[0]);
            int length = Math.Min(text.Length, Convert.ToInt32(args[1]));
            return text.Substring(text.Length - length);
        }
    }

    // Jet's + operator: joins two texts, otherwise adds numbers; Null if either side is Null.
    [SqliteFunction(Name = "JET_ADD", Arguments = 2, FuncType = FunctionType.Scalar)]
    internal sealed class AddFunction : JetFunction
    {
        protected override object Evaluate(object[] args)
        {
            if (args[0] is string && args[1] is string)
            {
                return (string)args[0] + (string)args[1];
            }
            if (args[0] is long && args[1] is long)
            {
                return (long)args[0] + (long)args[1];
            }
            double left;
            double right;
            if (JetFunctions.TryNumber(args[0], out left) && JetFunctions.TryNumber(args[1], out right))
            {
                return left + right;
            }
            return JetFunctions.AsText(args[0]) + JetFunctions.AsText(args[1]);
        }
    }
}
