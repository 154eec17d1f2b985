using System;
using Valdera.Kernel.Core;


namespace Valdera.Kernel.Diagnostics
{
    /// <summary>
    /// specify a Trace output ( End destination of debug message )
    /// </summary>
    public interface SbfTraceOutput
    {
        /// <summary>
        /// Ecrit un en tete de message
        /// </summary>
        void WriteHeader(Int32 maxLevel);

        /// <summary>
        /// Ecrit les données en fonction du niveau
        /// </summary>
        /// <param name="maxLevel">Niveau maximum</param>
        /// <param name="info">Informations à ecrires</param>
        void FlushData(Int32 maxLevel, SbfTraceMonitorInfo info);

        /// <summary>
        /// Ecrit le message
        /// </summary>
        void Flush();

        /// <summary>
        /// Cree une entree de trace
        /// </summary>
        void Push();

        /// <summary>
        /// Cree une sortie de trace
        /// </summary>
        void Pop();
    }
}
