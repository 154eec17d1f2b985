/*
 * Helpers for MSA declaration screens that open a stored declaration by id and send a generated
 * declaration. Sending first checks that the form may close and that the declaration is generated.
 * It then asks the user in a DTSMSAEnvoi dialog for real or test mode and a target file, generates
 * the flow text, writes it to that file and flags the declaration as sent. The four-argument
 * overload closes the form after a successful send only when the form is an AssistantMSA.
 */
using AlteTra.Desktop.Forms.MSA.Pages;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Main;
using AlteTra.Model.DeclarationMSA;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.Main;
using System;
using System.Windows.Forms;
using Valdera.Kernel.Core;

namespace AlteTra.Desktop.Forms.MSA
{
    internal static class SaisieMSAHelper
    {
        #region Ouverture
        /// <summary>
        /// An empty id returns false and leaves msaStockee untouched. A failed lookup returns false
        /// after overwriting msaStockee with null.
        /// </summary>
        internal static bool OuvreMSA(PaieForm form, IPaieMainManager mainManager, ref IMSA msaStockee, Guid idMsa, Blocage blocage)
        {
            if (idMsa == Guid.Empty)
            {
                return false;
            }
            msaStockee = mainManager.DeclarationMSAManager.GetMSAByPK(idMsa);

            if (msaStockee == null)
            {
                return false;
            }
            return true;
        }

        #endregion
        #region Envoi de la DTS
        private static bool _envoieDTSMSA(PaieForm form, IPaieMainManager mainManager, IMSA dtsMSA, bool envoiReel, string fichier, Blocage blocage)
        {
            string strFlux = PaieAppelsMainManagerHelper.MSA.GenererFlux(form, mainManager, dtsMSA.InstanceId, envoiReel, blocage);
            // A null or empty flow stops here with an error message, so no file is written and the
            // declaration is not flagged.
            if (string.IsNullOrEmpty(strFlux))
            {
                PaieMessageBoxHelper.PaieMessageBoxErreur(form, "Impossible d'envoyer la déclaration, le flux est vide.");
                return false;
            }

            using (DTSMSAStreamWriter writer = new DTSMSAStreamWriter(fichier))
            {
                writer.Write(strFlux);
                writer.Close();
            }

            // The declaration is flagged as sent only after the file has been written.
            MSAPaieHelper.FlagueEnvoiDTSMSA(dtsMSA, mainManager, envoiReel, true, new UbiErrorContainer());

            return true;
        }

        #endregion
        internal static void EnvoieDTSMSA(PaieForm form, IPaieMainManager mainManager, IMSA dtsMSA, bool quit, Blocage blocage)
        {
            if (!form.AllowClose())
            {
                return;
            }
            if (!dtsMSA.Initialisee)
            {
                PaieMessageBoxHelper.PaieMessageBox(form, "Cette déclaration n'est pas générée, elle ne peut pas être envoyée.");
                return;
            }

            bool envoiReel = false;
            string fichierDTSMSAType = null;
            // Cancelling the dialog stops the send before any flow is generated.
            using (Tools.DTSMSAEnvoi dtsMSAEnvoi = new Tools.DTSMSAEnvoi(form, dtsMSA))
            {
                if (dtsMSAEnvoi.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                envoiReel = dtsMSAEnvoi.EnvoiReel;
                fichierDTSMSAType = dtsMSAEnvoi.Fichier;
            }

            if (_envoieDTSMSA(form, mainManager, dtsMSA, envoiReel, fichierDTSMSAType, blocage) && quit)
            {
                form.Close();
            }
        }

        internal static void EnvoieDTSMSA(PaieForm form, IPaieMainManager mainManager, IMSA dtsMSA, Blocage blocage)
        {
            EnvoieDTSMSA(form, mainManager, dtsMSA, (form != null && form is AssistantMSA), blocage);
        }
    }
}
