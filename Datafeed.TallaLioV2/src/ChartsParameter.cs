/*
 * Describes a chart request: the base settings plus a request mode and a start and finish time,
 * all set only by the constructor, and formats them as one line of text.
 */
using TSSupport.DataFeeds;

namespace DataFeed{
	public class ChartsParameter : ParameterBase {
		public ChartsParameter(FenviviaV2 datafeed, RequestMode mode, int resolutionSize,
		                       Resolution resolution, Field field, System.DateTime start, System.DateTime finish )
			: base( datafeed, resolutionSize, resolution, field ) {
			Mode = mode;
			Start = start;
			Finish = finish;
		}
		public RequestMode Mode { get; private set; }
		public System.DateTime Start { get; private set; }
		public System.DateTime Finish { get; private set; }

		public override string ToString() {
			// The base class text comes first, then the mode and both times in this fixed order.
			return string.Format( "{0} Mode={1} Start={2} Finish={3}", base.ToString(), Log.str_enum( Mode ),
				DateTimeKit.toYMDHmSs( Start ), DateTimeKit.toYMDHmSs( Finish ) );
		}
	}
}
