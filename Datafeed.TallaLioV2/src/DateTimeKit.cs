namespace DataFeed{
	public static class DateTimeKit{
		/// <summary>
		/// Year-month-day hour:minute:second with milliseconds, in the invariant culture.
		/// </summary>
		public static string toYMDHmSs( System.DateTime time ) {
			return time.ToString( "yyyy-MM-dd HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture );
		}
	}
}
