/*
 * Checks two helpers against fixed values. First, a chart request's log line must list every
 * setting with millisecond timestamps, both in the plain build and in the one named through the
 * DF64 alias. Second, copying a request session must yield a distinct object with equal
 * properties, and editing the copy must not change the source.
 */
extern alias DF64;
using System;
using DataFeed;
using TSSupport.DataFeeds;
using Xunit;

public class DataFeedTests
{
    static readonly DateTime Start = new DateTime(2026, 12, 1, 9, 5, 7, 123);

    [Fact]
    public void ChartsParameter_LogLine_ShowsEverySetting()
    {
        var v2 = new ChartsParameter(new FenviviaV2(), RequestMode.History, 5, Resolution.Minute, Field.Bid,
                                     Start, Start.AddHours(15));
        // Start plus fifteen hours crosses midnight, so Finish reads 00:05:07.123 on the following
        // day. The .123 shows that milliseconds are kept.
        Assert.Equal("ResolutionSize=5 Resolution=Minute Field=Bid Mode=History " +
                     "Start=2026-12-01 09:05:07.123 Finish=2026-12-02 00:05:07.123", v2.ToString());

        var v64 = new DF64::DataFeed.ChartsParameter(new DF64::DataFeed.FenviviaV2(),
            DF64::TSSupport.DataFeeds.RequestMode.Update, 1, DF64::TSSupport.DataFeeds.Resolution.Day,
            DF64::TSSupport.DataFeeds.Field.Trade, Start, Start.AddDays(30));
        Assert.Equal("ResolutionSize=1 Resolution=Day Field=Trade Mode=Update " +
                     "Start=2026-12-01 09:05:07.123 Finish=2026-12-31 09:05:07.123", v64.ToString());
    }

    [Fact]
    public void RequestSession_CopyFrom_CopiesEveryPropertyIntoANewObject()
    {
        Assert.Null(RequestSession.CopyFrom(null));

        var source = new RequestSession {
            MdcExch = "TWSE", MdcName = "2330", DataType = (MdcCSApi.DataType)1, DockMode = (MdcCSApi.DockMode)2,
            Realtime = true, DockValue = 7, Condition = (MdcCSApi.Condition)3, Start = Start, End = Start.AddDays(1),
            EventResponse = () => { }, EventError = () => { }
        };
        var copy = RequestSession.CopyFrom(source);

        Assert.NotSame(source, copy);
        // Reflection walks every public property, so a property added to RequestSession is
        // compared without editing this test.
        foreach (var property in typeof(RequestSession).GetProperties())
            Assert.Equal(property.GetValue(source), property.GetValue(copy));
        Assert.Same(source.EventResponse, copy.EventResponse);
        Assert.Same(source.EventError, copy.EventError);

        // Moving the copy's End must leave the source's End at one day after Start.
        copy.End = copy.End.AddDays(7);
        Assert.Equal(Start.AddDays(1), source.End);
    }
}
