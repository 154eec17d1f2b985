/*
 * Gives the payroll application one entry point for employees and for everything attached to them:
 * positions, profiles, children, bank details, attachments, settings, dated histories, filters and
 * social contracts. Most members are one-line wrappers over the base manager's lookups. These find
 * an object by primary key or by a model's index, or load a whole collection with an optional
 * query context and suchThat, distinctOn and sortedBy filters. The nested Factory builds one
 * sub-factory per entity, and the constructor pairs the manager with an editions manager on the
 * same main manager. Some members have logic of their own: listing employees for a period or an
 * establishment, picking the last employee or the active filter, creating an employee with its
 * dependent records, and deleting a batch of employees in one transaction, either locally or
 * through the relay, in the foreground or in the background.
 */
using AlteTra.Model.Bulletins;
using AlteTra.Model.Main;
using AlteTra.Model.Parametres;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries.Editions;
using AlteTra.Model.Salaries;
using AlteTra.Velnefen.Main;
using Sage.Shared.Core;
using System.Collections.Generic;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;

namespace AlteTra.Velnefen.Salaries
{
	[Serializable]
	public sealed partial class SalariesManagerObject : PaieManagerObject, ISalariesManager
	{
		/// <summary>
		/// Looks the association up by primary key. The other overload takes the (position id,
		/// organisme id) pair of the secondary key instead.
		/// </summary>
		public IAssociationSalariePosteOrganisme GetAssociationSalariePosteOrganisme(System.Guid instanceId)
		{
			return (IAssociationSalariePosteOrganisme)this.GetInstanceFromPK(Model.AssociationSalariePosteOrganismeModel, instanceId);
		}


		/// <summary>
		/// Model of the salaries manager. InitSubFactories fills its entity models, and every
		/// lookup below reaches them through Model.
		/// </summary>
		[Serializable]
		public new sealed class Factory : SalariesManagerModel
		{
			public Factory(PaieModel model)
				: base(model, typeof(SalariesManagerObject), "SalariesManager", "SalariesManager")
			{
			}

			/// <summary>
			/// Each persistent entity gets its own factory built on the same WorldObject, while
			/// each DTO model is given its class's static FACTORY. These assignments fill the model
			/// properties that the lookups and Create methods read, so a new entity needs its
			/// factory added here too.
			/// </summary>
			protected override void InitSubFactories()
			{
				SalarieModel = new SalarieObject.Factory(WorldObject);
				SalariePosteModel = new SalariePosteObject.Factory(WorldObject);
				SalariePosteProfilModel = new SalariePosteProfilObject.Factory(WorldObject);
				SalarieEnfantModel = new SalarieEnfantObject.Factory(WorldObject);
				SalarieBanqueModel = new SalarieBanqueObject.Factory(WorldObject);
				SalariePieceJointeModel = new SalariePieceJointeObject.Factory(WorldObject);
				SalariePosteParametresModel = new SalariePosteParametresObject.Factory(WorldObject);
				SalarieHistoriqueModel = new SalarieHistoriqueObject.Factory(WorldObject);
				SalariePosteHistoriqueModel = new SalariePosteHistoriqueObject.Factory(WorldObject);
				SalarieAdresseHistoriqueModel = new SalarieAdresseHistoriqueObject.Factory(WorldObject);
				AssociationSalariePosteOrganismeModel = new AssociationSalariePosteOrganismeObject.Factory(WorldObject);
				SalariePosteParametresHistoriqueModel = new SalariePosteParametresHistoriqueObject.Factory(WorldObject);
				FiltreSalariesModel = new FiltreSalariesObject.Factory(WorldObject);
				FiltreSalariesSelectionModel = new FiltreSalariesSelectionObject.Factory(WorldObject);
				SalariePosteContratSocialModel = new SalariePosteContratSocialObject.Factory(WorldObject);
				SalariePosteContratSocialHistoriqueModel = new SalariePosteContratSocialHistoriqueObject.Factory(WorldObject);
				SalarieCompteurPeriodeDtoModel = SalarieCompteurPeriodeDto.FACTORY;
				SalarieCompteurPeriodesDtoModel = SalarieCompteurPeriodesDto.FACTORY;
				HistoriqueVariableDtoModel = HistoriqueVariableDto.FACTORY;
				SalarieValeurDtoModel = SalarieValeurDto.FACTORY;
			}

			/// <summary>
			/// Each call gives a new manager bound to the given main manager, and therefore a new
			/// editions manager as well.
			/// </summary>
			public override UbiBaseObject NewInstance(UbiMainManager mainManager)
			{
				return new SalariesManagerObject(this, mainManager);
			}
		}

		/// <summary>
		/// Private: instances come only from Factory.NewInstance.
		/// </summary>
		private SalariesManagerObject(SalariesManagerModel model, UbiMainManager mainManager)
			: base(model, mainManager)
		{
			// The editions manager works on the same main manager, as the payroll plan's does.
			_editionsManager = (Salaries.Editions.EditionsManagerObject)PaieWorld.Instance.SalariesEditionsModel.NewInstance(mainManager);
		}

		/// <summary>
		/// Set once in the constructor and never replaced afterwards.
		/// </summary>
		private Salaries.Editions.EditionsManagerObject _editionsManager;

		/// <summary>
		/// Typed as the interface, so callers do not reach the editions manager's concrete class.
		/// </summary>
		public AlteTra.Model.Salaries.Editions.IEditionsManager EditionsManager
		{
			get { return this._editionsManager; }
		}

		/// <summary>
		/// Hides the base Model so every lookup sees the salaries model; the cast holds because the
		/// factory derives from SalariesManagerModel.
		/// </summary>
		private new SalariesManagerModel Model
		{
			get { return (SalariesManagerModel)GetFactory(); }
		}

		/// <summary>
		/// The profile index is keyed by the position id; GetBySalariePoste is another name for
		/// this same lookup.
		/// </summary>
		public ISalariePosteProfil GetSalariePosteProfilBySK(Guid idSalariePoste)
		{
			return (ISalariePosteProfil)GetInstanceFromIndex(Model.SalariePosteProfilModel.SecondaryKey, idSalariePoste);
		}

		/// <summary>
		/// Primary-key lookups take the InstanceId, the same id that new objects receive and that
		/// the link properties store.
		/// </summary>
		public ISalarie GetSalarieByPK(Guid instanceId)
		{
			return (ISalarie)GetInstanceFromPK(Model.SalarieModel, instanceId);
		}

		/// <summary>
		/// Employees are indexed by their code.
		/// </summary>
		public ISalarie GetSalarieBySK(string code)
		{
			return (ISalarie)GetInstanceFromIndex(Model.SalarieModel.SecondaryKey, code);
		}

		/// <summary>
		/// Le dernier salarié dans l'ordre des codes (null s'il n'y en a aucun).
		/// </summary>
		public ISalarie GetLastSalarie()
		{
			// Keeps the greatest code under ordinal comparison, which compares character codes and
			// ignores culture. Among "A10", "A9" and "B1", "B1" wins, and "A9" beats "A10". An
			// equal code never replaces the one already held, so on a tie the first employee found
			// is kept.
			ISalarie dernier = null;
			foreach (ISalarie salarie in GetAllSalaries())
			{
				if (dernier == null || string.CompareOrdinal(salarie.Code, dernier.Code) > 0)
					dernier = salarie;
			}
			return dernier;
		}

		/// <summary>
		/// Loads the whole employee collection. The overloads below add a query context and/or
		/// suchThat, distinctOn and sortedBy, and the other entities repeat this same set of
		/// overloads.
		/// </summary>
		public UbiList<ISalarie> GetAllSalaries()
		{
			return (UbiList<ISalarie>)GetAllInstances(Model.ColSalarieProperty);
		}

		public UbiList<ISalarie> GetAllSalaries(SbfQueryContext queryContext)
		{
			return (UbiList<ISalarie>)GetAllInstances(queryContext, Model.ColSalarieProperty);
		}

		/// <summary>
		/// suchThat, distinctOn and sortedBy are handed unchanged to GetAllInstances, which
		/// interprets them; nothing is checked here.
		/// </summary>
		public UbiList<ISalarie> GetSalaries(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<ISalarie>)GetAllInstances(Model.ColSalarieProperty, suchThat, distinctOn, sortedBy);
		}

		public UbiList<ISalarie> GetSalaries(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<ISalarie>)GetAllInstances(queryContext, Model.ColSalarieProperty, suchThat, distinctOn, sortedBy);
		}

		/// <summary>
		/// Asserts a non-null argument, then returns the base Delete's result; problems go into
		/// errorContainer. Every other Delete method works the same way.
		/// </summary>
		public bool DeleteSalarie(ISalarie salarie, UbiErrorContainer errorContainer)
		{
			UbiCore.Assert(salarie != null);

			return Delete((UbiBaseObject)salarie, errorContainer);
		}

		public ISalariePoste GetSalariePosteByPK(Guid instanceId)
		{
			return (ISalariePoste)GetInstanceFromPK(Model.SalariePosteModel, instanceId);
		}

		/// <summary>
		/// The position index is keyed by the employee id, which is how an employee reaches its
		/// position.
		/// </summary>
		public ISalariePoste GetSalariePosteBySK(Guid idSalarie)
		{
			return (ISalariePoste)GetInstanceFromIndex(Model.SalariePosteModel.SecondaryKey, idSalarie);
		}

		public UbiList<ISalariePoste> GetAllSalariePostes()
		{
			return (UbiList<ISalariePoste>)GetAllInstances(Model.ColSalariePosteProperty);
		}

		public UbiList<ISalariePoste> GetAllSalariePostes(SbfQueryContext queryContext)
		{
			return (UbiList<ISalariePoste>)GetAllInstances(queryContext, Model.ColSalariePosteProperty);
		}

		public UbiList<ISalariePoste> GetSalariePostes(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<ISalariePoste>)GetAllInstances(Model.ColSalariePosteProperty, suchThat, distinctOn, sortedBy);
		}

		public UbiList<ISalariePoste> GetSalariePostes(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<ISalariePoste>)GetAllInstances(queryContext, Model.ColSalariePosteProperty, suchThat, distinctOn, sortedBy);
		}

		public bool DeleteSalariePoste(ISalariePoste salariePoste, UbiErrorContainer errorContainer)
		{
			UbiCore.Assert(salariePoste != null);

			return Delete((UbiBaseObject)salariePoste, errorContainer);
		}

		public ISalariePosteProfil GetSalariePosteProfilByPK(Guid instanceId)
		{
			return (ISalariePosteProfil)GetInstanceFromPK(Model.SalariePosteProfilModel, instanceId);
		}

		public UbiList<ISalariePosteProfil> GetAllSalariePosteProfils()
		{
			return (UbiList<ISalariePosteProfil>)GetAllInstances(Model.ColSalariePosteProfilProperty);
		}

		public UbiList<ISalariePosteProfil> GetAllSalariePosteProfils(SbfQueryContext queryContext)
		{
			return (UbiList<ISalariePosteProfil>)GetAllInstances(queryContext, Model.ColSalariePosteProfilProperty);
		}

		public UbiList<ISalariePosteProfil> GetSalariePosteProfils(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<ISalariePosteProfil>)GetAllInstances(Model.ColSalariePosteProfilProperty, suchThat, distinctOn, sortedBy);
		}

		public UbiList<ISalariePosteProfil> GetSalariePosteProfils(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<ISalariePosteProfil>)GetAllInstances(queryContext, Model.ColSalariePosteProfilProperty, suchThat, distinctOn, sortedBy);
		}

		public bool DeleteSalariePosteProfil(ISalariePosteProfil salariePosteProfil, UbiErrorContainer errorContainer)
		{
			UbiCore.Assert(salariePosteProfil != null);

			return Delete((UbiBaseObject)salariePosteProfil, errorContainer);
		}

		public ISalarieEnfant GetSalarieEnfantByPK(Guid instanceId)
		{
			return (ISalarieEnfant)GetInstanceFromPK(Model.SalarieEnfantModel, instanceId);
		}

		/// <summary>
		/// The child index combines the employee id with the child's own instance id.
		/// </summary>
		public ISalarieEnfant GetSalarieEnfantBySK(Guid idSalarie, Guid instanceId)
		{
			return (ISalarieEnfant)GetInstanceFromIndex(Model.SalarieEnfantModel.SecondaryKey, idSalarie, instanceId);
		}

		public UbiList<ISalarieEnfant> GetAllSalarieEnfants()
		{
			return (UbiList<ISalarieEnfant>)GetAllInstances(Model.ColSalarieEnfantProperty);
		}

		public UbiList<ISalarieEnfant> GetAllSalarieEnfants(SbfQueryContext queryContext)
		{
			return (UbiList<ISalarieEnfant>)GetAllInstances(queryContext, Model.ColSalarieEnfantProperty);
		}

		public UbiList<ISalarieEnfant> GetSalarieEnfants(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<ISalarieEnfant>)GetAllInstances(Model.ColSalarieEnfantProperty, suchThat, distinctOn, sortedBy);
		}

		public UbiList<ISalarieEnfant> GetSalarieEnfants(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<ISalarieEnfant>)GetAllInstances(queryContext, Model.ColSalarieEnfantProperty, suchThat, distinctOn, sortedBy);
		}

		public bool DeleteSalarieEnfant(ISalarieEnfant salarieEnfant, UbiErrorContainer errorContainer)
		{
			UbiCore.Assert(salarieEnfant != null);

			return Delete((UbiBaseObject)salarieEnfant, errorContainer);
		}

		public ISalarieBanque GetSalarieBanqueByPK(Guid instanceId)
		{
			return (ISalarieBanque)GetInstanceFromPK(Model.SalarieBanqueModel, instanceId);
		}

		public UbiList<ISalarieBanque> GetAllSalarieBanques()
		{
			return (UbiList<ISalarieBanque>)GetAllInstances(Model.ColSalarieBanqueProperty);
		}

		public UbiList<ISalarieBanque> GetAllSalarieBanques(SbfQueryContext queryContext)
		{
			return (UbiList<ISalarieBanque>)GetAllInstances(queryContext, Model.ColSalarieBanqueProperty);
		}

		public UbiList<ISalarieBanque> GetSalarieBanques(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<ISalarieBanque>)GetAllInstances(Model.ColSalarieBanqueProperty, suchThat, distinctOn, sortedBy);
		}

		public UbiList<ISalarieBanque> GetSalarieBanques(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<ISalarieBanque>)GetAllInstances(queryContext, Model.ColSalarieBanqueProperty, suchThat, distinctOn, sortedBy);
		}

		public bool DeleteSalarieBanque(ISalarieBanque salarieBanque, UbiErrorContainer errorContainer)
		{
			UbiCore.Assert(salarieBanque != null);

			return Delete((UbiBaseObject)salarieBanque, errorContainer);
		}

		public UbiList<ISalariePieceJointe> GetAllSalariePieceJointes()
		{
			return (UbiList<ISalariePieceJointe>)GetAllInstances(Model.ColSalariePieceJointeProperty);
		}

		public UbiList<ISalariePieceJointe> GetAllSalariePieceJointes(SbfQueryContext queryContext)
		{
			return (UbiList<ISalariePieceJointe>)GetAllInstances(queryContext, Model.ColSalariePieceJointeProperty);
		}

		public UbiList<ISalariePieceJointe> GetSalariePieceJointes(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<ISalariePieceJointe>)GetAllInstances(Model.ColSalariePieceJointeProperty, suchThat, distinctOn, sortedBy);
		}

		public UbiList<ISalariePieceJointe> GetSalariePieceJointes(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<ISalariePieceJointe>)GetAllInstances(queryContext, Model.ColSalariePieceJointeProperty, suchThat, distinctOn, sortedBy);
		}

		public bool DeleteSalariePieceJointe(ISalariePieceJointe salariePieceJointe, UbiErrorContainer errorContainer)
		{
			UbiCore.Assert(salariePieceJointe != null);

			return Delete((UbiBaseObject)salariePieceJointe, errorContainer);
		}

		public ISalariePieceJointe GetSalariePieceJointeByPK(Guid instanceId)
		{
			return (ISalariePieceJointe)GetInstanceFromPK(Model.SalariePieceJointeModel, instanceId);
		}

		/// <summary>
		/// The attachment index is the triple (employee id, attachment type, numeric id), passed in
		/// that order.
		/// </summary>
		public ISalariePieceJointe GetSalariePieceJointeBySK(Guid idSalarie, TypePieceJointeEnum typePiece, long id)
		{
			return (ISalariePieceJointe)GetInstanceFromIndex(Model.SalariePieceJointeModel.SecondaryKey, idSalarie, typePiece, id);
		}

		public UbiList<ISalariePosteParametres> GetAllSalariePosteParametres()
		{
			return (UbiList<ISalariePosteParametres>)GetAllInstances(Model.ColSalariePosteParametresProperty);
		}

		public UbiList<ISalariePosteParametres> GetAllSalariePosteParametres(SbfQueryContext queryContext)
		{
			return (UbiList<ISalariePosteParametres>)GetAllInstances(queryContext, Model.ColSalariePosteParametresProperty);
		}

		public UbiList<ISalariePosteParametres> GetSalariePosteParametres(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<ISalariePosteParametres>)GetAllInstances(Model.ColSalariePosteParametresProperty, suchThat, distinctOn, sortedBy);
		}

		public UbiList<ISalariePosteParametres> GetSalariePosteParametres(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<ISalariePosteParametres>)GetAllInstances(queryContext, Model.ColSalariePosteParametresProperty, suchThat, distinctOn, sortedBy);
		}

		public bool DeleteSalariePosteParametres(ISalariePosteParametres salariePosteParametres, UbiErrorContainer errorContainer)
		{
			UbiCore.Assert(salariePosteParametres != null);

			return Delete((UbiBaseObject)salariePosteParametres, errorContainer);
		}

		public ISalarieHistorique GetSalarieHistoriqueByPK(Guid instanceId)
		{
			return (ISalarieHistorique)GetInstanceFromPK(Model.SalarieHistoriqueModel, instanceId);
		}

		/// <summary>
		/// This history index, like those of the other history types, uses the key (owning object
		/// id, property name, end-of-validity date) in that order.
		/// </summary>
		public ISalarieHistorique GetSalarieHistoriqueBySK(Guid idObjetPaie, String nomPropriete, UbiDate dateFinValidite)
		{
			return (ISalarieHistorique)GetInstanceFromIndex(Model.SalarieHistoriqueModel.SecondaryKey, idObjetPaie, nomPropriete, dateFinValidite);
		}

		public UbiList<ISalarieHistorique> GetAllSalarieHistoriques()
		{
			return (UbiList<ISalarieHistorique>)GetAllInstances(Model.ColSalarieHistoriqueProperty);
		}

		public UbiList<ISalarieHistorique> GetAllSalarieHistoriques(SbfQueryContext queryContext)
		{
			return (UbiList<ISalarieHistorique>)GetAllInstances(queryContext, Model.ColSalarieHistoriqueProperty);
		}

		public UbiList<ISalarieHistorique> GetSalarieHistoriques(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<ISalarieHistorique>)GetAllInstances(Model.ColSalarieHistoriqueProperty, suchThat, distinctOn, sortedBy);
		}

		public UbiList<ISalarieHistorique> GetSalarieHistoriques(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<ISalarieHistorique>)GetAllInstances(queryContext, Model.ColSalarieHistoriqueProperty, suchThat, distinctOn, sortedBy);
		}

		public bool DeleteSalarieHistorique(ISalarieHistorique salarieHistorique, UbiErrorContainer errorContainer)
		{
			UbiCore.Assert(salarieHistorique != null);

			return Delete((UbiBaseObject)salarieHistorique, errorContainer);
		}

		public ISalariePosteHistorique GetSalariePosteHistoriqueByPK(Guid instanceId)
		{
			return (ISalariePosteHistorique)GetInstanceFromPK(Model.SalariePosteHistoriqueModel, instanceId);
		}

		public ISalariePosteHistorique GetSalariePosteHistoriqueBySK(Guid idObjetPaie, String nomPropriete, UbiDate dateFinValidite)
		{
			return (ISalariePosteHistorique)GetInstanceFromIndex(Model.SalariePosteHistoriqueModel.SecondaryKey, idObjetPaie, nomPropriete, dateFinValidite);
		}

		public UbiList<ISalariePosteHistorique> GetAllSalariePosteHistoriques()
		{
			return (UbiList<ISalariePosteHistorique>)GetAllInstances(Model.ColSalariePosteHistoriqueProperty);
		}

		public UbiList<ISalariePosteHistorique> GetAllSalariePosteHistoriques(SbfQueryContext queryContext)
		{
			return (UbiList<ISalariePosteHistorique>)GetAllInstances(queryContext, Model.ColSalariePosteHistoriqueProperty);
		}

		public UbiList<ISalariePosteHistorique> GetSalariePosteHistoriques(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<ISalariePosteHistorique>)GetAllInstances(Model.ColSalariePosteHistoriqueProperty, suchThat, distinctOn, sortedBy);
		}

		public UbiList<ISalariePosteHistorique> GetSalariePosteHistoriques(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<ISalariePosteHistorique>)GetAllInstances(queryContext, Model.ColSalariePosteHistoriqueProperty, suchThat, distinctOn, sortedBy);
		}

		public bool DeleteSalariePosteHistorique(ISalariePosteHistorique salariePosteHistorique, UbiErrorContainer errorContainer)
		{
			UbiCore.Assert(salariePosteHistorique != null);

			return Delete((UbiBaseObject)salariePosteHistorique, errorContainer);
		}

		public UbiList<ISalarieAdresseHistorique> GetAllSalarieAdresseHistoriques()
		{
			return (UbiList<ISalarieAdresseHistorique>)GetAllInstances(Model.ColSalarieAdresseHistoriqueProperty);
		}

		public UbiList<ISalarieAdresseHistorique> GetAllSalarieAdresseHistoriques(SbfQueryContext queryContext)
		{
			return (UbiList<ISalarieAdresseHistorique>)GetAllInstances(queryContext, Model.ColSalarieAdresseHistoriqueProperty);
		}

		public ISalarieAdresseHistorique GetSalarieAdresseHistoriqueByPK(Guid instanceId)
		{
			return (ISalarieAdresseHistorique)GetInstanceFromPK(Model.SalarieAdresseHistoriqueModel, instanceId);
		}

		public UbiList<ISalarieAdresseHistorique> GetSalarieAdresseHistoriques(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<ISalarieAdresseHistorique>)GetAllInstances(Model.ColSalarieAdresseHistoriqueProperty, suchThat, distinctOn, sortedBy);
		}

		public UbiList<ISalarieAdresseHistorique> GetSalarieAdresseHistoriques(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<ISalarieAdresseHistorique>)GetAllInstances(queryContext, Model.ColSalarieAdresseHistoriqueProperty, suchThat, distinctOn, sortedBy);
		}

		public bool DeleteSalarieAdresseHistorique(ISalarieAdresseHistorique salarieAdresseHistorique, UbiErrorContainer errorContainer)
		{
			UbiCore.Assert(salarieAdresseHistorique != null);

			return Delete((UbiBaseObject)salarieAdresseHistorique, errorContainer);
		}

		public ISalarieAdresseHistorique GetSalarieAdresseHistoriqueBySK(Guid idObjetPaie, String nomPropriete, UbiDate dateFinValidite)
		{
			return (ISalarieAdresseHistorique)GetInstanceFromIndex(Model.SalarieAdresseHistoriqueModel.SecondaryKey, idObjetPaie, nomPropriete, dateFinValidite);
		}

		public UbiList<ISalariePosteParametresHistorique> GetAllSalariePosteParametresHistoriques()
		{
			return (UbiList<ISalariePosteParametresHistorique>)GetAllInstances(Model.ColSalariePosteParametresHistoriqueProperty);
		}

		public UbiList<ISalariePosteParametresHistorique> GetAllSalariePosteParametresHistoriques(SbfQueryContext queryContext)
		{
			return (UbiList<ISalariePosteParametresHistorique>)GetAllInstances(queryContext, Model.ColSalariePosteParametresHistoriqueProperty);
		}

		public ISalariePosteParametresHistorique GetSalariePosteParametresHistoriqueByPK(Guid instanceId)
		{
			return (ISalariePosteParametresHistorique)GetInstanceFromPK(Model.SalariePosteParametresHistoriqueModel, instanceId);
		}

		public UbiList<ISalariePosteParametresHistorique> GetSalariePosteParametresHistoriques(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<ISalariePosteParametresHistorique>)GetAllInstances(Model.ColSalariePosteParametresHistoriqueProperty, suchThat, distinctOn, sortedBy);
		}

		public UbiList<ISalariePosteParametresHistorique> GetSalariePosteParametresHistoriques(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<ISalariePosteParametresHistorique>)GetAllInstances(queryContext, Model.ColSalariePosteParametresHistoriqueProperty, suchThat, distinctOn, sortedBy);
		}

		public ISalariePosteParametresHistorique GetSalariePosteParametresHistoriqueBySK(Guid idObjetPaie, String nomPropriete, UbiDate dateFinValidite)
		{
			return (ISalariePosteParametresHistorique)GetInstanceFromIndex(Model.SalariePosteParametresHistoriqueModel.SecondaryKey, idObjetPaie, nomPropriete, dateFinValidite);
		}

		public UbiList<IFiltreSalaries> GetAllFiltresSalaries()
		{
			return (UbiList<IFiltreSalaries>)GetAllInstances(Model.ColFiltreSalariesProperty);
		}

		public UbiList<IFiltreSalaries> GetAllFiltresSalaries(SbfQueryContext queryContext)
		{
			return (UbiList<IFiltreSalaries>)GetAllInstances(queryContext, Model.ColFiltreSalariesProperty);
		}

		public IFiltreSalaries GetFiltreSalariesByPK(Guid instanceId)
		{
			return (IFiltreSalaries)GetInstanceFromPK(Model.FiltreSalariesModel, instanceId);
		}

		public UbiList<IFiltreSalaries> GetFiltresSalaries(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IFiltreSalaries>)GetAllInstances(Model.ColFiltreSalariesProperty, suchThat, distinctOn, sortedBy);
		}

		public UbiList<IFiltreSalaries> GetFiltresSalaries(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IFiltreSalaries>)GetAllInstances(queryContext, Model.ColFiltreSalariesProperty, suchThat, distinctOn, sortedBy);
		}

		/// <summary>
		/// Filters are found by code, like employees.
		/// </summary>
		public IFiltreSalaries GetFiltreSalariesBySK(string code)
		{
			return (IFiltreSalaries)GetInstanceFromIndex(Model.FiltreSalariesModel.SecondaryKey, code);
		}

		public UbiList<IFiltreSalariesSelection> GetAllFiltreSalariesSelections()
		{
			return (UbiList<IFiltreSalariesSelection>)GetAllInstances(Model.ColFiltreSalariesSelectionProperty);
		}

		public UbiList<IFiltreSalariesSelection> GetAllFiltreSalariesSelections(SbfQueryContext queryContext)
		{
			return (UbiList<IFiltreSalariesSelection>)GetAllInstances(queryContext, Model.ColFiltreSalariesSelectionProperty);
		}

		public IFiltreSalariesSelection GetFiltreSalariesSelectionByPK(Guid instanceId)
		{
			return (IFiltreSalariesSelection)GetInstanceFromPK(Model.FiltreSalariesSelectionModel, instanceId);
		}

		public UbiList<IFiltreSalariesSelection> GetFiltreSalariesSelections(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IFiltreSalariesSelection>)GetAllInstances(Model.ColFiltreSalariesSelectionProperty, suchThat, distinctOn, sortedBy);
		}

		public UbiList<IFiltreSalariesSelection> GetFiltreSalariesSelections(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IFiltreSalariesSelection>)GetAllInstances(queryContext, Model.ColFiltreSalariesSelectionProperty, suchThat, distinctOn, sortedBy);
		}

		/// <summary>
		/// The selection index is the triple (filter id, criterion type, criterion id).
		/// </summary>
		public IFiltreSalariesSelection GetFiltreSalariesSelectionBySK(Guid idFiltreSalaries, FiltreSalariesSelectionEnum typeCritere, Guid idCritere)
		{
			return (IFiltreSalariesSelection)GetInstanceFromIndex(Model.FiltreSalariesSelectionModel.SecondaryKey, idFiltreSalaries, typeCritere, idCritere);
		}

		public UbiList<ISalariePosteContratSocial> GetAllSalariePosteContratSocials()
		{
			return (UbiList<ISalariePosteContratSocial>)GetAllInstances(Model.ColSalariePosteContratSocialProperty);
		}

		public UbiList<ISalariePosteContratSocial> GetAllSalariePosteContratSocials(SbfQueryContext queryContext)
		{
			return (UbiList<ISalariePosteContratSocial>)GetAllInstances(queryContext, Model.ColSalariePosteContratSocialProperty);
		}

		public UbiList<ISalariePosteContratSocial> GetSalariePosteContratSocials(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<ISalariePosteContratSocial>)GetAllInstances(Model.ColSalariePosteContratSocialProperty, suchThat, distinctOn, sortedBy);
		}

		public UbiList<ISalariePosteContratSocial> GetSalariePosteContratSocials(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<ISalariePosteContratSocial>)GetAllInstances(queryContext, Model.ColSalariePosteContratSocialProperty, suchThat, distinctOn, sortedBy);
		}

		public UbiList<ISalariePosteContratSocialHistorique> GetAllSalariePosteContratSocialHistoriques()
		{
			return (UbiList<ISalariePosteContratSocialHistorique>)GetAllInstances(Model.ColSalariePosteContratSocialHistoriqueProperty);
		}

		public UbiList<ISalariePosteContratSocialHistorique> GetAllSalariePosteContratSocialHistoriques(SbfQueryContext queryContext)
		{
			return (UbiList<ISalariePosteContratSocialHistorique>)GetAllInstances(queryContext, Model.ColSalariePosteContratSocialHistoriqueProperty);
		}

		public ISalariePosteContratSocialHistorique GetSalariePosteContratSocialHistoriqueByPK(Guid instanceId)
		{
			return (ISalariePosteContratSocialHistorique)GetInstanceFromPK(Model.SalariePosteContratSocialHistoriqueModel, instanceId);
		}

		public UbiList<ISalariePosteContratSocialHistorique> GetSalariePosteContratSocialHistoriques(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<ISalariePosteContratSocialHistorique>)GetAllInstances(Model.ColSalariePosteContratSocialHistoriqueProperty, suchThat, distinctOn, sortedBy);
		}

		public UbiList<ISalariePosteContratSocialHistorique> GetSalariePosteContratSocialHistoriques(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<ISalariePosteContratSocialHistorique>)GetAllInstances(queryContext, Model.ColSalariePosteContratSocialHistoriqueProperty, suchThat, distinctOn, sortedBy);
		}

		public ISalariePosteContratSocialHistorique GetSalariePosteContratSocialHistoriqueBySK(Guid idObjetPaie, String nomPropriete, UbiDate dateFinValidite)
		{
			return (ISalariePosteContratSocialHistorique)GetInstanceFromIndex(Model.SalariePosteContratSocialHistoriqueModel.SecondaryKey, idObjetPaie, nomPropriete, dateFinValidite);
		}

		public bool DeleteSalariePosteContratSocialHistorique(ISalariePosteContratSocialHistorique salariePosteContratSocialHistorique, UbiErrorContainer errorContainer)
		{
			UbiCore.Assert(salariePosteContratSocialHistorique != null);

			return Delete((UbiBaseObject)salariePosteContratSocialHistorique, errorContainer);
		}

		public UbiList<IAssociationSalariePosteOrganisme> GetAllAssociationSalariePosteOrganismes()
		{
			// Unlike the other lists, associations come back ordered by their secondary key.
			return (UbiList<IAssociationSalariePosteOrganisme>)GetAllInstancesSortedByIndex(Model.AssociationSalariePosteOrganismeModel.SecondaryKey);
		}

		public IAssociationSalariePosteOrganisme GetAssociationSalariePosteOrganisme(Guid idSalariePoste, Guid idOrganisme)
		{
			return (IAssociationSalariePosteOrganisme)GetInstanceFromIndex(Model.AssociationSalariePosteOrganismeModel.SecondaryKey, idSalariePoste, idOrganisme);
		}

		/// <summary>
		/// Gives the same result as GetSalariePosteProfilBySK for the same position id.
		/// </summary>
		public ISalariePosteProfil GetBySalariePoste(Guid idSalariePoste)
		{
			return GetSalariePosteProfilBySK(idSalariePoste);
		}

		public ISalarieBanque GetBanqueBySalarie(Guid idSalarie, Guid instanceId)
		{
			// Uses the bank model's IdxSalarieIndex rather than its secondary key, keyed by the
			// employee id and the bank entry's instance id.
			return (ISalarieBanque)GetInstanceFromIndex(Model.SalarieBanqueModel.IdxSalarieIndex, idSalarie, instanceId);
		}

		public ISalariePosteParametres GetSalariePosteParametresBySalariePoste(Guid idSalariePoste)
		{
			// Finds a position's settings through IdxSalariePosteIndex, keyed by the position id
			// that CreateSalarie writes into IdSalariePoste.
			return (ISalariePosteParametres)GetInstanceFromIndex(Model.SalariePosteParametresModel.IdxSalariePosteIndex, idSalariePoste);
		}

		public ISalariePosteContratSocial GetSalariePosteContratSocialByPk(Guid instanceId)
		{
			return (ISalariePosteContratSocial)GetInstanceFromPK(Model.SalariePosteContratSocialModel, instanceId);
		}

		/// <summary>
		/// Le filtre des salariés en vigueur : le premier filtre actif.
		/// </summary>
		public IFiltreSalaries GetFiltreSalariesActif()
		{
			// Returns the first filter with Actif set, in collection order. If several are active,
			// the later ones are ignored; null means none is active.
			foreach (IFiltreSalaries filtre in GetAllFiltresSalaries())
			{
				if (filtre.Actif)
					return filtre;
			}
			return null;
		}

		/// <summary>
		/// Editions des bulletins en cours des salariés dont le code est compris entre les deux codes donnés.
		/// </summary>
		public UbiList<IEditionBulletin> GetEditionBulletin(string premierSalarie, string dernierSalarie)
		{
			// Both bounds are inclusive and compared ordinally. With "S002" and "S005", the code
			// "S005" is kept but "S0050" is not, because it sorts after "S005". An employee
			// without a position, or without a current bulletin, is skipped. Reversed bounds give
			// an empty list, and the list is built fresh on each call.
			UbiList<IEditionBulletin> editions = new UbiList<IEditionBulletin>();
			foreach (ISalarie salarie in GetAllSalaries())
			{
				if (string.CompareOrdinal(salarie.Code, premierSalarie) >= 0 && string.CompareOrdinal(salarie.Code, dernierSalarie) <= 0
					&& salarie.SalariePoste != null && salarie.SalariePoste.BulletinEnCours != null)
					editions.Add(salarie.SalariePoste.EditionBulletinEnCours);
			}
			return editions;
		}

		public UbiList<ISalarie> GetListeSalaries(TraitementsEnum traitement, UbiDate debutPeriode, UbiDate finPeriode)
		{
			// Passes a null establishment code, so only the dates decide.
			return GetListeSalaries(traitement, debutPeriode, finPeriode, null);
		}

		/// <summary>
		/// Salariés présents sur la période (entrés avant sa fin, non sortis avant son début) et, si un code
		/// d'établissement est donné, passés par cet établissement pendant la période.
		/// </summary>
		public UbiList<ISalarie> GetListeSalaries(TraitementsEnum traitement, UbiDate debutPeriode, UbiDate finPeriode, string codeEtab)
		{
			UbiList<ISalarie> salaries = new UbiList<ISalarie>();
			// A null or empty code means no establishment filter; otherwise the code is resolved
			// through the dossier manager's secondary key.
			AlteTra.Model.Dossier.IEtablissement etablissement = string.IsNullOrEmpty(codeEtab) ? null : MainManager.DossierManager.GetEtablissementBySK(codeEtab);
			foreach (ISalarie salarie in GetAllSalaries())
			{
				ISalariePoste poste = salarie.SalariePoste;
				// Employees without a position are never listed.
				if (poste == null)
					continue;
				// When an establishment is found, the position's own check of its periods in that
				// establishment decides, and the dates below are not tested. Otherwise, and only
				// when no code was given, a position is kept when it enters on or before the
				// period's end and leaves on or after its start. A null date on either side passes
				// its test: for a period from day 1 to day 30, an entry on day 15 with no exit is
				// kept. If a given code resolves to null, neither branch adds anything.
				if (etablissement != null)
				{
					if (poste.ExisteAuMoinsUnePeriodeDansEtablissement(etablissement, debutPeriode, finPeriode))
						salaries.Add(salarie);
				}
				else if (string.IsNullOrEmpty(codeEtab)
					&& (poste.DateEntree == null || finPeriode == null || poste.DateEntree <= finPeriode)
					&& (poste.DateSortie == null || debutPeriode == null || poste.DateSortie >= debutPeriode))
					salaries.Add(salarie);
			}
			return salaries;
		}

		#region SupprimerSalaries
		/// <summary>
		/// Runs the deletion with isAsyncCall set to false.
		/// </summary>
		public UbiErrorContainer SupprimerSalaries(List<Guid> salaries, byte asyncProgress)
		{
			return SupprimerSalaries(salaries, asyncProgress, false);
		}

		/// <summary>
		/// On the local layer the work runs in this process; on any other layer the ids and
		/// progress flag go to the PaieRelay sub-relay, whose result is returned.
		/// </summary>
		public UbiErrorContainer SupprimerSalaries(List<Guid> salaries, byte asyncProgress, bool isAsyncCall)
		{
			if (Layer == UbiBaseObject.LayerEnum.Local)
			{
				return SupprimerSalariesImplementation(salaries, asyncProgress, isAsyncCall);
			}
			else
			{
				return ProxyContext.Relay.GetSubRelay<PaieRelay>().SalariesManagerSupprimerSalaries(salaries, asyncProgress);
			}
		}

		/// <summary>
		/// Starts the deletion in the background and returns at once. Without a callback,
		/// EndSupprimerSalaries is used so that the call is always completed. Locally, the
		/// delegate's BeginInvoke runs SupprimerSalariesDlg on a thread-pool thread and hands it a
		/// thread id. asyncState is used as that id when it is a long; otherwise a new id is
		/// allocated and also becomes the state. On other layers the relay's async call does the
		/// work.
		/// </summary>
		public IAsyncResult BeginSupprimerSalaries(List<Guid> salaries, byte asyncProgress, AsyncCallback callback, Object asyncState)
		{
			if (callback == null)
				callback = EndSupprimerSalaries;
			if (Layer == UbiBaseObject.LayerEnum.Local)
			{
				if (asyncState == null || !(asyncState is long))
					asyncState = UbiCurrentThread.AllocThreadId();

				SupprimerSalariesDelegate del = SupprimerSalariesDlg;
				return del.BeginInvoke(salaries, asyncProgress, (long)asyncState, callback, asyncState);
			}
			else
			{
				return ProxyContext.Relay.GetSubRelay<PaieRelay>().SalariesManagerSupprimerSalariesAsync(salaries, asyncProgress, callback, asyncState);
			}
		}

		/// <summary>
		/// Signature of the local background run; the long is the thread id passed to the worker.
		/// </summary>
		public delegate UbiErrorContainer SupprimerSalariesDelegate(List<Guid> salaries, byte asyncProgress, long tid);

		/// <summary>
		/// Runs on the worker thread. It first installs the caller's thread id in UbiCurrentThread,
		/// then calls the implementation with isAsyncCall set to true.
		/// </summary>
		public UbiErrorContainer SupprimerSalariesDlg(List<Guid> salaries, byte asyncProgress, long tid)
		{
			UbiCurrentThread.ThreadId = tid;
			return SupprimerSalariesImplementation(salaries, asyncProgress, true);
		}

		/// <summary>
		/// Completes a background deletion by getting the delegate back from the AsyncResult and
		/// calling EndInvoke, whose result is discarded. The local and browser layers each use
		/// their own delegate type, and on any other layer nothing is done.
		/// </summary>
		public void EndSupprimerSalaries(IAsyncResult ar)
		{
			if (Layer == UbiBaseObject.LayerEnum.Local)
			{
				SupprimerSalariesDelegate del = (SupprimerSalariesDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
				del.EndInvoke(ar);
			}
			else if (Layer == UbiBaseObject.LayerEnum.Browser)
			{
				PaieRelay.SalariesManagerSupprimerSalariesDelegate del = (PaieRelay.SalariesManagerSupprimerSalariesDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
				del.EndInvoke(ar);
			}
		}

		/// <summary>
		/// Supprime les salariés dans une transaction, avec la progression ; un arrêt ou une exception ne valide rien.
		/// </summary>
		private UbiErrorContainer SupprimerSalariesImplementation(List<Guid> salaries, byte asyncProgress, bool isAsyncCall)
		{
			// On success this container is returned. In every case it goes to Traitement_Finalise,
			// while a stop or an exception returns null instead.
			UbiErrorContainer ret = new UbiErrorContainer();
			try
			{
				// Progress starts before the transaction opens and is finalised in the finally
				// block, whatever the outcome.
				PaieOutils.AffichageProgression.Traitement_DemarreProgression(isAsyncCall);

				// Commit comes only after the loop, so all the listed deletions are validated
				// together.
				using (UbiTransactionScope trans = new UbiTransactionScope(MainManager))
				{
					int count = 0;
					foreach (Guid id in salaries)
					{
						// Progress is counted and shown only when asyncProgress is 1. Any other
						// value deletes without reporting and without any stop check.
						if (asyncProgress == 1)
						{
							count = count + 1;
							string t = string.Format("Salariés {0}/{1} ...", count, salaries.Count);
							// Percentage reached, using integer division: employee 1 of 3 gives
							// 100/3 = 33, and employee 3 of 3 gives 100. The count cannot be zero
							// here, since the loop is running.
							int pc = (int)Math.Truncate((decimal)((count * 100) / salaries.Count));
							// A true return means a stop was asked; null is returned and the
							// transaction is left without a commit.
							if (PaieOutils.AffichageProgression.Progression_SetInfosAvancementAndStop(asyncProgress, t, pc))
								return null;
						}

						// An employee a DSN declares is kept (as the windows that ask for the deletion say).
						ISalarie salarie = GetSalarieByPK(id);
						// An id with no matching employee is skipped silently. Deletion happens
						// only when the DSN groups read for the employee's SalarieDADSU form an
						// empty list.
						if (salarie != null && PaieQueriesHelper.GetDSNGroupesSalaries(salarie.SalarieDADSU, MainManager).Count == 0)
							salarie.Delete();
					}
					// Reached only when the loop runs to its end without a stop.
					trans.Commit();
				}
			}
			catch (Exception ex)
			{
				// The failure is reported through the progress display under the deletion's title,
				// and null is returned instead of the container.
				PaieOutils.AffichageProgression.Traitement_Exception(isAsyncCall, "Suppression des salariés", ex);
				return null;
			}
			finally
			{
				// Runs even after the early returns, so Traitement_Finalise always receives ret.
				PaieOutils.AffichageProgression.Traitement_Finalise(isAsyncCall, ret);
			}

			return ret;
		}
		#endregion

		public ISalarie CreateSalarie()
		{
			// An employee comes with its position (with the position's settings and profile) and its DADS-U record,
			// which the callers (imports) read at once.
			ISalarie salarie = (ISalarie)CreateInstance(Model.SalarieModel);
			// The position is created first and linked to the employee through IdSalarie. The
			// settings and the profile are linked to the position's InstanceId, and the DADS-U
			// record created by the declarations manager is linked to the employee's. Only the
			// employee is returned; the other records are reached through these ids.
			ISalariePoste poste = CreateSalariePoste();
			poste.IdSalarie = salarie.InstanceId;
			CreateSalariePosteParametres().IdSalariePoste = poste.InstanceId;
			CreateSalariePosteProfil().IdSalariePoste = poste.InstanceId;
			MainManager.DeclarationDADSUManager.CreateSalarieDADSU().IdSalarie = salarie.InstanceId;
			return salarie;
		}

		/// <summary>
		/// Bare creation: unlike CreateSalarie, none of the Create methods from here on set any
		/// link, so the caller must fill them in.
		/// </summary>
		public ISalariePoste CreateSalariePoste()
		{
			return (ISalariePoste)CreateInstance(Model.SalariePosteModel);
		}

		public ISalariePosteProfil CreateSalariePosteProfil()
		{
			return (ISalariePosteProfil)CreateInstance(Model.SalariePosteProfilModel);
		}

		public ISalarieEnfant CreateSalarieEnfant()
		{
			return (ISalarieEnfant)CreateInstance(Model.SalarieEnfantModel);
		}

		public ISalarieBanque CreateSalarieBanque()
		{
			return (ISalarieBanque)CreateInstance(Model.SalarieBanqueModel);
		}

		public ISalariePieceJointe CreateSalariePieceJointe()
		{
			return (ISalariePieceJointe)CreateInstance(Model.SalariePieceJointeModel);
		}

		public ISalariePosteParametres CreateSalariePosteParametres()
		{
			return (ISalariePosteParametres)CreateInstance(Model.SalariePosteParametresModel);
		}

		public ISalarieHistorique CreateSalarieHistorique()
		{
			return (ISalarieHistorique)CreateInstance(Model.SalarieHistoriqueModel);
		}

		public ISalariePosteHistorique CreateSalariePosteHistorique()
		{
			return (ISalariePosteHistorique)CreateInstance(Model.SalariePosteHistoriqueModel);
		}

		public ISalarieAdresseHistorique CreateSalarieAdresseHistorique()
		{
			return (ISalarieAdresseHistorique)CreateInstance(Model.SalarieAdresseHistoriqueModel);
		}

		public IAssociationSalariePosteOrganisme CreateAssociationSalariePosteOrganisme()
		{
			return (IAssociationSalariePosteOrganisme)CreateInstance(Model.AssociationSalariePosteOrganismeModel);
		}

		public ISalariePosteParametresHistorique CreateSalariePosteParametresHistorique()
		{
			return (ISalariePosteParametresHistorique)CreateInstance(Model.SalariePosteParametresHistoriqueModel);
		}

		public IFiltreSalaries CreateFiltreSalaries()
		{
			return (IFiltreSalaries)CreateInstance(Model.FiltreSalariesModel);
		}

		public IFiltreSalariesSelection CreateFiltreSalariesSelection()
		{
			return (IFiltreSalariesSelection)CreateInstance(Model.FiltreSalariesSelectionModel);
		}

		public ISalariePosteContratSocial CreateSalariePosteContratSocial()
		{
			return (ISalariePosteContratSocial)CreateInstance(Model.SalariePosteContratSocialModel);
		}

		public ISalariePosteContratSocialHistorique CreateSalariePosteContratSocialHistorique()
		{
			return (ISalariePosteContratSocialHistorique)CreateInstance(Model.SalariePosteContratSocialHistoriqueModel);
		}

	}
}
