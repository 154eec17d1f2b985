namespace AlteTra.Model.Main
{
    /// <summary>
    /// Constantes de AlteTra.Model.DeclarationDADSU.EtablissementDADSURubrique
    /// </summary>
    public sealed class CstEtablissementDADSURubrique : CstDeclarationDADSU
    {
        #region Zone des propriétés

        /// <summary>
        /// Retourne le modèle de l'entité EtablissementDADSURubrique
        /// </summary>
        private static AlteTra.Model.DeclarationDADSU.EtablissementDADSURubriqueModel _entiteModel
        {
            get
            {
                // The package model is null when it could not be obtained, so every path below
                // becomes null.
                if (PaquetModel == null)
                {
                    return null;
                }
                return PaquetModel.EtablissementDADSURubriqueModel;
            }
        }
        /// <summary>
        /// Retourne le nom de l'instance du modèle de l'entité EtablissementDADSURubrique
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
        /// Chemin de la propriété IdEtablissementDADSU de l'entité EtablissementDADSURubrique
        /// </summary>
        internal static string IdEtablissementDADSU
        {
            get
            {
                if (_entiteModel == null)
                {
                    return null;
                }
                return _entiteModel.IdEtablissementDADSUProperty.Name;
            }
        }
        /// <summary>
        /// Chemin de la propriété Numero de l'entité EtablissementDADSURubrique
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
        /// Chemin de la propriété DateFinValidite de l'entité EtablissementDADSURubrique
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
        /// Retourne le script valeur egale a idEtablissementDADSU
        /// </summary>
        /// <returns>Script AQL de comparaison</returns>
        private static string _scriptEgalIdEtablissementDADSU(System.Guid idEtablissementDADSU)
        {
            return ScriptEgalGuid(IdEtablissementDADSU, idEtablissementDADSU);
        }

        /// <summary>
        /// Génère le script valeur egale a numero
        /// </summary>
        /// <returns>Script AQL de comparaison</returns>
        private static string _scriptEgalNumero(string numero)
        {
            return ScriptEgalString(Numero, numero);
        }

        /// <summary>
        /// Génère le script valeur egale a idEtablissementDADSU et la valeur egale a numero
        /// </summary>
        /// <returns>Script AQL de comparaison</returns>
        public static string ScriptEgalIdEtablissementDADSUEtNumero(System.Guid idEtablissementDADSU, string numero)
        {
            // A rubrique is identified by its establishment and number together.
            return ScriptConcatene(_scriptEgalIdEtablissementDADSU(idEtablissementDADSU), Et, _scriptEgalNumero(numero));
        }

        #endregion
    }
}
