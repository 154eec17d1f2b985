/*
 * Exposes an identifier paired with an integer estimated-time value.
 */
using AlteTra.Service.ControlDsn.Data;
using System;

namespace AlteTra.Service.ControlDsn.Interface
{
    public interface IEstimatedTime
    {
        String Id { get; }

        Int32 Value { get; }
    }
}
