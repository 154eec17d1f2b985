/*
 * Models an individual who is not an employee, reading identity and address values from S89.G00.91
 * rubriques and holding the specific bases attached to it. Bases register themselves through
 * AddBaseSpecifique and are retrieved with GetBaseSpecifiqueByKeys by an exact match on five keys.
 * The INS properties give display-ready strings with null replaced by empty.
 */
using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Fiches.DSN
{
    [SerializableAttribute()]
    public class FDSNIndividuNonSalarie : FDSNAncetre
    {

        #region Comportement sur le fichier

        public List<FDSNBaseSpecifiqueINS> BasesSpecifiques { get; } = new List<FDSNBaseSpecifiqueINS>();

        #endregion

        #region Valeurs
        public string NIR { get { return GetValeur("S89.G00.91.001"); } }
        public string NomFamille { get { return GetValeur("S89.G00.91.002"); } }
        public string NomUsage { get { return GetValeur("S89.G00.91.003"); } }
        public string Prenoms { get { return GetValeur("S89.G00.91.004"); } }
        public string Sexe { get { return GetValeur("S89.G00.91.005"); } }
        public string DateNaissance { get { return GetValeur("S89.G00.91.006"); } }
        public string LieuNaissance { get { return GetValeur("S89.G00.91.007"); } }
        public string InformationsVoie { get { return GetValeur("S89.G00.91.008"); } }
        public string CodePostal { get { return GetValeur("S89.G00.91.009"); } }
        public string Localite { get { return GetValeur("S89.G00.91.010"); } }
        public string CodePays { get { return GetValeur("S89.G00.91.011"); } }
        public string CodeDistributionEtranger { get { return GetValeur("S89.G00.91.012"); } }
        public string ComplementLocalisationConstruction { get { return GetValeur("S89.G00.91.013"); } }
        public string ServiceDistributionComplementLocalisation { get { return GetValeur("S89.G00.91.014"); } }
        public string AdresseMel { get { return GetValeur("S89.G00.91.015"); } }
        public string MatriculeIndividu { get { return GetValeur("S89.G00.91.016"); } }
        public string StatutSalarie { get { return GetValeur("S89.G00.91.017"); } }
        public string CodeStatutCategoriel { get { return GetValeur("S89.G00.91.018"); } }
        public string CodeDepartementNaissance { get { return GetValeur("S89.G00.91.019"); } }
        public string CodePaysNaissance { get { return GetValeur("S89.G00.91.020"); } }
        public string NumeroTechniqueTemporaire { get { return GetValeur("S89.G00.91.021"); } }
        #endregion

        #region Surcharge
        public override string Label
        {
            // String concatenation treats null as empty, so missing values leave only the
            // separators, for example " -  " when all three are null.
            get { return MatriculeIndividu + " - " + NomFamille+" "+Prenoms; }
        }

        public string NomPrenom => NomFamille + " " + Prenoms;

        /// <summary>
        /// The null-coalescing operator turns a missing value into an empty string, unlike
        /// NomPrenom, which yields a single space when both parts are null.
        /// </summary>
        public string CodeINS => MatriculeIndividu ?? "";

        public string NomINS => NomFamille ?? "";

        public string PrenomsINS => Prenoms ?? "";

        internal void AddBaseSpecifique(FDSNBaseSpecifiqueINS baseSpecifique)
        {
            BasesSpecifiques.Add(baseSpecifique);
        }

        public FDSNBaseSpecifiqueINS GetBaseSpecifiqueByKeys(string type, string codeBase, string dateDebut, string dateFin, string dateVersement)
        {
            // Returns the first base, in insertion order, whose five keys all equal the arguments
            // by ordinal string comparison; a null argument matches only a null property, and null
            // is returned when nothing matches.
            return BasesSpecifiques.Find(baseSpec => baseSpec.Type == type && baseSpec.CodeBaseSpecifique == codeBase && baseSpec.DateDebutRattachement == dateDebut && baseSpec.DateFinRattachement == dateFin && baseSpec.DateVersement == dateVersement);
        }
        #endregion

        /// <summary>
        /// Starts with an empty list of bases and links itself to no other fiche.
        /// </summary>
        public FDSNIndividuNonSalarie(DSNBase dsn, RubriqueGroupe groupe) : base(dsn, groupe) { }
    }
}
