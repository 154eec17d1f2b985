namespace AlteTra.Model.Main
{
    /// <summary>
    /// Property paths for inactivity periods of a declared employee, including the reason (Motif).
    /// </summary>
    public sealed class CstDADSUSalariePeriodeInactivite : CstDeclarationDADSU
    {
        /// <summary>
        /// Retourne le modèle de l'entité DADSUSalariePeriodeInactivite
        /// </summary>
        private static AlteTra.Model.DeclarationDADSU.DADSUSalariePeriodeInactiviteModel _entiteModel
        {
            get
            {
                // A missing package model makes every path in this class null.
                if (PaquetModel == null)
                {
                    return null;
                }
                return PaquetModel.DADSUSalariePeriodeInactiviteModel;
            }
        }
        /// <summary>
        /// Retourne le nom de l'instance du modèle de l'entité DADSUSalariePeriodeInactivite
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
        /// Chemin de la propriété DateDebut de l'entité DADSUSalariePeriodeInactivite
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
        /// Chemin de la propriété DateFin de l'entité DADSUSalariePeriodeInactivite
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
        /// Chemin de la propriété Motif de l'entité DADSUSalariePeriodeInactivite
        /// </summary>
        public static string Motif
        {
            get
            {
                if (_entiteModel == null)
                {
                    return null;
                }
                // Motif is exposed alongside the dates so callers can filter or read the
                // inactivity reason.
                return _entiteModel.MotifProperty.Name;
            }
        }
        /// <summary>
        /// Chemin de la propriété IdDADSUSalarie de l'entité DADSUSalariePeriodeInactivite
        /// </summary>
        public static string IdDADSUSalarie
        {
            get
            {
                if (_entiteModel == null)
                {
                    return null;
                }
                // This path links an inactivity period to its owning DADSUSalarie row.
                return _entiteModel.IdDADSUSalarieProperty.Name;
            }
        }
    }
}
