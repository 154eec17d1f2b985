/*
 * Turns payment rows from VersementEditionHelper.GetVersements, with contribution-code filtering
 * on, into payment totals per paying establishment, fraction and contract, each holding its own
 * detail lines. Rows without an employee code are base rows: the first time a base row is met, its
 * declaration amount is added to the totals, and repeats add only their payment amounts. For rows
 * with an employee code, the declaration amount is read from the S21.G00.81.004 rubric of their
 * ancestor group. All rows feed the _versementCumuls field, which is sorted by fraction and
 * returned.
 */
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.Model.DeclarationDSN;
using static AlteTra.Model.DeclarationDSN.DSNListeHelper;
using AlteTra.Model.DeclarationDSN.Edition;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieOutils;
using System;
using System.Linq;
using Valdera.Kernel.Collections;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    public class VersementEasyDSNHelper : VersementsHelper
    {
        /// <summary>
        /// This accumulator is created once per instance and is not reset in GetVersementCumuls, so
        /// a second call on the same helper adds to the totals of the first.
        /// </summary>
        private ListeVersementsCumul _versementCumuls = new ListeVersementsCumul();

        public ListeVersementsCumul GetVersementCumuls(byte asyncProgress
                                        , ParametresVersements parametresEditionVersements
                                        , InfosLogicielPaie infosLogicielPaie
                                        , IPaieMainManager mainManager
                                        , ref bool isCanceled)
        {
            var versementHelper = new VersementEditionHelper();
            // The true argument turns on the contribution-code filter when the rows are loaded.
            var versements = versementHelper.GetVersements(asyncProgress
                                                            , parametresEditionVersements
                                                            , true
                                                            , infosLogicielPaie
                                                            , mainManager
                                                            , ref isCanceled);
            // Holds only the base rows already seen, so a repeated base row can be told apart from
            // its first occurrence.
            var versementsBase = new ListeVueVersementOpsDSN();
            IDSNGroupeAncetre dsnGroupeAncetre = null;

            decimal? montantDeclaration;
            montantDeclaration = null;

            foreach (VueVersementOpsDSN versement in versements)
            {
                // The grouping key for totals is text, e.g. a row with Fraction 3 is grouped under
                // "fraction 3".
                var fraction = "fraction " + versement.Fraction.ToString();
                if (versement.CodeSalarie == null)
                {
                    //On ne prend account que les versements de base pour calculer le montant de la déclaration
                    var versementDejaPresent = versementsBase.Find(versement);
                    // Matching here is whatever ListeVueVersementOpsDSN.Find considers equal, not
                    // reference identity with an earlier row.
                    if (versementDejaPresent == null)
                    {
                        // Registering the row before updating the totals makes any later equal
                        // base row take the else branch.
                        versementsBase.Add(versement);
                        //bien penser à récupérer le montant via le S21.G00.81.004
                        montantDeclaration = versement.MontantCotisationEtablissement;
                        // When the establishment contribution amount is null, the row's plain
                        // Montant is used as the declaration amount.
                        montantDeclaration = montantDeclaration ?? versement.Montant;
                        UpdateListesCumulAndDetail(parametresEditionVersements, montantDeclaration, versement, fraction, isUpdateMontantDeclaration: true);
                    }
                    else
                    {
                        //bien penser à récupérer le montant via le S21.G00.81.004
                        montantDeclaration = versement.MontantCotisationEtablissement;
                        montantDeclaration = montantDeclaration ?? versement.Montant;
                        // Passing false keeps a repeated base row from counting the declaration
                        // amount twice, while its payment amount is still added.
                        UpdateListesCumulAndDetail(parametresEditionVersements, montantDeclaration, versement, fraction, isUpdateMontantDeclaration: false);
                    }
                }
                else
                {
                    //Sur les lignes de détail comme la rubrique S dédiée n'a pas encore été calculé (elle l'a été dans la ligne du dessus),
                    //la valeur du montant de cotisation établissement n'est jamais renseignée par le requêtage: 
                    //donc pour que le montant de déclaration soit correct on va chercher la valeur de la rubrique S sur le même groupe ancétre
                    montantDeclaration = null;
                    // Without an ancestor group id, montantDeclaration stays null and the row's
                    // Montant is used further down.
                    if (versement.IdDSNGroupeAncetreOrigine.HasValue)
                    {
                        // Each detail row with an ancestor id makes one call to the manager.
                        dsnGroupeAncetre = mainManager.DeclarationDSNManager.GetDSNGroupeAncetreByPK(versement.IdDSNGroupeAncetreOrigine.Value);
                        if (dsnGroupeAncetre != null)
                        {
                            // FirstOrDefault keeps only the first rubric numbered S21.G00.81.004;
                            // if none is found, the value passed to the conversion is null.
                            montantDeclaration = dsnGroupeAncetre.DSNRubriques.Where(dsnRubrique => dsnRubrique.Numero == "S21.G00.81.004")
                                                                              .Select(dsnRubrique => dsnRubrique.Valeur)
                                                                              .FirstOrDefault()
                                                                              .StringToNullableDecimal();
                        }
                    }

                    // This covers a missing ancestor group, a missing rubric or a value that
                    // converts to null.
                    montantDeclaration = montantDeclaration ?? versement.Montant;
                    // Detail rows always pass true, so each one adds its declaration amount.
                    UpdateListesCumulAndDetail(parametresEditionVersements, montantDeclaration, versement, fraction, isUpdateMontantDeclaration: true);
                }
            }
            // Sorting happens after all rows are accumulated; only Fraction is compared, so
            // entries with equal fractions keep no guaranteed relative order.
            _versementCumuls.Sort((versementsCumul1, versementsCumul2) =>
                                    {
                                        var resultat = versementsCumul1.Fraction.CompareTo(versementsCumul2.Fraction);
                                        return resultat;
                                    });

            // The field itself is returned, so the caller and later calls share the same list.
            return _versementCumuls;
        }

        /// <summary>
        /// Adds one payment row to its total entry and to one detail line under that entry, passing
        /// the declaration amount along with isUpdateMontantDeclaration to both updates.
        /// </summary>
        private void UpdateListesCumulAndDetail(ParametresVersements parametresEditionVersements
                                                , decimal? montantDeclaration
                                                , VueVersementOpsDSN versement
                                                , string fraction
                                                , bool isUpdateMontantDeclaration)
        {
            // One total entry exists per combination of these keys; rows with the same combination
            // are added into the same entry.
            var versementCumul = _versementCumuls.FindOrCreate(versement.IdEtablissementPayeur
                                            , versement.EtablissementPayeur
                                            , fraction
                                            , versement.IdOps
                                            , versement.LibelleOrganisme
                                            , versement.TypeOrganisme
                                            , versement.Periodicite
                                            , versement.ReferenceContrat
                                            , versement.IntituleContrat
                                            , versement.TypePopulation
                                            , versement.CodeDelegataireGestion
                                            , versement.EntiteAffectation
                                            , versement.EcheancePaiement
                                            );

            //gestion du cumul
            //Les requêtes renvoie le montant du versement déjà cumulé par fraction, donc pour acces rapide lors de l'édition
            versementCumul.UpdateMontants(versement.PeriodeDeclarationDSN
                                            , versement.Periodicite
                                            , parametresEditionVersements.DateDebut
                                            , versement.MontantVersement
                                            , montantDeclaration
                                            , versement.MontantVersementIsCumul
                                            , isUpdateMontantDeclaration);

            //gestion du détail
            var lignedetail = versementCumul.VersementsDetail.FindOrCreate(versement.EtablissementDeclare
                                                    , versement.CodeSalarie
                                                    , versement.NomSalarie
                                                    , versement.PrenomSalarie
                                                    , versement.CodeCotisation
                                                    , versement.LibelleCotisation
                                                    , versement.TypeOrganisme
                                                    , versement.CodePopulation
                                                    , versement.DebutPeriodeRattachement
                                                    , versement.FinPeriodeRattachement);
            // The detail line receives the row's Montant and the dates the row belongs to, while
            // the total above receives MontantVersement and its cumul flag.
            lignedetail.UpdateMontants(versement.PeriodeDeclarationDSN
                                        , versement.Periodicite
                                        , parametresEditionVersements.DateDebut
                                        , versement.DebutPeriodeRattachement
                                        , versement.FinPeriodeRattachement
                                        , versement.Montant
                                        , montantDeclaration
                                        , isUpdateMontantDeclaration);
        }
    }
}
