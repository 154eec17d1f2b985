/*
 * Detailed variant of the dossier sheet: Detaillee returns true, and the base EditionFicheDossier
 * is built on the EditionFicheDossierNomRapport definition.
 */
using AlteTra.Model.Main;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.Main;

namespace AlteTra.Report.ReportHelpers.Dossier
{
    class EditionDossierDetaillee : EditionFicheDossier
    {
        #region Propriétés
        protected override bool Detaillee
        {
            get { return true; }
        }
        #endregion

        #region Constructeurs
        internal EditionDossierDetaillee(IPaieMainManager mainManager) : base(mainManager, ListeRapports.EditionFicheDossierNomRapport) { }
        #endregion
    }
}
