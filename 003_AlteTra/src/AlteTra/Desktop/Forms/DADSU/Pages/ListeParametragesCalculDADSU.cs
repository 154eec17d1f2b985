using AlteTra.Desktop.Forms.Commun.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Report.BindingObjects;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    /// <summary>
    /// Liste des paramétrages de calcul DADS-U ; une ligne s'ouvre dans la fiche de paramétrage DADS-U.
    /// </summary>
    internal class ListeParametragesCalculDADSU : ListeParametragesCalculDonnee
    {
        public ListeParametragesCalculDADSU(PaieForm owner)
            : base(owner, typeof(CalculDADSUBindingObject))
        {
            Titre = "Calculs DADSU";
        }

        protected override System.Type Ecran
        {
            get { return typeof(OldFicheParametrageCalculDADSU); }
        }
    }
}
