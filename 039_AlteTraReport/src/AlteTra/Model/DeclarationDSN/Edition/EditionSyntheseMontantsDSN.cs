/*
 * Builds the DSN amount summary report. The constructor turns each checked family into a column,
 * then loads each selected declaration through a DSNPaieManager, whose reading calls
 * GrilleCallback for the groups it reads. LitGroupe walks each group tree: an individual block
 * opens or selects an employee line, and matching data in the current family columns record
 * amounts on that line. The fields _dsnPaieManager and _ligneSalarie carry this state between
 * callbacks and recursive calls. They are set per declaration before loading, and the report data
 * sources are added at the end.
 */
using System;
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieOutils;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.DeclarationDADSU;
using AlteTra.Report.ReportHelpers.Main;
using Valdera.Kernel.Core;

namespace AlteTra.Model.DeclarationDSN.Edition
{
    /// <summary>
    /// Synthèse des montants des DSN choisies : une colonne par famille de montants cochée dans les paramètres,
    /// une ligne par salarié avec, dans chaque colonne, le total des montants de la famille lus dans ses déclarations.
    /// </summary>
    public class EditionSyntheseMontantsDSN : EditionInReportViewer
    {
        /// <summary>
        /// Familles de montants : la donnée DSN lue et, s'il y a lieu, les codes de nature de son bloc retenus.
        /// </summary>
        private static readonly List<Tuple<Func<SyntheseAnalyseMontantsDSNParametre, bool>, string, string[], string>> _familles =
            new List<Tuple<Func<SyntheseAnalyseMontantsDSNParametre, bool>, string, string[], string>>
        {
            Famille(p => p.BaseBrut, "S21.G00.51.013", "Rémunération brute", "001"),
            Famille(p => p.BaseFiscale, "S21.G00.50.002", "Net fiscal"),
            Famille(p => p.FillionCice, "S21.G00.81.004", "Réduction générale", "018"),
            Famille(p => p.AgircArrco, "S21.G00.81.004", "Agirc-Arrco", "131", "132"),
            Famille(p => p.Prevoyance, "S21.G00.78.004", "Prévoyance", "31"),
            Famille(p => p.RemunerationHeures, "S21.G00.51.012", "Heures", "001"),
            Famille(p => p.Primes, "S21.G00.52.002", "Primes"),
            Famille(p => p.DiversRevenuBrut, "S21.G00.54.002", "Autres revenus bruts"),
            Famille(p => p.CotisationsIndividuelles, "S21.G00.81.004", "Cotisations individuelles"),
            Famille(p => p.AutreBaseAssujettie, "S21.G00.78.004", "Bases assujetties"),
            Famille(p => p.AutreComposantBaseAssujettie, "S21.G00.79.004", "Composants de base"),
        };

        /// <summary>
        /// This reorders the arguments into (checked, number, natures, label) as Item1 to Item4,
        /// because params must come last. For example, Agirc-Arrco becomes number S21.G00.81.004
        /// with natures {131, 132}. Several families share S21.G00.81.004, so one data item can
        /// feed more than one column.
        /// </summary>
        private static Tuple<Func<SyntheseAnalyseMontantsDSNParametre, bool>, string, string[], string> Famille(
            Func<SyntheseAnalyseMontantsDSNParametre, bool> cochee, string numero, string libelle, params string[] natures)
        {
            return Tuple.Create(cochee, numero, natures, libelle);
        }

        private readonly SyntheseAnalyseMontantsDSNParametre _parametres;
        /// <summary>
        /// Checked families in _familles order. The position in this list is the column index given
        /// to SetMontant, and it matches _colonnes.
        /// </summary>
        private readonly List<Tuple<Func<SyntheseAnalyseMontantsDSNParametre, bool>, string, string[], string>> _colonnesFamilles;
        private readonly List<Colonne> _colonnes = new List<Colonne>();
        private readonly List<Declaration> _declarations = new List<Declaration>();
        private readonly ListeLignesMontants _lignes = new ListeLignesMontants();
        /// <summary>
        /// Manager for the declaration being read. LitGroupe calls its Dsn.FindSalarie, so it must
        /// be set before loading starts.
        /// </summary>
        private DSNPaieManager _dsnPaieManager;
        /// <summary>
        /// Line of the current employee. It persists across callbacks and recursion, and while it
        /// is null, data is ignored.
        /// </summary>
        private LigneMontants _ligneSalarie;

        internal EditionSyntheseMontantsDSN(byte asyncProgress, LocalReport localReport, bool dejaBloque, string titre,
            InfosLogicielPaie infosLogicielPaie, DSNPaieManager dsnPaieManager, IPaieMainManager paieMainManager, List<Guid> listeDSNs,
            SyntheseAnalyseMontantsDSNParametre parametres, EditionDADSUHelper.TypeExport typeExport, string fileName)
            : base(localReport, ListeRapports.EditionRapportSyntheseMontantsDsn_Fichier, infosLogicielPaie, dejaBloque)
        {
            _parametres = parametres;
            // If only BaseFiscale and Primes are checked, the columns are "Net fiscal" at index 0
            // and "Primes" at index 1.
            _colonnesFamilles = _familles.FindAll(famille => famille.Item1(parametres));
            foreach (var famille in _colonnesFamilles)
                _colonnes.Add(new Colonne { codeRubrique = famille.Item2, titreColonne = famille.Item4 });

            AddParametre("Titre", titre);
            AddParametre("NomEditeur", EditionDADSUHelper.GetNomEditeurLogiciel(infosLogicielPaie));

            foreach (Guid idDsn in listeDSNs)
            {
                IDSNMensuelle dsn = paieMainManager.DeclarationDSNManager.GetDSNMensuelleByPK(idDsn);
                // Unknown ids and declarations rejected by the helper's check are skipped without
                // a column or a line.
                if (dsn == null || DSNPaieHelper.EstDSNNeantOuAnnuleRemplaceDSNOrigineNeant(dsn, paieMainManager))
                    continue;

                _declarations.Add(new Declaration
                {
                    InstanceIdDeclaration = idDsn.ToString(),
                    LibelleDeclaration = dsn.Date.ToString(),
                    NumeroOrdre = dsn.NumeroOrdre.ToString(),
                    Version = dsn.Version,
                });
                // Le gestionnaire donné sert à la déclaration qu'il porte ; les autres sont lues chacune par le leur.
                _dsnPaieManager = dsnPaieManager?.Dsn?.DsnStockeeMensuelle?.InstanceId == idDsn
                    ? dsnPaieManager : new DSNPaieManager(dsn, infosLogicielPaie);
                // This reset keeps the amounts of a new declaration from landing on the last
                // employee of the previous one before that declaration's first individual block.
                _ligneSalarie = null;
                // Loading calls GrilleCallback for the groups read from this declaration, which
                // fills _lignes.
                _dsnPaieManager.ChargementClient_PourEdition<DSNPaie.LectureCallBackArgs>(infosLogicielPaie.MarqueLogicielPaie, GrilleCallback, asyncProgress);
            }
            _dsnPaieManager = null;

            // The employee lines and the column definitions go to separate data sources, one for
            // the main report and one for the sub-report.
            Report.DataSources.Add(new ReportDataSource(ListeRapports.EditionRapportSyntheseDSN_DataSet, _lignes));
            Report.DataSources.Add(new ReportDataSource(ListeRapports.EditionRapportSyntheseMontantsDsn_SousRapport_DS, _colonnes));
        }

        private void GrilleCallback(DSNGroupeCached groupeCached, RubriqueGroupe groupeLu,
            ListDSNGroupesCached groupesCached, ListDSNRubriquesCached rubriquesCached,
            UbiErrorContainer errorContainer, ref DSNPaie.LectureCallBackArgs args)
        {
            LitGroupe(groupeLu);
        }

        /// <summary>
        /// Un bloc individu (S21.G00.30) ouvre la ligne du salarié, hors de l'intervalle de codes demandé aucune ;
        /// les montants des familles retenues s'y ajoutent jusqu'au bloc individu suivant.
        /// </summary>
        private void LitGroupe(RubriqueGroupe groupe)
        {
            // Only an individual block changes the current line. Blocks read before the first one,
            // such as company blocks, leave it null, so their data is ignored.
            if (groupe.Numero == "S21.G00.30")
            {
                FDSNSalarie salarie = _dsnPaieManager.Dsn.FindSalarie(groupe);
                string code = salarie?.Matricule ?? string.Empty;
                // Empty bounds are open. Codes compare as text, so with bounds 100 and 200, code
                // 150 is in, and 99 is out because it sorts after 200.
                bool dansIntervalle = (string.IsNullOrEmpty(_parametres.CodeSalarieDe) || code.CompareTo(_parametres.CodeSalarieDe) >= 0)
                                      && (string.IsNullOrEmpty(_parametres.CodeSalarieA) || code.CompareTo(_parametres.CodeSalarieA) <= 0);
                // An employee outside the range sets the line to null, so their amounts are
                // dropped until the next individual block.
                _ligneSalarie = dansIntervalle
                    ? _lignes.FindOrCreate(code, ValeurDonnee(groupe, "S21.G00.30.002"), ValeurDonnee(groupe, "S21.G00.30.004"))
                    : null;
            }

            // Sub-groups are walked depth-first in their stored order, so data in nested blocks of
            // an individual still reach that individual's line.
            foreach (RubriqueBase enfant in groupe.EnfantsMessageEnCoursEvaluation)
            {
                if (enfant is RubriqueGroupe sousGroupe)
                {
                    LitGroupe(sousGroupe);
                }
                else if (enfant is RubriqueDonnee donnee && _ligneSalarie != null && !string.IsNullOrEmpty(donnee.Valeur))
                {
                    for (int indice = 0; indice < _colonnesFamilles.Count; indice++)
                    {
                        var famille = _colonnesFamilles[indice];
                        // A match needs the family's data number and, if the family lists natures,
                        // a nature code of the data's block among them. For example,
                        // S21.G00.81.004 with nature 131 matches both Agirc-Arrco and Cotisations
                        // individuelles when both are checked.
                        if (donnee.Numero == famille.Item2
                            && (famille.Item3.Length == 0 || Array.IndexOf(famille.Item3, donnee.GetCodeNatureGroupe()) >= 0))
                        {
                            // The text value is converted by the data's own StringToDecimal before
                            // being passed with the column index.
                            _ligneSalarie.SetMontant(indice, donnee.StringToDecimal(donnee.Valeur));
                        }
                    }
                }
            }
        }

        private static string ValeurDonnee(RubriqueGroupe groupe, string numero)
        {
            // Only direct children of the block are searched, and the first data item with that
            // number wins.
            foreach (RubriqueBase enfant in groupe.EnfantsMessageEnCoursEvaluation)
            {
                if (enfant is RubriqueDonnee donnee && donnee.Numero == numero)
                    return donnee.Valeur;
            }
            return string.Empty;
        }
    }
}
