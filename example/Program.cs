// Example: takes the charting platform's part, which creates the datafeed and its requests.
extern alias DF64;
using System;
using DataFeed;
using TSSupport.DataFeeds;

class Program
{
    static void Main()
    {
        var start = new DateTime(2026, 12, 1, 9, 0, 0);
        // Builds one request through the directly referenced assembly and one through the DF64
        // alias, and prints each through its ToString. The end times are five hours and thirty
        // days after start.
        Console.WriteLine(new ChartsParameter(new FenviviaV2(), RequestMode.History, 5, Resolution.Minute,
                                              Field.Trade, start, start.AddHours(5)));
        Console.WriteLine(new DF64::DataFeed.ChartsParameter(new DF64::DataFeed.FenviviaV2(),
            DF64::TSSupport.DataFeeds.RequestMode.Update, 1, DF64::TSSupport.DataFeeds.Resolution.Day,
            DF64::TSSupport.DataFeeds.Field.Bid, start, start.AddDays(30)));

        var session = new RequestSession { MdcExch = "TWSE", MdcName = "2330", Start = start, End = start.AddDays(1) };
        // The copy's end is moved after copying, so the printout shows session still ending one
        // day after start while copy ends eight days after start.
        var copy = RequestSession.CopyFrom(session);
        copy.End = copy.End.AddDays(7);
        foreach (var s in new[] { session, copy })
            Console.WriteLine("{0} {1} .. {2}", s.MdcName, DateTimeKit.toYMDHmSs(s.Start), DateTimeKit.toYMDHmSs(s.End));
    }
}
