using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationDSN
{
    /// <summary>Constantes pour le métier SalarieFinContratDSN</summary>
    public sealed class CstSalarieFinContratDSN : CstDeclarationDSN
    {
        #region METIER

        /// <summary>Model de l'entité SalarieFinContratDSN</summary>
        private static SalarieFinContratDSNModel EntiteModel { get { return CstDeclarationDSN.PaquetModel?.SalarieFinContratDSNModel; } }

        /// <summary>Nom de l'instance (à retourner par INameHolder.Name)</summary>
        public static string InstanceName { get { return EntiteModel?.Name; } }

        /// <summary>Nom de la table (à retourner par XXXXXXXXXX.TableName)</summary>
        public static string TableName { get { return EntiteModel?.TableName; } }

        /// <summary>Délégué de création des instances de SalarieFinContratDSN</summary>
        public static UbiBaseObject.Factory Factory { get { return EntiteModel; } }

        /// <summary>Propriétés Nom : IdSalarieContratTravailDSN</summary>
        public static string IdSalarieContratTravailDSN { get { return EntiteModel?.IdSalarieContratTravailDSNProperty.Name; } }

        #endregion
    }
}
