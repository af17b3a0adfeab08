using TSSupport.DataFeeds;

namespace DataFeed{
	/// <summary>
	/// Keeps the datafeed, bar size, resolution and price field of one chart data request.
	/// </summary>
	public class ParameterBase{
		public ParameterBase( FenviviaV2 datafeed, int resolutionSize, Resolution resolution, Field field ) {
			Datafeed = datafeed;
			ResolutionSize = resolutionSize;
			Resolution = resolution;
			Field = field;
		}
		public FenviviaV2 Datafeed { get; private set; }
		public int ResolutionSize { get; private set; }
		public Resolution Resolution { get; private set; }
		public Field Field { get; private set; }

		public override string ToString() {
			return string.Format( "ResolutionSize={0} Resolution={1} Field={2}", ResolutionSize,
				Log.str_enum( Resolution ), Log.str_enum( Field ) );
		}
	}
}
