/*
 * Models one employment contract and serves as the hub for the fiches built beneath it. Its
 * constructor registers it with the salarie found from the S21.G00.30 ancestor. Child fiches
 * (payments, stoppages, other suspensions, unemployment periods, end of contract, provident
 * affiliations) add themselves through the internal Add methods as they are constructed, so the
 * lists fill in creation order. Value properties read raw strings from the contract's rubrique
 * group.
 */
using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Fiches.DSN
{
    [SerializableAttribute()]
    public class FDSNContrat : FDSNAncetre
    {
        public FDSNSalarie Salarie { get; }
        public List<FDSNAffiliationPrevoyance> AffiliationsPrevoyance { get; } = new List<FDSNAffiliationPrevoyance>();
        public List<FDSNPaie> Paies { get; } = new List<FDSNPaie>();
        public List<FDSNArretTravail> ArretsTravail { get; } = new List<FDSNArretTravail>();
        public List<FDSNAutreSuspension> AutresSuspensions { get; } = new List<FDSNAutreSuspension>();
        public List<FDSNChomageSansRupture> ChomagesSansRupture { get; } = new List<FDSNChomageSansRupture>();

        public FDSNContrat(DSNBase dsn, RubriqueGroupe groupe) : base(dsn, groupe)
        {
            // Requires dsn to resolve the S21.G00.30 ancestor to a salarie; a null result makes
            // the AddContrat call throw.
            Salarie = dsn.GetSalarieOfGroupe(groupe.FindAncetre("S21.G00.30"));
            Salarie.AddContrat(this);
        }

        internal void AddAffiliationPrevoyance(FDSNAffiliationPrevoyance affiliationPrevoyance)
        {
            AffiliationsPrevoyance.Add(affiliationPrevoyance);
        }

        #region Valeurs
        public string CodeConventionCollective { get { return GetValeur("S21.G00.40.017"); } }
        public string DateDebut { get { return GetValeur("S21.G00.40.001"); } }
        public string DateFinPrevisionnelle { get { return GetValeur("S21.G00.40.010"); } }
        public string Intitule { get { return GetValeur("S21.G00.40.008"); } }
        public string LibelleEmploi { get { return GetValeur("S21.G00.40.006"); } }
        public string Nature { get { return GetValeur("S21.G00.40.007"); } }
        public string RegimeObligatoire { get { return GetValeur("S21.G00.40.018"); } }
        public string StatutConventionnel { get { return GetValeur("S21.G00.40.002"); } }
        public string StatutAgircArrco { get { return GetValeur("S21.G00.40.003"); } }
        public string CodePcsEse { get { return GetValeur("S21.G00.40.004"); } }
        public string CodeComplementPcsEse { get { return GetValeur("S21.G00.40.005"); } }
        /// <summary>
        /// Reads the same rubrique as Nature, and DispositifPolitiquePubliqueEtConventionnel reads
        /// the same one as Intitule, so each pair returns identical values.
        /// </summary>
        public string NatureContratTravail { get { return GetValeur("S21.G00.40.007"); } }
        public string DispositifPolitiquePubliqueEtConventionnel { get { return GetValeur("S21.G00.40.008"); } }
        public string Numero { get { return GetValeur("S21.G00.40.009"); } }
        public string UniteMesureQuotiteTravail { get { return GetValeur("S21.G00.40.011"); } }
        public string DureeMensuelleTravail { get { return GetValeur("S21.G00.40.012"); } }
        public string QuotiteTravail { get { return GetValeur("S21.G00.40.013"); } }
        public string MotifRecours { get { return GetValeur("S21.G00.40.021"); } }
        public string CodeCaisseProfessionnelleCongesPayes { get { return GetValeur("S21.G00.40.022"); } }
        public string TauxAbattementProfessionnel { get { return GetValeur("S21.G00.40.023"); } }
        public string CodeEmployeurMultiple { get { return GetValeur("S21.G00.40.037"); } }
        public string CodeMetierBtp { get { return GetValeur("S21.G00.40.038"); } }
        public string FormeAmenagementTempsTravail { get { return GetValeur("S21.G00.40.078"); } }
        #endregion

        #region Surcharge
        public override string Label
        {
            // Uses the group's keys-and-labels text whenever it is non-null; only when it is null
            // does it fall back to "Contrat : " followed by the formatted start date.
            get { return Groupe.ClesEtLibelles ?? ("Contrat : " + DADSUDateHelper.AfficheDate(DateDebut)); }
        }

        internal void AddPaie(FDSNPaie paie)
        {
            Paies.Add(paie);
        }

        internal void AddArretTravail(FDSNArretTravail arretTravail)
        {
            ArretsTravail.Add(arretTravail);
        }

        internal void AddAutreSuspension(FDSNAutreSuspension autreSuspension)
        {
            AutresSuspensions.Add(autreSuspension);
        }

        internal void AddChomageSansRupture(FDSNChomageSansRupture chomageSansRupture)
        {
            ChomagesSansRupture.Add(chomageSansRupture);
        }

        internal void AddFinContrat(FDSNFinContrat finContrat)
        {
            // Only one end of contract is kept: a second call replaces the first, and FinContrat
            // stays null until a FDSNFinContrat is built under this contract.
            FinContrat = finContrat;
        }

        public FDSNFinContrat FinContrat { get; private set; }
        #endregion

        #region Methodes calcul
        /// <summary>
        /// Scans the child groups of the message currently being evaluated and keeps, in their
        /// original order, those whose Numero is exactly "S21.G00.65"; it returns a new list, which
        /// is empty when none match.
        /// </summary>
        public List<RubriqueGroupe> GetGroupesAutresSuspensions()
        {
            List<RubriqueGroupe> groupes = new List<RubriqueGroupe>();

            foreach (RubriqueGroupe groupe in Groupe.GroupesEnfantsMessageEnCoursEvaluation)
            {
                if (groupe.Numero == "S21.G00.65")
                {
                    groupes.Add(groupe);
                }
            }

            return groupes;
        }

        public bool EstVideGroupeAutresSuspensions(RubriqueGroupe groupe)
        {
            // Uses nothing from the contract itself; it only reports whether the given group is
            // empty.
            return groupe.EstVide;
        }

        public void UpdateTableAffiliations(DSNBase dsn)
        {
            List<FDSNAncetre> ancetres = new List<FDSNAncetre>();
            // List<T> is not covariant, so the affiliations are copied into a base-typed list; the
            // copy is a snapshot, so affiliations added after this call reach the dynamic table
            // only if the method is called again.
            ancetres.AddRange(AffiliationsPrevoyance);
            dsn.UpdateTableDynamique("DYN_DSN_AffiliationPrevoyance", ancetres);
        }
        #endregion

    }
}
