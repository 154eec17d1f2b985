using Valdera.Kernel.Meta;

using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationDSN
{
    /// <summary>Constantes pour le métier SalarieOptionDSN</summary>
    public sealed class CstSalarieOptionDSN : CstDeclarationDSN
    {
        #region METIER

        /// <summary>Model de l'entité SalarieOptionDSN</summary>
        private static SalarieOptionsDSNModel EntiteModel { get { return CstDeclarationDSN.PaquetModel?.SalarieOptionsDSNModel; } }

        /// <summary>Nom de l'instance (à retourner par INameHolder.Name)</summary>
        public static string InstanceName { get { return EntiteModel?.Name; } }

        /// <summary>Nom de la table (à retourner par XXXXXXXXXX.TableName)</summary>
        public static string TableName { get { return EntiteModel?.TableName; } }

        /// <summary>Délégué de création des instances de SalarieOptionDSN</summary>
        public static UbiBaseObject.Factory Factory { get { return EntiteModel; } }

        /// <summary>Propriétés Nom : InstanceId</summary>
        public static string IdSalarieOptionDSN { get { return EntiteModel?.InstanceIdProperty.Name; } }

        #endregion
    }
}
