using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Core;

using AlteTra.Model.Main;

namespace AlteTra.Model.Comptabilite.Editions
{
	// DomaineFonctionnelEnum: Comptabilite
	///
	/// <summary>
	/// Ce manager est le prestataire de services pour la manipulation des modèles des editions
	/// C'est le point d'entrée unique pour toutes les opérations en base de données
	/// </summary>
	/// 
	public interface IEditionsManager : UbiManager
	{
        // Propriétés
        IPaieMainManager MainManager { get; }
	}
}
