using AlteTra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.ImportPaie
{
    /// <summary>
    /// Interface du composant logique des instances de la classe métier EtablissementAdresseImport
    /// </summary>
    /// <remarks>Ajouter ici (dans la région Membres publics) les propriétés publiques de la classe métier 
    /// ou les membres publics des autres composants logiques (méthodes de calcul, ...)</remarks>
    public interface IEtablissementAdresseImport : IAdresseImport, IDonneeImport, IPaieTransactable, UbiScriptable
	{
		#region Membres publics

		/// <summary>
		/// Code de l'établissement
		/// </summary>
		string CodeEtablissement { get; set; }

        #endregion
    }
}
