using Valdera.Kernel.Meta;

namespace AlteTra.Model.PlanPaie
{
    /// <summary>
    /// Interface d'un profil de variable
    /// </summary>
    public interface IParametrageProfilVariable : AlteTra.Model.Main.IPaieTransactable
    {
        /// <summary>
        /// Identifiant du profil
        /// </summary>
        System.Guid IdProfil
        {
            // Together with IdVariable, links one profile to one variable.
            get; set;
        }

        /// <summary>
        /// Identifiant de la variable
        /// </summary>
        System.Guid IdVariable
        {
            get; set;
        }

        /// <summary>
        /// Variable activée
        /// </summary>
        System.Nullable<bool> FrontActivee
        {
            // Nullable, so a row can leave the activation unset instead of true or false.
            get; set;
        }

        /// <summary>
        /// Variable favorite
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
        /// Variable associée
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        IVariable Variable
        {
            // Read only; the variable is changed only through IdVariable.
            get;
        }
    }
}
