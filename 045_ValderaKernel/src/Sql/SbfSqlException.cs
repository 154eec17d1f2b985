using System;

namespace Valdera.Kernel.Sql
{
    /// <summary>
    /// A failed SQL statement: keeps the statement text, which messages show with its values hidden.
    /// </summary>
    [Serializable]
    public class SbfSqlException : Valdera.Kernel.Core.UbiException
    {
        public SbfSqlException(Exception inner, string commandText, string message)
            : base(inner, message)
        {
            CommandText = commandText;
        }

        public string CommandText { get; private set; }
    }
}
