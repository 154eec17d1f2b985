/*
 * Summary variant of the dossier sheet: Detaillee returns false, and the base EditionFicheDossier
 * uses the EditionResumeDossierNomRapport definition instead of the detailed one.
 */
using AlteTra.Model.Main;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.Main;

namespace AlteTra.Report.ReportHelpers.Dossier
{
    class EditionDossierResume : EditionFicheDossier
    {
        #region Propriétés
        protected override bool Detaillee
        {
            get { return false; }
        }
        #endregion

        #region Constructeurs
        internal EditionDossierResume(IPaieMainManager mainManager) : base(mainManager, ListeRapports.EditionResumeDossierNomRapport) { }
        #endregion
    }
}
