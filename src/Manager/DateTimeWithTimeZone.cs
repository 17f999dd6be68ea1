/*
 * Provides process-wide clock settings: when Local is set, the machine's zone is used, and
 * otherwise UTC is shifted by BaseUtcOffset minutes.
 */
using System;

namespace Manager {
	public static class DateTimeWithTimeZone {
		public static int BaseUtcOffset { get; set; }
		public static bool Local { get; set; }

		/// <summary>
		/// Formats a minute offset as a label: -330 gives "UTC−05:30", and 0 gives "UTC±00:00".
		/// </summary>
		public static string GetOffsetToUtcString (int baseUtcOffset)
		{
			var result = "UTC";
			
			if (baseUtcOffset < 0) result += "−";
			if (baseUtcOffset == 0) result += "±";
			if (baseUtcOffset > 0) result += "+";
			
			var normalisedOffset = baseUtcOffset; 
			if (normalisedOffset < 0) normalisedOffset *= -1;
			
			result += System.TimeSpan.FromMinutes(normalisedOffset).Hours.ToString().PadLeft(2, '0');
			result += ":";
			result += System.TimeSpan.FromMinutes(normalisedOffset).Minutes.ToString().PadLeft(2, '0');
			
			return result;
		}

		public static DateTime Now {
			get {
				return Local
					? DateTime.Now
					: DateTime.UtcNow.AddMinutes (BaseUtcOffset);
			}
		}
		
		public static DateTime Today {
			get { 
				return Local
					? DateTime.Now.Date
					: DateTime.UtcNow.AddMinutes (BaseUtcOffset).Date;
			}
		}

		/// <summary>
		/// In non-local mode, the input is assumed to be UTC and is shifted by the offset.
		/// </summary>
		public static DateTime ToLocalTime (DateTime dateTime)
		{
			return Local
				? dateTime.ToLocalTime ()
				: dateTime.AddMinutes (BaseUtcOffset);
		}
	}
}
