/*
 * Runs the import-paie manager's operations for remote clients: each method forwards to
 * MainManagerObject.ImportPaieManager inside a RemoteCall of kind Unspecified, passes
 * errorContainer and the report string by ref so the manager's writes reach the caller, and
 * rethrows any failure through RemotingException after storing it on the call. An import added
 * from XML bytes comes back as a remote key, and RemplitDonneesImport resolves a key of that same
 * IImport type.
 */
using System;
using System.IO;
using AlteTra.Model.ImportPaie;
using AlteTra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Remoting;

namespace AlteTra.Velnefen.Main
{
    /// <summary>
    /// Exécution côté serveur des appels distants du manager d'import de paie.
    /// </summary>
    public sealed partial class PaieRemoteAgent : SbfRemoteAgent, IPaieRemoteService
    {
        public bool ImportPaieManagerRemplitDonneesImport(UbiRemotingContext context, UbiRemoteKey importKey, ref UbiErrorContainer errorContainer, PaieOutils.AffichageAvancement affichage)
        {
            using (var call = new RemoteCall(this, context, RemoteOperationEnum.Unspecified))
            {
                try
                {
                    // A null key is passed on as a null import instead of going through
                    // ResolveRemoteKey, so the manager decides what an absent import means.
                    IImport import = importKey == null ? null : (IImport)ResolveRemoteKey(importKey);
                    return MainManagerObject.ImportPaieManager.RemplitDonneesImport(import, ref errorContainer, affichage);
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw RemotingException(context, exception);
                }
            }
        }

        public bool ImportPaieManagerImporte(UbiRemotingContext context, ref UbiErrorContainer errorContainer, PaieOutils.AffichageAvancement affichage)
        {
            using (var call = new RemoteCall(this, context, RemoteOperationEnum.Unspecified))
            {
                try
                {
                    // Takes no import key; only the error container and the progress display are
                    // handed to the manager.
                    return MainManagerObject.ImportPaieManager.Importe(ref errorContainer, affichage);
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw RemotingException(context, exception);
                }
            }
        }

        public UbiRemoteKey ImportPaieManagerAjouteImport(UbiRemotingContext context, byte[] fichierXML, ref UbiErrorContainer errorContainer, PaieOutils.AffichageAvancement affichage)
        {
            using (var call = new RemoteCall(this, context, RemoteOperationEnum.Unspecified))
            {
                try
                {
                    IImport import = MainManagerObject.ImportPaieManager.AjouteImport(fichierXML, ref errorContainer, affichage);
                    // When AjouteImport yields no import, the client gets a null key instead of a
                    // GetRemoteKey call on null.
                    return import == null ? null : GetRemoteKey(import);
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw RemotingException(context, exception);
                }
            }
        }

        /// <summary>
        /// Stream overload: nbElements and the progress callback go straight through, rapport comes
        /// back by ref, and rapportDetaille is passed unchanged; unlike the file-name overload
        /// below it returns nothing.
        /// </summary>
        public void ImportPaieManagerImport(UbiRemotingContext context, Stream buffer, int nbElements, ref UbiErrorContainer errorContainer, PaieOutils.AfficheProgressionCallback progress, ref string rapport, bool rapportDetaille)
        {
            using (var call = new RemoteCall(this, context, RemoteOperationEnum.Unspecified))
            {
                try
                {
                    MainManagerObject.ImportPaieManager.Import(buffer, nbElements, ref errorContainer, progress, ref rapport, rapportDetaille);
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw RemotingException(context, exception);
                }
            }
        }

        /// <summary>
        /// Same import read from a file name, with the manager's bool result handed back to the
        /// caller.
        /// </summary>
        public bool ImportPaieManagerImport(UbiRemotingContext context, string fileName, int nbElements, ref UbiErrorContainer errorContainer, PaieOutils.AfficheProgressionCallback progress, ref string rapport, bool rapportDetaille)
        {
            using (var call = new RemoteCall(this, context, RemoteOperationEnum.Unspecified))
            {
                try
                {
                    return MainManagerObject.ImportPaieManager.Import(fileName, nbElements, ref errorContainer, progress, ref rapport, rapportDetaille);
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw RemotingException(context, exception);
                }
            }
        }
    }
}
