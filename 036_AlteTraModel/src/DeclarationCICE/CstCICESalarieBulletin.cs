namespace AlteTra.Model.DeclarationCICE
{
    /// <summary>
    /// Constantes et méthodes prédéfinies concernant la classe <see cref="AlteTra.Model.DeclarationCICE.CICESalarieBulletin" />
    /// </summary>
    public sealed class CstCICESalarieBulletin : CstDeclarationCICE
    {
        /// <summary>
        /// Retourne le modèle de la classe CICESalarieBulletin
        /// </summary>
        private static AlteTra.Model.DeclarationCICE.CICESalarieBulletinModel EntiteModel
        {
            get
            {
                // This returns null rather than throwing when the package model is unavailable.
                if ((CstDeclarationCICE.PaquetModel != null))
                {
                    return CstDeclarationCICE.PaquetModel.CICESalarieBulletinModel;
                }
                else
                {
                    return null;
                }
            }
        }
        
        /// <summary>
        /// Spécifie le nom de l'entité CICESalarieBulletin
        /// </summary>
        public static string InstanceName
        {
            get
            {
                // This is null when no model is loaded.
                return (((Valdera.Kernel.Meta.UbiDomain)(CstCICESalarieBulletin.EntiteModel))?.Name);
            }
        }
        
        /// <summary>
        /// Spécifie le nom de la table de stockage des objets CICESalarieBulletin dans la base de données
        /// </summary>
        public static string TableName
        {
            get
            {
                // This is null when the model is absent.
                return (CstCICESalarieBulletin.EntiteModel?.TableName);
            }
        }
        
        /// <summary>
        /// Retourne la fabrique de l'entité CICESalarieBulletin
        /// </summary>
        public static Valdera.Kernel.Meta.UbiBaseObject.Factory Factory
        {
            get
            {
                // The model is returned directly as the factory, so the result may be null.
                return CstCICESalarieBulletin.EntiteModel;
            }
        }
        
        /// <summary>
        /// Spécifie le nom de la propriété IdCICESalarie
        /// </summary>
        public static string IdCICESalarie
        {
            get
            {
                // This is null when the model is missing.
                return (CstCICESalarieBulletin.EntiteModel?.IdCICESalarieProperty.Name);
            }
        }
        
        /// <summary>
        /// Retourne InstanceId = guid
        /// </summary>
        public static string ScriptEgalInstanceId(System.Guid id)
        {
            // This filters on the base class's InstanceId field, not on IdCICESalarie.
            return CstCICESalarieBulletin.ScriptEgalGuid(CstCICESalarieBulletin.InstanceId, id);
        }
    }
}
