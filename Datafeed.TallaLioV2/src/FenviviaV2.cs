namespace DataFeed{
	/// <summary>
	/// The datafeed that owns the chart data requests.
	/// </summary>
	public class FenviviaV2{
	}
}
