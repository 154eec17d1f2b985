/*
 * Represents the FR2 record as an Intervenant2 record with the CodeEnrEmetteur2 code, marked as
 * optional rather than mandatory. Once the base constructor has run, it presets the collaborator
 * service, telephone and fax entries from constants, writing straight into ListeProprietes.
 */
using AlteTra.GenerationCOPLAT.Main;
using AlteTra.GenerationCOPLAT.Donnees;

namespace AlteTra.GenerationCOPLAT.Cahier
{
    /// <summary>
    /// Classe permettant de représenter un enregistrement FR2 
    /// </summary>
    public class FR2Emetteur : Intervenant2
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="contexte"></param>
        public FR2Emetteur(DUCSContexte contexte) :
            base(contexte, DUCSCst.CodeEnrEmetteur2, TypeStatutEnregPropriete.Statut_Facultatif)
        {
            ListeProprietes[(byte)EnregDUCSCst.Intervenant2_ServiceCollaborateur].Valeur = DUCSCst.FR2_ServiceCollaborateur;
            ListeProprietes[(byte)EnregDUCSCst.Intervenant2_NumeroTelephone].Valeur= DUCSCst.FR2_NumeroTelephone;
            ListeProprietes[(byte)EnregDUCSCst.Intervenant2_NumeroFax].Valeur=DUCSCst.FR2_NumeroFax;
        }
    }
}
