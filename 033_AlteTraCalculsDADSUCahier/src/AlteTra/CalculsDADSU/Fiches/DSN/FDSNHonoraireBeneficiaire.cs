/*
 * Models a fee beneficiary read from S89.G00.32 rubriques, which may be filled in as a person or
 * as a company.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main.DSN;

namespace AlteTra.CalculsDADSU.Fiches.DSN
{
    public class FDSNHonoraireBeneficiaire : FDSNAncetre
    {
        public string Siren => GetValeur("S89.G00.32.004");
        public string Nic => GetValeur("S89.G00.32.005");
        /// <summary>
        /// Plain concatenation; a null part counts as empty, so a missing Nic yields the Siren
        /// alone.
        /// </summary>
        public string Siret => Siren + Nic;
        public string Nom => GetValeur("S89.G00.32.002");
        public string Prenom => GetValeur("S89.G00.32.003");
        public string RaisonSociale => GetValeur("S89.G00.32.006");

        /// <summary>
        /// Prefers the person's last name, whereas Label prefers the company name; the two differ
        /// when both are filled.
        /// </summary>
        public string NomHonoraire => string.IsNullOrEmpty(Nom) ? RaisonSociale : Nom;

        public override string Label
        {
            get
            {
                if (string.IsNullOrEmpty(RaisonSociale))
                    return (Nom + " " + Prenom);

                return RaisonSociale;
            }
        }

        public FDSNHonoraireBeneficiaire(DSNBase dsn, RubriqueGroupe groupe) : base(dsn, groupe) { }
    }
}
