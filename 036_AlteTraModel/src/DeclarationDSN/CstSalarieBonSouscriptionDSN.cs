using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;

using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationDSN
{
    /// <summary>Constantes pour le métier SalarieBonSouscriptionDSN</summary>
    public sealed class CstSalarieBonSouscriptionDSN : CstDeclarationDSN
    {
        #region METIER

        /// <summary>Model de l'entité SalarieBonSouscriptionDSN</summary>
        private static SalarieBonsSouscriptionDSNModel EntiteModel { get { return CstDeclarationDSN.PaquetModel?.SalarieBonsSouscriptionDSNModel; } }

        /// <summary>Nom de l'instance (à retourner par INameHolder.Name)</summary>
        public static string InstanceName { get { return EntiteModel?.Name; } }

        /// <summary>Nom de la table (à retourner par XXXXXXXXXX.TableName)</summary>
        public static string TableName { get { return EntiteModel?.TableName; } }

        /// <summary>Délégué de création des instances de SalarieBonSouscriptionDSN</summary>
        public static UbiBaseObject.Factory Factory { get { return EntiteModel; } }

        /// <summary>Propriétés Nom : InstanceId</summary>
        public static string IdSalarieBonSouscriptionDSN { get { return EntiteModel?.InstanceIdProperty.Name; } }

        #endregion
    }
}
