using System;

using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationDSN
{
    /// <summary>Constantes pour le métier SalarieAmorcageDonneesDSN</summary>
    public sealed class CstSalarieAmorcageDonneesDSN : CstDeclarationDSN
    {
        #region METIER

        /// <summary>Model de l'entité SalarieAmorcageDonneesDSN</summary>
        private static SalarieAmorcageDonneesVariablesDSNModel EntiteModel { get { return CstDeclarationDSN.PaquetModel?.SalarieAmorcageDonneesVariablesDSNModel; } }

        /// <summary>Nom de l'instance (à retourner par INameHolder.Name)</summary>
        public static string InstanceName { get { return EntiteModel?.Name; } }

        /// <summary>Nom de la table (à retourner par XXXXXXXXXX.TableName)</summary>
        public static string TableName { get { return EntiteModel?.TableName; } }

        /// <summary>Délégué de création des instances de SalarieAmorcageDonneesDSN</summary>
        public static UbiBaseObject.Factory Factory { get { return EntiteModel; } }

        /// <summary>Propriétés Nom : IdSalarieDADSU</summary>
        public static string IdSalarieDadsuAmorcageDSN { get { return EntiteModel?.IdSalarieDadsuProperty.Name; } }

        /// <summary>Propriétés Nom : InstanceId</summary>
        public static string IdSalarieAmorcageDonneesVariablesDSN { get { return EntiteModel?.InstanceIdProperty.Name; } }

        /// <summary>Propriétés Nom : DateEvenement</summary>
        public static string DateEvenementSalarieAmorcageDonneesVariablesDSN { get { return EntiteModel?.DateEvenementProperty.Name; } }

        /// <summary>Propriétés Nom : NatureAmorcage</summary>
        public static string NatureSalarieAmorcageDonneesVariablesDSN { get { return EntiteModel?.NatureAmorcageProperty.Name; } }

        #endregion

        #region PUBLIC METHOD

        /// <summary>Renvoi le script pour vérifier si un salarié a des données variables DSN amorcés à la période, avec une certaine nature d'amorce</summary>
        /// <param name="idSalarieDadsu"></param>
        /// <param name="periode"></param>
        /// <param name="nature"></param>
        /// <returns></returns>
        public static string ScriptIdSalarieDateNature(Guid idSalarieDadsu, UbiDate periode, NatureAmorcageDonneesDSN nature)
        {
            // The three conditions are joined with Et, so a row matches only when the employee,
            // the event date and the kind of seeding all match. The period must be the exact
            // stored event date; a date inside the same month but on another day does not match.
            // The enum is cast to short because ScriptEgalEnum takes the numeric value of
            // NatureAmorcageDonneesDSN.
            return CstClasse.ScriptConcatene(CstClasse.ScriptEgalGuid(IdSalarieDadsuAmorcageDSN, idSalarieDadsu), CstDeclarationDSN.Et, CstClasse.ScriptEgalDate(DateEvenementSalarieAmorcageDonneesVariablesDSN, periode), CstDeclarationDSN.Et, CstClasse.ScriptEgalEnum(NatureSalarieAmorcageDonneesVariablesDSN, (short)nature));
        }

        #endregion
    }
}
