/*
 * Holds, for one paying establishment and fraction, the contribution detail lines and ten header
 * and amount column slots. GetCumulMontants filters VersementsDetails by page and by criteria that
 * depend on the cumul type. It then sums each matching line's amount for one month and rounds the
 * total.
 */
using System.Collections.Generic;

using AlteTra.Model.Dossier;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Main;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    public class EtablissementPayeurVersementCotisation
    {
        /// <summary>
        /// Type de cumul.
        /// </summary>
        public enum TypeCumul
        {
            /// <summary>
            /// Etablissement déclaré.
            /// </summary>
            CumulEtablissementDeclare,
            /// <summary>
            /// Organisme.
            /// </summary>
            CumulOrganisme,
            /// <summary>
            /// Contrat.
            /// </summary>
            CumulContrat
        }

        /// <summary>
        /// Liste des montants de cotisations.
        /// </summary>
        public List<VersementCotisationDetail> VersementsDetails { get; set; } = new List<VersementCotisationDetail>();

        /// <summary>
        /// Identifies the paying establishment together with Fraction; both are set by the
        /// constructor.
        /// </summary>
        public System.Guid IdEtablissementPayeur { get; set; }

        public string Fraction { get; set; }

        /// <summary>
        /// Libellé de l'établissement.
        /// </summary>
        public string LibelleEtablissement { get; set; }

        /// <summary>
        /// Indice de l'établissement. 
        /// </summary>
        public int IndiceEtablissement { get; set; }

        /// <summary>
        /// Column headers set by callers; this class only stores them.
        /// </summary>
        public string HeaderColonne1 { get; set; }
        public string HeaderColonne2 { get; set; }
        public string HeaderColonne3 { get; set; }
        public string HeaderColonne4 { get; set; }
        public string HeaderColonne5 { get; set; }
        public string HeaderColonne6 { get; set; }
        public string HeaderColonne7 { get; set; }
        public string HeaderColonne8 { get; set; }
        public string HeaderColonne9 { get; set; }
        public string HeaderColonne10 { get; set; }

        /// <summary>
        /// Amounts shown under the ten headers. This class does not compute them; GetCumulMontants
        /// returns its total to the caller instead.
        /// </summary>
        public decimal Montant1 { get; set; }
        public decimal Montant2 { get; set; }
        public decimal Montant3 { get; set; }
        public decimal Montant4 { get; set; }
        public decimal Montant5 { get; set; }
        public decimal Montant6 { get; set; }
        public decimal Montant7 { get; set; }
        public decimal Montant8 { get; set; }
        public decimal Montant9 { get; set; }
        public decimal Montant10 { get; set; }


        public decimal GetCumulMontants(EtablissementPayeurVersementCotisation.TypeCumul typeCumul, string organisme, string idOps, string libelleOps, TypeOrganismeEnum typeOrganisme, string etabDeclare,
                                                int indicePage, int indiceMois)
        {
            // indicePage always filters. CumulEtablissementDeclare also matches the declared
            // establishment, organism label, OPS id and OPS label. CumulOrganisme matches only the
            // organism label and OPS id. CumulContrat matches only the OPS id and OPS label.
            // Arguments not used by the chosen type are ignored.
            decimal resultat = 0;
            List<VersementCotisationDetail> listOfItems=null;

            // A type outside the three cases leaves listOfItems null, and the method returns 0.
            switch (typeCumul)
            {
                case TypeCumul.CumulEtablissementDeclare:
                    listOfItems = VersementsDetails.FindAll(verst => verst.IndicePage == indicePage
                                  && verst.EtablissementDeclare == etabDeclare
                                  && verst.LibelleOrganisme == organisme
                                  && verst.IdOps == idOps
                                  && verst.LibelleOps == libelleOps);
                break;

                case TypeCumul.CumulOrganisme:
                    listOfItems = VersementsDetails.FindAll(verst => verst.IndicePage == indicePage
                                && verst.LibelleOrganisme == organisme
                                && verst.IdOps==idOps);
                break;

                case TypeCumul.CumulContrat:
                    listOfItems = VersementsDetails.FindAll(verst => verst.IndicePage == indicePage
                                && verst.IdOps == idOps
                                && verst.LibelleOps == libelleOps);
                break;
            }  

            // FindAll returns an empty list when nothing matches, which gives a total of 0.
            if (listOfItems!=null)
            {
                foreach (var item in listOfItems)
                {
                    // Each matching line contributes its GetMontant value for indiceMois.
                    resultat += item.GetMontant(indiceMois);
                }

                // Organism types flagged by TypeOrganismeAvecArrondi are rounded to whole units.
                // The declared-establishment cumul and all other organism types keep two decimals.
                // Example: lines of 10.40 and 20.30 sum to 30.70, which stays 30.70 for
                // CumulEtablissementDeclare.
                if (DSNPaieHelper.TypeOrganismeAvecArrondi(typeOrganisme) && typeCumul != TypeCumul.CumulEtablissementDeclare)
                {
                    resultat = PaieOutils.ArrondiDecimales(resultat, 0);
                }
                else
                {
                    resultat = PaieOutils.ArrondiDecimales(resultat, 2);
                }
            }

            return resultat;
        } 

        public EtablissementPayeurVersementCotisation(int indiceEtablissement, string libelleEtablissement, 
                                                        System.Guid idEtablissement, string fraction)
        {
            // VersementsDetails already starts empty from its initializer. Headers stay null and
            // amounts stay 0 until callers set them.
            LibelleEtablissement = libelleEtablissement;
            IndiceEtablissement = indiceEtablissement;
            IdEtablissementPayeur = idEtablissement;
            Fraction = fraction;
        }
    }
}
