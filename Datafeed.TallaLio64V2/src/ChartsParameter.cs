/*
 * Carries a chart request's mode and its start and finish times, passing the datafeed, resolution
 * size, resolution and field on to ParameterBase, and prints the whole request as one line.
 */
using System;
using TSSupport.DataFeeds;

namespace DataFeed
{
    public class ChartsParameter : ParameterBase
    {
        public ChartsParameter(FenviviaV2 datafeed,
                                  RequestMode mode,
                                  int resolutionSize,
                                  Resolution resolution,
                                  Field field,
                                  DateTime start, DateTime finish)
            : base(datafeed, resolutionSize, resolution, field)
        {
            this.Mode = mode;
            this.Start = start;
            this.Finish = finish;
        }

        /// <summary>
        /// Private setters mean these three values can only be set inside this class, which here
        /// happens only in the constructor.
        /// </summary>
        public RequestMode Mode { get; private set; }
        public DateTime    Start { get; private set; }
        public DateTime    Finish { get; private set; }

        #region Member Overrides

        public override string ToString()
        {
            // Appends Mode, Start and Finish after the base class's own text, so log lines show
            // every request parameter together.
            return string.Format("{0} Mode={1} Start={2} Finish={3}",
                 base.ToString(),
                 Log.str_enum(this.Mode),
                 DateTimeKit.toYMDHmSs(this.Start),
                 DateTimeKit.toYMDHmSs(this.Finish));
        }

        #endregion
    }
}
