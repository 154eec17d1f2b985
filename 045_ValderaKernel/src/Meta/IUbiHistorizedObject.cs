/*
 * Objects with a history window: settable minimum and maximum timestamps plus a read-only flag
 * saying whether the record is still alive.
 */
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Security;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Remoting;

using Valdera.Kernel.DateTime;
using System.Windows.Forms ;


namespace Valdera.Kernel.Meta
{
    public interface IUbiHistorizedObject
    {
        UbiTimestamp HistoryMinTime { get; set; }
        UbiTimestamp HistoryMaxTime { get; set; }
        Boolean HistoryIsAlive { get; }
    }
}
