namespace AlteTra.Model.DeclarationCICE
{
    /// <summary>
    /// Constantes et méthodes prédéfinies concernant la classe <see cref="AlteTra.Model.DeclarationCICE.CICESalarie" />
    /// </summary>
    public sealed class CstCICESalarie : CstDeclarationCICE
    {
        /// <summary>
        /// Retourne le modèle de la classe CICESalarie
        /// </summary>
        internal static AlteTra.Model.DeclarationCICE.CICESalarieModel EntiteModel
        {
            get
            {
                // This returns null when the package model is unavailable.
                if ((CstDeclarationCICE.PaquetModel != null))
                {
                    return CstDeclarationCICE.PaquetModel.CICESalarieModel;
                }
                else
                {
                    return null;
                }
            }
        }
        
        /// <summary>
        /// Spécifie le nom de l'entité CICESalarie
        /// </summary>
        public static string InstanceName
        {
            get
            {
                // This is null when no model is loaded.
                return (((Valdera.Kernel.Meta.UbiDomain)(CstCICESalarie.EntiteModel))?.Name);
            }
        }
        
        /// <summary>
        /// Spécifie le nom de la table de stockage des objets CICESalarie dans la base de données
        /// </summary>
        public static string TableName
        {
            get
            {
                // This is null when the model is missing.
                return (CstCICESalarie.EntiteModel?.TableName);
            }
        }
        
        /// <summary>
        /// Retourne la fabrique de l'entité CICESalarie
        /// </summary>
        public static Valdera.Kernel.Meta.UbiBaseObject.Factory Factory
        {
            get
            {
                // The model doubles as the factory and may be null.
                return CstCICESalarie.EntiteModel;
            }
        }
        
        /// <summary>
        /// Spécifie le nom de la propriété IdSalarie
        /// </summary>
        public static string IdSalarie
        {
            get
            {
                // This yields null when the model is absent. Expressions built from it need a
                // loaded model.
                return (CstCICESalarie.EntiteModel?.IdSalarieProperty.Name);
            }
        }
        
        /// <summary>
        /// Spécifie le nom de la propriété IdCICE
        /// </summary>
        public static string IdCICE
        {
            get
            {
                return (CstCICESalarie.EntiteModel?.IdCICEProperty.Name);
            }
        }
        
        /// <summary>
        /// Spécifie le nom de la propriété Code
        /// </summary>
        public static string Code
        {
            get
            {
                return (CstCICESalarie.EntiteModel?.CodeProperty.Name);
            }
        }

        /// <summary>
        /// Retourne IdSalarie = guid
        /// </summary>
        public static string ScriptEgalIdSalarie(System.Guid id)
        {
            // This depends on IdSalarie, so it needs the model loaded to produce a valid field
            // name.
            return CstCICESalarie.ScriptEgalGuid(CstCICESalarie.IdSalarie, id);
        }
        
        /// <summary>
        /// Retourne InstanceId = guid
        /// </summary>
        public static string ScriptEgalInstanceId(System.Guid id)
        {
            // InstanceId comes from the base class, not from this entity's model.
            return CstCICESalarie.ScriptEgalGuid(CstCICESalarie.InstanceId, id);
        }
    }
}
