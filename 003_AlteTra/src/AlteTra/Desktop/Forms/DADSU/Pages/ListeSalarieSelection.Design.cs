using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Core;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main.DSN;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    partial class ListeSalarieSelection
    {
        #region Designer generated code

        #region InitializaComponent

        /// <summary>
        /// Liste des salariés
        /// </summary>
        private AlteTra.Desktop.Forms.Tools.PaieGrille _listeSalaries;
        #endregion

        #endregion

    }
}
