namespace AlteTra.Model.DeclarationCICE
{
    /// <summary>
    /// Constantes et méthodes prédéfinies concernant la classe <see cref="AlteTra.Model.DeclarationCICE.CICESalariePeriode" />
    /// </summary>
    public sealed class CstCICESalariePeriode : CstDeclarationCICE
    {
        /// <summary>
        /// Retourne le modèle de la classe CICESalariePeriode
        /// </summary>
        private static AlteTra.Model.DeclarationCICE.CICESalariePeriodeModel EntiteModel
        {
            get
            {
                // This returns null when the package model cannot be obtained.
                if ((CstDeclarationCICE.PaquetModel != null))
                {
                    return CstDeclarationCICE.PaquetModel.CICESalariePeriodeModel;
                }
                else
                {
                    return null;
                }
            }
        }
        
        /// <summary>
        /// Spécifie le nom de l'entité CICESalariePeriode
        /// </summary>
        public static string InstanceName
        {
            get
            {
                // This is null when no model is loaded.
                return (((Valdera.Kernel.Meta.UbiDomain)(CstCICESalariePeriode.EntiteModel))?.Name);
            }
        }
        
        /// <summary>
        /// Spécifie le nom de la table de stockage des objets CICESalariePeriode dans la base de données
        /// </summary>
        public static string TableName
        {
            get
            {
                // This is null when the model is missing.
                return (CstCICESalariePeriode.EntiteModel?.TableName);
            }
        }
        
        /// <summary>
        /// Retourne la fabrique de l'entité CICESalariePeriode
        /// </summary>
        public static Valdera.Kernel.Meta.UbiBaseObject.Factory Factory
        {
            get
            {
                // The model serves as the factory and may be null.
                return CstCICESalariePeriode.EntiteModel;
            }
        }
        
        /// <summary>
        /// Spécifie le nom de la propriété IdCICESalarie
        /// </summary>
        public static string IdCICESalarie
        {
            get
            {
                return (CstCICESalariePeriode.EntiteModel?.IdCICESalarieProperty.Name);
            }
        }
        
        /// <summary>
        /// Spécifie le nom de la propriété DateDebut
        /// </summary>
        public static string DateDebut
        {
            get
            {
                // DateDebut and DateFin give field names only, with no date values. Both are null
                // without a model.
                return (CstCICESalariePeriode.EntiteModel?.DateDebutProperty.Name);
            }
        }
        
        /// <summary>
        /// Spécifie le nom de la propriété DateFin
        /// </summary>
        public static string DateFin
        {
            get
            {
                return (CstCICESalariePeriode.EntiteModel?.DateFinProperty.Name);
            }
        }
        
        /// <summary>
        /// Spécifie le nom de la propriété PourcentagePresence
        /// </summary>
        public static string PourcentagePresence
        {
            get
            {
                // This is null when the model is absent.
                return (CstCICESalariePeriode.EntiteModel?.PourcentagePresenceProperty.Name);
            }
        }
        
        /// <summary>
        /// Retourne InstanceId = guid
        /// </summary>
        public static string ScriptEgalInstanceId(System.Guid id)
        {
            // This filters on the base class's InstanceId field.
            return CstCICESalariePeriode.ScriptEgalGuid(CstCICESalariePeriode.InstanceId, id);
        }
    }
}
