namespace AlteTra.Model.Main
{
    /// <summary>
    /// Property paths for activity periods of a declared employee: start date, end date and the
    /// owning employee link.
    /// </summary>
    public sealed class CstDADSUSalariePeriodeActivite : CstDeclarationDADSU
    {
        /// <summary>
        /// Retourne le modèle de l'entité DADSUSalariePeriodeActivite
        /// </summary>
        private static AlteTra.Model.DeclarationDADSU.DADSUSalariePeriodeActiviteModel _entiteModel
        {
            get
            {
                // A missing package model makes every path in this class null.
                if (PaquetModel == null)
                {
                    return null;
                }
                return PaquetModel.DADSUSalariePeriodeActiviteModel;
            }
        }
        /// <summary>
        /// Retourne le nom de l'instance du modèle de l'entité DADSUSalariePeriodeActivite
        /// </summary>
        public static string InstanceName
        {
            get
            {
                if (_entiteModel == null)
                {
                    return null;
                }
                return _entiteModel.Name;
            }
        }
        /// <summary>
        /// Chemin de la propriété DateDebut de l'entité DADSUSalariePeriodeActivite
        /// </summary>
        public static string DateDebut
        {
            get
            {
                if (_entiteModel == null)
                {
                    return null;
                }
                return _entiteModel.DateDebutProperty.Name;
            }
        }
        /// <summary>
        /// Chemin de la propriété DateFin de l'entité DADSUSalariePeriodeActivite
        /// </summary>
        public static string DateFin
        {
            get
            {
                if (_entiteModel == null)
                {
                    return null;
                }
                return _entiteModel.DateFinProperty.Name;
            }
        }
        /// <summary>
        /// Chemin de la propriété IdDADSUSalarie de l'entité DADSUSalariePeriodeActivite
        /// </summary>
        public static string IdDADSUSalarie
        {
            get
            {
                if (_entiteModel == null)
                {
                    return null;
                }
                // This path links a period back to its DADSUSalarie row and is used to filter
                // periods per employee.
                return _entiteModel.IdDADSUSalarieProperty.Name;
            }
        }
    }
}
