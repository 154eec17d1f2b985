/*
 * Base class for background jobs. It captures the creating thread's locale, and Run restores that
 * locale on the worker thread. Run then times the subclass's Traitement. When logging is enabled,
 * it writes the returned summary with wall-clock and CPU seconds to the PaieBatchs data log.
 */
using System;

using Valdera.Kernel.Core;
using Valdera.Kernel.Diagnostics;

namespace AlteTra.Orchestra.Model.Main
{
   public abstract class PaieOrchestraThread : UbiThread
   {
      private readonly Valdera.Kernel.Globalization.UbiLocale _locale;
      private readonly bool _withLog;

      public abstract string Traitement();

      public PaieOrchestraThread(string name): this(name, true)
      {
      }

      public PaieOrchestraThread(string name, bool withLog) : base(name)
      {
         // Captured in the constructor so the worker later runs with the creator's locale rather
         // than its own.
         _locale = UbiCurrentThread.Locale;
          _withLog = withLog;
      }

      public override void Run()
      {
         UbiCurrentThread.SetLocale(_locale, true);

         DateTime startTime = DateTime.Now;
         UbiSystemTimer processTimer = new UbiSystemTimer();
         processTimer.StartAll();
         string strTotauxTraitement = Traitement();
         processTimer.StopAll();
         TimeSpan duration = DateTime.Now - startTime;
         // If Traitement throws, nothing is logged. EllapseProcessTime is divided by 1000 to match
         // the seconds label. For example, 2.5 s elapsed and 1200 gives "Total = 2.5 s (perçu),
         // 1.2 s (CPU)".
         if (_withLog)
            UbiLog.DataLog("PaieBatchs", String.Format("{0} - {1} - Total = {2} s (perçu), {3} s (CPU)",
               Name, strTotauxTraitement, duration.TotalSeconds, processTimer.EllapseProcessTime / 1000d));
      }
   }
}
