using System;
using System.Threading;
using AlteTra.Desktop.Main;
using AlteTra.MutualisationRemoting;

namespace AlteTra.Desktop.COM
{
    /// <summary>
    /// What the program holds while the payroll application drives it over COM: the application
    /// mutex that the COM component probes before starting the program, and the server channel on
    /// which the agent AppelsCOMAgent answers. Dispose gives both back.
    /// </summary>
    internal class PaieDesktopCOM : IDisposable
    {
        /// <summary>
        /// Name that MutualisationCOMManager.LaunchApplicationMutualisation probes.
        /// </summary>
        private const string NomMutex = "Paie.DeclarationsSociales";

        private Mutex _mutex;

        internal PaieDesktopCOM()
        {
            _mutex = new Mutex(true, NomMutex);
            // The port is read from DS.COM.Port of the program's config beside it, else the default.
            MutualisationRemote.RegisterServerChannel(AppDomain.CurrentDomain.BaseDirectory, PaieDesktopManager.DoLog);
            AppelsCOMAgent.Register();
        }

        public void Dispose()
        {
            if (_mutex == null) return;
            MutualisationRemote.UnregisterServerChannel();
            _mutex.Close();
            _mutex = null;
        }
    }
}
