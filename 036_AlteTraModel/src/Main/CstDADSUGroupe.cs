namespace AlteTra.Model.Main
{
    /// <summary>
    /// Names and filter scripts for the DADSUGroupe entity, with null returned for every name when
    /// the package model is unavailable.
    /// </summary>
    public sealed class CstDADSUGroupe : CstDeclarationDADSU
    {
        /// <summary>
        /// Retourne le modèle de l'entité DADSUGroupe
        /// </summary>
        private static AlteTra.Model.DeclarationDADSU.DADSUGroupeModel _entiteModel
        {
            get
            {
                // The package model is null when it could not be obtained, so every name below
                // degrades to null.
                if (PaquetModel == null)
                {
                    return null;
                }
                return PaquetModel.DADSUGroupeModel;
            }
        }
        /// <summary>
        /// Retourne le nom de l'instance du modèle de l'entité DADSUGroupe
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
        /// Retourne le nom de la table de l'entité DADSUGroupe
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
        /// Chemin de la propriété IdDADSU de l'entité DADSUGroupe
        /// </summary>
        internal static string IdDADSU
        {
            get
            {
                if (_entiteModel == null)
                {
                    return null;
                }
                return _entiteModel.IdDADSUProperty.Name;
            }
        }
        /// <summary>
        /// Chemin de la propriété Cle de l'entité DADSUGroupe
        /// </summary>
        internal static string Cle
        {
            get
            {
                if (_entiteModel == null)
                {
                    return null;
                }
                return _entiteModel.CleProperty.Name;
            }
        }
        /// <summary>
        /// Chemin de la propriété Numero de l'entité DADSUGroupe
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
        /// Génère le script valeur egale a numero et valeur egale a cle
        /// </summary>
        /// <returns>Script AQL de comparaison</returns>
        public static string ScriptEgalNumeroEtCle(string numero, string cle)
        {
            // A group is located by number and key together; a match on only one of them is not
            // enough.
            return ScriptConcatene(ScriptEgalString(Numero, numero), Et, ScriptEgalString(Cle, cle));
        }
    }
}
