/*
 * Carries the settings for one market data request, including its time range, realtime flag and
 * response and error callbacks. Every property can be set publicly, and CopyFrom builds a second
 * instance holding the same values.
 */
namespace DataFeed{
	public class RequestSession{
		public string MdcExch { get; set; }
		public string MdcName { get; set; }
		public MdcCSApi.DataType DataType { get; set; }
		public MdcCSApi.DockMode DockMode { get; set; }
		public bool Realtime { get; set; }
		public int DockValue { get; set; }
		public MdcCSApi.Condition Condition { get; set; }
		public System.DateTime Start { get; set; }
		public System.DateTime End { get; set; }
		public SvcGuide.RequestProxy.ResponseEvent EventResponse { get; set; }
		public SvcGuide.RequestProxy.ErrorEvent EventError { get; set; }
		/// <summary>
		/// Returns null for a null source. Otherwise it returns a new instance with all eleven
		/// properties assigned from the source, so reassigning a property on either one later
		/// leaves the other unchanged.
		/// </summary>
		public static RequestSession CopyFrom( RequestSession other ) {
			if ( other == null )
				return null;
			return	new RequestSession{
				MdcExch = other.MdcExch,
				MdcName = other.MdcName,
				DataType = other.DataType,
				DockMode = other.DockMode,
				Realtime = other.Realtime,
				DockValue = other.DockValue,
				Condition = other.Condition,
				Start = other.Start,
				End = other.End,
				EventError = other.EventError,
				EventResponse = other.EventResponse
			};
		}
	}
}
