using System;
using System.Globalization;

namespace Ralvero.Core.Types.Base
{
	/// <summary>
	/// Culture-independent text forms of dates for XML, registry and CSV values. The Kind of a
	/// date is not written; values are read back as Unspecified (Utc for the Http form).
	/// </summary>
	public static class DateTimeConv
	{
		private const string FormatDateTime = "yyyy-MM-dd HH:mm:ss.fff";
		private const string FormatDateTimeNoMSec = "yyyy-MM-dd HH:mm:ss";
		private const string FormatFileName = "yyyyMMdd_HHmmss";
		private const string FormatHttp = "r";

		/// <summary>
		/// For example "2024-03-05 14:07:09.250".
		/// </summary>
		public static string DateTimeToString(DateTime dateTime)
		{
			return dateTime.ToString(FormatDateTime, CultureInfo.InvariantCulture);
		}

		public static string DateTimeToStringNoMSec(DateTime dateTime)
		{
			return dateTime.ToString(FormatDateTimeNoMSec, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Reads both forms above; any other text (or null) throws.
		/// </summary>
		public static DateTime StringToDateTime(string str)
		{
			return DateTime.ParseExact(str, new string[] { FormatDateTime, FormatDateTimeNoMSec }, CultureInfo.InvariantCulture, DateTimeStyles.None);
		}

		/// <summary>
		/// RFC 1123 form, for example "Tue, 05 Mar 2024 14:07:09 GMT"; the date is taken as UTC.
		/// </summary>
		public static string DateTimeToStringHttp(DateTime dateTimeUtc)
		{
			return dateTimeUtc.ToString(FormatHttp, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// A missing or unreadable value gives DateTime.MinValue.
		/// </summary>
		public static DateTime StringHttpToDateTime(string str)
		{
			DateTime dateTimeUtc;
			if (DateTime.TryParseExact(str, FormatHttp, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out dateTimeUtc))
				return dateTimeUtc;
			return DateTime.MinValue;
		}

		/// <summary>
		/// File-name-safe form, for example "20240305_140709".
		/// </summary>
		public static string DateTimeToStringFileNameFormat(DateTime dateTime)
		{
			return dateTime.ToString(FormatFileName, CultureInfo.InvariantCulture);
		}
	}
}
