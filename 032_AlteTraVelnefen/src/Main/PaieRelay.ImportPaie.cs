/*
 * Relays the payroll import manager's calls to the remote service, using the same pattern as the
 * other relay parts: allocate, call, then free in a finally block. An import can start from an XML
 * byte array, a stream or a file name. Progress goes through PaieOutils delegates handed straight
 * to the service, and errors through a ref UbiErrorContainer. Unlike the DSIJ calls, these methods
 * check the import argument and the returned key for null before calling GetRemoteKey or GetProxy.
 */
using System.IO;
using AlteTra.Model.ImportPaie;
using AlteTra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Remoting;
using Valdera.Proxy.Main;

namespace AlteTra.Velnefen.Main
{
    /// <summary>
    /// Appels distants du manager d'import de paie.
    /// </summary>
    public partial class PaieRelay : SbfRelay
    {
        public bool ImportPaieManagerRemplitDonneesImport(IImport import, ref UbiErrorContainer errorContainer, PaieOutils.AffichageAvancement affichage)
        {
            UbiRemotingContext remotingContext = this.GetContext();
            IPaieRemoteService remoteService = this.AllocService();
            try
            {
                // A null import is sent as a null key instead of being passed to GetRemoteKey.
                return remoteService.ImportPaieManagerRemplitDonneesImport(remotingContext, import == null ? null : GetRemoteKey(import), ref errorContainer, affichage);
            }
            finally
            {
                this.FreeService(remoteService);
            }
        }

        public bool ImportPaieManagerImporte(ref UbiErrorContainer errorContainer, PaieOutils.AffichageAvancement affichage)
        {
            UbiRemotingContext remotingContext = this.GetContext();
            IPaieRemoteService remoteService = this.AllocService();
            try
            {
                return remoteService.ImportPaieManagerImporte(remotingContext, ref errorContainer, affichage);
            }
            finally
            {
                this.FreeService(remoteService);
            }
        }

        public IImport ImportPaieManagerAjouteImport(byte[] fichierXML, ref UbiErrorContainer errorContainer, PaieOutils.AffichageAvancement affichage)
        {
            UbiRemotingContext remotingContext = this.GetContext();
            IPaieRemoteService remoteService = this.AllocService();
            try
            {
                UbiRemoteKey key = remoteService.ImportPaieManagerAjouteImport(remotingContext, fichierXML, ref errorContainer, affichage);
                // A null key gives a null result without going through GetProxy; any other key is
                // cast to IImport, which throws on a mismatch.
                return key == null ? null : (IImport)GetProxy(key);
            }
            finally
            {
                this.FreeService(remoteService);
            }
        }

        /// <summary>
        /// The stream overload returns nothing; the report comes back through the ref rapport, and
        /// rapportDetaille and nbElements are passed on unchanged.
        /// </summary>
        public void ImportPaieManagerImport(Stream buffer, int nbElements, ref UbiErrorContainer errorContainer, PaieOutils.AfficheProgressionCallback progress, ref string rapport, bool rapportDetaille)
        {
            UbiRemotingContext remotingContext = this.GetContext();
            IPaieRemoteService remoteService = this.AllocService();
            try
            {
                remoteService.ImportPaieManagerImport(remotingContext, buffer, nbElements, ref errorContainer, progress, ref rapport, rapportDetaille);
            }
            finally
            {
                this.FreeService(remoteService);
            }
        }

        /// <summary>
        /// The file-name overload returns the service's boolean result, unlike the stream overload.
        /// </summary>
        public bool ImportPaieManagerImport(string fileName, int nbElements, ref UbiErrorContainer errorContainer, PaieOutils.AfficheProgressionCallback progress, ref string rapport, bool rapportDetaille)
        {
            UbiRemotingContext remotingContext = this.GetContext();
            IPaieRemoteService remoteService = this.AllocService();
            try
            {
                return remoteService.ImportPaieManagerImport(remotingContext, fileName, nbElements, ref errorContainer, progress, ref rapport, rapportDetaille);
            }
            finally
            {
                this.FreeService(remoteService);
            }
        }
    }
}
