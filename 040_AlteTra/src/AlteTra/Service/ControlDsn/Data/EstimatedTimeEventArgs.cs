/*
 * Event data pairing the id given to SendDsn with the post's estimated wait, which the polling
 * loop counts in seconds.
 */
using System;
using AlteTra.Service.ControlDsn.Interface;

namespace AlteTra.Service.ControlDsn.Data
{
    public class EstimatedTimeEventArgs : EventArgs, IEstimatedTime
    {
        internal EstimatedTimeEventArgs(string id, int value)
        {
            Value = value;
            Id = id;
        }

        public string Id { get; private set; }
        public int Value { get; private set; }
    }
}
