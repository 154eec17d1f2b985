/*
 * Measures wall-clock time, CPU time and, on request, managed memory for a block of work, then
 * writes one line to the "Temps" data log when the object is disposed. The constructor records the
 * start time and starts the timer. Dispose stops the timer and formats the figures only when the
 * ShowTime setting is on. Memory is sampled at construction when asked for or when ShowMemory is
 * set, and that sample decides which log format is used.
 */
using System;
using Sage.Common.Tools.Configuration;
using Valdera.Kernel.Core;
using Valdera.Kernel.Diagnostics;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.Main
{
    public class PaieLogTemps : IDisposable
    {
        private readonly DateTime _dateDebut;
        private readonly String _titre;
        private readonly String _message;
        private readonly UbiSystemTimer _timer;
        /// <summary>
        /// -1 means no memory sample was taken; Dispose tests for a value above zero to pick the
        /// longer log format.
        /// </summary>
        private readonly long _memoryBefore = -1;

        private PaieLogTemps(String titre, String message, bool memoire)
        {
            _titre = titre;
            _message = message;
            _timer = new UbiSystemTimer();
            _dateDebut = DateTime.Now;
            _timer.StartAll();

            // Either the explicit flag or the ShowMemory setting turns sampling on; false reads
            // the heap size without waiting for a collection.
            if (memoire || SctConfiguration.GetBooleanValue("ShowMemory", false))
                _memoryBefore = GC.GetTotalMemory(false);
        }

        private PaieLogTemps(String titre, String message) : this(titre, message, false)
        {
        }

        /// <summary>
        /// The message is built from the scope, e.g. 12 modified objects gives "Commit 12 objets".
        /// </summary>
        private PaieLogTemps(String titre, UbiTransactionScope scope) : this(titre, string.Format("Commit {0} objets", scope.ModifiedObjectsCount))
        {
        }

        public static PaieLogTemps NewInstance(String titre, UbiTransactionScope scope)
        {
            return null;
        }

        public static PaieLogTemps NewInstance(String titre, String message)
        {
            return null;
        }

        public static PaieLogTemps NewInstance(String titre, String message, bool memoire)
        {
            return null;
        }

        // IDisposable
        public void Dispose()
        {
            _timer.StopAll();
            // Timer and elapsed time are settled before the ShowTime check, so the timer is
            // stopped even when nothing is logged.
            TimeSpan temps = DateTime.Now - _dateDebut;

            if (!SctConfiguration.GetBooleanValue("ShowTime", false))
                return;

            if (_memoryBefore > 0)
            {
                // true waits for a collection before reading, unlike the start sample, so the
                // delta compares a collected heap with an uncollected one.
                long memoryAfter = GC.GetTotalMemory(true);
                // The CPU figure is divided by 1000 to match the seconds its label names.
                UbiLog.DataLog("Temps",
                    string.Format(
                        "{0} ; {1} ; Total perçu (s) = {2}; Total CPU (s) = {3}; mémoire avant = {4}; mémoire après = {5}; delta mémoire = {6}",
                        _titre, _message, temps.TotalSeconds, _timer.EllapseProcessTime/1000d, _memoryBefore,
                        memoryAfter, memoryAfter - _memoryBefore));
            }
            else
            {
                UbiLog.DataLog("Temps",
                    string.Format("{0} ; {1} ; Total perçu (s) = {2}; Total CPU (s) = {3}", _titre, _message,
                        temps.TotalSeconds, _timer.EllapseProcessTime/1000d));
            }
        }
    }
}
