/*
 * Declares the migration entry point, plus read, delete and create operations for two kinds of
 * stored history files. Per-employee records are looked up by employee id, year, period kind,
 * period number and order number. Folder-level records are looked up by report type, year, period
 * kind and period number. Migration takes a folder root, a product id and a flag limiting it to
 * PDF. It reports problems through a ref UbiErrorContainer, so the caller's container reference
 * can be replaced by the call. Reads come in pairs, with and without an SbfQueryContext. Deletes
 * return a bool and receive an error container in which to report details.
 */
using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Collections;

namespace AlteTra.Model.RepriseCiel
{
	/// <summary> IRepriseCielManager </summary>
	public interface IRepriseCielManager : UbiManager
	{
		/// <summary>
		/// Main paie manager, exposed here just as it is on the other managers in this model.
		/// </summary>
		AlteTra.Model.Main.IPaieMainManager MainManager { get; }
		#region Migration
		/// <summary> Migration method</summary>
		void Migration(string folderRoot, string iDProduit, bool uniquementPDF, ref UbiErrorContainer errors);
		#endregion
		#region GetAllRepriseSalarieHistoriques
		/// <summary> GetAllRepriseSalarieHistoriques method</summary>
		UbiList<IRepriseSalarieHistorique> GetAllRepriseSalarieHistoriques();
		#endregion
		#region GetAllRepriseSalarieHistoriquesWithQueryContext
		/// <summary> GetAllRepriseSalarieHistoriques method</summary>
		UbiList<IRepriseSalarieHistorique> GetAllRepriseSalarieHistoriques(SbfQueryContext queryContext);
		#endregion
		#region GetRepriseSalarieHistoriqueByPK
		/// <summary> GetRepriseSalarieHistoriqueByPK method</summary>
		IRepriseSalarieHistorique GetRepriseSalarieHistoriqueByPK(Guid instanceId);
		#endregion
		#region GetRepriseSalarieHistoriques
		/// <summary> GetRepriseSalarieHistoriques method</summary>
		/// <remarks>Get a list of IRepriseSalarieHistoriques</remarks>
		UbiList<IRepriseSalarieHistorique> GetRepriseSalarieHistoriques(string suchThat, string distinctOn, string sortedBy);
		#endregion
		#region GetRepriseSalarieHistoriquesWithQueryContext
		/// <summary> GetRepriseSalarieHistoriques method</summary>
		/// <remarks>Get a list of IRepriseSalarieHistoriquess</remarks>
		UbiList<IRepriseSalarieHistorique> GetRepriseSalarieHistoriques(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
		#endregion
		#region DeleteRepriseSalarieHistorique
		/// <summary> DeleteRepriseSalarieHistorique method</summary>
		bool DeleteRepriseSalarieHistorique(IRepriseSalarieHistorique repriseSalarieHistorique, UbiErrorContainer errorContainer);
		#endregion
		#region GetRepriseSalarieHistoriqueBySK
		/// <summary> GetRepriseSalarieHistoriqueBySK method</summary>
		IRepriseSalarieHistorique GetRepriseSalarieHistoriqueBySK(Guid idSalarie, int anneePeriode, TypeReprisePeriodeEnum periode, int numeroPeriode, int noOrdre);
		#endregion
		#region GetAllRepriseDossierHistoriques
		/// <summary> GetAllRepriseDossierHistoriques method</summary>
		UbiList<IRepriseDossierHistorique> GetAllRepriseDossierHistoriques();
		#endregion
		#region GetAllRepriseDossierHistoriquesWithQueryContext
		/// <summary> GetAllRepriseDossierHistoriques method</summary>
		UbiList<IRepriseDossierHistorique> GetAllRepriseDossierHistoriques(SbfQueryContext queryContext);
		#endregion
		#region GetRepriseDossierHistoriqueByPK
		/// <summary> GetRepriseDossierHistoriqueByPK method</summary>
		IRepriseDossierHistorique GetRepriseDossierHistoriqueByPK(Guid instanceId);
		#endregion
		#region GetRepriseDossierHistoriques
		/// <summary> GetRepriseDossierHistoriques method</summary>
		/// <remarks>Get a list of IRepriseDossierHistoriques</remarks>
		UbiList<IRepriseDossierHistorique> GetRepriseDossierHistoriques(string suchThat, string distinctOn, string sortedBy);
		#endregion
		#region GetRepriseDossierHistoriquesWithQueryContext
		/// <summary> GetRepriseDossierHistoriques method</summary>
		/// <remarks>Get a list of IRepriseDossierHistoriquess</remarks>
		UbiList<IRepriseDossierHistorique> GetRepriseDossierHistoriques(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
		#endregion
		#region DeleteRepriseDossierHistorique
		/// <summary> DeleteRepriseDossierHistorique method</summary>
		bool DeleteRepriseDossierHistorique(IRepriseDossierHistorique repriseDossierHistorique, UbiErrorContainer errorContainer);
		#endregion
		#region GetRepriseDossierHistoriqueBySK
		/// <summary> GetRepriseDossierHistoriqueBySK method</summary>
		IRepriseDossierHistorique GetRepriseDossierHistoriqueBySK(TypeRepriseEtatEnum typeEtat, int anneePeriode, TypeReprisePeriodeEnum periode, int numeroPeriode);
		#endregion

		#region CreateRepriseSalarieHistorique
		/// <summary> CreateIRepriseSalarieHistorique method</summary>		
		IRepriseSalarieHistorique CreateRepriseSalarieHistorique();

		#endregion

		#region CreateRepriseDossierHistorique
		/// <summary> CreateIRepriseDossierHistorique method</summary>		
		IRepriseDossierHistorique CreateRepriseDossierHistorique();

		#endregion

	}
}
