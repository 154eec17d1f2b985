using System.ComponentModel;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Model.DeclarationCICE;

namespace AlteTra.Desktop.Forms.CICE.Tools
{
    /// <summary>
    /// Classe d'affichage de la liste des CICE.
    /// </summary>
    internal class CICEGrille : PaieGrilleSelection
    {
        #region Colonnes

        protected override void InitialiseColonnes()
        {
            ColumnAdd("Titre", null, null, true);
            ColumnAdd("Exercice", null, null, true);
        }

        #endregion

        #region Overrides de Grille

        /// <summary>
        /// Alimente et tri les données affichées dans la grille.
        /// </summary>
        /// <returns>La liste à afficher.</returns>
        protected override object GetDataSource()
        {
            var displayList = new BindingList<ICICE>();

            foreach (var cice in CurrentPaieMainManager.DeclarationCICEManager.GetAllCICEs())
            {
                // -1 means no filter, so every CICE is listed; otherwise only the requested tax
                // year is kept.
                if (Exercice != -1 && cice.Exercice != Exercice)
                    continue;
                displayList.Add(cice);
            }

            return displayList;
        }

        #endregion

        #region Propriétés

        /// <summary>
        /// Exercice sur lequel doivent être filtrés les CICEs affichés.
        /// </summary>
        public int Exercice { get; set; } = -1;

        #endregion
    }
}
