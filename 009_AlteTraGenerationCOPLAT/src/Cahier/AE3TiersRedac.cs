using AlteTra.GenerationCOPLAT.Main;
using AlteTra.GenerationCOPLAT.Donnees;

namespace AlteTra.GenerationCOPLAT.Cahier
{
    /// <summary>
    /// Objet de la couche métier de l\'enregistrement Adresse Mèl AE3 du tiers rédacteur décrit dans le contrat COPLAT.
    /// </summary>
    public class AE3TiersRedac : Intervenant3, IIntervenant3
    {
        /// <summary>
        /// Constructeur de l\'enregistrement Adresse Mèl.
        /// </summary>
        /// <param name="contexte">Le contexte des postes utilisateur envoyés au générateur de fichier.</param>
        public AE3TiersRedac(DUCSContexte contexte)
            : base(contexte, DUCSCst.CodeEnrTiersRedacteur3, TypeStatutEnregPropriete.Statut_Facultatif)
        {

        }

    }//class
}
