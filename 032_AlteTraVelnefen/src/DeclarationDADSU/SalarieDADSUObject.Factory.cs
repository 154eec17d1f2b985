/*
 * Builds and maintains a payroll employee's DADS-U declaration data, and carries it over to the
 * DSN contract records. A nested serializable Factory is the only code here that calls the private
 * constructor, through NewInstance. The arduousness step reads the employee's CODE_PENIBILITE_
 * rubrics and rewrites them as arduousness rows on the DSN employment contracts. The
 * conventional-status step records one CATEGORIEL_AA rubric per historised status change in the
 * year, plus one open-ended rubric for the current status. The private helper classes and static
 * helpers support contract periods, snapshots of contract state and external contract events; both
 * generation methods read and write through the shared MainManager.
 */
using AlteTra.Model.Bulletins;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Dossier;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using AlteTra.Velnefen.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting;
using System.Security.Principal;
using Newtonsoft.Json;

namespace AlteTra.Velnefen.DeclarationDADSU
{
    /// <summary>
    /// Classe métier de SalarieDADSU
    /// </summary>
    public sealed partial class SalarieDADSUObject : PaieObject, ISalarieDADSU
    {
        #region Class <Internal> Factory

        [Serializable]
        public sealed class Factory : SalarieDADSUModel
        {
            /// <summary>
            /// The base constructor gets the business object type and the interface name this model
            /// serves, and the context must be created after base construction because it takes
            /// this model.
            /// </summary>
            internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(SalarieDADSUObject), "ISalarieDADSU")
            {
                Context = new FactoryContext(this);
            }

            /// <summary>
            /// The only path to a SalarieDADSUObject, since the object's constructor is private.
            /// </summary>
            public override UbiBaseObject NewInstance(UbiMainManager mainManager)
            {
                return new SalarieDADSUObject(this, mainManager);
            }

            public sealed class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
            {
                internal FactoryContext(SalarieDADSUModel model) : base(model)
                {
                    FactoryContextConstructorUserCode();
                }

                /// <summary>
                /// Hides the base property with a typed view; the cast holds because the only
                /// constructor shown takes a SalarieDADSUModel.
                /// </summary>
                public new SalarieDADSUModel Model
                {
                    get
                    {
                        return (SalarieDADSUModel)base.Model;
                    }
                }
                #region FactoryContextConstructorUserCode

                private void FactoryContextConstructorUserCode()
                {
                }
                #endregion
            }
        }
        /// <summary>
        /// Private so that instances come from Factory.NewInstance, which passes the factory as the
        /// model.
        /// </summary>
        private SalarieDADSUObject(SalarieDADSUModel model, UbiMainManager mainManager) : base(model, mainManager)
        {
        }

        #endregion
        #region SalarieDADSU specific code
        private void GenerePenibilitePourDSImplementation(UbiDate dateDebut, UbiDate dateFin, AlteTra.Model.DeclarationDADSU.ISalarieDADSU salarieDADSU)
        {
            // The same filter text fits both the DADS-U rubric query and the DSN contract query,
            // because both tables are keyed on IdSalarieDADSU.
            String filtre = "IdSalarieDADSU = " + UbiGuid.DefaultDomain.FormatConstant(salarieDADSU.InstanceId);
            UbiList<ISalarieDADSURubrique> lista = MainManager.DeclarationDADSUManager.GetSalarieDADSURubriques(filtre);
            if (lista != null && lista.Count > 0)
            {
                // On n'a besoin que des valeurs de code pénibilité
                List<ISalarieDADSURubrique> listaPenibilite = lista.Where(r => r.Numero.StartsWith("CODE_PENIBILITE_") && !string.IsNullOrEmpty(r.Valeur)).ToList();

                // The method does nothing unless the employee has at least one non-empty
                // CODE_PENIBILITE_ rubric and at least one DSN contract.
                if (listaPenibilite != null && listaPenibilite.Count > 0)
                {
                    // on récupère les contrats de travail associés à ce salariédadsu
                    UbiList<ISalarieContratTravailDSN> contratsTravail = MainManager.DeclarationDSNManager.GetSalarieContratTravailDSNs(filtre);
                    if (contratsTravail != null && contratsTravail.Count > 0)
                    {
                        // On supprime d'abord tous les codes pénibilité déjà saisis. Ils sont donc écrasés s'il y en a déjà.
                        foreach (ISalarieContratTravailDSN ct in contratsTravail)
                        {
                            // Reuses the filter variable for each contract, so the earlier rubric
                            // filter is no longer available after this loop.
                            filtre = "IdContratDSN = " + UbiGuid.DefaultDomain.FormatConstant(ct.InstanceId);
                            UbiList<AlteTra.Model.DeclarationDSN.ISalarieContratTravailDSNPenibilite> listaPenibiliteDejaSaisie = MainManager.DeclarationDSNManager.GetSalarieContratTravailDSNPenibilites(filtre);
                            if (listaPenibiliteDejaSaisie != null && listaPenibiliteDejaSaisie.Count > 0)
                            {
                                // On supprime donc tout avant d'écrire les informations dans PENIBILITE
                                listaPenibiliteDejaSaisie.Delete();
                            }
                        }

                        // On associe chaque code pénibilité à un et un seul contrat
                        ISalarieContratTravailDSN ctTmp = null;
                        foreach (ISalarieDADSURubrique sdr in listaPenibilite)
                        {
                            // Matching falls through three tries: a contract whose rupture date
                            // equals this date; if the date is null, the contract with the latest
                            // rupture date; otherwise the first contract whose start and rupture
                            // dates strictly enclose the date.
                            UbiDate dateValidite = sdr.DateFinValidite;

                            // On détermine le contrat à partir de sa date de rupture
                            ctTmp = contratsTravail.Where(c => c.DateRupture == dateValidite).FirstOrDefault();

                            // On vérifie si le contrat existe
                            if (ctTmp == null && dateValidite == null)
                            {
                                // Si l'instance du code pénibilité n'a pas de date de validité, on associe la valeur au contrat dont la date de rupture est la plus grande
                                ctTmp = contratsTravail.Where(c => c.DateRupture == contratsTravail.Max(c2 => c2.DateRupture)).FirstOrDefault();
                            }
                            // Example: a validity of 2019-06-30 against a contract running from
                            // 2019-01-01 to 2019-12-31 matches here, but a validity equal to
                            // 2019-01-01 does not, because both bounds are exclusive.
                            if (ctTmp == null)
                            {
                                // On recherche le contrat auquel la date de validité du code pénibilité appartient
                                ctTmp = contratsTravail.Where(c => dateValidite > c.DateDebut && dateValidite < c.DateRupture).FirstOrDefault();
                            }

                            // S'il y a un contrat associé, on sauvegarde le facteur du code pénibilité
                            if (ctTmp != null)
                            {
                                // A rubric with no matching contract produces no row, and its
                                // value is dropped.
                                AlteTra.Model.DeclarationDSN.ISalarieContratTravailDSNPenibilite penibilite = MainManager.DeclarationDSNManager.CreateSalarieContratTravailDSNPenibilite();
                                penibilite.IDContratDSN = ctTmp.InstanceId;
                                penibilite.FacteurPenibilite = sdr.Valeur;
                                // Without an end-of-validity date, the rubric's creation date
                                // supplies the year.
                                if (dateValidite == null)
                                {
                                    dateValidite = sdr.DateCreation;
                                }
                                // The stored year is normalised to 31 December. Example: a
                                // creation date of 2019-03-15 gives an Annee of 2019-12-31.
                                dateValidite = new UbiDate(dateValidite.Year, 12, 31);
                                penibilite.Annee = dateValidite;
                            }
                        }
                    }
                }
            }
        }

        private void GenereChangementStatutConventionnelImplementation(UbiDate dateValidite)
        {
            // Reads the employee's position through the Salarie property, so the employee and
            // position must already be loaded.
            ISalariePoste salariePoste = this.Salarie.SalariePoste;

            string nomPropriete = "IdStatutConventionnel";

            // Récupération des statuts conventionnels historisés sur l'année de la date de validité
            string filtre = "IdObjetPaie = " + UbiGuid.DefaultDomain.FormatConstant(salariePoste.InstanceId);
            UbiList<ISalariePosteHistorique> listHisto = MainManager.SalariesManager.GetSalariePosteHistoriques(filtre);
            // Keeps only status-change history rows whose end of validity falls in the same
            // calendar year as dateValidite, taken in chronological order so rubrics are created
            // oldest first.
            IEnumerable<ISalariePosteHistorique> tmpListHisto = listHisto.Where(h => h.DateFinValidite.Year == dateValidite.Year && h.NomPropriete == nomPropriete).OrderBy(h => h.DateFinValidite);

            if (tmpListHisto != null)
            {
                foreach (ISalariePosteHistorique histo in tmpListHisto)
                {
                    // The rubric's lookup key is the declaration id, the CATEGORIEL_AA number and
                    // the end-of-validity date, so a rerun skips dates that already have a rubric
                    // instead of duplicating them.
                    ISalarieDADSURubrique salarieDADSURubrique = MainManager.DeclarationDADSUManager.GetSalarieDADSURubriqueBySK(this.InstanceId, "CATEGORIEL_AA", histo.DateFinValidite);
                    if (salarieDADSURubrique == null)
                    {
                        // Each missing rubric is created and committed in its own transaction, so
                        // rubrics created earlier stay when a later one fails.
                        using (UbiTransactionScope ctx = new UbiTransactionScope(MainManager))
                        {
                            salarieDADSURubrique = MainManager.DeclarationDADSUManager.CreateSalarieDADSURubrique();
                            salarieDADSURubrique.DateFinValidite = histo.DateFinValidite;
                            // The history value holds the former status id, which is parsed back
                            // to a Guid to load that status before mapping it to its AGIRC-ARRCO
                            // category.
                            salarieDADSURubrique.Valeur = GetStatutAgircArrcoFromStatutConventionnel(MainManager.InfosGlobalesManager.GetStatutConventionnelByPK(new Guid(histo.Valeur.Value.ToString())));
                            salarieDADSURubrique.Numero = "CATEGORIEL_AA";
                            salarieDADSURubrique.IdSalarieDADSU = this.InstanceId;
                            ctx.Commit();
                        }
                    }
                }
            }
            // The rubric with a null end date stands for the current status; it is created only
            // once and is never refreshed here when the status later changes.
            ISalarieDADSURubrique tmpSalarieDADSURubrique = MainManager.DeclarationDADSUManager.GetSalarieDADSURubriqueBySK(this.InstanceId, "CATEGORIEL_AA", null);
            if (tmpSalarieDADSURubrique == null)
            {
                using (UbiTransactionScope ctx = new UbiTransactionScope(MainManager))
                {
                    tmpSalarieDADSURubrique = MainManager.DeclarationDADSUManager.CreateSalarieDADSURubrique();
                    tmpSalarieDADSURubrique.DateFinValidite = null;
                    tmpSalarieDADSURubrique.Valeur = GetStatutAgircArrcoFromStatutConventionnel(this.Salarie.SalariePoste.StatutConventionnel);
                    tmpSalarieDADSURubrique.Numero = "CATEGORIEL_AA";
                    tmpSalarieDADSURubrique.IdSalarieDADSU = this.InstanceId;
                    ctx.Commit();
                }
            }
        }

        /// <summary>
        /// Name of the DADS-U seniority-date variable, kept private to this class.
        /// </summary>
        private static string _variableDadsuDateAnciennete = "DATEANCIENNETE";
        public static readonly string EntrepriseNumeroEtude = "ENTREPRISE_NOETUDE";

        #region Classes privées

        /// <summary>
        /// Holds one snapshot of a social contract's values; the Initial suffix marks values as
        /// they stood at a cached date rather than the contract's current ones.
        /// </summary>
        private class valeursContrat
        {
            public string CodeOptionInitial { get; set; }
            public string CodePopulationInitial { get; set; }
            public UbiDate DateAffiliationInitial { get; set; }
            public int? NbAdultesAyantsDroitInitial { get; set; }
            public int? NbAutresAyantsDroitInitial { get; set; }
            public int? NbEnfantsAyantsDroitInitial { get; set; }
            public string ReferenceContratInitial { get; set; }
        }

        /// <summary>
        /// A contract period tied to a history date and an optional id; Traite records whether a
        /// period has already been processed.
        /// </summary>
        private class PeriodeContrat : IComparable<PeriodeContrat>
        {
            public UbiDate DebutPeriode { get; set; }
            public UbiDate FinPeriode { get; set; }
            public UbiDate DateHisto { get; set; }
            public Guid? Id { get; set; }
            public Boolean Traite { get; set; }

            public PeriodeContrat()
            {
            }

            /// <summary>
            /// A new period always starts unprocessed.
            /// </summary>
            public PeriodeContrat(UbiDate debutPeriode, UbiDate finPeriode, UbiDate dateHisto, Guid? id)
            {
                this.DebutPeriode = debutPeriode;
                this.FinPeriode = finPeriode;
                this.DateHisto = dateHisto;
                this.Id = id;
                this.Traite = false;
            }

            /// <summary>
            /// Orders periods by end date first and then by start date. Example: periods ending on
            /// the same day sort by the earlier start, and periods with equal bounds compare as 0
            /// even if their ids differ.
            /// </summary>
            public int CompareTo(PeriodeContrat other)
            {
                if (this.FinPeriode != other.FinPeriode)
                {
                    return this.FinPeriode.CompareTo(other.FinPeriode);
                }
                else if (this.DebutPeriode != other.DebutPeriode)
                {
                    return this.DebutPeriode.CompareTo(other.DebutPeriode);
                }
                else return 0;
            }
        }

        #endregion Fin Classes privées

        /// <summary>
        /// Copie de l'état du contrat, mise en cache pour la date d'un changement : l'état suivant ne la modifie pas.
        /// </summary>
        private static valeursContrat CreateValeurs(ISalariePosteContratSocial spContratSocial, valeursContrat valeurs)
        {
            // Only the affiliation date falls back to the contract's current value when the
            // snapshot has none; every other field is copied as it stands, nulls included.
            return new valeursContrat
            {
                CodeOptionInitial = valeurs.CodeOptionInitial,
                CodePopulationInitial = valeurs.CodePopulationInitial,
                DateAffiliationInitial = valeurs.DateAffiliationInitial ?? spContratSocial.DateAffiliation,
                NbAdultesAyantsDroitInitial = valeurs.NbAdultesAyantsDroitInitial,
                NbAutresAyantsDroitInitial = valeurs.NbAutresAyantsDroitInitial,
                NbEnfantsAyantsDroitInitial = valeurs.NbEnfantsAyantsDroitInitial,
                ReferenceContratInitial = valeurs.ReferenceContratInitial
            };
        }

        /// <summary>
        /// Date de l'état mis en cache le plus récent à la date donnée (au plus tard ce jour-là), ou null s'il n'y en a pas.
        /// </summary>
        private static UbiDate DateEtatPrecedent(UbiDate date, System.Collections.Hashtable listHistoValeurs)
        {
            UbiDate dateEtat = null;
            // Hashtable keys come in no fixed order, so the latest qualifying date is tracked
            // across the whole scan. Example: with keys 1 March, 1 June and 1 September, 15 July
            // gives 1 June, and 1 February gives null.
            foreach (UbiDate dateHisto in listHistoValeurs.Keys)
            {
                if (dateHisto <= date && (dateEtat == null || dateHisto > dateEtat))
                    dateEtat = dateHisto;
            }
            return dateEtat;
        }

        /// <summary>
        /// Motif de fin de période DADS-U que le cahier technique associe au motif de rupture du poste, null s'il n'en associe aucun.
        /// </summary>
        private static string CorrespondanceMotifRupture(string codeMotifRupture, AlteTra.CalculsDADSU.VueCahierTechnique.DADSUCahierTechnique dadsuCahierTechnique)
        {
            // The null-conditional operator returns null when the technical guide has no entry for
            // the code, so callers must handle a null result.
            return dadsuCahierTechnique.ListeMotifsRupture.FindMotifByCode(codeMotifRupture)?.CodeFinPeriode;
        }

        /// <summary>
        /// Événement du contrat externe à la date et au code donnés, créé s'il n'existe pas ; son type est celui que le
        /// cahier technique donne au code et ses valeurs sont l'état du contrat donné (le contrat courant sans état).
        /// </summary>
        private IContratExterneEvenement CreateContratExterneEvenement(IContratExterneEvenement contratExterneEvenement, UbiDate date, string code, Guid idContratExterne, ISalariePosteContratSocial spContratSocial, valeursContrat valeurs, AlteTra.CalculsDADSU.VueCahierTechnique.DADSUCahierTechnique dadsuCahierTechnique)
        {
            // Date, code and contract are set only on a new event; a passed-in event keeps its
            // own, while its type and values below are always overwritten.
            if (contratExterneEvenement == null)
            {
                contratExterneEvenement = MainManager.LienPaieExterneManager.CreateContratExterneEvenement();
                contratExterneEvenement.IdContratExterne = idContratExterne;
                contratExterneEvenement.Date = date;
                contratExterneEvenement.Code = code;
            }
            AlteTra.CalculsDADSU.Cahier.SxxMotifEvenementPrevoyance motif = dadsuCahierTechnique.ListeMotifsEvenementsPrevoyance.FindMotifByCode(code);
            // A code unknown to the technical guide gives the type Aucun.
            contratExterneEvenement.Type = motif != null ? (TypeMotifContratExterneEvenement)motif.TypeDefaut : TypeMotifContratExterneEvenement.Aucun;

            IContratExterneValeurs contratExterneValeurs = contratExterneEvenement.ContratExterneValeurs;
            // The choice is all-or-nothing: with a snapshot, every value comes from it, even a
            // null, and without one every value is read from the current contract.
            contratExterneValeurs.ReferenceContrat = valeurs != null ? valeurs.ReferenceContratInitial : spContratSocial.Reference;
            contratExterneValeurs.CodeOption = valeurs != null ? valeurs.CodeOptionInitial : spContratSocial.CodeOptionRetenue;
            contratExterneValeurs.CodePopulation = valeurs != null ? valeurs.CodePopulationInitial : spContratSocial.CodePopulationRattachement;
            contratExterneValeurs.DateAffiliation = valeurs != null ? valeurs.DateAffiliationInitial : spContratSocial.DateAffiliation;
            contratExterneValeurs.NbAdultesAyantsDroit = valeurs != null ? valeurs.NbAdultesAyantsDroitInitial : spContratSocial.NombreAdultes;
            contratExterneValeurs.NbAutresAyantsDroit = valeurs != null ? valeurs.NbAutresAyantsDroitInitial : spContratSocial.NombreAutres;
            contratExterneValeurs.NbEnfantsAyantsDroit = valeurs != null ? valeurs.NbEnfantsAyantsDroitInitial : spContratSocial.NombreEnfants;
            return contratExterneEvenement;
        }

        /// <summary>
        /// Les variables DADS-U que la DSN reprend (décalage de paie, date d'ancienneté) sont mises à jour comme en DADS-U.
        /// </summary>
        private void GereVariablesDadsuPourLaDSN(UbiDate dateDebut, UbiDate dateFin)
        {
            // Brings the payroll-offset variable up to date for the period, then the
            // seniority-date variable for the employee.
            MiseAJourVariableDecalagePaie(dateDebut, dateFin);
            MiseAJourVariableDateAnciennete(Salarie);
        }

        private bool EstOrganismeUrssafDeLEtablissement(IAssociationEtablissementOrganisme o)
        {
            // True only for an URSSAF contribution-payment organisation attached to the same
            // establishment as the employee's position.
            return o.TypeOrganisme == TypeOrganismeEnum.UrsaffCotisationVersement && o.IdEtablissement == Salarie.SalariePoste.IdEtablissement;
        }

        #endregion
    }
}
