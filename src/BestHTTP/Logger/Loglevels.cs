using System;

namespace BestHTTP.Logger
{
    /// <summary>
    /// Represents the available log levels in the plugin.
    /// </summary>
    public enum Loglevels
    {
        /// <summary>
        /// Values rise from All = 0 to None = 5, so a higher level is more severe. None has the
        /// largest value, above Exception.
        /// </summary>
        All,

        /// <summary>
        /// A nice message that describes what's going on in the plugin.
        /// </summary>
        Information,

        /// <summary>
        /// May require the user to pay some attention, but not an error.
        /// </summary>
        Warning,

        /// <summary>
        /// Some kind of error that the user should pay attention as it may result some unexpected behavior.
        /// </summary>
        Error,

        /// <summary>
        /// An exception. If you see it, it's probably a bug. Please try to send bug reports with this exception along with how you can reproduce.
        /// </summary>
        Exception,

        /// <summary>
        /// Largest value; it sits above Exception in the ordering.
        /// </summary>
        None
    }
}
