/*
 * Formats a byte count for people: String.Format(new FileSizeFormatProvider(), "{0:fs}", 1536)
 * gives "1.50 KB". Units step by 1024 (bytes, KB, MB, GB); "fs" may carry a digit count for the
 * decimals ("fs1" gives "1.5 KB", default 2). Any other format, or a value that is not a number,
 * is formatted as String.Format would format it without this provider. Numbers follow the current
 * culture.
 */
using System;
using System.Globalization;

namespace Cyrivik.Dropbox.CommonLibrary
{
    internal class FileSizeFormatProvider : IFormatProvider, ICustomFormatter
    {
        private const string FileSizeFormat = "fs";
        private const int DefaultPrecision = 2;
        private static readonly string[] Units = { "KB", "MB", "GB" };

        public object GetFormat(Type formatType)
        {
            return formatType == typeof(ICustomFormatter) ? this : null;
        }

        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            if (format == null || !format.StartsWith(FileSizeFormat, StringComparison.Ordinal) || !IsNumber(arg))
            {
                return DefaultFormat(format, arg);
            }

            int precision;
            string precisionText = format.Substring(FileSizeFormat.Length);
            if (!Int32.TryParse(precisionText, NumberStyles.None, CultureInfo.InvariantCulture, out precision))
            {
                precision = DefaultPrecision;
            }

            decimal size = Convert.ToDecimal(arg, CultureInfo.InvariantCulture);
            if (Math.Abs(size) < 1024m)
            {
                return size.ToString("0", CultureInfo.CurrentCulture) + " bytes";
            }

            // Divides while the value still reaches the next unit; GB is the largest unit, so a
            // terabyte shows as "1024.00 GB".
            int unit = -1;
            while (Math.Abs(size) >= 1024m && unit < Units.Length - 1)
            {
                size /= 1024m;
                unit++;
            }
            return size.ToString("F" + precision, CultureInfo.CurrentCulture) + " " + Units[unit];
        }

        private static bool IsNumber(object arg)
        {
            return arg is int || arg is long || arg is short || arg is byte || arg is uint || arg is ulong
                || arg is ushort || arg is sbyte || arg is decimal || arg is double || arg is float;
        }

        private static string DefaultFormat(string format, object arg)
        {
            IFormattable formattable = arg as IFormattable;
            if (formattable != null)
            {
                return formattable.ToString(format, CultureInfo.CurrentCulture);
            }
            return arg != null ? arg.ToString() : String.Empty;
        }
    }
}
