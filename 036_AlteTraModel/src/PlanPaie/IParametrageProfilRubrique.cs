using Valdera.Kernel.Meta;

namespace AlteTra.Model.PlanPaie
{
    /// <summary>
    /// Interface d'un profil de rubrique
    /// </summary>
    public interface IParametrageProfilRubrique : AlteTra.Model.Main.IPaieTransactable
    {

        /// <summary>
        /// Identifiant du profil
        /// </summary>
        System.Guid IdProfil
        {
            // Together with IdRubrique, links one profile to one pay item.
            get; set;
        }

        /// <summary>
        /// Identifiant de la rubrique
        /// </summary>
        System.Guid IdRubrique
        {
            get; set;
        }

        /// <summary>
        /// Rubrique activée
        /// </summary>
        System.Nullable<bool> FrontActivee
        {
            // Nullable, so a row can leave the activation unset instead of true or false.
            get; set;
        }

        /// <summary>
        /// Rubrique favorite
        /// </summary>
        System.Nullable<bool> FrontFavori
        {
            // Nullable like FrontActivee; null leaves the favourite flag unset.
            get; set;
        }

        /// <summary>
        /// Type du profil
        /// </summary>
        TypeProfilEnum TypeProfil
        {
            get; set;
        }

        /// <summary>
        /// Profil associé
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        IProfil Profil
        {
            // Read only and hidden from the property grid; the profile is changed only through
            // IdProfil.
            get;
        }
        /// <summary>
        /// Rubrique associée
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        IRubrique Rubrique
        {
            // Read only; the pay item is changed only through IdRubrique.
            get;
        }
    }
}
