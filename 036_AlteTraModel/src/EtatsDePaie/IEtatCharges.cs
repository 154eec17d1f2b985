/*
 * Declares a charges statement over a period that holds generated PDF bytes and its type. It can
 * be filled in two ways: from a Hashtable of headers with a user-filter flag, or from a Hashtable
 * with organisations and establishments.
 */
using System.Collections;
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.Main;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.EtatsDePaie
{
    public interface IEtatCharges : IPaieTransactable
    {
        UbiDate DebutPeriode { get; set; }
        UbiDate FinPeriode { get; set; }
        byte[] FichierPdf { get; set; }
        TypeEtatCharges TypeEtatCharges { get; set; }

        void InitialiseEdition(Hashtable listChargeEntete, bool filtreUtilisateurActif);
        void InitialiseEditionDUCS(Hashtable listChargeEntete, DUCSHelper.ListeOrganismesEtEtablissements listeOrganismesEtEtablissements);
    }
}
