using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.ImportPaie
{
    /// <summary>
    /// Interface du composant logique des instances de la classe métier CaisseAdresseImport
    /// </summary>
    /// <remarks>Ajouter ici (dans la région Membres publics) les propriétés publiques de la classe métier 
    /// ou les membres publics des autres composants logiques (méthodes de calcul, ...)</remarks>
    public interface ICaisseAdresseImport : IAdresseImport, IDonneeImport, IPaieTransactable, UbiScriptable
	{
		#region Membres publics

		/// <summary>
		/// Links the address to its contribution body by the string code that
		/// ICaisseImport.IDCaisse also carries, not by a Guid.
		/// </summary>
		string IDCaisse { get; set; }

        #endregion
    }
}
