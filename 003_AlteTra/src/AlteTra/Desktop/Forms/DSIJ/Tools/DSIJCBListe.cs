namespace AlteTra.Desktop.Forms.DSIJ.Tools
{
    using AlteTra.Desktop.Forms.Tools;
    using AlteTra.Model.DeclarationDSIJ.Calculs;
    using AlteTra.Model.DeclarationDSIJ.Calculs.Cahier;

    class DSIJCBListe : PaieCBListe
    {
        public static void LoadDataSource(PaieCBListe cb, DSIJPaieManager DSIJPaieManager, string nom)
        {
            //Valorisation des colonnes de la grille
            //Colonne 0 = Code
            cb.DropDownList.Columns.Add("Code");
            // The code column takes the whole width of the combo box.
            cb.DropDownList.Columns[0].Width = cb.Width;
            //Colonne 1 = Libellé
            cb.DropDownList.Columns.Add("Libelle");
            cb.DropDownList.Columns[1].Width = 300;
            cb.DropDownList.Columns["Libelle"].Caption = "Libellé";

            //Valorisation des valeurs à afficher et des valeurs associées aux données
            cb.ValueMember = "Code";
            // With no linked text boxes the combo shows the label itself; otherwise it shows the
            // code and the linked boxes show the label.
            if (cb.ListeTextBoxAssociees.Count == 0)
                cb.DisplayMember = "Libelle";
            else
                cb.DisplayMember = "Code";

            //Valoriisation des champs associés (à la saisie dans les zones de texte associées)
            foreach (PaieTextBox tb in cb.ListeTextBoxAssociees)
            {
                tb.ProprieteAssociee = "Libelle";
                // The label column is resized to each linked box in turn, so the last box in the
                // list sets the final width.
                cb.DropDownList.Columns[1].Width = tb.Width;
            }

            //Valorisation de la source de données
            Table table = DSIJPaieManager.ListeTables.FindTableByNom(nom);
            // An unknown table name leaves the data source unset and the list empty, with no error
            // raised.
            if (table != null)
                cb.DataSource = table.Valeurs;
        }

        /// <summary>
        /// Instance shortcut for the static loader; columns are added on each call, so calling it
        /// twice on one combo adds the columns again.
        /// </summary>
        public void LoadDataSource(DSIJPaieManager DSIJPaieManager, string nom)
        {
            DSIJCBListe.LoadDataSource(this, DSIJPaieManager, nom);
        }
        
    }
}
