// Stand-in for the charting platform's datafeed SDK, which can't be had here: only the enums
// that this project names, with the members that its example and tests use.
namespace TSSupport.DataFeeds
{
    public enum RequestMode { History, Update }

    public enum Resolution { Minute, Day }

    public enum Field { Trade, Bid }
}
