/*
 * Builds the outgoing flow for one message as in-memory data. It puts the shared object into send
 * mode for the given message, optionally clears stored flow numbers on pay data headings, and runs
 * generation from the send group. It then restores validation, send mode and the initial message.
 */
using AlteTra.CalculsDADSU.Main;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main.DSN;
using static AlteTra.CalculsDADSU.Main.DADSUBase;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using System.Windows.Forms;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
    public partial class DSNPaie:DSNBase
    {
        public string GetFluxEnvoi_DonneesMemoire(MessageDADSU_Cahier message, FiltreRubrique filtre, bool reel, bool stockerPositionEnvoi)
        {
            GenereFluxArgs fArgs = new GenereFluxArgs();
            fArgs.DonneesMemoire = true;
            BeginRecherche();
            try
            {
                DoValidations = false;
                PourEnvoi = true;
                EnvoiReel = reel;
                ChangeMessage(message);

                if (stockerPositionEnvoi)
                {
                    // Only DSNRubriqueDonneePaie headings are reset, so stale flow numbers from an
                    // earlier generation are not carried over.
                    foreach (var r in DADSUBaseHelper.GetListeRubriquesPourAffichageAPlat(this, message, false))
                    {
                        if (r is DSNRubriqueDonneePaie)
                            r.NumeroDansFlux = null;
                    }
                }
                _genereFlux(null, GetEnvoi().Groupe, null, null, null, ref fArgs);
            }
            finally
            {
                DoValidations = true;
                PourEnvoi = false;
                ChangeMessage(MessageInitial);
                EndRecherche();
            }
            // The text comes from fArgs because DonneesMemoire was set on it before generation.
            return fArgs.GetFluxDonneesMemoire();
        }
    }
}
