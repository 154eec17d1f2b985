/*
 * Gathers, for one employee, the payroll-side and declaration-side values of the requested rubrics
 * so they can be compared. The constructor first settles the period, shifting it for event-based
 * declarations according to the payroll lag code. It then loads the payslip data for that period
 * once and sums the associated DADSU calculations for each requested base. Declared values are
 * built only for rubrics whose closest parent is DONNEE_CODIFICATION, and each activity period
 * gets its own comparer built with this instance. Both caches are keyed by rubric number and can
 * be emptied per rubric through LibereDonneesRubriques.
 */
using System;
using System.Collections.Generic;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.Declarations;
using static AlteTra.Model.Main.PaieOutils;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Report.ReportDesign;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Cahier;
using Valdera.Kernel.DateTime;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;

namespace AlteTra.Report.ReportHelpers.DeclarationDADSU
{
    internal class ComparateurDadsuSalarieValeurs
    {
        /// <summary>
        /// Payroll total per rubric number, kept before any amount expression or rounding is
        /// applied.
        /// </summary>
        private readonly Dictionary<string, decimal> _rubriqueValeurPaie;
        private readonly Dictionary<string, ComparateurDadsuRubriqueValeurDadsu> _rubriqueValeurDadsu;

        public string SalarieCode { get; }
        public string SalarieNom { get; }
        public string SalariePrenom { get; }
        public string SalarieNomPrenom { get; }
        public List<ComparateurDadsuPeriodeActivite> PeriodesActivites { get; }

        public ComparateurDadsuSalarieValeurs(
            IPaieMainManager paieMainManager,
            DADSUPaieManager dadsuPaieManager,
            FSalarie fSalarie,
            List<ComparateurDadsuRubrique> rubriquesDemandees,
            List<SxxBase> sxxBasesDemandees
            )
        {
            SalarieCode = fSalarie.Code;
            SalarieNom = fSalarie.Nom;
            SalariePrenom = fSalarie.Prenom;
            SalarieNomPrenom = fSalarie.NomPrenom;

            var cahier = dadsuPaieManager.Dadsu.Version;
            var dadsu = dadsuPaieManager.Dadsu.DADSUStockee;

            var salarie = paieMainManager.SalariesManager.GetSalarieBySK(fSalarie.Code);
            // The employee may not be found; the post passed to the payroll calls below is then
            // null.
            var salariePoste = salarie?.SalariePoste;

            var dateDebut = dadsu.DateDebut;
            var dateFin = dadsu.DateFin;
            // Only event-based messages other than the employer attestation use the lag code. It
            // is read from the last activity period, so at least one period must exist.
            if (dadsu.Periodicite == PeriodiciteDADSU.Evenementielle && dadsu.Message != MessageDADSU.AttestationEmployeur)
            {
                // par contre s'il y a décalage de paie, il va falloir dire que la periode va de M-1 à M-1
                var listePeriodesActivite = fSalarie.PeriodesActivite;
                var periodeActivite = listePeriodesActivite[listePeriodesActivite.Count - 1];
                // Codes 02, 03 and 04/05 move the end, both ends or the start one month earlier;
                // 01 and any other code keep the declaration's dates.
                switch (periodeActivite.CodeDecalagePaie)
                {
                    case "01":
                        // il n'y en a pas
                        break;
                    case "02":
                        dateFin = dateFin.AddMonths(-1);
                        break;
                    case "03":
                        dateDebut = dateDebut.AddMonths(-1);
                        dateFin = dateFin.AddMonths(-1);
                        break;
                    case "04":
                    case "05":
                        dateDebut = dateDebut.AddMonths(-1);
                        break;
                }
            }
            List<KeyBulletin> list_KeyBulletins;
            ListeBulletinsRubriques list_Rubriques;
            ListeBulletinsVariables list_Variables;
            ListeBulletinsIdCaisses list_CI_PS;
            ListeBulletinsIdContrats list_Contrats;
            // Payslip rubrics and variables are fetched once for the whole period and reused by
            // every calculation below.
            paieMainManager.GetDonneesBulletin(salariePoste, dateDebut, dateFin, null, out list_KeyBulletins,
                        out list_Rubriques, out list_Variables, out list_CI_PS, out list_Contrats);

            _rubriqueValeurPaie = new Dictionary<string, decimal>();
            foreach (var sxx in sxxBasesDemandees)
            {
                // A base number requested more than once is computed only once.
                if (!_rubriqueValeurPaie.ContainsKey(sxx.Numero))
                {
                    decimal montant = 0;
                    foreach (var codeCalcul in RubriqueDonneePaie.GetCodesCalculsDADSUAssociesByNumeroRubrique(sxx.Numero, cahier))
                    {
                        // Codes rejected by this filter for the employee are skipped, and codes
                        // with no stored calculation add nothing. A number with no usable code is
                        // stored as 0.
                        if (RubriqueDonneePaie.FiltreCodeCalculDADSUEdition(codeCalcul, fSalarie, cahier))
                            continue;
                        var calculRubrique = paieMainManager.DeclarationDADSUManager.GetCalculDADSUBySK(codeCalcul);
                        if (calculRubrique != null)
                        {
                            montant += calculRubrique.CalculeValeur(
                                salarie, salariePoste, dateDebut, dateFin,
                                null, null, false,
                                list_Rubriques, list_Variables, null
                            );
                        }
                    }
                    _rubriqueValeurPaie.Add(sxx.Numero, montant);
                }
            }
            _rubriqueValeurDadsu = new Dictionary<string, ComparateurDadsuRubriqueValeurDadsu>();
            foreach (var rubrique in rubriquesDemandees)
            {
                // Only the first rubric with a given number builds the declared value and may
                // receive the copied settings; later rubrics with that number share it.
                if (rubrique.ParentProche == ComparateurDadsuRubrique.ParentProcheEnum.DONNEE_CODIFICATION
                    && !_rubriqueValeurDadsu.ContainsKey(rubrique.Numero))
                {
                    var valeur = new ComparateurDadsuRubriqueValeurDadsu(rubrique, fSalarie);
                    _rubriqueValeurDadsu.Add(rubrique.Numero, valeur);
                }
            }

            PeriodesActivites = new List<ComparateurDadsuPeriodeActivite>();
            foreach (var periode in fSalarie.PeriodesActivite)
            {
                PeriodesActivites.Add(new ComparateurDadsuPeriodeActivite(this, periode, rubriquesDemandees));
            }
        }

        /// <summary>
        /// Drops the cached values of the given rubrics here and in every activity period.
        /// Afterwards GetValeurPaie returns 0 and GetRubriqueValeurDadsu null for them.
        /// </summary>
        internal void LibereDonneesRubriques(List<ComparateurDadsuRubrique> rubriques)
        {
            foreach (var rubrique in rubriques)
            {
                _rubriqueValeurPaie.Remove(rubrique.Numero);
                if (rubrique.ParentProche == ComparateurDadsuRubrique.ParentProcheEnum.DONNEE_CODIFICATION)
                    _rubriqueValeurDadsu.Remove(rubrique.Numero);
            }
            foreach (var periodeActivite in PeriodesActivites)
            {
                periodeActivite.LibereDonneesRubriques(rubriques);
            }
        }

        internal decimal GetValeurPaie(ComparateurDadsuRubrique rubrique)
        {
            // A missing number yields 0 with no expression applied. A found total goes through the
            // rubric's amount expression and is rounded to its decimals, or 2 when unset; those
            // settings may have been filled from the declared data.
            if (_rubriqueValeurPaie.TryGetValue(rubrique.Numero, out decimal valeurPaie))
            {
                valeurPaie = RubriqueDonnee.ValeurAppliqueExpressionMontant(valeurPaie, rubrique.ExpressionMontant,
                    rubrique.NbDecimales ?? 2);
            }
            return valeurPaie;
        }

        internal ComparateurDadsuRubriqueValeurDadsu GetRubriqueValeurDadsu(ComparateurDadsuRubrique rubrique)
        {
            // Null for rubrics not of DONNEE_CODIFICATION type or already released.
            _rubriqueValeurDadsu.TryGetValue(rubrique.Numero, out var valeurDadsu);
            return valeurDadsu;
        }
    }
}
