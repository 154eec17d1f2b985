/*
 * Lists establishment contributions in a combo box by delegating to a CommonCheckAndCBListCotEtab
 * helper. Each setter passes a filter, the allowed organisation types or the main manager on to
 * that helper, and LienProprieteAffichee picks the displayed member from Classe.
 */
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Model.Dossier;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    /// <summary>
    /// Check and Combobox list ('cb') des établissements
    /// </summary>
    internal class PaieListeCotEtabForContrat : PaieCBListe
    {

        public PaieListeCotEtabForContrat() 
        {
            HelperCommon = new CommonCheckAndCBListCotEtab();
        }

        public void SetFilter(object[] filter)
        {
            HelperCommon.Filter = filter;
        }

        public void SetTypesOrganisme(TypeOrganismeEnum[] typesOrganisme)
        {
            (HelperCommon as CommonCheckAndCBListCotEtab).TypesOrganismeAutorises = typesOrganisme;
        }

        public void SetMainManager(object mainManager)
        {
            HelperCommon.MainManager = mainManager;
        }

        protected override void LienProprieteLiee()
        {
            base.LienProprieteLiee();
        }

        /// <summary>
        /// Establishments and external funds are shown by Code; every other class, including
        /// ContratExterneValeurs, is shown by Reference.
        /// </summary>
        protected override void LienProprieteAffichee()
        {
            switch (Classe)
            {
                case ClasseType.Etablissement:
                case ClasseType.CaisseExterne:
                    DisplayMember = "Code";
                    break;
                case ClasseType.ContratExterneValeurs:
                    DisplayMember = "Reference";
                    break;
                default:
                    DisplayMember = "Reference";
                   break;
            }
        }
    }
}
