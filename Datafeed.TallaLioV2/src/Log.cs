namespace DataFeed{
	public static class Log{
		/// <summary>
		/// The member's name of an enum value, for log lines.
		/// </summary>
		public static string str_enum( System.Enum value ) {
			return value.ToString();
		}
	}
}
