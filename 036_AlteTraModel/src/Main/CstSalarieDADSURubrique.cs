namespace AlteTra.Model.Main
{
    /// <summary>
    /// Constantes de AlteTra.Model.DeclarationDADSU.SalarieDADSURubrique
    /// </summary>
    public sealed class CstSalarieDADSURubrique : CstDeclarationDADSU
    {
        #region Zone des propriétés

        /// <summary>
        /// Retourne le modèle de l'entité SalarieDADSURubrique
        /// </summary>
        private static AlteTra.Model.DeclarationDADSU.SalarieDADSURubriqueModel _entiteModel
        {
            get
            {
                // The package model is null when it could not be obtained, so every path below
                // becomes null.
                if (PaquetModel == null)
                {
                    return null;
                }
                return PaquetModel.SalarieDADSURubriqueModel;
            }
        }
        /// <summary>
        /// Retourne le nom de l'instance du modèle de l'entité SalarieDADSURubrique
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
        /// Chemin de la propriété IdSalarieDADSU de l'entité SalarieDADSURubrique
        /// </summary>
        internal static string IdSalarieDADSU
        {
            get
            {
                if (_entiteModel == null)
                {
                    return null;
                }
                return _entiteModel.IdSalarieDADSUProperty.Name;
            }
        }
        /// <summary>
        /// Chemin de la propriété Numero de l'entité SalarieDADSURubrique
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
        /// Chemin de la propriété DateFinValidite de l'entité SalarieDADSURubrique
        /// </summary>
        internal static string DateFinValidite
        {
            get
            {
                if (_entiteModel == null)
                {
                    return null;
                }
                return _entiteModel.DateFinValiditeProperty.Name;
            }
        }
        #endregion

        #region Pour les critères

        /// <summary>
        /// Génère le script valeur egale a idSalarieDADSU
        /// </summary>
        /// <returns>Script AQL de comparaison</returns>
        private static string _scriptEgalIdSalarieDADSU(System.Guid idSalarieDADSU)
        {
            return ScriptEgalGuid(IdSalarieDADSU, idSalarieDADSU);
        }

        /// <summary>
        /// Génère le script valeur egale a numero
        /// </summary>
        /// <returns>Script AQL de comparaison</returns>
        public static string ScriptEgalNumero(string numero)
        {
            return ScriptEgalString(Numero, numero);
        }

        /// <summary>
        /// Génère le script valeur egale a idSalarieDADSU et valeur egale a numero
        /// </summary>
        /// <returns>Script AQL de comparaison</returns>
        public static string ScriptEgalIdSalarieDADSUEtNumero(System.Guid idSalarieDADSU, string numero)
        {
            // A rubrique is identified by its employee and number together.
            return ScriptConcatene(_scriptEgalIdSalarieDADSU(idSalarieDADSU), Et, ScriptEgalNumero(numero));
        }
        #endregion
    }
}
