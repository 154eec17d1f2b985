/*
 * Forwards each public call to the same-named method of an IPaieRemoteService, always with the
 * same sequence: get the remoting context, allocate a service, call it with the context as first
 * argument, then call FreeService in a finally block so the service is released even when the
 * remote call throws. Collection and entity results go through GetCollection or GetProxy before
 * being cast to the interface the caller expects, and entity arguments are reduced with
 * GetRemoteKey before being sent. Five operations also have an Async twin that binds the service
 * method to one of the delegates declared below and starts it with BeginInvoke. Some results feed
 * later calls: ComptabiliteManagerGenereEcriture returns the IGenerationEcriture that the XML, TXT
 * and DAT exports accept, and the DADS-U load methods return the manager and cached rubric list
 * that validation and saving take back.
 */
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Remoting;
using Valdera.Proxy.Main;
using Sage.Common.Tools;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieOutils;
using AlteTra.Model.PlanPaie;
using AlteTra.CalculsDADSU;
using AlteTra.Model.Bulletins;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using System;
using System.Collections.Generic;
using System.Resources;
using System.Text;
using System.Xml;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Comptabilite;
using AlteTra.GenerationCOPLAT;

namespace AlteTra.Velnefen.Main
{
	public partial class PaieRelay : SbfRelay
	{
		/// <summary>
		/// Each delegate mirrors one service method exactly, with the context first and the byte
		/// asyncProgress last, so the method group converts to it and BeginInvoke gets matching
		/// parameters plus callback and state.
		/// </summary>
		internal delegate UbiErrorContainer BulletinsManagerSupprimerBulletinsDelegate(UbiRemotingContext context, List<Guid> bulletins, byte asyncProgress);
		internal delegate UbiErrorContainer BulletinsManagerUpdateBulletinDateDeclarationDelegate(UbiRemotingContext context, List<Guid> bulletins, UbiDate dateDeclaration, byte asyncProgress);
		internal delegate UbiErrorContainer DeclarationDADSUManagerActualiserDADSUDelegate(UbiRemotingContext context, Guid idDADSU, Guid[] idSalaries, PaieOutils.InfosLogicielPaie infosLogicielPaie, byte asyncProgress);
		internal delegate UbiErrorContainer DeclarationDADSUManagerRegenererDADSUDelegate(UbiRemotingContext context, Guid idDADSU, PaieOutils.InfosLogicielPaie infosLogicielPaie, byte asyncProgress);
		internal delegate UbiErrorContainer SalariesManagerSupprimerSalariesDelegate(UbiRemotingContext context, List<Guid> salaries, byte asyncProgress);
		#region InfosGlobales

		/// <summary>
		/// GetContext and AllocService run before the try, so if either throws nothing is released;
		/// once AllocService has returned, the finally guarantees FreeService for that instance.
		/// </summary>
		public UbiList<IConventionCollective> InfosGlobalesManagerGetAllConventionsUtilisees()
		{
			UbiRemotingContext _context = GetContext();
			IPaieRemoteService _service = AllocService();
			try
			{
				// The explicit cast throws InvalidCastException if GetCollection hands back any
				// other type, and passes a null result through unchanged.
				return (UbiList<IConventionCollective>)GetCollection(_service.InfosGlobalesManagerGetAllConventionsUtilisees(_context));
			}
			finally
			{
				FreeService(_service);
			}
		}

		/// <summary>
		/// Same as the method above except for the remote operation called; the cast and release
		/// steps are identical.
		/// </summary>
		public UbiList<IConventionCollective> InfosGlobalesManagerGetAllConventionsUtiliseesOuChainees()
		{
			UbiRemotingContext _context = GetContext();
			IPaieRemoteService _service = AllocService();
			try
			{
				return (UbiList<IConventionCollective>)GetCollection(_service.InfosGlobalesManagerGetAllConventionsUtiliseesOuChainees(_context));
			}
			finally
			{
				FreeService(_service);
			}
		}

		/// <summary>
		/// The two ref flags travel through the remote call by reference, so values the service
		/// assigns reach the caller; enIncomplet is nullable and is forwarded as is, including
		/// null.
		/// </summary>
		public bool InfosGlobalesManagerGetMessageControlesParametrables(StringBuilder result, ref bool flagIncomplet, ref bool flagAvertissements, bool? enIncomplet, bool avecAvertissements, NiveauControleParametrableEnum niveau, IPaieTransactable transactable)
		{
			UbiRemotingContext _context = GetContext();
			IPaieRemoteService _service = AllocService();
			try
			{
				// Only the transactable is converted with GetRemoteKey; the StringBuilder, flags,
				// level and options are passed unchanged, and the service's boolean is returned
				// directly.
				return _service.InfosGlobalesManagerGetMessageControlesParametrables(_context, result, ref flagIncomplet, ref flagAvertissements, enIncomplet, avecAvertissements, niveau, GetRemoteKey(transactable));
			}
			finally
			{
				FreeService(_service);
			}
		}

		public UbiList<ICategorie> InfosGlobalesManagerGetAllActiveCategories()
		{
			UbiRemotingContext _context = GetContext();
			IPaieRemoteService _service = AllocService();
			try
			{
				return (UbiList<ICategorie>)GetCollection(_service.InfosGlobalesManagerGetAllActiveCategories(_context));
			}
			finally
			{
				FreeService(_service);
			}
		}

		#endregion

		#region PlanPaie

		/// <summary>
		/// Each of the script generation methods below forwards only inTransaction; they return
		/// nothing, so a failure reaches the caller only as an exception, after FreeService has
		/// run.
		/// </summary>
		public void PlanPaieManagerGenerationScriptVariables(bool inTransaction)
		{
			UbiRemotingContext _context = GetContext();
			IPaieRemoteService _service = AllocService();
			try
			{
				_service.PlanPaieManagerGenerationScriptVariables(_context, inTransaction);
			}
			finally
			{
				FreeService(_service);
			}
		}

		public void PlanPaieManagerGenerationScriptGrilles(bool inTransaction)
		{
			UbiRemotingContext _context = GetContext();
			IPaieRemoteService _service = AllocService();
			try
			{
				_service.PlanPaieManagerGenerationScriptGrilles(_context, inTransaction);
			}
			finally
			{
				FreeService(_service);
			}
		}

		public void PlanPaieManagerGenerationScriptCompteurs(bool inTransaction)
		{
			UbiRemotingContext _context = GetContext();
			IPaieRemoteService _service = AllocService();
			try
			{
				_service.PlanPaieManagerGenerationScriptCompteurs(_context, inTransaction);
			}
			finally
			{
				FreeService(_service);
			}
		}

		public void PlanPaieManagerGenerationScriptCumuls(bool inTransaction)
		{
			UbiRemotingContext _context = GetContext();
			IPaieRemoteService _service = AllocService();
			try
			{
				_service.PlanPaieManagerGenerationScriptCumuls(_context, inTransaction);
			}
			finally
			{
				FreeService(_service);
			}
		}

		public void PlanPaieManagerGenerationScriptCumulsVariables(bool inTransaction)
		{
			UbiRemotingContext _context = GetContext();
			IPaieRemoteService _service = AllocService();
			try
			{
				_service.PlanPaieManagerGenerationScriptCumulsVariables(_context, inTransaction);
			}
			finally
			{
				FreeService(_service);
			}
		}

		/// <summary>
		/// Takes no argument besides the context; any outcome other than an exception stays on the
		/// service side.
		/// </summary>
		public void PlanPaieManagerVerificationFormulesEtScripts()
		{
			UbiRemotingContext _context = GetContext();
			IPaieRemoteService _service = AllocService();
			try
			{
				_service.PlanPaieManagerVerificationFormulesEtScripts(_context);
			}
			finally
			{
				FreeService(_service);
			}
		}

		public void PlanPaieManagerRenumerotationOrdreRubriques()
		{
			UbiRemotingContext _context = GetContext();
			IPaieRemoteService _service = AllocService();
			try
			{
				_service.PlanPaieManagerRenumerotationOrdreRubriques(_context);
			}
			finally
			{
				FreeService(_service);
			}
		}

		/// <summary>
		/// The remote result is wrapped by GetProxy and cast, so a result of another type throws
		/// InvalidCastException here.
		/// </summary>
		public IMiseAJourPlanPaie PlanPaieManagerGetPlanPaieInitial()
		{
			UbiRemotingContext _context = GetContext();
			IPaieRemoteService _service = AllocService();
			try
			{
				return (IMiseAJourPlanPaie)GetProxy(_service.PlanPaieManagerGetPlanPaieInitial(_context));
			}
			finally
			{
				FreeService(_service);
			}
		}

		/// <summary>
		/// Unlike the list getters, the nested dictionary is returned as the service gives it,
		/// without GetCollection, and the profiles are sent as objects rather than reduced to
		/// remote keys.
		/// </summary>
		public Dictionary<Guid, Dictionary<Guid, IElementReel>> PlanPaieManagerGetElementsReelsProfils(List<IProfil> listeProfils, List<Guid> listeRubriques, List<Guid> listeVariables, bool valeurCalculee, bool avecRecalcul)
		{
			UbiRemotingContext _context = GetContext();
			IPaieRemoteService _service = AllocService();
			try
			{
				return _service.PlanPaieManagerGetElementsReelsProfils(_context, listeProfils, listeRubriques, listeVariables, valeurCalculee, avecRecalcul);
			}
			finally
			{
				FreeService(_service);
			}
		}
            /// <summary>
            /// The entity is reduced with GetRemoteKey before the call; the suffix string comes
            /// back unchanged.
            /// </summary>
            public string PlanPaieManagerGetCodeSuffix(IPaieTransactable entity)
        {
			UbiRemotingContext _context = GetContext();
			IPaieRemoteService _service = AllocService();
			try
			{
				return _service.PlanPaieManagerGetCodeSuffix(_context, GetRemoteKey(entity));
			}
			finally
			{
				FreeService(_service);
			}
        }
		#endregion

		#region Salaries

		/// <summary>
		/// Both bounds are passed as strings without any check, so an empty or reversed range is
		/// left to the service.
		/// </summary>
		public UbiList<IEditionBulletin> SalariesManagerGetEditionBulletin(string premierSalarie, string dernierSalarie)
		{
			UbiRemotingContext _context = GetContext();
			IPaieRemoteService _service = AllocService();
			try
			{
				return (UbiList<IEditionBulletin>)GetCollection(_service.SalariesManagerGetEditionBulletin(_context, premierSalarie, dernierSalarie));
			}
			finally
			{
				FreeService(_service);
			}
		}

		/// <summary>
		/// Returned directly, without GetCollection; the overload below differs only by also
		/// forwarding codeEtab.
		/// </summary>
		public UbiList<Model.Salaries.ISalarie> SalariesManagerGetListeSalaries(TraitementsEnum traitement, UbiDate debutPeriode, UbiDate finPeriode)
		{
			UbiRemotingContext _context = GetContext();
			IPaieRemoteService _service = AllocService();
			try
			{
				return _service.SalariesManagerGetListeSalaries(_context, traitement, debutPeriode, finPeriode);
			}
			finally
			{
				FreeService(_service);
			}
		}

		/// <summary>
		/// Identical to the overload above plus codeEtab, which is forwarded unchanged, null
		/// included.
		/// </summary>
		public UbiList<Model.Salaries.ISalarie> SalariesManagerGetListeSalaries(TraitementsEnum traitement, UbiDate debutPeriode, UbiDate finPeriode, string codeEtab)
		{
			UbiRemotingContext _context = GetContext();
			IPaieRemoteService _service = AllocService();
			try
			{
				return _service.SalariesManagerGetListeSalaries(_context, traitement, debutPeriode, finPeriode, codeEtab);
			}
			finally
			{
				FreeService(_service);
			}
		}

		public Model.Salaries.IFiltreSalaries SalariesManagerGetFiltreSalariesActif()
		{
			UbiRemotingContext _context = GetContext();
			IPaieRemoteService _service = AllocService();
			try
			{
				return (Model.Salaries.IFiltreSalaries)GetProxy(_service.SalariesManagerGetFiltreSalariesActif(_context));
			}
			finally
			{
				FreeService(_service);
			}
		}

		/// <summary>
		/// Synchronous form: the caller's thread waits for the remote deletion and receives the
		/// UbiErrorContainer the service returns.
		/// </summary>
		public UbiErrorContainer SalariesManagerSupprimerSalaries(List<Guid> salaries, byte asyncProgress)
		{
			UbiRemotingContext _context = GetContext();
			IPaieRemoteService _service = AllocService();
			try
			{
				return _service.SalariesManagerSupprimerSalaries(_context, salaries, asyncProgress);
			}
			finally
			{
				FreeService(_service);
			}
		}

		/// <summary>
		/// Asynchronous form of the deletion above: the call is queued through the delegate and
		/// this method returns at once with the IAsyncResult.
		/// </summary>
		public IAsyncResult SalariesManagerSupprimerSalariesAsync(List<Guid> salaries, byte asyncProgress, AsyncCallback callback, object asyncState)
		{
			// asyncState is passed by reference, so GetContextForAsync may replace it, and the
			// possibly replaced value is what BeginInvoke receives.
			UbiRemotingContext _context = GetContextForAsync(ref asyncState);
			IPaieRemoteService _service = AllocService();
			try
			{
				// The method-group conversion binds the instance allocated just above as the
				// delegate's target.
				SalariesManagerSupprimerSalariesDelegate fct = _service.SalariesManagerSupprimerSalaries;
				// BeginInvoke queues the call and returns immediately; the callback and the
				// returned IAsyncResult are the caller's handle on completion.
				return fct.BeginInvoke(_context, salaries, asyncProgress, callback, asyncState);
			}
			finally
			{
				// This finally runs as soon as BeginInvoke returns, not when the queued call
				// finishes.
				FreeService(_service);
			}
		}

		#endregion

		#region Bulletins

		/// <summary>
		/// A single bulletin is wrapped with GetProxy, so the cast must match
		/// Model.Bulletins.IBulletin.
		/// </summary>
		public Model.Bulletins.IBulletin BulletinsManagerGetLastBulletinByDate()
		{
			UbiRemotingContext _context = GetContext();
			IPaieRemoteService _service = AllocService();
			try
			{
				return (Model.Bulletins.IBulletin)GetProxy(_service.BulletinsManagerGetLastBulletinByDate(_context));
			}
			finally
			{
				FreeService(_service);
			}
		}

		public UbiList<Model.Bulletins.IBulletin> BulletinsManagerGetBulletinsPeriodeEnCours()
		{
			UbiRemotingContext _context = GetContext();
			IPaieRemoteService _service = AllocService();
			try
			{
				return (UbiList<Model.Bulletins.IBulletin>)GetCollection(_service.BulletinsManagerGetBulletinsPeriodeEnCours(_context));
			}
			finally
			{
				FreeService(_service);
			}
		}

		/// <summary>
		/// The period label is returned as the service's string with no wrapping.
		/// </summary>
		public string BulletinsManagerPeriodeTravailEnCours()
		{
			UbiRemotingContext _context = GetContext();
			IPaieRemoteService _service = AllocService();
			try
			{
				return _service.BulletinsManagerPeriodeTravailEnCours(_context);
			}
			finally
			{
				FreeService(_service);
			}
		}

		/// <summary>
		/// errorContainer is passed by reference, so the container the service fills or replaces is
		/// the one the caller sees afterwards.
		/// </summary>
		public void BulletinsManagerValidePeriode(ref UbiErrorContainer errorContainer, bool archivage)
		{
			UbiRemotingContext _context = GetContext();
			IPaieRemoteService _service = AllocService();
			try
			{
				_service.BulletinsManagerValidePeriode(_context, ref errorContainer, archivage);
			}
			finally
			{
				FreeService(_service);
			}
		}

		public UbiList<Model.Bulletins.IBulletin> BulletinsManagerGetBulletinsAValiderPeriode()
		{
			UbiRemotingContext _context = GetContext();
			IPaieRemoteService _service = AllocService();
			try
			{
				return (UbiList<Model.Bulletins.IBulletin>)GetCollection(_service.BulletinsManagerGetBulletinsAValiderPeriode(_context));
			}
			finally
			{
				FreeService(_service);
			}
		}

		/// <summary>
		/// All nine arguments are forwarded in the same order, with the dates and cumul code bounds
		/// unchecked here; errors come back through the ref container.
		/// </summary>
		public void BulletinsManagerRecalculCumuls(List<NatureCumul> naturesCumul, bool tousBulletins, bool tousCumulsAutorises, bool forceAutorisation, UbiDate dateDebut, UbiDate dateFin, string codeCumulDebut, string codeCumulFin, ref UbiErrorContainer errorContainer)
		{
			UbiRemotingContext _context = GetContext();
			IPaieRemoteService _service = AllocService();
			try
			{
				_service.BulletinsManagerRecalculCumuls(_context, naturesCumul, tousBulletins, tousCumulsAutorises, forceAutorisation, dateDebut, dateFin, codeCumulDebut, codeCumulFin, ref errorContainer);
			}
			finally
			{
				FreeService(_service);
			}
		}

		/// <summary>
		/// Same parameter list as RecalculCumuls, but the call goes to the variable-cumul operation
		/// of the service.
		/// </summary>
		public void BulletinsManagerRecalculCumulsVariables(List<NatureCumul> naturesCumul, bool tousBulletins, bool tousCumulsAutorises, bool forceAutorisation, UbiDate dateDebut, UbiDate dateFin, string codeCumulDebut, string codeCumulFin, ref UbiErrorContainer errorContainer)
		{
			UbiRemotingContext _context = GetContext();
			IPaieRemoteService _service = AllocService();
			try
			{
				_service.BulletinsManagerRecalculCumulsVariables(_context, naturesCumul, tousBulletins, tousCumulsAutorises, forceAutorisation, dateDebut, dateFin, codeCumulDebut, codeCumulFin, ref errorContainer);
			}
			finally
			{
				FreeService(_service);
			}
		}

		/// <summary>
		/// Only the context and the ref error container are sent; the calculation scope is decided
		/// by the service.
		/// </summary>
		public void BulletinsManagerCalculeBulletinsPeriode(ref UbiErrorContainer errorContainer)
		{
			UbiRemotingContext _context = GetContext();
			IPaieRemoteService _service = AllocService();
			try
			{
				_service.BulletinsManagerCalculeBulletinsPeriode(_context, ref errorContainer);
			}
			finally
			{
				FreeService(_service);
			}
		}

		/// <summary>
		/// Synchronous deletion of the given bulletin ids, returning the service's error container.
		/// </summary>
		public UbiErrorContainer BulletinsManagerSupprimerBulletins(List<Guid> bulletins, byte asyncProgress)
		{
			UbiRemotingContext _context = GetContext();
			IPaieRemoteService _service = AllocService();
			try
			{
				return _service.BulletinsManagerSupprimerBulletins(_context, bulletins, asyncProgress);
			}
			finally
			{
				FreeService(_service);
			}
		}

		/// <summary>
		/// Same pattern as SalariesManagerSupprimerSalariesAsync, with
		/// BulletinsManagerSupprimerBulletinsDelegate as the bound delegate.
		/// </summary>
		public IAsyncResult BulletinsManagerSupprimerBulletinsAsync(List<Guid> bulletins, byte asyncProgress, AsyncCallback callback, object asyncState)
		{
			UbiRemotingContext _context = GetContextForAsync(ref asyncState);
			IPaieRemoteService _service = AllocService();
			try
			{
				BulletinsManagerSupprimerBulletinsDelegate fct = _service.BulletinsManagerSupprimerBulletins;
				return fct.BeginInvoke(_context, bulletins, asyncProgress, callback, asyncState);
			}
			finally
			{
				FreeService(_service);
			}
		}

		/// <summary>
		/// The declaration date is applied to every id in the list by the remote operation, which
		/// reports through the returned container.
		/// </summary>
		public UbiErrorContainer BulletinsManagerUpdateBulletinDateDeclaration(List<Guid> bulletins, UbiDate dateDeclaration, byte asyncProgress)
		{
			UbiRemotingContext _context = GetContext();
			IPaieRemoteService _service = AllocService();
			try
			{
				return _service.BulletinsManagerUpdateBulletinDateDeclaration(_context, bulletins, dateDeclaration, asyncProgress);
			}
			finally
			{
				FreeService(_service);
			}
		}

		/// <summary>
		/// Async twin of the date update; asyncState may be replaced by GetContextForAsync before
		/// it reaches BeginInvoke.
		/// </summary>
		public IAsyncResult BulletinsManagerUpdateBulletinDateDeclarationAsync(List<Guid> bulletins, UbiDate dateDeclaration, byte asyncProgress, AsyncCallback callback, object asyncState)
		{
			UbiRemotingContext _context = GetContextForAsync(ref asyncState);
			IPaieRemoteService _service = AllocService();
			try
			{
				BulletinsManagerUpdateBulletinDateDeclarationDelegate fct = _service.BulletinsManagerUpdateBulletinDateDeclaration;
				return fct.BeginInvoke(_context, bulletins, dateDeclaration, asyncProgress, callback, asyncState);
			}
			finally
			{
				FreeService(_service);
			}
		}

		#endregion


		#region Comptabilite
		/// <summary>
		/// Générer les fichier exporttion
		/// </summary>
		public XmlDocument ComptabiliteManagerGenerationXML(IGenerationEcriture generationEcriture,
			TypeExportComptable formatExport,
			bool passationForcee)
		{
			// The generation object is reduced to its remote key, so it is normally one obtained
			// from ComptabiliteManagerGenereEcriture; the XmlDocument is returned as the service
			// gives it.
			UbiRemotingContext _context = GetContext();
			IPaieRemoteService _service = AllocService();
			try
			{
				return _service.ComptabiliteManagerGenerationXML(_context, PaieRelay.GetRemoteKey(generationEcriture), formatExport,passationForcee);
			}
			finally
			{
				FreeService(_service);
			}
		}
		/// <summary>
		/// Générer les écritures
		/// </summary>
		public IGenerationEcriture ComptabiliteManagerGenereEcriture(
			UbiDate debutPeriode,
			UbiDate finPeriode,
			ISchemaEcritures[] schemas)
		{
			// The schemas array is sent as objects, not as keys, and the result is wrapped with
			// GetProxy before the cast.
			UbiRemotingContext _context = GetContext();
			IPaieRemoteService _service = AllocService();
			try
			{
				return (IGenerationEcriture)GetProxy(_service.ComptabiliteManagerGenereEcriture(_context, debutPeriode, finPeriode, schemas));
			}
			finally
			{
				FreeService(_service);
			}
		}

		public byte[] ComptabiliteManagerGenerationTXT(IGenerationEcriture generationEcriture,
			TypeExportComptable formatExport,
			bool passationForcee)
		{
			// Same inputs as the XML export, but the service returns raw bytes, handed back
			// without conversion.
			UbiRemotingContext _context = GetContext();
			IPaieRemoteService _service = AllocService();
			try
			{
				return _service.ComptabiliteManagerGenerationTXT(_context, PaieRelay.GetRemoteKey(generationEcriture), formatExport, passationForcee);
			}
			finally
			{
				FreeService(_service);
			}
		}

		public void ComptabiliteManagerGenereEcriturePourChangementPeriode()
		{
			// Takes only the context; the period to use is determined on the service side.
			UbiRemotingContext _context = GetContext();
			IPaieRemoteService _service = AllocService();
			try
			{
				_service.ComptabiliteManagerGenereEcriturePourChangementPeriode(_context);
			}
			finally
			{
				FreeService(_service);
			}
		}

		public byte[] ComptabiliteManagerGenerationDAT(IGenerationEcriture generationEcriture,
			TypeExportComptable formatExport,
			bool passationForcee)
		{
			// Same shape as the TXT export, calling the DAT generation instead.
			UbiRemotingContext _context = GetContext();
			IPaieRemoteService _service = AllocService();
			try
			{
				return _service.ComptabiliteManagerGenerationDAT(_context, PaieRelay.GetRemoteKey(generationEcriture), formatExport, passationForcee);
			}
			finally
			{
				FreeService(_service);
			}
		}
		#endregion

		#region DADSUPaie

		public DADSUPaieManager DeclarationDADSUManagerChargerDADSU(Guid idDADSU, MessageDADSU message, InfosLogicielPaie infosLogicielPaie)
		{
			// The DADSUPaieManager is returned directly rather than wrapped with GetProxy; it is
			// the object DeclarationDADSUManagerValiderDADSU later takes by reference.
			UbiRemotingContext _context = GetContext();
			IPaieRemoteService _service = AllocService();
			try
			{
				return _service.DeclarationDADSUManagerChargerDADSU(_context, idDADSU, message, infosLogicielPaie);
			}
			finally
			{
				FreeService(_service);
			}
		}

		public ListDADSURubriquesCached DeclarationDADSUManagerChargerDADSURubriquesCached(IDADSU dadsu)
		{
			UbiRemotingContext _context = GetContext();
			IPaieRemoteService _service = AllocService();
			try
			{
				// The declaration is reduced to its remote key; the cached rubric list comes back
				// as is and is the type the save method accepts.
				return _service.DeclarationDADSUManagerChargerDADSURubriquesCached(_context, PaieRelay.GetRemoteKey(dadsu));
			}
			finally
			{
				FreeService(_service);
			}
		}
		public void DeclarationDADSUManagerSauvegarderDADSURubriquesCached(IDADSU dadsu, ListDADSURubriquesCached dadsuRubriquesCached, ListDADSUGroupesCached dadsuGroupesCached, List<Guid> rubriquesSupprimees, CalculsDADSU.Main.DADSUMode mode, ref UbiErrorContainer errorContainer)
		{
			UbiRemotingContext _context = GetContext();
			IPaieRemoteService _service = AllocService();
			try
			{
				// Only the declaration is converted with GetRemoteKey; the cached rubric and group
				// lists, deleted ids and mode are sent unchanged, and errors return through the
				// ref container.
				_service.DeclarationDADSUManagerSauvegarderDADSURubriquesCached(_context, PaieRelay.GetRemoteKey(dadsu), dadsuRubriquesCached, dadsuGroupesCached, rubriquesSupprimees, mode, ref errorContainer);
			}
			finally
			{
				FreeService(_service);
			}
		}
		public void DeclarationDADSUManagerSupprimerLignesDADSU(IDADSU dadsu, ref UbiErrorContainer errorContainer, bool invalideCache)
		{
			UbiRemotingContext _context = GetContext();
			IPaieRemoteService _service = AllocService();
			try
			{
				// invalideCache is forwarded untouched; the effect of deleting the lines is
				// reported through errorContainer.
				_service.DeclarationDADSUManagerSupprimerLignesDADSU(_context, PaieRelay.GetRemoteKey(dadsu), ref errorContainer, invalideCache);
			}
			finally
			{
				FreeService(_service);
			}
		}

		public Int32 DeclarationDADSUManagerValiderDADSU(ref DADSUPaieManager dadsuManager, List<Int32> niveauxGravite, MessageDADSU message)
		{
			UbiRemotingContext _context = GetContext();
			IPaieRemoteService _service = AllocService();
			try
			{
				// dadsuManager is passed by reference, so the service may replace the caller's
				// manager; the Int32 result is returned unchanged.
				return _service.DeclarationDADSUManagerValiderDADSU(_context, ref dadsuManager, niveauxGravite, message);
			}
			finally
			{
				FreeService(_service);
			}
		}

		public UbiErrorContainer DeclarationDADSUManagerRegenererDADSU(Guid idDADSU,
													  InfosLogicielPaie infosLogicielPaie,
													  byte asyncProgress)
		{
			// Synchronous regeneration of the declaration identified by idDADSU, returning the
			// service's error container.
			UbiRemotingContext _context = GetContext();
			IPaieRemoteService _service = AllocService();
			try
			{
				return _service.DeclarationDADSUManagerRegenererDADSU(_context, idDADSU, infosLogicielPaie, asyncProgress);
			}
			finally
			{
				FreeService(_service);
			}
		}
		public IAsyncResult DeclarationDADSUManagerRegenererDADSUAsync(Guid idDADSU,
													  InfosLogicielPaie infosLogicielPaie,
													  byte asyncProgress,
													  AsyncCallback callback,
													  object asyncState)
		{
			// Same async pattern as the deletions, binding
			// DeclarationDADSUManagerRegenererDADSUDelegate to the allocated service.
			UbiRemotingContext _context = GetContextForAsync(ref asyncState);
			IPaieRemoteService _service = AllocService();
			try
			{
				DeclarationDADSUManagerRegenererDADSUDelegate fct = _service.DeclarationDADSUManagerRegenererDADSU;
				return fct.BeginInvoke(_context, idDADSU, infosLogicielPaie, asyncProgress, callback, asyncState);
			}
			finally
			{
				FreeService(_service);
			}
		}

		public UbiErrorContainer DeclarationDADSUManagerActualiserDADSU(Guid idDADSU,
													   Guid[] idSalaries,
													   InfosLogicielPaie infosLogicielPaie,
													   byte asyncProgress)
		{
			UbiRemotingContext _context = GetContext();
			IPaieRemoteService _service = AllocService();
			try
			{
				// The employee id array is forwarded as is, so null or empty arrays are
				// interpreted by the service.
				return _service.DeclarationDADSUManagerActualiserDADSU(_context, idDADSU, idSalaries, infosLogicielPaie, asyncProgress);
			}
			finally
			{
				FreeService(_service);
			}
		}

		public IAsyncResult DeclarationDADSUManagerActualiserDADSUAsync(Guid idDADSU,
													   Guid[] idSalaries,
													   InfosLogicielPaie infosLogicielPaie,
													   byte asyncProgress,
													   AsyncCallback callback,
													   object asyncState)
		{
			// Async twin of the refresh above; the delegate carries all four arguments plus
			// callback and the possibly replaced asyncState.
			UbiRemotingContext _context = GetContextForAsync(ref asyncState);
			IPaieRemoteService _service = AllocService();
			try
			{
				DeclarationDADSUManagerActualiserDADSUDelegate fct = _service.DeclarationDADSUManagerActualiserDADSU;
				return fct.BeginInvoke(_context, idDADSU, idSalaries, infosLogicielPaie, asyncProgress, callback, asyncState);
			}
			finally
			{
				FreeService(_service);
			}
		}

		#endregion
	}
}
