namespace AlteTra.Model.DeclarationCICE
{
    /// <summary>
    /// Constantes et méthodes prédéfinies concernant la classe <see cref="AlteTra.Model.DeclarationCICE.SalariePosteCICEHistorique" />
    /// </summary>
    public sealed class CstSalariePosteCICEHistorique : CstDeclarationCICE
    {
        /// <summary>
        /// Retourne le modèle de la classe SalariePosteCICEHistorique
        /// </summary>
        internal static AlteTra.Model.DeclarationCICE.SalariePosteCICEHistoriqueModel EntiteModel
        {
            get
            {
                // This returns null when the package model cannot be obtained.
                if ((CstDeclarationCICE.PaquetModel != null))
                {
                    return CstDeclarationCICE.PaquetModel.SalariePosteCICEHistoriqueModel;
                }
                else
                {
                    return null;
                }
            }
        }
        
        /// <summary>
        /// Spécifie le nom de l'entité SalariePosteCICEHistorique
        /// </summary>
        public static string InstanceName
        {
            get
            {
                // This is null when no model is loaded.
                return (((Valdera.Kernel.Meta.UbiDomain)(CstSalariePosteCICEHistorique.EntiteModel))?.Name);
            }
        }
        
        /// <summary>
        /// Spécifie le nom de la propriété IdObjetPaie
        /// </summary>
        public static string IdObjetPaie
        {
            get
            {
                return (CstSalariePosteCICEHistorique.EntiteModel?.IdObjetPaieProperty.Name);
            }
        }
        
        /// <summary>
        /// Spécifie le nom de la propriété NomPropriete
        /// </summary>
        public static string NomPropriete
        {
            get
            {
                return (CstSalariePosteCICEHistorique.EntiteModel?.NomProprieteProperty.Name);
            }
        }
        
        /// <summary>
        /// Spécifie le nom de la propriété DateFinValidite
        /// </summary>
        public static string DateFinValidite
        {
            get
            {
                // This gives only the field name. It is null without a model.
                return (CstSalariePosteCICEHistorique.EntiteModel?.DateFinValiditeProperty.Name);
            }
        }
        
        /// <summary>
        /// Retourne NomPropriete = string
        /// </summary>
        public static string ScriptEgalNomPropriete(string nomPropriete)
        {
            // The comparison is built by the base class's ScriptEgalString on the NomPropriete
            // field name.
            return CstSalariePosteCICEHistorique.ScriptEgalString(CstSalariePosteCICEHistorique.NomPropriete, nomPropriete);
        }
        
        /// <summary>
        /// Retourne IdObjetPaie = guid ET (NomPropriete = string)
        /// </summary>
        public static string ScriptEgalIdObjetPaieEtNomPropriete(System.Guid id, string nomPropriete)
        {
            // The parts are joined in order: the IdObjetPaie test, the base And operator, then the
            // NomPropriete test. Both conditions must hold.
            return CstSalariePosteCICEHistorique.ScriptConcatene(new string[] {
                        CstSalariePosteCICEHistorique.ScriptEgalGuid(CstSalariePosteCICEHistorique.IdObjetPaie, id),
                        CstSalariePosteCICEHistorique.Et,
                        CstSalariePosteCICEHistorique.ScriptEgalNomPropriete(nomPropriete)});
        }
    }
}
