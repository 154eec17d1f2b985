/*
 * Holds a control level plus the last HTTP status and error message, and raises LevelUpdated when
 * the level changes.
 */
using System;
using System.Net;

namespace AlteTra.Service.ControlDsn.Data
{
    public class DsnControlInfo
    {
        private ServiceDsnControl _level;

        public DsnControlInfo()
        {
            // A new instance reports OK until code in this assembly records another status.
            LastCodeStatus = HttpStatusCode.OK;
        }

        public ServiceDsnControl Level
        {
            get => _level;
            set
            {
                var old = _level;
                _level = value;
                // Setting the same level again raises nothing; handlers receive this instance and
                // null event arguments.
                if (LevelUpdated != null && old != value)
                    LevelUpdated(this, null);
            }
        }

        public HttpStatusCode LastCodeStatus { get; internal set;}

        public string LastErrorMessage { get; internal set; }

        public event EventHandler LevelUpdated;

        public string GetString()
        {
            return $"Level : {Level} LastCodeStatus : {LastCodeStatus} LastErrorMessage : {LastErrorMessage}";
        }
    }
}
