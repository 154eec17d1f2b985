namespace AlteTra.Model.Main
{
    /// <summary>
    /// Names and filter scripts for the DADSURubrique entity. Every accessor yields null while the
    /// declaration package model is unavailable, so callers must tolerate null names.
    /// </summary>
    public sealed class CstDADSURubrique : CstDeclarationDADSU
    {
        /// <summary>
        /// Retourne le modèle de l'entité DADSURubrique
        /// </summary>
        private static AlteTra.Model.DeclarationDADSU.DADSURubriqueModel _entiteModel
        {
            get
            {
                // The package model is null when it could not be obtained; returning null here
                // lets every dependent property degrade to null instead of throwing.
                if (PaquetModel == null)
                {
                    return null;
                }
                return PaquetModel.DADSURubriqueModel;
            }
        }
        /// <summary>
        /// Retourne le nom de l'instance du modèle de l'entité DADSURubrique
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
        /// Retourne le nom de la table de l'entité DADSURubrique
        /// </summary>
        public static string TableName
        {
            get
            {
                if (_entiteModel == null)
                {
                    return null;
                }
                return _entiteModel.TableName;
            }
        }
        /// <summary>
        /// Chemin de la propriété IdDADSU de l'entité DADSURubrique
        /// </summary>
        internal static string IdDADSU
        {
            get
            {
                if (_entiteModel == null)
                {
                    return null;
                }
                // The name returned is the property path used inside generated AQL scripts, so it
                // must match the model's property name exactly.
                return _entiteModel.IdDADSUProperty.Name;
            }
        }
        /// <summary>
        /// Chemin de la propriété Numero de l'entité DADSURubrique
        /// </summary>
        internal static string Numero
        {
            get
            {
                if (_entiteModel == null)
                {
                    return null;
                }
                return _entiteModel.NumeroProperty.Name;
            }
        }
        /// <summary>
        /// Chemin de la propriété Hierarchie de l'entité DADSURubrique
        /// </summary>
        internal static string Hierarchie
        {
            get
            {
                if (_entiteModel == null)
                {
                    return null;
                }
                return _entiteModel.HierarchieProperty.Name;
            }
        }
        /// <summary>
        /// Chemin de la propriété Ordre de l'entité DADSURubrique
        /// </summary>
        internal static string Ordre
        {
            get
            {
                if (_entiteModel == null)
                {
                    return null;
                }
                return _entiteModel.OrdreProperty.Name;
            }
        }
        /// <summary>
        /// Chemin de la propriété IdObjetPaie de l'entité DADSURubrique
        /// </summary>
        internal static string IdObjetPaie
        {
            get
            {
                if (_entiteModel == null)
                {
                    return null;
                }
                return _entiteModel.IdObjetPaieProperty.Name;
            }
        }
        /// <summary>
        /// Chemin de la propriété IdGroupe de l'entité DADSURubrique
        /// </summary>
        internal static string IdGroupe
        {
            get
            {
                if (_entiteModel == null)
                {
                    return null;
                }
                return _entiteModel.IdGroupeProperty.Name;
            }
        }
        /// <summary>
        /// Chemin de la propriété IdParent de l'entité DADSURubrique
        /// </summary>
        internal static string IdParent
        {
            get
            {
                if (_entiteModel == null)
                {
                    return null;
                }
                return _entiteModel.IdParentProperty.Name;
            }
        }

        /// <summary>
        /// Génère le script valeur egale a numero
        /// </summary>
        /// <returns>Script AQL de comparaison</returns>
        public static string ScriptEgalNumero(string numero)
        {
            // The comparison is on the Numero property path; if the model is missing, that path is
            // null and the script is built from a null name.
            return ScriptEgalString(Numero, numero);
        }

        /// <summary>
        /// Génère le script valeur egale a idObjetPaie
        /// </summary>
        /// <returns>Script AQL de comparaison</returns>
        private static string _scriptEgalIdObjetPaie(System.Guid? idObjetPaie)
        {
            // The argument is nullable, so the comparison goes through the nullable Guid helper
            // rather than the plain Guid one.
            return ScriptEgalNullableGuid(IdObjetPaie, idObjetPaie);
        }

        /// <summary>
        /// Génère le script valeur egale a numero et valeur egale a idObjetPaie
        /// </summary>
        /// <returns>Script AQL de comparaison</returns>
        public static string ScriptEgalNumeroEtIdObjetPaie(string numero, System.Guid? idObjetPaie)
        {
            // Both conditions are joined with Et, so a row must match the number and the payroll
            // object together.
            return ScriptConcatene(ScriptEgalNumero(numero), Et, _scriptEgalIdObjetPaie(idObjetPaie));
        }

        /// <summary>
        /// Génère le script valeur egale a idDadsu et valeur egale a hierarchie
        /// </summary>
        /// <returns>Script AQL de comparaison</returns>
        public static string ScriptEgalDadsuEtHierarchie(System.Guid idDadsu, string hierarchie)
        {
            // Filters rubriques of one declaration at a given hierarchy level; both conditions
            // must hold.
            return ScriptConcatene(ScriptEgalGuid(IdDADSU, idDadsu), Et, ScriptEgalString(Hierarchie, hierarchie));
        }
    }
}
