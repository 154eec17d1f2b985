using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Collections;

namespace AlteTra.Model.Plannings
{
	/// <summary> IPlanningsManager </summary>
	public interface IPlanningsManager : UbiManager
	{
		/// <summary>
		/// Back reference to the main manager shared by the other domain managers.
		/// </summary>
		AlteTra.Model.Main.IPaieMainManager MainManager { get; }
		#region GetEvenementByPK
		/// <summary> GetEvenementByPK method</summary>
		IEvenement GetEvenementByPK(Guid instanceId);
		#endregion
		#region GetAllEvenements
		/// <summary> GetAllEvenements method</summary>
		UbiList<IEvenement> GetAllEvenements();
		#endregion
		#region DeleteEvenement
		/// <summary> DeleteEvenement method</summary>
		bool DeleteEvenement(IEvenement evenement, UbiErrorContainer errorContainer);
		#endregion
		#region GetEvenements
		/// <summary> GetEvenements method</summary>
		/// <remarks>Get a list of IEvenementss</remarks>
		UbiList<IEvenement> GetEvenements(string suchThat, string distinctOn, string sortedBy);
		#endregion
		#region GetNatureEvenementByPK
		/// <summary> GetNatureEvenementByPK method</summary>
		INatureEvenement GetNatureEvenementByPK(Guid instanceId);
		#endregion
		#region GetNatureEvenementBySK
		/// <summary> GetNatureEvenementBySK method</summary>
		INatureEvenement GetNatureEvenementBySK(string code);
		#endregion
		#region GetAllNaturesEvenement
		/// <summary> GetAllNaturesEvenement method</summary>
		UbiList<INatureEvenement> GetAllNaturesEvenement();
		#endregion
		#region DeleteNatureEvenement
		/// <summary> DeleteNatureEvenement method</summary>
		bool DeleteNatureEvenement(INatureEvenement natureEvenement, UbiErrorContainer errorContainer);
		#endregion
		#region GetEvenementValeurByPK
		/// <summary> GetEvenementValeurByPK method</summary>
		IEvenementValeur GetEvenementValeurByPK(Guid instanceId);
		#endregion
		#region GetEvenementValeurBySK
		/// <summary> GetEvenementValeurBySK method</summary>
		IEvenementValeur GetEvenementValeurBySK(Guid idEvenement, Guid instanceId);
		#endregion
		#region GetAllEvenementValeurs
		/// <summary> GetAllEvenementValeurs method</summary>
		UbiList<IEvenementValeur> GetAllEvenementValeurs();
		#endregion
		#region DeleteEvenementValeur
		/// <summary> DeleteEvenementValeur method</summary>
		bool DeleteEvenementValeur(IEvenementValeur evenementValeur, UbiErrorContainer errorContainer);
		#endregion
		#region GetCalendrierByPK
		/// <summary> GetCalendrierByPK method</summary>
		ICalendrier GetCalendrierByPK(Guid instanceId);
		#endregion
		#region GetCalendrierBySK
		/// <summary> GetCalendrierBySK method</summary>
		ICalendrier GetCalendrierBySK(string code);
		#endregion
		#region GetAllCalendriers
		/// <summary> GetAllCalendriers method</summary>
		UbiList<ICalendrier> GetAllCalendriers();
		#endregion
		#region DeleteCalendrier
		/// <summary> DeleteCalendrier method</summary>
		bool DeleteCalendrier(ICalendrier calendrier, UbiErrorContainer errorContainer);
		#endregion
		#region GetCalendrierJourByPK
		/// <summary> GetCalendrierJourByPK method</summary>
		ICalendrierJour GetCalendrierJourByPK(Guid instanceId);
		#endregion
		#region GetAllCalendrierJours
		/// <summary> GetAllCalendrierJours method</summary>
		UbiList<ICalendrierJour> GetAllCalendrierJours();
		#endregion
		#region DeleteCalendrierJour
		/// <summary> DeleteCalendrierJour method</summary>
		bool DeleteCalendrierJour(ICalendrierJour calendrierJour, UbiErrorContainer errorContainer);
		#endregion

		#region CreateEvenement
		/// <summary> CreateIEvenement method</summary>		
		IEvenement CreateEvenement();

		#endregion

		#region CreateNatureEvenement
		/// <summary> CreateINatureEvenement method</summary>		
		INatureEvenement CreateNatureEvenement();

		#endregion

		#region CreateEvenementValeur
		/// <summary> CreateIEvenementValeur method</summary>		
		IEvenementValeur CreateEvenementValeur();

		#endregion

		#region CreateCalendrier
		/// <summary> CreateICalendrier method</summary>		
		ICalendrier CreateCalendrier();

		#endregion

		#region CreateCalendrierJour
		/// <summary> CreateICalendrierJour method</summary>		
		ICalendrierJour CreateCalendrierJour();

		#endregion

	}
}
