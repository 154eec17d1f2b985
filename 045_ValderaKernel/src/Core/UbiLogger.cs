using System;
using Valdera.Kernel.Diagnostics;

namespace Valdera.Kernel.Core
{
    /// <summary>
    /// A logger interface.
    /// </summary>
    [SbfDesignPattern(SbfDesignPatternKind.Strategy)]
    public interface UbiLogger
    {
        /// <summary>
        /// Logs an advert.
        /// </summary>
        /// <param name="eventId">Id of the event</param>
        /// <param name="text">The text of the advert</param>
        /// <param name="cur">The current value (relative to a global MAX parameter)</param>
        /// <param name="max">The max value of the current advert</param>
        /// <param name="curTotal">Current advert relative to a global presumed max value</param>
        /// <param name="maxTotal">Presumed max value for a procedures where several operation have unknown individual os global max values </param>
        [SbfJavaApi(SbfJavaApiKind.Inherit)]
        void Advert(long eventId, string text, int cur, int max, int curTotal, int maxTotal);

        /// <summary>
        /// Logs an exception's header.
        /// </summary>
        /// <param name="eventId">Id of the event</param>
        /// <param name="exception">The exception being logged.</param>
        [SbfJavaApi(SbfJavaApiKind.Inherit)]
        void LogExceptionHeader(long eventId, Exception exception);

        /// <summary>
        /// Logs an exception.
        /// </summary>
        /// <param name="eventId">Id of the event</param>
        /// <param name="exception">The exception to log</param>
        [SbfJavaApi(SbfJavaApiKind.Inherit)]
        void LogException(long eventId, Exception exception);


        /// <summary>
        /// Logs an event
        /// </summary>
        /// <param name="severity">The event's severity.</param>
        /// <param name="eventId">Id of the event</param>
        /// <param name="evt">The event's name.</param>
        /// <param name="details">The event's details.</param>
        [SbfJavaApi(SbfJavaApiKind.Inherit)]
        void Log(long eventId, UbiLog.SeverityEnum severity, string evt, string details);

        /// <summary>
        /// Logs an event
        /// </summary>
        /// <param name="eventId"></param>
        /// <param name="addPrefix"></param>
        /// <param name="message"></param>
        [SbfJavaApi(SbfJavaApiKind.Inherit)]
        void DataLog(long eventId, bool addPrefix, string message);

        /// <summary>
        /// Gets the logger's filter, if any.
        /// </summary>
        /// <returns>The logger's filter.</returns>
        [SbfJavaApi(SbfJavaApiKind.Inherit)]
        UbiLoggerFilter GetFilter();

        /// <summary>
        /// Gets the sub-logger, if any.
        /// </summary>
        /// <returns>The logger's sub-logger.</returns>
        UbiLogger GetSubLogger();
    }
}
