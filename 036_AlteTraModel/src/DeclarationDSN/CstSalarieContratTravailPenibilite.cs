using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationDSN
{
    /// <summary>Constantes pour le métier SalarieContratTravailDSNPenibilite</summary>
    public sealed class CstSalarieContratTravailPenibilite : CstDeclarationDSN
    {
        #region METIER

        /// <summary>Model de l'entité SalarieContratTravailDSNPenibilite</summary>
        private static SalarieContratTravailDSNPenibiliteModel EntiteModel { get { return CstDeclarationDSN.PaquetModel?.SalarieContratTravailDSNPenibiliteModel; } }

        /// <summary>Nom de l'instance (à retourner par INameHolder.Name)</summary>
        public static string InstanceName { get { return EntiteModel?.Name; } }

        /// <summary>Propriétés Nom : IDContratDSN</summary>
        public static string IdContratDSN { get { return EntiteModel?.IDContratDSNProperty.Name; } }

        #endregion
    }
}
