/*
 * Gives reference and server timestamps, and records a named table's extraction stamp with its
 * modified and deleted counts on a connection.
 */
using System;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Sql;

namespace Valdera.Kernel.Meta
{
    public interface ISbfClientTransactionHelper
    {
        UbiTimestamp ReferenceTimestamp { get; }
        UbiTimestamp GetServerStamp(UbiBaseObject.Factory factory);
        void SetTableExtractionState(UbiSqlConnection cnx, String name, UbiTimestamp stamp, Int32 modCount, Int32 delCount);
    }
}
