/*
 * Builds the DSN-side records tied to external contracts for one employee: establishment
 * contribution lines, payment settings for external contracts, and contract events for exits and
 * family-situation changes. CreateCotisationEtablissementDSNs first purges unlinked DSN
 * contributions, then creates the missing ones for a single establishment. The payment-setting
 * routines pick a population-matched setting, the sole setting, or a default built from a DUCS
 * periodicity. Both setting overloads end with the "P0914" check, which can redirect payer and
 * declarant to the dossier's main establishment. The event routines find or create an event
 * through CreateContratExterneEvenement, starting from the previous state in tableValeurs when
 * there is one, and append each event id to changementsContrats.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace AlteTra.Velnefen.DeclarationDADSU
{

	/// <summary>
	/// Velnefen for SalarieDADSU class.
	/// </summary>
	public sealed partial class SalarieDADSUObject : AlteTra.Velnefen.Main.PaieObject, AlteTra.Model.DeclarationDADSU.ISalarieDADSU
	{
        /// <summary>
        /// Each contribution of the given establishment needs both an external fund, found by
        /// organisme code, and an external contract, found by establishment, fund and
        /// contract-or-organisme id. If either lookup returns null, the contribution is skipped
        /// without any error. A DSN contribution is created only when none already matches the same
        /// contribution code and fund for that declaration month.
        /// </summary>
        private void CreateCotisationEtablissementDSNs(AlteTra.Model.Dossier.IEtablissement etablissement)
        {
            // This purge is not filtered by establishment, so DSN contributions of every
            // establishment that lack a fund or external-contract link are deleted before any are
            // created.
            MainManager.DeclarationDSNManager.GetAllCotisationEtablissementDSNs()
                .Where(x => x.CaisseExterne == null || x.EtablissementContratExterne == null)
                .ToList()
                .ForEach(x => x.Delete());

            var cotisations = MainManager.DeclarationDSNManager.GetAllCotisationEtablissements()
                .Where(x => x.IdEtablissement == etablissement.InstanceId);
            foreach (var cotisation in cotisations)
            {
                var caisse = MainManager.LienPaieExterneManager.GetCaisseExterneBySK(cotisation.Organisme.Code);
                if (caisse != null)
                {
                    // The third key is the social contract's id when the contribution has one,
                    // otherwise the organisme's id, both passed as strings.
                    var etablissementContratExterne = MainManager.LienPaieExterneManager.GetEtablissementContratExterneBySK(cotisation.IdEtablissement, caisse.InstanceId, cotisation.ContratSocial != null ? cotisation.ContratSocial.InstanceId.ToString() : cotisation.Organisme.InstanceId.ToString());
                    if (etablissementContratExterne != null)
                    {
                        // Only FNC is kept; every other regime becomes the enum's default value,
                        // and that value is used both for the lookup and for a new record.
                        var regime = cotisation.Regime == AlteTra.Model.DeclarationDSN.RegimeDeclarationDSN.FNC ? AlteTra.Model.DeclarationDSN.RegimeDeclarationDSN.FNC : default(AlteTra.Model.DeclarationDSN.RegimeDeclarationDSN);
                        // The declaration date is always the first day of the contribution's
                        // declaration month and year.
                        var date = new Valdera.Kernel.DateTime.UbiDate(cotisation.AnneeDeclaration, (int)cotisation.MoisDeclaration, 1);
                        // The fraction number is fixed at 1 for both the existing-record lookup
                        // and the new record.
                        var numeroFraction = 1;
                        // When several existing DSN contributions match on code and fund, only the
                        // first is taken.
                        var cotisationDsn = AlteTra.Model.Main.PaieQueriesHelper.GetCotisationsEtablissement(cotisation.IdEtablissement, date, AlteTra.Model.DeclarationDSN.ChampDeclarationDSN.None, regime, numeroFraction, MainManager, false)
                            .Where(x => x.CodeCotisation == cotisation.Code && x.IdCaisse == caisse.InstanceId)
                            .FirstOrDefault();

                        // An existing match is left untouched, so a changed amount or period on
                        // the source contribution is not copied onto it.
                        if (cotisationDsn == null)
                        {
                            cotisationDsn = MainManager.DeclarationDSNManager.CreateCotisationEtablissementDSN();
                            cotisationDsn.CodeCotisation = cotisation.Code;
                            cotisationDsn.CaisseExterne = caisse;
                            cotisationDsn.DateDebutPeriode = cotisation.DateDebutRattachement;
                            cotisationDsn.DateFinPeriode = cotisation.DateFinRattachement;
                            cotisationDsn.Etablissement = cotisation.Etablissement;
                            cotisationDsn.EtablissementContratExterne = etablissementContratExterne;
                            cotisationDsn.MontantCotisation = cotisation.Montant;
                            cotisationDsn.Regime = regime;
                            cotisationDsn.NumeroFraction = numeroFraction;
                            // GetPeriodicitePaiementDSN throws for an unmapped periodicity,
                            // stopping the loop after records for earlier contributions have
                            // already been created.
                            cotisationDsn.PeriodicitePaiement = GetPeriodicitePaiementDSN(cotisation);
                            cotisationDsn.DateDeDeclaration = date;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps the four handled periodicities (annual, monthly, half-yearly, quarterly) to their
        /// DSN values; any other value throws, with the contribution code in the message.
        /// </summary>
        private Model.DeclarationDSN.PeriodiciteDSN GetPeriodicitePaiementDSN(Model.DeclarationDSN.ICotisationEtablissement cotisationEtablissement)
        {
            switch (cotisationEtablissement.Periodicite)
            {
                case AlteTra.Model.PlanPaie.PeriodiciteEnum.Annuel:
                    return AlteTra.Model.DeclarationDSN.PeriodiciteDSN.Annuelle;
                case AlteTra.Model.PlanPaie.PeriodiciteEnum.Mensuel:
                    return AlteTra.Model.DeclarationDSN.PeriodiciteDSN.Menusuelle;
                case AlteTra.Model.PlanPaie.PeriodiciteEnum.Semestriel:
                    return AlteTra.Model.DeclarationDSN.PeriodiciteDSN.Semestrielle;
                case AlteTra.Model.PlanPaie.PeriodiciteEnum.Trimestriel:
                    return AlteTra.Model.DeclarationDSN.PeriodiciteDSN.Trimestrielle;
                default:
                    throw new Exception("Periodicité non gérée pour la cotisation établissement " + cotisationEtablissement.Code);
            }
        }

        /// <summary>
        /// Settings with a population code are applied once for each social contract of the
        /// employee's post whose DSN population code matches. Two matching post contracts therefore
        /// apply the same setting twice, which only rewrites the same record found by its key. If
        /// nothing matched, a single remaining setting is used; with zero or several, a default is
        /// built from the given DUCS periodicity.
        /// </summary>
        private void CreerContratExterneParametrageVersementParContrat(Model.Dossier.IDossierContratSocial contrat, Model.LienPaieExterne.IEtablissementContratExterne etablissementContratExterne, string codePopulation, Model.DeclarationDUCS.PeriodiciteDUCSEnum periodicite)
        {
            bool parametrageCreeParPopulation = false;

            // Only settings for the establishment of the employee's post are considered.
            List<Model.Dossier.IParametrageVersementContratSocial> listVersement = contrat.ParametrageVersementContratSocials.Where(x => x.IdEtablissement == Salarie.SalariePoste.IdEtablissement).ToList();

            foreach (Model.Dossier.IParametrageVersementContratSocial parametrageVersement in listVersement)
            {
                if (!string.IsNullOrEmpty(parametrageVersement.CodePopulation))
                {
                    foreach (Model.Salaries.ISalariePosteContratSocial salContrat in this.Salarie.SalariePoste.SalariePosteContratsSociaux)
                    {
                        if (salContrat.CodePopulationRattachementDSN == parametrageVersement.CodePopulation)
                        {
                            CreerContratExterneParametrageVersement(parametrageVersement, etablissementContratExterne, codePopulation);
                            parametrageCreeParPopulation = true;
                        }
                    }
                }
            }

            // For example, with no settings for this establishment, Count is 0 and the default
            // overload runs with the passed codePopulation.
            if (!parametrageCreeParPopulation)
            {
                if (listVersement.Count == 1)
                {
                    CreerContratExterneParametrageVersement(listVersement[0], etablissementContratExterne, codePopulation);
                }
                else
                {
                    CreerContratExterneParametrageVersement(etablissementContratExterne, codePopulation, periodicite);
                }
            }
        }

        /// <summary>
        /// Finds the setting by external contract id and population code, or creates it. The
        /// population type is then reset to null, the periodicity is derived from the DUCS value,
        /// and monthly detail is turned off. The result of the P0914 check is not used here.
        /// </summary>
        private void CreerContratExterneParametrageVersement(AlteTra.Model.LienPaieExterne.IEtablissementContratExterne etablissementContratExterne, string codePopulation, Model.DeclarationDUCS.PeriodiciteDUCSEnum periodicite)
        {
            var parametrageVersement = MainManager.DeclarationDSNManager.GetContratExterneParametrageVersementBySK(etablissementContratExterne.InstanceId, codePopulation);
            if (parametrageVersement == null)
            {
                parametrageVersement = MainManager.DeclarationDSNManager.CreateContratExterneParametrageVersement();
                parametrageVersement.IdContratExterne = etablissementContratExterne.InstanceId;
                parametrageVersement.CodePopulation = codePopulation;
            }

            parametrageVersement.TypePopulation = null;
            parametrageVersement.Periodicite = GetPeriodiciteByPeriodiciteDucs(periodicite);
            parametrageVersement.DetailMensuel = false;

            IsContratSocialProBtpTypeContratEtablissement(etablissementContratExterne, parametrageVersement);
        }

        /// <summary>
        /// The setting is looked up and created with the source setting's own population code, and
        /// a null code is treated as an empty string.
        /// </summary>
        private void CreerContratExterneParametrageVersement(Model.Dossier.IParametrageVersementContratSocial versementContratSocial, AlteTra.Model.LienPaieExterne.IEtablissementContratExterne etablissementContratExterne, string codePopulation)
        {
            var parametrageVersement = MainManager.DeclarationDSNManager.GetContratExterneParametrageVersementBySK(etablissementContratExterne.InstanceId, versementContratSocial.CodePopulation?? string.Empty);
            if (parametrageVersement == null)
            {
                parametrageVersement = MainManager.DeclarationDSNManager.CreateContratExterneParametrageVersement();
                parametrageVersement.IdContratExterne = etablissementContratExterne.InstanceId;
                parametrageVersement.CodePopulation = versementContratSocial.CodePopulation ?? string.Empty;
            }

            parametrageVersement.TypePopulation = versementContratSocial.TypePopulation ?? string.Empty;
            // For numeric input, Convert.ToByte throws OverflowException when the day falls
            // outside 0 to 255.
            parametrageVersement.JourPaiement = Convert.ToByte(versementContratSocial.JourPaiement);
            // The payment mode is written on the external contract itself, so when several
            // settings share that contract, the last one processed wins.
            etablissementContratExterne.ModePaiement = versementContratSocial.ModePaiement;
            parametrageVersement.Periodicite = GetPeriodiciteByPeriodiciteDucs(versementContratSocial.Periodicite);
            parametrageVersement.DetailMensuel = false;

            // Premiere and Premieremensualite give a civil-year month; every other value gives a
            // legal-year month.
            if (versementContratSocial.DatePaiementPeriodicite == AlteTra.Model.Outils.PeriodiciteMensuelleEnum.Premiere || versementContratSocial.DatePaiementPeriodicite == AlteTra.Model.Outils.PeriodiciteMensuelleEnum.Premieremensualite)
            {
                parametrageVersement.MoisPaiement = AlteTra.Model.PlanPaie.MoisPaiementEnum.AnneeCivile;
            }
            else
            {
                parametrageVersement.MoisPaiement = AlteTra.Model.PlanPaie.MoisPaiementEnum.AnneeLegale;
            }

            // Dernier and Premieremensualite force the payment day to 99, overwriting the day just
            // copied. So Premieremensualite yields a civil year with day 99, and Dernier yields a
            // legal year with day 99.
            if (versementContratSocial.DatePaiementPeriodicite == AlteTra.Model.Outils.PeriodiciteMensuelleEnum.Dernier || versementContratSocial.DatePaiementPeriodicite == AlteTra.Model.Outils.PeriodiciteMensuelleEnum.Premieremensualite)
            {
                parametrageVersement.JourPaiement = 99;
            }

            // A separate payer is set only when the P0914 check did not apply and the source payer
            // differs from the post's establishment. Otherwise the existing payer value on the
            // record is left unchanged.
            if (!IsContratSocialProBtpTypeContratEtablissement(etablissementContratExterne, parametrageVersement))
            {
                if (versementContratSocial != null && versementContratSocial.IdEtablissementPayeur != null && versementContratSocial.IdEtablissementPayeur != this.Salarie.SalariePoste.IdEtablissement)
                {
                    parametrageVersement.IdEtablissementPayeur = (Guid)versementContratSocial.IdEtablissementPayeur;
                }
            }
        }

        /// <summary>
        /// Returns true only when the destination code is "P0914", IDContrat is non-empty and the
        /// referenced dossier contract is flagged for declaration in establishment contributions.
        /// In that case both the setting's payer and the external contract's declarant become the
        /// dossier's main establishment. IDContrat must parse as a Guid, otherwise the Guid
        /// constructor throws FormatException.
        /// </summary>
        private bool IsContratSocialProBtpTypeContratEtablissement(Model.LienPaieExterne.IEtablissementContratExterne etablissementContratExterne, Model.DeclarationDSN.IContratExterneParametrageVersement contratParametrageVersement)
        {
            var idContrat = etablissementContratExterne.IDContrat;
            if (etablissementContratExterne.CodeDestinataire == "P0914" && !string.IsNullOrEmpty(idContrat))
            {
                var dossierContratSocial = MainManager.DossierManager.GetDossierContratSocialByPK(new Guid(idContrat));
                if (dossierContratSocial.AdeclarerDansCotisationEtablissement)
                {
                    ////On passe l'etablissement payeur a celui du dossier
                    contratParametrageVersement.IdEtablissementPayeur = MainManager.DossierManager.EtablissementPrincipal.InstanceId;

                    ////et aussi sur l'etablissement declarant
                    etablissementContratExterne.IdEtablissementDeclarant = MainManager.DossierManager.EtablissementPrincipal.InstanceId;

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// For each exit date, the rupture motive is the post's current code when the date equals
        /// its exit date, and otherwise the historical value at that date; ChercheMotifRadiation
        /// maps it to a DSN motive. The event is keyed on the social contract's resiliation date,
        /// not on the exit date. Several exit dates with the same mapped motive therefore resolve
        /// to one event, and its id is added once per date.
        /// </summary>
        private void EvenementLieeAuCodeMotifRupture(Model.Salaries.ISalariePoste salariePoste, AlteTra.CalculsDADSU.VueCahierTechnique.DADSUCahierTechnique dadsuCahierTechnique, List<Valdera.Kernel.DateTime.UbiDate> listDateSortieDansLaPeriodes, Model.LienPaieExterne.ISalarieContratExterne sCE, Model.Salaries.ISalariePosteContratSocial salContrat, Valdera.Kernel.DateTime.UbiDate datePrecedente, valeursContrat valeursInitiales, Hashtable tableValeurs, List<Guid> changementsContrats)
        {
            if (listDateSortieDansLaPeriodes.Count > 0)
            {
                foreach (Valdera.Kernel.DateTime.UbiDate dateSortie in listDateSortieDansLaPeriodes)
                {
                    var codeMotifRuptureDansLaPeriodeDate = dateSortie == salariePoste.DateSortie ? salariePoste.CodeMotifRupture : (string)salariePoste.GetValeurAtDate("CodeMotifRupture", dateSortie);
                    var codeMotifDsn = ChercheMotifRadiation(codeMotifRuptureDansLaPeriodeDate);

                    var contratExterneRadiation = MainManager.LienPaieExterneManager.GetContratExterneEvenementBySK(sCE.InstanceId, salContrat.DateResiliation, codeMotifDsn);
                    // A null datePrecedente means no earlier state exists, so the initial values
                    // are used; otherwise the state stored in tableValeurs for that date is
                    // passed.
                    contratExterneRadiation = (datePrecedente == null) ? CreateContratExterneEvenement(contratExterneRadiation, salContrat.DateResiliation, codeMotifDsn, sCE.InstanceId, salContrat, valeursInitiales, dadsuCahierTechnique) : CreateContratExterneEvenement(contratExterneRadiation, salContrat.DateResiliation, codeMotifDsn, sCE.InstanceId, salContrat, (valeursContrat)tableValeurs[datePrecedente], dadsuCahierTechnique);
                    changementsContrats.Add(contratExterneRadiation.InstanceId);
                }
            }
        }

        /// <summary>
        /// Each employee history entry whose day after its validity end falls within
        /// dateDebut..dateFin (both inclusive) produces a "03" event dated that next day. Only
        /// family-situation entries with a non-null value, or dependent-children entries, count.
        /// </summary>
        private void ChangementSituationFamilialeEtNombreEnfants(Valdera.Kernel.DateTime.UbiDate dateDebut, Valdera.Kernel.DateTime.UbiDate dateFin, Model.Salaries.ISalariePoste salariePoste, AlteTra.CalculsDADSU.VueCahierTechnique.DADSUCahierTechnique dadsuCahierTechnique, System.Collections.Hashtable tableValeurs, Model.LienPaieExterne.ISalarieContratExterne sCE, Model.Salaries.ISalariePosteContratSocial salContrat, valeursContrat valeursInitiales, List<Guid> changementsContrats)
        {
            foreach (Model.Salaries.ISalarieHistorique historique in salariePoste.Salarie.SalarieHistoriques)
            {
                // For example, an entry valid until the day before dateDebut gives AddDays(1)
                // equal to dateDebut and is included.
                if ((historique.DateFinValidite.AddDays(1) >= dateDebut) && (historique.DateFinValidite.AddDays(1) <= dateFin))
                {
                    if (((historique.NomPropriete == AlteTra.Model.Salaries.CstSalarie.IdSituationFamiliale && historique.Valeur.Value != null) || historique.NomPropriete == AlteTra.Model.Salaries.CstSalarie.NbEnfantsACharge))
                    {
                        // The state in force before the change date is looked up in tableValeurs;
                        // when none is found, the initial contract values serve as the starting
                        // state.
                        var datePrecedente = DateEtatPrecedent(historique.DateFinValidite.AddDays(1), tableValeurs);
                        var contratExterneChangeMotif99 = MainManager.LienPaieExterneManager.GetContratExterneEvenementBySK(sCE.InstanceId, historique.DateFinValidite.AddDays(1), "03");
                        contratExterneChangeMotif99 = (datePrecedente == null) ? CreateContratExterneEvenement(contratExterneChangeMotif99, historique.DateFinValidite.AddDays(1), "03", sCE.InstanceId, salContrat, valeursInitiales, dadsuCahierTechnique) : CreateContratExterneEvenement(contratExterneChangeMotif99, historique.DateFinValidite.AddDays(1), "03", sCE.InstanceId, salContrat, (valeursContrat)tableValeurs[datePrecedente], dadsuCahierTechnique);
                        changementsContrats.Add(contratExterneChangeMotif99.InstanceId);
                    }
                }
            }
        }
	}
}
