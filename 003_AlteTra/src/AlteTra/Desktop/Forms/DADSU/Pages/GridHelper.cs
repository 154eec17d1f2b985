using System.Collections.Generic;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using AlteTra.Velnefen.ImportPaie.FlatFileImport;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Orchestra.Model.Administration;
using Valdera.Kernel.Collections;
using static AlteTra.Velnefen.ImportPaie.FlatFileImport.MainImportHelper;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    class GridHelper
    {
        public static UbiList<IPreference> GetGridProfiles(TypePreference typePreference, ClassToImport classType)
        {
            return Main.PaieSettings.GetPreferences(typePreference, classType.ToString());
        }
        
        /// <summary>
        /// Make the column key C# compliant.
        /// </summary>
        /// <returns>The element number with dots replaced by underscores.</returns>
        public static string GetColumnKey(SxxBase sxxElement)
        {
            // Example: element number "S20.G01.00.001" gives the key "S20_G01_00_001".
            return sxxElement.Numero.Replace(".", "_");
        }

        /// <summary>
        /// Recursively looks, from the given group up to the grid model group, for the first group whose cardinality is multiple.
        /// </summary>
        public static SxxGroupe ParentWithMultipleCardinality(SxxGroupe itemGrp, Grid gridModel, DADSUBase dadsuBase)
        {
            // If the parent is the gridModel group itself, no further validation is needed.
            if (itemGrp.Numero == gridModel.Group)
            {
                return null;
            }

            SxxCardinalite sxxCardinalite = null;

            // A cached null cardinality is treated as a miss and recomputed below; adding it again
            // would then throw, because the key already exists.
            if(_cardinalityCache.ContainsKey(itemGrp))
            {
                sxxCardinalite = _cardinalityCache[itemGrp];
            }

            if(sxxCardinalite == null)
            {
                // Only fetched when absent from the cache; GetCardinalite runs at most once per
                // group instance while a non-null result is cached.
                sxxCardinalite = itemGrp.GetCardinalite(dadsuBase);
                _cardinalityCache.Add(itemGrp, sxxCardinalite);
            }

            if (sxxCardinalite.IsMultiple())
            {
                return itemGrp;
            }
            
            // The walk stops before reaching the grid model group itself, so that group is never
            // returned even if its cardinality is multiple.
            if (itemGrp.Parent != null && itemGrp.Parent.Numero != gridModel.Group)
            {
                return ParentWithMultipleCardinality(itemGrp.Parent, gridModel, dadsuBase);
            }

            return null;
        }


        /// <summary>
        /// Keyed by group instance and never cleared, so a cardinality computed for one DADSUBase
        /// is reused for any later call with the same group object, even with another dadsuBase.
        /// </summary>
        private static readonly Dictionary<SxxGroupe, SxxCardinalite> _cardinalityCache = new Dictionary<SxxGroupe, SxxCardinalite>();

        #region MeD
        internal static GridEXRow FindRowFromGrid(int mouseX, int mouseY, GridEX grid)
        {
            GridEXRow row = null;
            // Screen coordinates are converted to the parent form's client space before the hit
            // tests below use them.
            System.Drawing.Point gridPoint = grid.ParentForm.PointToClient(new System.Drawing.Point(mouseX, mouseY));
            // A row is only looked up when a column is found at the point, so a point outside
            // every column returns null.
            if (_rowColumnApproximation(gridPoint.X, gridPoint.Y, grid) != null)
            {
                // Approximation de la position de la ligne pour gérer le cas du bord bas qui correspond à une position décalée.
                int rowPosition = _rowPositionApproximation(gridPoint.X, gridPoint.Y, grid);
                row = grid.GetRow(rowPosition);
                if (row != null)
                {
                    var ubiRow = row.DataRow;
                }
            }

            return row;
        }

        internal static GridEXColumn FindColumnFromGrid(int mouseX, int mouseY, GridEX grid)
        {
            return _rowColumnApproximation(mouseX, mouseY, grid);
        }

        /// <summary>
        /// Manage case column is null by using a more precise yet less performant approchimation of the column.
        /// </summary>
        private static GridEXColumn _rowColumnApproximation(int mouseX, int mouseY, GridEX grid)
        {
            GridEXColumn column = null;
            column = grid.ColumnFromPoint();
            // Handle interline header case
            if (column == null)
            {
                // Retries 2 pixels higher when the point falls on the line between header and
                // rows.
                column = grid.ColumnFromPoint(mouseX, mouseY - 2);
            }
            // Handle interline bottom case
            if (column == null)
            {
                // Then retries 4 pixels lower for the line at the bottom edge of a row.
                column = grid.ColumnFromPoint(mouseX, mouseY + 4);
            }
            
            return column;
        }

        /// <summary>
        /// Manage case row position is negative by using a more precise yet less performant approchimation of the position.
        /// </summary>
        private static int _rowPositionApproximation(int mouseX, int mouseY, GridEX grid)
        {
            // A negative position means the point is not on a row.
            int rowPosition = grid.RowPositionFromPoint();
            // Handle interline "header" case
            if (rowPosition < 0)
            {
                if (grid.HitTest(mouseX, mouseY) != GridArea.DesignTimeScrollBox)
                {
                    // Shifts down 2 pixels, then back up 4 below if still not on the scroll box,
                    // giving a net 2 pixels above the original point.
                    mouseY += 2;
                }
               
                if (grid.HitTest(mouseX, mouseY) != GridArea.DesignTimeScrollBox)
                {
                    mouseY -= 4;
                }
                rowPosition = grid.RowPositionFromPoint(mouseX, mouseY);
                // Other unsupported cases should be added here on the principle of the previous ones.

            }
            
            return rowPosition;
        }
        #endregion
    }
}
