using System;

namespace DataFeed {
    /// <summary>
    /// Start and end dates.
    /// </summary>
    public class RequestSession {
        /// <summary>
        /// Gets or sets the start.
        /// </summary>
        /// <value>
        /// The start.
        /// </value>
        public DateTime Start { get; set; }
        /// <summary>
        /// Gets or sets the end.
        /// </summary>
        /// <value>
        /// The end.
        /// </value>
        public DateTime End { get; set; }

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RequestSession"/> class.
        /// </summary>
        public RequestSession() {
        }

        #endregion Constructors
    }
}
