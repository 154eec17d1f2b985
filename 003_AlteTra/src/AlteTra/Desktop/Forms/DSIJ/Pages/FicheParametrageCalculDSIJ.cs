using AlteTra.Desktop.Forms.Commun.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;

namespace AlteTra.Desktop.Forms.DSIJ.Pages
{
    /// <summary>
    /// Fiche d'un paramétrage de calcul DSIJ, comme celle des calculs DADS-U.
    /// </summary>
    internal class FicheParametrageCalculDSIJ : OldParametrageCalculDonnee
    {
        private FicheParametrageCalculDSIJ() : this(null) { }

        public FicheParametrageCalculDSIJ(PaieForm owner) : base(owner, typeof(AlteTra.Model.DeclarationDSIJ.ICalculDSIJ))
        {
            this.TitreFiche = "Paramétrage de calcul DSIJ";
            // A new record is a DSIJ calculation (the general calculation's manager knows no kind).
            FicheBindingSource.DataSourceType = typeof(AlteTra.Report.BindingObjects.CalculDSIJBindingObject);
        }
    }
}
