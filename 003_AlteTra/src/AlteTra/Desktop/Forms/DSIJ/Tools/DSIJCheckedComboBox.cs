using Janus.Windows.GridEX.EditControls;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Model.DeclarationDSIJ.Calculs;
using AlteTra.Model.DeclarationDSIJ.Calculs.Cahier;

namespace AlteTra.Desktop.Forms.DSIJ.Tools
{
    /// <summary>
    /// Classe Outil
    /// Classe surchargeant la classe de base Janus CheckedComboBox, afin de la lier aux différentes Tables du cahier PDF importé sur  la Paie.
    /// <para>Dans le cas de ce développement, il s'agit d'une classe spécialement implementée comme décrit dans la SPEC : FA_SPEC_DSIJ </para>
    /// </summary>
    class DSIJCheckedComboBox : PaieCheckedComboBox
    {
        /// <summary>
        /// Charge pour le controle en cours la source,correspondante à la table identifiée par son nom, à alimenter.
        /// </summary>
        /// <param name="cb"></param>
        /// <param name="DSIJPaieManager"></param>
        /// <param name="nom"></param>
        public static new void LoadDataSource(PaieCheckedComboBox cb, DSIJPaieManager DSIJPaieManager, string nom)
        {
            cb.DropDownList.Columns.Add("Code");
            cb.DropDownList.Columns[0].Width = cb.Width;
            cb.DropDownList.Columns[0].ShowRowSelector = true;
            cb.DropDownList.Columns.Add("Libelle");
            cb.DropDownList.Columns[1].Width = 300;
            cb.DropDownList.Columns["Libelle"].Caption = "Libellé";
            cb.DropDownValueMember = "Code";
            cb.DropDownDisplayMember = "Code";
            cb.ValueItemDataMember = "Code";
            // The name is looked up in the imported specification's tables; the columns above are
            // set up even when no table matches.
            Table table = DSIJPaieManager.ListeTables.FindTableByNom(nom);
            // When no table has this name, the drop-down keeps its columns but gets no data source
            // and shows no choices.
            if (null != table)
            {
                cb.DropDownDataSource = table.Valeurs;
            }

        }

        /// <summary>
        /// Charge pour le controle en cours la source,correspondante à la table identifiée par son nom, à alimenter.
        /// </summary>
        /// <param name="DSIJPaieManager"></param>
        /// <param name="nom"></param>
        public new void LoadDataSource(DSIJPaieManager DSIJPaieManager, string nom)
        {
            // Hands off to the static version with this control; calling twice adds the Code and
            // Libelle columns again.
            DSIJCheckedComboBox.LoadDataSource(this, DSIJPaieManager, nom);

        }
    }
}
