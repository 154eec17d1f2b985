namespace AlteTra.Model.DeclarationCICE
{
    /// <summary>
    /// Constantes et méthodes prédéfinies concernant la classe <see cref="AlteTra.Model.DeclarationCICE.CICEEtablissement" />
    /// </summary>
    public sealed class CstCICEEtablissement : CstDeclarationCICE
    {
        /// <summary>
        /// Retourne le modèle de la classe CICEEtablissement
        /// </summary>
        internal static AlteTra.Model.DeclarationCICE.CICEEtablissementModel EntiteModel
        {
            get
            {
                // This yields null when the package model cannot be obtained. Every accessor below
                // depends on that.
                if ((CstDeclarationCICE.PaquetModel != null))
                {
                    return CstDeclarationCICE.PaquetModel.CICEEtablissementModel;
                }
                else
                {
                    return null;
                }
            }
        }
        
        /// <summary>
        /// Spécifie le nom de l'entité CICEEtablissement
        /// </summary>
        public static string InstanceName
        {
            get
            {
                // This is null when no model is loaded, because of the null-conditional operator.
                return (((Valdera.Kernel.Meta.UbiDomain)(CstCICEEtablissement.EntiteModel))?.Name);
            }
        }
        
        /// <summary>
        /// Spécifie le nom de la table de stockage des objets CICEEtablissement dans la base de données
        /// </summary>
        public static string TableName
        {
            get
            {
                // This is null when the model is missing, so test it before building queries with
                // it.
                return (CstCICEEtablissement.EntiteModel?.TableName);
            }
        }
        
        /// <summary>
        /// Retourne la fabrique de l'entité CICEEtablissement
        /// </summary>
        public static Valdera.Kernel.Meta.UbiBaseObject.Factory Factory
        {
            get
            {
                // This returns the model itself as the factory, so it can be null as well.
                return CstCICEEtablissement.EntiteModel;
            }
        }
        
        /// <summary>
        /// Retourne le nom de la propriété IdEtablissement
        /// </summary>
        private static string IdEtablissement
        {
            get
            {
                // The operator guards only the model. A model with a null IdEtablissementProperty
                // would still throw.
                return (CstCICEEtablissement.EntiteModel?.IdEtablissementProperty.Name);
            }
        }
        
        /// <summary>
        /// Spécifie le nom de la propriété IdCICE
        /// </summary>
        public static string IdCICE
        {
            get
            {
                return (CstCICEEtablissement.EntiteModel?.IdCICEProperty.Name);
            }
        }
        
        /// <summary>
        /// Spécifie le nom de la propriété Code
        /// </summary>
        public static string Code
        {
            get
            {
                return (CstCICEEtablissement.EntiteModel?.CodeProperty.Name);
            }
        }
        
        /// <summary>
        /// Retourne IdEtablissement = guid
        /// </summary>
        public static string ScriptEgalIdEtablissement(System.Guid id)
        {
            // When the model is missing the property name is null, and the built expression then
            // has no valid field name.
            return CstCICEEtablissement.ScriptEgalGuid(CstCICEEtablissement.IdEtablissement, id);
        }
    }
}
