/*
 * Sets up the DADS-U calculation settings form on top of the general calculation settings form,
 * passing the DADS-U calculation interface to the base and setting the window title after the
 * designer setup.
 */
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Commun;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Commun.Tools;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    internal partial class OldFicheParametrageCalculDADSU : OldParametrageCalculDonnee
    {
        /// <summary>
        /// Chains to the public constructor with a null owner, so the designer setup and the title
        /// assignment still run.
        /// </summary>
        private OldFicheParametrageCalculDADSU() : this(null) { }
        public OldFicheParametrageCalculDADSU(PaieForm owner) : base(owner, typeof(AlteTra.Model.DeclarationDADSU.ICalculDADSU))
        {
            InitializeComponent();
            // A new record is a DADS-U calculation (the general calculation's manager knows no kind).
            FicheBindingSource.DataSourceType = typeof(AlteTra.Report.BindingObjects.CalculDADSUBindingObject);

            this.TitreFiche = DADSU.FicheParametrage_TitreFenetre;
        }
    }
}
