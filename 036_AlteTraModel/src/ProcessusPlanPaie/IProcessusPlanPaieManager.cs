/*
 * Declares the read and create operations for rubrique history records, each linking an origin
 * rubrique id to an optional destination id. Most reads come in pairs: one overload without an
 * SbfQueryContext and one that takes it as the first argument. Lookups by origin alone or by
 * destination alone return lists. The origin plus destination lookup returns a single record
 * rather than a list. The destination lookups take a nullable Guid, matching the nullable
 * IdRubriqueDestination property. New records come from CreateHistoriqueRubrique, and this
 * contract declares no delete operation.
 */
using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Collections;

namespace AlteTra.Model.ProcessusPlanPaie
{
	/// <summary> IProcessusPlanPaieManager </summary>
	public interface IProcessusPlanPaieManager : UbiManager
	{
		/// <summary>
		/// Gives access to the main paie manager, the same property that the other managers in this
		/// model declare.
		/// </summary>
		AlteTra.Model.Main.IPaieMainManager MainManager { get; }
		#region GetAllHistoriqueRubriques
		/// <summary> GetAllHistoriqueRubriques method</summary>
		UbiList<IHistoriqueRubrique> GetAllHistoriqueRubriques();
		#endregion
		#region GetAllHistoriqueRubriquesWithQueryContext
		/// <summary> GetAllHistoriqueRubriques method</summary>
		UbiList<IHistoriqueRubrique> GetAllHistoriqueRubriques(SbfQueryContext queryContext);
		#endregion
		#region GetHistoriqueRubrique
		/// <summary> GetHistoriqueRubrique method</summary>
		IHistoriqueRubrique GetHistoriqueRubrique(Guid instanceId);
		#endregion
		#region GetHistoriqueRubriques
		/// <summary> GetHistoriqueRubriques method</summary>
		/// <remarks>Get a list of IHistoriqueRubriques</remarks>
		UbiList<IHistoriqueRubrique> GetHistoriqueRubriques(string suchThat, string distinctOn, string sortedBy);
		#endregion
		#region GetHistoriqueRubriquesWithQueryContext
		/// <summary> GetHistoriqueRubriques method</summary>
		/// <remarks>Get a list of IHistoriqueRubriquess</remarks>
		UbiList<IHistoriqueRubrique> GetHistoriqueRubriques(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
		#endregion
		#region GetHistoriqueRubriqueByIdxOrigine
		/// <summary> GetHistoriqueRubriqueByIdxOrigine method</summary>
		UbiList<IHistoriqueRubrique> GetHistoriqueRubriqueByIdxOrigine(Guid idRubriqueOrigine);
		#endregion
		#region GetHistoriqueRubriqueByIdxOrigineWithQueryContext
		/// <summary> GetHistoriqueRubriqueByIdxOrigine method</summary>
		UbiList<IHistoriqueRubrique> GetHistoriqueRubriqueByIdxOrigine(SbfQueryContext queryContext, Guid idRubriqueOrigine);
		#endregion
		#region GetHistoriqueRubriqueByIdxDestination
		/// <summary> GetHistoriqueRubriqueByIdxDestination method</summary>
		UbiList<IHistoriqueRubrique> GetHistoriqueRubriqueByIdxDestination(Guid? idRubriqueDestination);
		#endregion
		#region GetHistoriqueRubriqueByIdxDestinationWithQueryContext
		/// <summary> GetHistoriqueRubriqueByIdxDestination method</summary>
		UbiList<IHistoriqueRubrique> GetHistoriqueRubriqueByIdxDestination(SbfQueryContext queryContext, Guid? idRubriqueDestination);
		#endregion
		#region GetHistoriqueRubriqueByIdxOrigineDestination
		/// <summary> GetHistoriqueRubriqueByIdxOrigineDestination method</summary>
		IHistoriqueRubrique GetHistoriqueRubriqueByIdxOrigineDestination(Guid idRubriqueOrigine, Guid? idRubriqueDestination);
		#endregion

		#region CreateHistoriqueRubrique
		/// <summary> CreateIHistoriqueRubrique method</summary>		
		IHistoriqueRubrique CreateHistoriqueRubrique();

		#endregion

	}
}
