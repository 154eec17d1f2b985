/*
 * Builds the data and parameters for a report of contribution payments over a date range, grouped
 * by paying establishment and fraction. The constructor calls InitDatasImpression, which groups
 * the cumulated payments, cuts each payment's period into blocks of nine months and sorts both the
 * establishments and their detail rows. Only then does the constructor register the main data
 * source and four report parameters. After ChargeSousRapports hooks SubReportProcessing, the
 * viewer asks for detail rows per table line, and the handler answers with the rows of the
 * establishment at that line's position in the sorted list.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.Linq;
using AlteTra.Model.DeclarationDSN.Edition;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Main;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.DeclarationDADSU;
using AlteTra.Report.ReportHelpers.Main;
using Valdera.Kernel.DateTime;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    public class EditionVersementsCotisationsDSN : EditionInReportViewer
    {
        private readonly IPaieMainManager _paieMainManager;
        private readonly List<Guid> _listeDSNs;
        private readonly PaieOutils.InfosLogicielPaie _infosLogicielPaie;
        private ParametresVersements _parametres;
        private List<EtablissementPayeurVersementCotisation> _etablissementsPayeurs = null;
        /// <summary>
        /// Number of month columns per block: each detail row covers at most this many months, and
        /// the page index grows by one for each block.
        /// </summary>
        private int _nbColonnesMontantMax = 9;

        internal EditionVersementsCotisationsDSN(byte asyncProgress, LocalReport localReport
            , bool dejaBloque
            , string titreRapport, ParametresVersements parametres,
            DSNPaieManager dsnPaieManager, IPaieMainManager paieMainManager, List<Guid> listeDSNs
            , ListeVersementsCumul versementsCumul, PaieOutils.InfosLogicielPaie infosLogicielPaie)
            : base(localReport, ListeRapports.DSN_EditionVersementsCotisations_Fichier,
            infosLogicielPaie, dejaBloque)
        {
            _infosLogicielPaie = infosLogicielPaie;
            _paieMainManager = paieMainManager;
            _listeDSNs = listeDSNs;
            _parametres = parametres;

            // With no payments the constructor stops here: no data source and no parameters are
            // added, and _etablissementsPayeurs stays null.
            if (versementsCumul == null || versementsCumul.Count == 0) return;

            InitDatasImpression(versementsCumul);

            Report.DataSources.Add(new ReportDataSource("VersementsCotisationsEtablissements_DS", _etablissementsPayeurs));
            // Produces "Title (M1 Y1 à M2 Y2)", where M1 and M2 are the texts GetMoisLettre
            // returns for the months of DateDebut and DateFin, and Y1 and Y2 are their years.
            titreRapport = string.Format("{0} ({1} {2} à {3} {4})", titreRapport, 
                VersementCotisationDetail.GetMoisLettre(parametres.DateDebut.Month, true), parametres.DateDebut.Year,
                VersementCotisationDetail.GetMoisLettre(parametres.DateFin.Month, true), parametres.DateFin.Year);
            
            AddParametre("Titre", titreRapport);
            AddParametre("NomEditeur", EditionDADSUHelper.GetNomEditeurLogiciel(infosLogicielPaie));
            AddParametre("SautPageEtablissement", "False");
            // The report receives strings, not booleans: DetailSalarie true gives HideSalarie
            // "False", and false gives "True".
            AddParametre("HideSalarie", _parametres.DetailSalarie ? "False" : "True");
        }

        /// <summary>
        /// Groups the cumuls into one entry per pair of paying establishment id and fraction,
        /// creating an entry the first time a pair is seen, then expands every payment detail into
        /// one row per nine-month block.
        /// </summary>
        private void InitDatasImpression(ListeVersementsCumul versementsCumul)
        {
            EtablissementPayeurVersementCotisation etabPayeurCourant = null;

            _etablissementsPayeurs = new List<EtablissementPayeurVersementCotisation>();

            foreach (VersementCumul cumul in versementsCumul)
            {
                // recherche l'établissement en cours
                etabPayeurCourant =
                _etablissementsPayeurs.Find(etab => cumul.IdEtablissementPayeur == etab.IdEtablissementPayeur 
                        && cumul.Fraction == etab.Fraction);

                //il n'existe pas encore, ajoute un élément
                if (etabPayeurCourant == null)
                {
                    // The first argument is the count before adding, that is, the entry's position
                    // in creation order; the label joins the establishment text and the fraction
                    // with a space.
                    etabPayeurCourant =
                        new EtablissementPayeurVersementCotisation(_etablissementsPayeurs.Count,
                            cumul.EtablissementPayeur + " " + cumul.Fraction, cumul.IdEtablissementPayeur, cumul.Fraction);
                    _etablissementsPayeurs.Add(etabPayeurCourant);
                }

                var cotisations = new List<VersementCotisationDetail>();

                foreach (VersementDetail detail in cumul.VersementsDetail)
                {
                    UbiDate mois = _parametres.DateDebut;

                    int indicePage = 1;

                    // A 20-month range gives blocks starting at months 0, 9 and 18, while
                    // indicePage goes 1, 10, 19, so integer division by 9 yields page indices 0, 1
                    // and 2. If DateDebut is not before DateFin, no row is added.
                    while (mois < _parametres.DateFin)
                    {
                        cotisations.Add(new VersementCotisationDetail(etabPayeurCourant, mois, _parametres.DateDebut, _parametres.DateFin,
                            cumul, detail, indicePage / _nbColonnesMontantMax));

                        indicePage = indicePage + _nbColonnesMontantMax;
                        mois = mois.AddMonths(_nbColonnesMontantMax);
                    }

                }
                etabPayeurCourant.VersementsDetails.AddRange(cotisations);

            }

            // After this sort by label, list positions no longer follow creation order;
            // SubReportProcessing indexes this sorted list.
            _etablissementsPayeurs.Sort( (etab1, etab2) => etab1.LibelleEtablissement.CompareTo(etab2.LibelleEtablissement));

            if (_etablissementsPayeurs != null)
            {
                foreach (EtablissementPayeurVersementCotisation etab in _etablissementsPayeurs)
                {
                    etab.VersementsDetails.Sort((verst1, verst2) => CompareVersementsCotisations(verst1, verst2));
                }
            }
        }

        /// <summary>
        /// Turns null into an empty string so that CompareTo can be called on the left side and a
        /// missing label sorts before any non-empty one.
        /// </summary>
        private string _emptyIfNull(string propriete)
        {
            return propriete ?? string.Empty;
        }

        /// <summary>
        /// Orders rows by page index, then organisme label, IdOps, declared establishment id,
        /// cotisation label, employee label and employee code, moving to the next key only on a
        /// tie.
        /// </summary>
        private int CompareVersementsCotisations(VersementCotisationDetail verst1, VersementCotisationDetail verst2)
        {
            int result = 0;

            // compare les pages
            result = verst1.IndicePage.CompareTo(verst2.IndicePage);

            // compare les organismes
            if (result == 0)
            {
                result = _emptyIfNull(verst1?.LibelleOrganisme).CompareTo(_emptyIfNull(verst2?.LibelleOrganisme));

                //compare les lignes par organisation,
                if (result == 0)
                {
                    result = verst1.IdOps.CompareTo(verst2.IdOps);

                    // compare les établissements déclaré
                    if (result == 0)
                    {
                        result = verst1.IdEtablissementDeclare.CompareTo(verst2.IdEtablissementDeclare);

                        // compare les cotisations
                        if (result == 0)
                        {
                            result = _emptyIfNull(verst1?.LibelleCotisation).CompareTo(_emptyIfNull(verst2?.LibelleCotisation));

                            // compare les salariés
                            if (result == 0)
                            {
                                result = _emptyIfNull(verst1?.LibelleSalarie).CompareTo(_emptyIfNull(verst2?.LibelleSalarie));

                                // compare le code du salarié
                                if (result == 0)
                                {
                                    result = _emptyIfNull(verst1?.CodeSalarie).CompareTo(_emptyIfNull(verst2?.CodeSalarie));
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Base loading runs first; the handler is attached after the subreport definition is
        /// loaded, so detail requests reach SubReportProcessing.
        /// </summary>
        protected override void ChargeSousRapports()
        {
            base.ChargeSousRapports();

            Report.LoadSubreportDefinition(ListeRapports.DSN_EditionVersementsCotisations_SousRapport,
            ListeRapports.GetReportDefinition(ListeRapports.DSN_EditionVersementsCotisationsListe_Fichier));
            Report.SubreportProcessing += SubReportProcessing;
        }

        /// <summary>
        /// Turns the 1-based NumLigne parameter into a list index, so NumLigne 3 gives index 2;
        /// returns -1 when the parameter is absent.
        /// </summary>
        private int GetIndiceEtablissement(SubreportProcessingEventArgs e)
        {
            // ATTENTION :  ne pas utiliser les paramètres car il s'agit d'un ReadOnly.
            // Par contre, il est possible de changer la valeur, pour chaque Report.

            // prendre la valeur du numéro de ligne du tableau

            foreach (ReportParameterInfo param in e.Parameters)
            {
                if (param.Name == "NumLigne")
                {
                    return Convert.ToInt32(param.Values[0]) - 1;
                }
            }

            return -1;
        }

        protected override void SubReportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            int numLigneCourante = GetIndiceEtablissement(e);

            // Lines beyond the number of establishments get no data.
            if (numLigneCourante >= _etablissementsPayeurs.Count) return;

            // Only the detail data source is filled; any other name the subreport asks for is left
            // alone.
            foreach (string name in e.DataSourceNames)
            {
                if (name == "VersementsCotisationsDetailEdition_DS")
                    AddDataSource(e, name, _etablissementsPayeurs[numLigneCourante].VersementsDetails);
            }
        }
    }
}
