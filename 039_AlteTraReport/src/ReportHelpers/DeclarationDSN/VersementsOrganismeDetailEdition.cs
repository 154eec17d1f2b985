/*
 * Builds one row of the edition of payments by organism. A row is either a payment-mode total
 * built from a label and an amount, or a payment or component row copied from an FDSNVersementOPS,
 * with an optional FDSNComposantVersement and DSNCahierTechnique. When a technical notebook is
 * given, the organism, payment mode and delegate codes are replaced by readable labels from its
 * S21.G00.20 tables. CompareTo orders rows by organism type alone: URSSAF first, then Agirc/Arrco,
 * then the rest.
 */
using System;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.CalculsDADSU.VueCahierTechnique.DSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Dossier;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    public class VersementsOrganismeDetailEdition : IComparable<VersementsOrganismeDetailEdition>
    {
        // Ces valeurs doivent correspondres aux libellés dans la liste déroulante d'edition "AlteTra.Report.Reports.VersementsOrganismeEdition.cs"
        private readonly string _typeVersement = "1";
        private readonly string _totauxModePaiement = "2";
        /// <summary>
        /// It is compared against the uppercased organism type, so any casing of URSSAF matches.
        /// </summary>
        private readonly string _familleOrganismeURSSAF = "URSSAF";

        public Guid IdEtablissementDeclare { get; set; }
        public string IdOps { get; set; }
        public string Type { get; set; }
        public string EtablissementDeclare { get; set; }
        public string LibelleVersement { get; set; }
        public string LibelleCaisse { get; set; }
        public string ModePaiement { get; set; }
        public string DateDebut { get; set; }
        public string DateFin { get; set; }
        public string Iban { get; set; }
        public string Bic { get; set; }
        public string EntiteAffectation { get; set; }
        public string IntituleContrat { get; set; }
        public string DatePaiement { get; set; }
        public string SiretPayeur { get; set; }
        public string CodeDelegataire { get; set; }
        public decimal Montant { get; set; }
        public string TypePopulation { get; set; }
        public string CodeAffectation { get; set; }
        public string PeriodeAffectation { get; set; }
        public bool EstComposant { get; set; }

        public TypeOrganismeEnum TypeOrganisme { get; set; }

        /// <summary>
        /// Only TypeOrganisme is compared: equal types give 0, Urssaf sorts before every other
        /// type, then Arrco. Two types that are neither compare as equal. other is read directly,
        /// so it is expected to be non-null.
        /// </summary>
        public int CompareTo(VersementsOrganismeDetailEdition other)
        {
            if (TypeOrganisme == other.TypeOrganisme)
                return 0;

            if (TypeOrganisme == TypeOrganismeEnum.Urssaf)
                return -1;
            if (other.TypeOrganisme == TypeOrganismeEnum.Urssaf)
                return 1;

            if (TypeOrganisme == TypeOrganismeEnum.Arrco)
                return -1;
            if (other.TypeOrganisme == TypeOrganismeEnum.Arrco)
                return 1;

            return 0;
        }


        /// <summary>
        /// Constructeur pour les totaux par mode de paiement.
        /// </summary>
        /// <param name="libelle">Libellé du total</param>
        /// <param name="montant">Montant du total</param>
        public VersementsOrganismeDetailEdition(string libelle, decimal montant)
        {
            // Type code 2 marks a payment-mode total. Both labels become "Total " plus libelle,
            // for example "Total Virement" for libelle "Virement".
            this.Type = _totauxModePaiement;
            this.LibelleCaisse = "Total " + libelle;
            this.LibelleVersement = this.LibelleCaisse;
            this.Montant = montant;
        }

        /// <summary>
        /// Constructeur pour les totaux par libellé de la caisse.
        /// </summary>
        /// <param name="versement">Donnnées de versement</param>
        public VersementsOrganismeDetailEdition(FDSNVersementOPS versement, FDSNComposantVersement composantVersement, DSNCahierTechnique cahierTechnique)
        {
            // The label starts as "Versement ", the organism id and a trailing space; the
            // organism's label may be appended further down.
            this.LibelleVersement = "Versement " + versement.IdOPS + " ";
            this.IdOps = versement.IdOPS;
            this.DateDebut = DADSUDateHelper.AfficheDate(versement.DateDebutRattachement);
            this.DateFin = DADSUDateHelper.AfficheDate(versement.DateFinRattachement);
            this.Iban = versement.Iban;
            this.Bic = versement.Bic;
            this.EntiteAffectation = versement.EntiteAffectation;

            // With a component, the contract title comes from the component group's complementary
            // key instead of from the payment.
            if (composantVersement != null)
            {
                this.IntituleContrat = DSNGroupeCle.GetIntituleContratFromCleComposantVersementOps(composantVersement.Groupe.CleComplementaire);
            }
            else
            {
                this.IntituleContrat = versement.IntituleContrat;
            }

            this.DatePaiement = DADSUDateHelper.AfficheDate(versement.DatePaiement);
            this.SiretPayeur = versement.SiretPayeur;
            this.CodeDelegataire = versement.CodeDelegataireGestion;
            this.Type = _typeVersement;
            // An uppercased "URSSAF" gives Urssaf, the exact string "Agirc/Arrco" gives Arrco, and
            // any other string gives Autre. A null type leaves the enum at its default value.
            if (versement.TypeOrganisme != null)
            {
                if (versement.TypeOrganisme.ToUpper() == _familleOrganismeURSSAF)
                {
                    this.TypeOrganisme = TypeOrganismeEnum.Urssaf;
                }
                else if (versement.TypeOrganisme == "Agirc/Arrco")
                {
                    this.TypeOrganisme = TypeOrganismeEnum.Arrco;
                }
                else
                {
                    this.TypeOrganisme = TypeOrganismeEnum.Autre;
                }
            }

            // on détermine si le cahier technique est disponible pour remplacer les codes des
            // rubriques de la DSN Base diffusion par la correspondance en version lisible
            if (cahierTechnique != null)
            {
                // Table S21.G00.20.001 maps the organism id to its label; without that table
                // LibelleCaisse stays null here.
                SxxTable table = cahierTechnique.GetTableByNumero("S21.G00.20.001");
                if (table != null)
                {
                    this.LibelleCaisse = table.LibelleFromCode(versement.IdOPS);
                }

                // Only a label that was found is appended to LibelleVersement. Without a
                // cahierTechnique, LibelleCaisse is never set and stays null.
                if (this.LibelleCaisse != null)
                {
                    this.LibelleVersement += " " + this.LibelleCaisse;
                }

                this.LibelleCaisse = "Total";   // le libellé de la caisse n'as pas de sens dans ce contexte

                table = cahierTechnique.GetTableByNumero("S21.G00.20.010");
                if (table != null)
                {                    
                    // Without table S21.G00.20.010, ModePaiement stays null, since this
                    // constructor sets it nowhere else.
                    this.ModePaiement = table.LibelleFromCode(versement.ModePaiement);
                }

                table = cahierTechnique.GetTableByNumero("S21.G00.20.008");
                if (table != null)
                {
                    // CodeDelegataire already holds the raw code and is replaced by its label only
                    // when table S21.G00.20.008 exists.
                    this.CodeDelegataire = table.LibelleFromCode(versement.CodeDelegataireGestion);
                }            
            }

            // A component row takes its amount and its affectation code and period from the
            // component; otherwise the payment amount is used.
            if (composantVersement != null)
            {
                this.EstComposant = true;
                this.CodeAffectation = composantVersement.CodeAffectation;
                this.PeriodeAffectation = composantVersement.PeriodeAffectation;
                // The DADSU-formatted amount string is first converted to the local number format,
                // then parsed into a decimal.
                this.Montant = DADSUDecimalHelper.StringToDecimal(DADSUDecimalHelper.ConvertDADSUFormatToLocalFormat(composantVersement.Montant));
            }
            else
            {
                this.Montant = DADSUDecimalHelper.StringToDecimal(DADSUDecimalHelper.ConvertDADSUFormatToLocalFormat(versement.Montant));
            }
        }
    }
}
