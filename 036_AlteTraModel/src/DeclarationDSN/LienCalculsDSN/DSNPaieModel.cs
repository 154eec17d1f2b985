using AlteTra.CalculsDADSU.Main;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.Main.NSU_CINE;
using AlteTra.CalculsDADSU.Main.DADSU;
using static AlteTra.CalculsDADSU.Main.DADSUBase;
using AlteTra.Services;
using Ubiquis.Tools.Time;
using Sage.Common.Tools.Help;
using AlteTra.CalculsDADSU.Main.HTTPS;
using AlteTra.CalculsDADSU.Main.Abstraite;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;
using AlteTra.CalculsDADSU.XMLSerializers;
using AlteTra.CalculsDADSU.Properties;
using AlteTra.Model.ParamCash;
using AlteTra.CalculsDADSU.Fiches;
using System.Windows.Forms;
using AlteTra.CalculsDADSU.Main.HTTPS.Erreurs;
using static AlteTra.CalculsDADSU.Main.HTTPS.Erreurs.CodesErreursDSN;
using AlteTra.CalculsDADSU.Main.Mutuelle;
using AlteTra.CalculsDADSU.Main.Chorus;
using AlteTra.CalculsDADSU.Main.HelperKernel;
using AlteTra.CalculsDADSU.Main.Manager;
using AlteTra.CalculsDADSU.Main.Archive;
using AlteTra.CalculsDADSU.Main.DSN.Archive;
using AlteTra.CalculsDADSU.Main.COPLAT;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
    public partial class DSNPaie:DSNBase
    {
        /// <summary>
        /// Generates the declaration flow into memory rather than a file and returns it as text.
        /// State changed for the run (validations, send flags, current message) is always put back
        /// in the finally block, even if generation throws.
        /// </summary>
        public string GetFluxEnvoi_DonneesMemoire(MessageDADSU_Cahier message, FiltreRubrique filtre, bool reel, bool stockerPositionEnvoi)
        {
            GenereFluxArgs fArgs = new GenereFluxArgs();
            fArgs.DonneesMemoire = true;
            BeginRecherche();
            try
            {
                DoValidations = false;
                PourEnvoi = true;
                // EnvoiReel is not reset in finally; it keeps the last value.
                EnvoiReel = reel;
                ChangeMessage(message);

                // Clears the stored stream position of payroll-data items only, so positions from
                // an earlier send are not reused.
                if (stockerPositionEnvoi)
                {
                    foreach (var r in DADSUBaseHelper.GetListeRubriquesPourAffichageAPlat(this, message, false))
                    {
                        if (r is DSNRubriqueDonneePaie)
                            r.NumeroDansFlux = null;
                    }
                }
                // Needs fArgs by ref: the in-memory content is accumulated on it and read back
                // after cleanup.
                _genereFlux(null, GetEnvoi().Groupe, null, null, null, ref fArgs);
            }
            finally
            {
                DoValidations = true;
                PourEnvoi = false;
                // Restores the initial message, not the one passed in, so later lookups see the
                // default declaration.
                ChangeMessage(MessageInitial);
                EndRecherche();
            }
            return fArgs.GetFluxDonneesMemoire();
        }
    }
}
