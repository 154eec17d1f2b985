/*
 * Computes billing records (facturations) for Isis products and gives query, create and delete
 * access to the four Isis entity types the manager holds. Each public billing entry point runs its
 * implementation locally when the object sits in the Velnefen layer, and otherwise forwards the
 * same arguments through a relay. The Isis path selects products and picks a billing case for each
 * one from its subscription type and flags. It then reuses a facturation already confirmed by a
 * next-month record, or pulls counts from the product's first base société and hands them to one
 * case-specific method, which rebuilds the principal record and its regularisations inside a
 * transaction. The Octave path rebuilds one record per product, either for a re-subscription or
 * for a final invoice. Every record in the returned list is first written to the billing log.
 */
using System;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using System.Linq.Expressions;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Orchestra.Model.IsisCiel;
using AlteTra.Orchestra.Model.Main;
using AlteTra.Orchestra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Model.Dossier;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Parametres;
using Sage.Common.Tools.Configuration;
using AlteTra.Model.Salaries;

namespace AlteTra.Orchestra.Velnefen.IsisCiel
{
	[Serializable]
	public sealed class IsisCielManagerObject : PaieOrchestraManagerObject, AlteTra.Orchestra.Model.IsisCiel.IIsisCielManager
	{
		/// <summary>
		/// Factory registered for this manager: it passes the manager type and its name to the base
		/// model, builds the sub-factories for the four entity types, and creates manager instances
		/// through NewInstance.
		/// </summary>
		[Serializable]
		public sealed class Factory: IsisCielManagerModel
		{
			
			#region Constructor
		
			public Factory(PaieOrchestraModel model
			)
				: base(model, typeof(IsisCielManagerObject), "IsisCielManager", "IsisCielManager") 				{
				ConstructorUserCode();
			}
			#endregion
			
			#region SubFactories
			
			/// <summary>
			/// Hides the base property so that callers get the concrete factory type; the getter
			/// casts the base value, and the private setter means only InitSubFactories assigns it.
			/// </summary>
			new public IsisProduitObject.Factory IsisProduitModel { get { return (IsisProduitObject.Factory) base.IsisProduitModel; } private set { base.IsisProduitModel = value ; } }
			new public IsisClientCielObject.Factory IsisClientCielModel { get { return (IsisClientCielObject.Factory) base.IsisClientCielModel; } private set { base.IsisClientCielModel = value ; } }
			new public IsisFacturationObject.Factory IsisFacturationModel { get { return (IsisFacturationObject.Factory) base.IsisFacturationModel; } private set { base.IsisFacturationModel = value ; } }
			new public IsisDepassementBulletinsDetailObject.Factory IsisDepassementBulletinsDetailModel { get { return (IsisDepassementBulletinsDetailObject.Factory) base.IsisDepassementBulletinsDetailModel; } private set { base.IsisDepassementBulletinsDetailModel = value ; } }
			
			/// <summary>
			/// Each sub-factory receives the same world object, cast to PaieOrchestraModel, so
			/// every entity created through this manager shares one model; the two DTO models reuse
			/// shared static factories instead of new ones.
			/// </summary>
			protected override void InitSubFactories()
			{
				IsisProduitModel = new IsisProduitObject.Factory((PaieOrchestraModel)WorldObject);
				IsisClientCielModel = new IsisClientCielObject.Factory((PaieOrchestraModel)WorldObject);
				IsisFacturationModel = new IsisFacturationObject.Factory((PaieOrchestraModel)WorldObject);
				IsisDepassementBulletinsDetailModel = new IsisDepassementBulletinsDetailObject.Factory((PaieOrchestraModel)WorldObject);
				
				EtatFacturationDtoModel = EtatFacturationDto.FACTORY;
				MigrationProduitDtoModel = MigrationProduitDto.FACTORY;
			}
			#endregion
			
			#region CreateNewInstance
			
			/// <summary>
			/// The manager is created with this factory as its model, and the constructor hands the
			/// main manager to the base class.
			/// </summary>
			public override UbiBaseObject NewInstance(UbiMainManager mainManager)
			{
				return new IsisCielManagerObject(this, mainManager);
			}
			
			#endregion
			
#region User Code Factory specific section
			/// <summary>
			/// ConstructorUserCode
			/// </summary>
			private void ConstructorUserCode()
			{
			}
#endregion
		}
		
		#region Constructor
		
		private IsisCielManagerObject(IsisCielManagerModel model
			, UbiMainManager mainManager
			)
			: base(model, mainManager) 
		{
			CommonInitializations(mainManager);
		}
		#endregion
		
		#region Common Initializations

		private void CommonInitializations(UbiMainManager mainManager)
		{
			ConstructorUserCode();
		}
		#endregion
		
		#region Methods Implementation of AlteTra.Orchestra.Model.IsisCiel.IIsisCielManager
		#region GetFacturationForIsis
		
		/// <summary>
		/// In the Velnefen layer the billing is computed here by
		/// GetFacturationForIsisImplementation. In any other layer the call is passed unchanged to
		/// the PaieOrchestraRelay sub-relay, and its result is returned as is.
		/// </summary>
		public UbiList<IIsisFacturation> GetFacturationForIsis(long idClient, long idProduit, int annee, int mois, bool appelQuotidien)
		{
			if (Layer == LayerEnum.LayerVelnefen)
				return GetFacturationForIsisImplementation( idClient,  idProduit,  annee,  mois,  appelQuotidien);
			else
				return
				ProxyContext.Relay.GetSubRelay<AlteTra.Orchestra.Velnefen.Main.PaieOrchestraRelay>().IsisCielManagerGetFacturationForIsis( idClient,  idProduit,  annee,  mois,  appelQuotidien);
		}
		#endregion
		
		#region GetFacturationLiquidativeForOctave
		
		/// <summary>
		/// Same layer dispatch as GetFacturationForIsis; locally this builds final (liquidative)
		/// invoices through GetFacturationForOctave with reAbonnement set to false.
		/// </summary>
		public UbiList<IIsisFacturation> GetFacturationLiquidativeForOctave(long[] idProduits)
		{
			if (Layer == LayerEnum.LayerVelnefen)
				return GetFacturationLiquidativeForOctaveImplementation( idProduits);
			else
				return
				ProxyContext.Relay.GetSubRelay<AlteTra.Orchestra.Velnefen.Main.PaieOrchestraRelay>().IsisCielManagerGetFacturationLiquidativeForOctave( idProduits);
		}
		#endregion
		
		#region GetFacturationReabonnementForOctave
		
		/// <summary>
		/// Same layer dispatch; locally this builds re-subscription invoices through
		/// GetFacturationForOctave with reAbonnement set to true.
		/// </summary>
		public UbiList<IIsisFacturation> GetFacturationReabonnementForOctave(long[] idProduits)
		{
			if (Layer == LayerEnum.LayerVelnefen)
				return GetFacturationReabonnementForOctaveImplementation( idProduits);
			else
				return
				ProxyContext.Relay.GetSubRelay<AlteTra.Orchestra.Velnefen.Main.PaieOrchestraRelay>().IsisCielManagerGetFacturationReabonnementForOctave( idProduits);
		}
		#endregion
		#region IsisProduit

		public UbiList<IIsisProduit> GetAllIsisProduits()
		{
			// Reads the whole IsisProduit collection through the collection property declared on
			// the manager's model; the cast to the typed list relies on the base returning that
			// list type.
			return (UbiList<IIsisProduit>)GetAllInstances(((IsisCielManagerModel)GetFactory()).ColIsisProduitProperty);
		}
		
		public UbiList<IIsisProduit> GetAllIsisProduits(SbfQueryContext queryContext)
		{
			return (UbiList<IIsisProduit>)GetAllInstances(queryContext, ((IsisCielManagerModel)GetFactory()).ColIsisProduitProperty);
		}
		
		public IIsisProduit GetIsisProduit(Guid instanceId)
		{
			// Looks up a product by its Guid instance id through the product factory's primary
			// key.
			return (IIsisProduit)GetInstanceFromPK(((IsisCielManagerModel)GetFactory()).IsisProduitModel, instanceId);
		}
		
		public UbiList<IIsisProduit> GetIsisProduits(string suchThat, string distinctOn, string sortedBy)
		{
			// The filter, distinct and sort expressions are passed through to the base query
			// untouched; this class does no parsing of its own.
			return (UbiList<IIsisProduit>)GetAllInstances(((IsisCielManagerModel)GetFactory()).ColIsisProduitProperty, suchThat, distinctOn, sortedBy);
		}
		
		public UbiList<IIsisProduit> GetIsisProduits(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IIsisProduit>)GetAllInstances(queryContext, ((IsisCielManagerModel)GetFactory()).ColIsisProduitProperty, suchThat, distinctOn, sortedBy);
		}
		
		public bool DeleteIsisProduit(IIsisProduit isisProduit, UbiErrorContainer errorContainer)
		{
			// The null check is an assertion only; the deletion result and any errors are reported
			// through the return value and errorContainer.
			UbiCore.Assert(isisProduit != null);
			return Delete((UbiBaseObject)isisProduit, errorContainer);
		}
		
		public IIsisProduit GetIsisProduitBySK(long iDProduit)
		{
			// Looks up one product by the numeric product id held in the factory's secondary key;
			// GetFacturationForIsisImplementation and GetFacturationForOctave use this to turn ids
			// into products.
			return (IIsisProduit)GetInstanceFromIndex(((IsisCielManagerModel)GetFactory()).IsisProduitModel.SecondaryKey, iDProduit);
		}
		#endregion
		#region IsisClientCiel

		public UbiList<IIsisClientCiel> GetAllIsisClientCiels()
		{
			return (UbiList<IIsisClientCiel>)GetAllInstances(((IsisCielManagerModel)GetFactory()).ColIsisClientCielProperty);
		}
		
		public UbiList<IIsisClientCiel> GetAllIsisClientCiels(SbfQueryContext queryContext)
		{
			return (UbiList<IIsisClientCiel>)GetAllInstances(queryContext, ((IsisCielManagerModel)GetFactory()).ColIsisClientCielProperty);
		}
		
		public IIsisClientCiel GetIsisClientCiel(Guid instanceId)
		{
			return (IIsisClientCiel)GetInstanceFromPK(((IsisCielManagerModel)GetFactory()).IsisClientCielModel, instanceId);
		}
		
		public UbiList<IIsisClientCiel> GetIsisClientCiels(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IIsisClientCiel>)GetAllInstances(((IsisCielManagerModel)GetFactory()).ColIsisClientCielProperty, suchThat, distinctOn, sortedBy);
		}
		
		public UbiList<IIsisClientCiel> GetIsisClientCiels(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IIsisClientCiel>)GetAllInstances(queryContext, ((IsisCielManagerModel)GetFactory()).ColIsisClientCielProperty, suchThat, distinctOn, sortedBy);
		}
		
		public bool DeleteIsisClientCiel(IIsisClientCiel isisClientCiel, UbiErrorContainer errorContainer)
		{
			UbiCore.Assert(isisClientCiel != null);
			return Delete((UbiBaseObject)isisClientCiel, errorContainer);
		}
		
		public IIsisClientCiel GetIsisClientCielBySK(long iDClient)
		{
			// Resolves a client by its numeric client id through the secondary key;
			// GetFacturationForIsisImplementation uses it when only idClient is supplied.
			return (IIsisClientCiel)GetInstanceFromIndex(((IsisCielManagerModel)GetFactory()).IsisClientCielModel.SecondaryKey, iDClient);
		}
		
		public UbiList<IIsisClientCiel> GetIsisClientCielByIdxIsisClientByClientSage(Nullable<Guid> idClientSage)
		{
			// An index lookup that can return several clients, so the result is a list; the key is
			// nullable, which lets the caller ask for clients with no linked Sage client id.
			return (UbiList<IIsisClientCiel>) GetInstancesFromIndex(((IsisCielManagerModel)GetFactory()).IsisClientCielModel.IdxIsisClientByClientSageIndex, idClientSage);
		}
		
		public UbiList<IIsisClientCiel> GetIsisClientCielByIdxIsisClientByClientSage(SbfQueryContext queryContext, Nullable<Guid> idClientSage)
		{
			// The query-context variant configures the context itself with the index and the key
			// value, then runs the query from that context.
			return (UbiList<IIsisClientCiel>) GetInstancesFromIndex(queryContext.SetIndexToQuery(((IsisCielManagerModel)GetFactory()).IsisClientCielModel.IdxIsisClientByClientSageIndex).SetValuesForIndex(idClientSage));
		}
		
		
		public UbiList<IIsisClientCiel> GetIsisClientCielBySiret(string siret)
		{
			return (UbiList<IIsisClientCiel>) GetInstancesFromIndex(((IsisCielManagerModel)GetFactory()).IsisClientCielModel.IdxSiretIndex, siret);
		}
		
		public UbiList<IIsisClientCiel> GetIsisClientCielBySiret(SbfQueryContext queryContext, string siret)
		{
			return (UbiList<IIsisClientCiel>) GetInstancesFromIndex(queryContext.SetIndexToQuery(((IsisCielManagerModel)GetFactory()).IsisClientCielModel.IdxSiretIndex).SetValuesForIndex(siret));
		}
		
		
		#endregion
		#region IsisFacturation

		public UbiList<IIsisFacturation> GetAllIsisFacturations()
		{
			return (UbiList<IIsisFacturation>)GetAllInstances(((IsisCielManagerModel)GetFactory()).ColIsisFacturationProperty);
		}
		
		public UbiList<IIsisFacturation> GetAllIsisFacturations(SbfQueryContext queryContext)
		{
			return (UbiList<IIsisFacturation>)GetAllInstances(queryContext, ((IsisCielManagerModel)GetFactory()).ColIsisFacturationProperty);
		}
		
		public IIsisFacturation GetIsisFacturation(Guid instanceId)
		{
			return (IIsisFacturation)GetInstanceFromPK(((IsisCielManagerModel)GetFactory()).IsisFacturationModel, instanceId);
		}
		
		public UbiList<IIsisFacturation> GetIsisFacturations(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IIsisFacturation>)GetAllInstances(((IsisCielManagerModel)GetFactory()).ColIsisFacturationProperty, suchThat, distinctOn, sortedBy);
		}
		
		public UbiList<IIsisFacturation> GetIsisFacturations(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IIsisFacturation>)GetAllInstances(queryContext, ((IsisCielManagerModel)GetFactory()).ColIsisFacturationProperty, suchThat, distinctOn, sortedBy);
		}
		
		public bool DeleteIsisFacturation(IIsisFacturation isisFacturation, UbiErrorContainer errorContainer)
		{
			UbiCore.Assert(isisFacturation != null);
			return Delete((UbiBaseObject)isisFacturation, errorContainer);
		}
		
		public IIsisFacturation GetIsisFacturationBySK(long iDClient, long iDProduit, int annee, int mois, CasFacturationEnum casFacturation, int noOrdre)
		{
			// The secondary key has six parts. NoOrdre separates the principal record from its
			// regularisations for the same client, product, month and case: NouvelleFacturation
			// numbers the principal 1 and the records after it 2, 3 and so on.
			return (IIsisFacturation)GetInstanceFromIndex(((IsisCielManagerModel)GetFactory()).IsisFacturationModel.SecondaryKey, iDClient, iDProduit, annee, mois, casFacturation, noOrdre);
		}
		
		public IIsisFacturation GetIsisFacturationByIdxFacturationPrincipale(Nullable<Guid> idFacturationPrincipale, Guid instanceId)
		{
			// Finds a facturation through the index that links it to its principal record, keyed
			// by the principal's id together with the record's own instance id.
			return (IIsisFacturation)GetInstanceFromIndex(((IsisCielManagerModel)GetFactory()).IsisFacturationModel.IdxFacturationPrincipaleIndex, idFacturationPrincipale, instanceId);
		}
		#endregion
		#region IsisDepassementBulletinsDetail

		public UbiList<IIsisDepassementBulletinsDetail> GetAllIsisDepassementBulletinsDetails()
		{
			return (UbiList<IIsisDepassementBulletinsDetail>)GetAllInstances(((IsisCielManagerModel)GetFactory()).ColIsisDepassementBulletinsDetailProperty);
		}
		
		public UbiList<IIsisDepassementBulletinsDetail> GetAllIsisDepassementBulletinsDetails(SbfQueryContext queryContext)
		{
			return (UbiList<IIsisDepassementBulletinsDetail>)GetAllInstances(queryContext, ((IsisCielManagerModel)GetFactory()).ColIsisDepassementBulletinsDetailProperty);
		}
		
		public IIsisDepassementBulletinsDetail GetIsisDepassementBulletinsDetail(Guid instanceId)
		{
			return (IIsisDepassementBulletinsDetail)GetInstanceFromPK(((IsisCielManagerModel)GetFactory()).IsisDepassementBulletinsDetailModel, instanceId);
		}
		
		public UbiList<IIsisDepassementBulletinsDetail> GetIsisDepassementBulletinsDetails(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IIsisDepassementBulletinsDetail>)GetAllInstances(((IsisCielManagerModel)GetFactory()).ColIsisDepassementBulletinsDetailProperty, suchThat, distinctOn, sortedBy);
		}
		
		public UbiList<IIsisDepassementBulletinsDetail> GetIsisDepassementBulletinsDetails(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IIsisDepassementBulletinsDetail>)GetAllInstances(queryContext, ((IsisCielManagerModel)GetFactory()).ColIsisDepassementBulletinsDetailProperty, suchThat, distinctOn, sortedBy);
		}
		
		public bool DeleteIsisDepassementBulletinsDetail(IIsisDepassementBulletinsDetail isisDepassementBulletinsDetail, UbiErrorContainer errorContainer)
		{
			UbiCore.Assert(isisDepassementBulletinsDetail != null);
			return Delete((UbiBaseObject)isisDepassementBulletinsDetail, errorContainer);
		}
		#endregion
		#region CreateInstance
		
		
		public IIsisProduit CreateIsisProduit()
		{
			// The Create methods build new instances through the matching sub-factory; the billing
			// methods below create all their records this way.
			return (IIsisProduit)CreateInstance(((IsisCielManagerModel)GetFactory()).IsisProduitModel);
		}
		
		public IIsisClientCiel CreateIsisClientCiel()
		{
			return (IIsisClientCiel)CreateInstance(((IsisCielManagerModel)GetFactory()).IsisClientCielModel);
		}
		
		public IIsisFacturation CreateIsisFacturation()
		{
			return (IIsisFacturation)CreateInstance(((IsisCielManagerModel)GetFactory()).IsisFacturationModel);
		}
		
		public IIsisDepassementBulletinsDetail CreateIsisDepassementBulletinsDetail()
		{
			return (IIsisDepassementBulletinsDetail)CreateInstance(((IsisCielManagerModel)GetFactory()).IsisDepassementBulletinsDetailModel);
		}
		#endregion
		#endregion
		
		#region Rediffusion des associations « one to many » et « many to many »
		
		#endregion
		
		#region ReleaseMemory
		
		public override void ReleaseMemory()
		{
			base.ReleaseMemory();
		}
		#endregion
		
#region User Code Object specific section

		private IsisCielManagerModel Model
		{
			get
			{
				return (IsisCielManagerModel)GetFactory();
			}
		}
		
		/// <summary>
		/// ConstructorUserCode
		/// </summary>
		private void ConstructorUserCode()
		{
		}
		
		/// <summary>
		/// Shifts a year and month by decalage months, starting from the first day of that month,
		/// and returns the result through the two ref parameters. For example, month 1 of year N
		/// shifted by -1 gives month 12 of year N-1.
		/// </summary>
		private void DecalePeriode(int annee,int mois,ref int anneeCalculee,ref int moisCalcule,int decalage)
		{
			UbiDate uneDate = new UbiDate(annee, mois, 1);
			uneDate = uneDate.AddMonths(decalage);
			moisCalcule = uneDate.Month;
			anneeCalculee = uneDate.Year;
		}
		
		/// <summary>
		/// Sets the billed period (AnneeDeFacturation and MoisDeFacturation) from the record's own
		/// Annee and Mois shifted by decalage. Callers pass -1 or less, so the billed period falls
		/// before the computed month.
		/// </summary>
		private void AffectePeriodeDeFacturation(IIsisFacturation facturation,int decalage)
		{
			int anneeFacturee = 0; int moisFacture = 0;
			DecalePeriode(facturation.Annee, facturation.Mois, ref anneeFacturee, ref moisFacture, decalage);
			facturation.AnneeDeFacturation = anneeFacturee;
			facturation.MoisDeFacturation = moisFacture;
		}
		
		/// <summary>
		/// Finds the first facturation the script matches for this year, month and case. It counts
		/// as validated only if a matching record also exists for the following month with the same
		/// case; otherwise it returns null, and the caller recomputes the month.
		/// </summary>
		private IIsisFacturation RechercheFacturationValidee(IIsisProduit produit, int annee, int mois, CasFacturationEnum casFacturation)
		{
			IIsisFacturation isisFacturation = produit.IsisFacturations.FirstElementSuchThat(CstIsisFacturation.ScriptEgalAnneeMoisPrincipaleCasFacturation(annee, mois, casFacturation));
			if (isisFacturation != null)
			{
				int anneeFacturee = 0, moisFacture = 0;
				DecalePeriode(annee, mois, ref anneeFacturee, ref moisFacture, 1);
				IIsisFacturation facturationMoisSuivant = produit.IsisFacturations.FirstElementSuchThat(CstIsisFacturation.ScriptEgalAnneeMoisPrincipaleCasFacturation(anneeFacturee, moisFacture, casFacturation));
				if (facturationMoisSuivant == null)
					isisFacturation = null;
			}
			return isisFacturation;
		}
		
		/// <summary>
		/// The counter is pre-incremented, so with noOrdre starting at 0 the first record gets
		/// NoOrdre 1. Because the same ref counter is shared across one billing run, each record
		/// gets a distinct order number within the secondary key. Client data comes from
		/// produit.ClientCiel, so that link must be set.
		/// </summary>
		private IIsisFacturation NouvelleFacturation(IIsisProduit produit, int annee, int mois, CasFacturationEnum casFacturation, ref int noOrdre)
		{
			IIsisFacturation nouvelleFacturation = CreateIsisFacturation();
			nouvelleFacturation.Annee = annee;
			nouvelleFacturation.Mois = mois;
			nouvelleFacturation.NoOrdre = ++noOrdre;
			nouvelleFacturation.CasFacturation = casFacturation;
			nouvelleFacturation.CodeClient = produit.ClientCiel.CodeClient;
			nouvelleFacturation.CodeProduit = produit.CodeProduit;
			nouvelleFacturation.DateDemande = new UbiDate(System.DateTime.Now);
			nouvelleFacturation.IDClient = produit.ClientCiel.IDClient;
			nouvelleFacturation.IdIsisProduit = produit.InstanceId;
			nouvelleFacturation.IDProduit = produit.IDProduit;
			return nouvelleFacturation;
		}
		
		/// <summary>
		/// Deletes the existing record for the same year, month and case, together with the records
		/// linked to it, before creating a fresh one. Recomputing a month therefore replaces its
		/// records instead of adding duplicates. Callers run this inside their own transaction.
		/// </summary>
		private IIsisFacturation ReinitialiseFacturation(IIsisProduit produit, int annee, int mois, CasFacturationEnum casFacturation, ref int noOrdre)
		{
			IIsisFacturation facturation = produit.IsisFacturations.FirstElementSuchThat(CstIsisFacturation.ScriptEgalAnneeMoisPrincipaleCasFacturation(annee, mois, casFacturation));
			if (facturation != null)
			{
				foreach (IIsisFacturation lie in facturation.IsisFacturationsLiees)
				{
					lie.Delete();
				}
				facturation.Delete();
			}
			return NouvelleFacturation(produit, annee, mois, casFacturation, ref noOrdre);
		}
		
		/// <summary>
		/// Box overflow billing. It does nothing if the alert was already sent or if fewer valid
		/// payslips exist than the box size. Otherwise it sets the sent flag, records nbElements[0]
		/// as the principal quantity, and stores one detail row for each earlier month with a
		/// count. When the box is exceeded, it also adds a regularisation.
		/// </summary>
		private UbiList<IIsisFacturation> FacturationDepassementBoite(int[] nbElements, IIsisProduit produit, int annee, int mois, CasFacturationEnum casFacturation, int nbBulletinsValides, UbiDate dateReference)
		{
			UbiList<IIsisFacturation> facturationsCalculees = PaieOrchestraUbiList.IsisCiel.IsisFacturationCollection();
			int nbBulletinsBoite = AlteTra.Model.Parametres.ValeursDefaut.Instance.Orchestra.NbBulletinsBoite;
			// On n'envoie pas 2 fois de suite la même alerte pour la boîte
			if (produit.NombreDeBulletinsEnvoye)
				return facturationsCalculees;
			// on n'envoie pas d'alerte si le nombre de bulletins en cours est inférieur au nombre de bulletins de la boîte
			if (nbBulletinsValides < nbBulletinsBoite)
				return facturationsCalculees;
			// Premier ordre de facturation
			int noOrdre = 0;
			// The sent flag, the deletions and all new records are committed together; if an
			// exception leaves the scope before Commit, none of them is kept.
			using (UbiTransactionScope transaction = new UbiTransactionScope(MainManager))
			{
				produit.NombreDeBulletinsEnvoye = true;
				IIsisFacturation facturationPrincipale = ReinitialiseFacturation(produit, annee, mois, casFacturation, ref noOrdre);
				facturationsCalculees.Add(facturationPrincipale);
				facturationPrincipale.Action = ActionEnum.Abonnement;
				facturationPrincipale.Quantite = nbElements[0];
				// Indexes 1 to 11 hold the counts for the months before dateReference. Index 3,
				// for example, becomes a detail row dated three months before the reference month.
				// Zero counts get no row, and RechercheElementsFacturationPrecedente later reads
				// these rows back into the same positions.
				for (int index = 1; index < 12; index++)
				{
					if (nbElements[index] > 0)
					{
						IIsisDepassementBulletinsDetail detail = CreateIsisDepassementBulletinsDetail();
						detail.IdIsisFacturation = facturationPrincipale.InstanceId;
						UbiDate uneDate = dateReference.AddMonths(-index);
						detail.Annee = uneDate.Year;
						detail.Mois = uneDate.Month;
						detail.Quantite = nbElements[index];
					}
				}
				// Nouvel ordre de facturation pour le nb de bulletins dépassés
				if (nbBulletinsValides > nbBulletinsBoite)
				{
					// Example: with a box size of 10 and 13 valid payslips, the regularisation
					// gets quantity 3 and the plural comment. It is linked to the principal
					// record, and its billed period is the previous month.
					IIsisFacturation factureRegul = NouvelleFacturation(produit, annee, mois, casFacturation, ref noOrdre);
					factureRegul.IdFacturationPrincipale = facturationPrincipale.InstanceId;
					facturationsCalculees.Add(factureRegul);
					factureRegul.Action = ActionEnum.EpRegul;
					factureRegul.Quantite = nbBulletinsValides - nbBulletinsBoite;
					AffectePeriodeDeFacturation(factureRegul, -1);
					if (factureRegul.Quantite == 1)
					{
						factureRegul.Commentaire = string.Format("Régularisation\u00A0: {0} bulletin consommé en plus des {1} de la boîte.", factureRegul.Quantite, nbBulletinsBoite);
					}
					else
					{
						factureRegul.Commentaire = string.Format("Régularisation\u00A0: {0} bulletins consommés en plus des {1} de la boîte.", factureRegul.Quantite, nbBulletinsBoite);
					}
				}
				transaction.Commit();
			}
			return facturationsCalculees;
		}
		
		/// <summary>
		/// Returns the previous month's counts aligned on the current month's offsets, or null when
		/// no earlier record exists. For a monthly record, the previous month's Quantite sits at
		/// index 1 and its QuantiteM1 at index 2, so QuantiteM11 falls outside the array. Index 0
		/// is always 0.
		/// </summary>
		private int[] RechercheElementsFacturationPrecedente(IIsisProduit produit, int annee, int mois)
		{
			int anneeM1 = 0, moisM1 = 0;
			DecalePeriode(annee, mois, ref anneeM1, ref moisM1, -1);
			IIsisFacturation facturation = produit.IsisFacturations.FirstElementSuchThat(CstIsisFacturation.ScriptEgalAnneeMoisPrincipaleCasFacturation(anneeM1, moisM1, CasFacturationEnum.AbonnementMensuel));
			if (facturation != null)
			{
				return new int[] { 0, facturation.Quantite, facturation.QuantiteM1, facturation.QuantiteM2, facturation.QuantiteM3, facturation.QuantiteM4, facturation.QuantiteM5, facturation.QuantiteM6, facturation.QuantiteM7, facturation.QuantiteM8, facturation.QuantiteM9, facturation.QuantiteM10 };
			}
			// Falls back to a box overflow record from the previous month and rebuilds the counts
			// from its detail rows.
			facturation = produit.IsisFacturations.FirstElementSuchThat(CstIsisFacturation.ScriptEgalAnneeMoisPrincipaleCasFacturation(anneeM1, moisM1, CasFacturationEnum.DepassementBoite));
			if (facturation != null)
			{
				int[] resultat = new int[12];
				// Offsets are measured from the first day of the current month (annee, mois),
				// despite the variable name. A detail row for the month three before it lands at
				// index 3, and rows outside 0 to 11 are ignored.
				UbiDate dateM1 = new UbiDate(annee, mois, 1);
				foreach (IIsisDepassementBulletinsDetail detail in facturation.IsisDepassementBulletinsDetails)
				{
					UbiDate uneDate = new UbiDate(detail.Annee, detail.Mois, 1);
					int decalage = (dateM1.MonthOffset - uneDate.MonthOffset);
					if (decalage >= 0 && decalage <= 11)
						resultat[decalage] = detail.Quantite;
				}
				return resultat;
			}
			return null;
		}
		
		/// <summary>
		/// Creates a monthly regularisation with its billed period shifted by decalage, plus a
		/// comment that gives the difference and the month label. Positive quantities are payslips
		/// consumed beyond the subscription, and negative ones are payslips not consumed. The
		/// absolute value is shown, so -1 takes the singular form. Both callers pass this only
		/// non-zero differences.
		/// </summary>
		private IIsisFacturation CreeRegularisationAbonnementMensuel(IIsisProduit produit, int annee, int mois, ref int noOrdre, int quantite, int decalage)
		{
			IIsisFacturation facturationRegularisee = NouvelleFacturation(produit, annee, mois, CasFacturationEnum.AbonnementMensuel, ref noOrdre);
			facturationRegularisee.Action = ActionEnum.EpRegul;
			facturationRegularisee.Quantite = quantite;
			AffectePeriodeDeFacturation(facturationRegularisee, decalage);
			string periodeFacturation = AlteTra.Model.Main.PaieOutils.LibelleMoisAnnee(new System.DateTime(facturationRegularisee.AnneeDeFacturation, facturationRegularisee.MoisDeFacturation, 1));
			if (facturationRegularisee.Quantite > 0)
				if (facturationRegularisee.Quantite == 1)
					facturationRegularisee.Commentaire = string.Format("Régularisation\u00A0: {0} bulletin consommé en plus de l'abonnement, en {1}", facturationRegularisee.Quantite, periodeFacturation);
				else
					facturationRegularisee.Commentaire = string.Format("Régularisation\u00A0: {0} bulletins consommés en plus de l'abonnement, en {1}", facturationRegularisee.Quantite, periodeFacturation);
			else if (facturationRegularisee.Quantite == -1)
				facturationRegularisee.Commentaire = string.Format("Régularisation\u00A0: {0} bulletin non consommé sur l'abonnement, en {1}", -facturationRegularisee.Quantite, periodeFacturation);
			else
				facturationRegularisee.Commentaire = string.Format("Régularisation\u00A0: {0} bulletins non consommés sur l'abonnement, en {1}", -facturationRegularisee.Quantite, periodeFacturation);
			return facturationRegularisee;
		}
		
		/// <summary>
		/// Monthly subscription billing. It does nothing when the current count is zero. Otherwise
		/// it rebuilds the principal record with the counts for the current month and the 11 before
		/// it. Unless the client is eBat, it adds regularisations against the product's planned
		/// quantity and against the counts the previous month recorded.
		/// </summary>
		private UbiList<IIsisFacturation> FacturationAbonnementMensuel(int[] nbElements, IIsisProduit produit, int annee, int mois, CasFacturationEnum casFacturation, bool isClientEbat)
		{
			UbiList<IIsisFacturation> facturationsCalculees = PaieOrchestraUbiList.IsisCiel.IsisFacturationCollection();
			// On envoie une facture seulement s'il y a au moins un bulletin à facturer
			if (nbElements[0] == 0)
				return facturationsCalculees;
			int noOrdre = 0;
			using (UbiTransactionScope transaction = new UbiTransactionScope(MainManager))
			{
				IIsisFacturation facturationPrincipale = ReinitialiseFacturation(produit, annee, mois, casFacturation, ref noOrdre);
				facturationsCalculees.Add(facturationPrincipale);
				facturationPrincipale.Action = ActionEnum.Facturation;
				facturationPrincipale.Quantite = nbElements[0];
				facturationPrincipale.QuantiteM1 = nbElements[1];
				facturationPrincipale.QuantiteM2 = nbElements[2];
				facturationPrincipale.QuantiteM3 = nbElements[3];
				facturationPrincipale.QuantiteM4 = nbElements[4];
				facturationPrincipale.QuantiteM5 = nbElements[5];
				facturationPrincipale.QuantiteM6 = nbElements[6];
				facturationPrincipale.QuantiteM7 = nbElements[7];
				facturationPrincipale.QuantiteM8 = nbElements[8];
				facturationPrincipale.QuantiteM9 = nbElements[9];
				facturationPrincipale.QuantiteM10 = nbElements[10];
				facturationPrincipale.QuantiteM11 = nbElements[11];
				// Si le client est un client eBat la facturation n'est pas modifiée
				if (!isClientEbat)
				{
					// Comparaison avec le nombre de bulletins prévu dans le produit pour facturer la différence si besoin
					if (facturationPrincipale.Quantite != produit.Quantite)
					{
						// Example: the product plans 5 payslips and 7 are counted, so a
						// regularisation of +2 is billed for the previous month.
						IIsisFacturation factureRegul = CreeRegularisationAbonnementMensuel(produit, annee, mois, ref noOrdre, facturationPrincipale.Quantite - produit.Quantite, -1);
						factureRegul.IdFacturationPrincipale = facturationPrincipale.InstanceId;
						facturationsCalculees.Add(factureRegul);
					}
					// recherche dans les valeurs du mois précédent
					int[] detailsM1 = RechercheElementsFacturationPrecedente(produit, annee, mois);
					if (detailsM1 != null)
					{
						// A count that changed for an earlier month after it was billed is
						// regularised for that month. If index 2 was 3 last month and is 4 now, +1
						// is billed with decalage -3, which is three months before the computed
						// month.
						for (int index = 1; index < 12; index++)
						{
							if (nbElements[index] != detailsM1[index])
							{
								IIsisFacturation factureRegul = CreeRegularisationAbonnementMensuel(produit, annee, mois, ref noOrdre, nbElements[index] - detailsM1[index], -(index + 1));
								factureRegul.IdFacturationPrincipale = facturationPrincipale.InstanceId;
								facturationsCalculees.Add(factureRegul);
							}
						}
					}
				}
				transaction.Commit();
			}
			return facturationsCalculees;
		}
		
		/// <summary>
		/// Annual subscription update near the contract end. It does nothing when the count has
		/// already reached the product quantity, or when the contract end is more than nbjoursAvant
		/// days away (for example, with 30 days, an end date 31 days out is skipped).
		/// </summary>
		private UbiList<IIsisFacturation> FacturationMiseAJourAbonnementAnnuel(int[] nbElements, IIsisProduit produit, int annee, int mois, CasFacturationEnum casFacturation)
		{
			UbiList<IIsisFacturation> facturationsCalculees = PaieOrchestraUbiList.IsisCiel.IsisFacturationCollection();
			// le nombre de jours avant échéance est paramétrable
			double nbjoursAvant = AlteTra.Model.Parametres.ValeursDefaut.Instance.Orchestra.NbJoursAvantEcheanceAnnuelle;
			// On facture en fin de période seulement si le client a dépassé le nombre de bulletins facturés d'avance
			// on n'envoie pas d'alerte si la date de fin de contrat est déjà passé ou est au délà de nbjoursAvant
			if (nbElements[0] >= produit.Quantite || System.DateTime.Now.AddDays(nbjoursAvant) <= produit.DateFinContrat.ToDateTime())
				return facturationsCalculees;
			int noOrdre = 0;
			using (UbiTransactionScope transaction = new UbiTransactionScope(MainManager))
			{
				// A record is created only when at least one element is counted. The sent flag
				// below is set either way, and because boiteAbonnementAnnuel requires that flag to
				// be false, later daily runs no longer pick this case for the product.
				if (nbElements[0] > 0)
				{
					IIsisFacturation facturationModifEnFinPeriode = ReinitialiseFacturation(produit, annee, mois, casFacturation, ref noOrdre);
					facturationsCalculees.Add(facturationModifEnFinPeriode);
					facturationModifEnFinPeriode.Action = ActionEnum.EpMaj;
					facturationModifEnFinPeriode.Quantite = nbElements[0];
					AffectePeriodeDeFacturation(facturationModifEnFinPeriode, -1);
				}
				// on n'envoie pas deux fois la même information
				produit.NombreDeSalariesEnvoye = true;
				transaction.Commit();
			}
			return facturationsCalculees;
		}
		
		/// <summary>
		/// Bills only the employees above the product quantity: with a quantity of 10 and a count
		/// of 12, the record carries +2 for the previous month. NePasFacturer copies the product's
		/// NombreDeSalariesEnvoye flag, so the record is still written but flagged when that
		/// information was already sent.
		/// </summary>
		private UbiList<IIsisFacturation> FacturationAugmentationSalaries(int[] nbElements, IIsisProduit produit, int annee, int mois, CasFacturationEnum casFacturation)
		{
			UbiList<IIsisFacturation> facturationsCalculees = PaieOrchestraUbiList.IsisCiel.IsisFacturationCollection();
			if (nbElements[0] <= produit.Quantite)
				return facturationsCalculees;
			int noOrdre = 0;
			using (UbiTransactionScope transaction = new UbiTransactionScope(MainManager))
			{
				IIsisFacturation facturationAugmentSalaries = ReinitialiseFacturation(produit, annee, mois, casFacturation, ref noOrdre);
				facturationsCalculees.Add(facturationAugmentSalaries);
				facturationAugmentSalaries.Action = ActionEnum.SalarieSup;
				facturationAugmentSalaries.Quantite = nbElements[0] - produit.Quantite;
				facturationAugmentSalaries.NePasFacturer = produit.NombreDeSalariesEnvoye;
				AffectePeriodeDeFacturation(facturationAugmentSalaries, -1);
				// The period is written as month/year without zero padding; a quantity of exactly
				// 1 takes the singular comment.
				string periode = string.Format("{0}/{1}", facturationAugmentSalaries.MoisDeFacturation, facturationAugmentSalaries.AnneeDeFacturation);
				if (facturationAugmentSalaries.Quantite == 1)
					facturationAugmentSalaries.Commentaire = string.Format("Rég:+{0} salarié en {1}", facturationAugmentSalaries.Quantite, periode);
				else
					facturationAugmentSalaries.Commentaire = string.Format("Rég:+{0} salariés en {1}", facturationAugmentSalaries.Quantite, periode);
				transaction.Commit();
			}
			return facturationsCalculees;
		}
		
		/// <summary>
		/// Octave billing. It resolves the ids to products, skipping unknown ids, then rebuilds one
		/// principal record for each product that has a base société, all in one transaction. A
		/// re-subscription uses the current month and the monthly case; a final invoice uses the
		/// contract end month and the annual update case.
		/// </summary>
		private UbiList<IIsisFacturation> GetFacturationForOctave(long[] idProduits, bool reAbonnement)
		{
			UbiList<IIsisFacturation> facturationsCalculees = PaieOrchestraUbiList.IsisCiel.IsisFacturationCollection();
			UbiList<IIsisProduit> produits = PaieOrchestraUbiList.IsisCiel.IsisProduitCollection();
			try
			{
				UbiDate premierJourMoisIncomplet, dernierJourMoisIncomplet;
				foreach (long idProduit in idProduits)
				{
					IIsisProduit produit = MainManager.IsisCielManager.GetIsisProduitBySK(idProduit);
					if (produit != null)
						produits.Add(produit);
				}
				using (UbiTransactionScope transaction = new UbiTransactionScope(MainManager))
				{
					foreach (IIsisProduit produit in produits)
					{
						// The counter is reset for each product, so every product's record gets
						// NoOrdre 1.
						int noOrdre = 0;
						IBaseSociete academieSociete = null;
						if (produit.ClientPaie != null && produit.ClientPaie.BasesSocietes.Count > 0)
						{
							academieSociete = produit.ClientPaie.BasesSocietes[0];
						}
						if (academieSociete != null)
						{
							IIsisFacturation facturationReinitialisee;
							if (reAbonnement)
							{
								premierJourMoisIncomplet = null;
								dernierJourMoisIncomplet = new UbiDate(System.DateTime.Now);
								facturationReinitialisee = ReinitialiseFacturation(produit, dernierJourMoisIncomplet.Year, dernierJourMoisIncomplet.Month, CasFacturationEnum.AbonnementMensuel, ref noOrdre);
							}
							else
							{
								premierJourMoisIncomplet = produit.DateDebutContrat;
								dernierJourMoisIncomplet = produit.DateFinContrat;
								facturationReinitialisee = ReinitialiseFacturation(produit, dernierJourMoisIncomplet.Year, dernierJourMoisIncomplet.Month, CasFacturationEnum.MiseAJourAbonnementAnnuel, ref noOrdre);
							}

							int nbSocietes = 0;
							// A non-zero value stored on the product is reused: the employee count
							// for a re-subscription, or the payslip count for a final invoice.
							// Only when it is zero is the value computed from the payroll base and
							// stored back on the product, so later calls reuse it.
							if ((produit.NombreSalariePresent != 0 && reAbonnement) || (produit.NombreBulletins != 0 && !reAbonnement))
							{
								nbSocietes = reAbonnement ? produit.NombreSalariePresent : produit.NombreBulletins;
							}
							else
							{
								IPaieMainManager paieMainManager = academieSociete.MainManager.GetPaieMainManager(academieSociete.InstanceId);
								if (reAbonnement)
								{
									// For a re-subscription, the count covers the full month
									// before the payroll month start, from its first day to its
									// last; a final invoice counts the whole contract period.
									premierJourMoisIncomplet = AlteTra.Model.Main.PaieOutils.DebutMoisPaie(paieMainManager).AddMonths(-1);
									dernierJourMoisIncomplet = premierJourMoisIncomplet.EndOfMonth;
								}
								nbSocietes = PrivateNbBulletinsOrNbSalariesForOctave(paieMainManager, premierJourMoisIncomplet, dernierJourMoisIncomplet, reAbonnement);
								if (reAbonnement)
									produit.NombreSalariePresent = nbSocietes;
								else
									produit.NombreBulletins = nbSocietes;
							}

							facturationReinitialisee.Quantite = nbSocietes;
							facturationReinitialisee.Commentaire = reAbonnement ? "Réabonnement" : "Facture liquidative";
							facturationReinitialisee.Action = ActionEnum.Facturation;
							facturationsCalculees.Add(facturationReinitialisee);
						}

					}
					transaction.Commit();
				}
			}
			catch (Exception)
			{
				throw;
			}
			// Logging runs after the commit, and each record's base code falls back to NULL when
			// the client has no base société.
			foreach (IIsisFacturation facturation in facturationsCalculees)
			{
				string infos = string.Format("Base = {0};CodeClient = {1};IDProduit = {2};Facturation = {3};Action = {4};Quantité = {5}", facturation.IsisProduit.ClientPaie != null && facturation.IsisProduit.ClientPaie.BasesSocietes != null && facturation.IsisProduit.ClientPaie.BasesSocietes.Count > 0 ? facturation.IsisProduit.ClientPaie.BasesSocietes[0].Code : "NULL", facturation.CodeClient, facturation.IDProduit, facturation.Commentaire, facturation.Action, facturation.Quantite);
				PaieLogFacturation.Add(infos);
			}
			return facturationsCalculees;
		}
		
		/// <summary>
		/// Counts valid payslips whose work period falls within the dates and that end on or after
		/// the company's first real payroll, when that date is set. A company with no société
		/// record gives 0.
		/// </summary>
		private int PrivateNbBulletinsOrNbSalariesForOctave(IPaieMainManager mainManager, UbiDate DateDebut, UbiDate DateFin, bool reAbonnement)
		{
			ISociete societe = mainManager.DossierManager.Societe;
			if (societe == null)
				return 0;

			int NbBulletins = 0;
			foreach (ISalariePoste poste in mainManager.SalariesManager.GetAllSalariePostes())
			{
				UbiList<IBulletin> bulletins = CstBulletin.ScriptDansPeriodeTravail(poste.Bulletins, DateDebut, DateFin);
				foreach (IBulletin bulletin in bulletins)
				{
					if (bulletin.EstBulletin() && bulletin.StatutInterne == StatutBulletinEnum.Valide)
					{
						if (societe.DatePremierePaieReelle == null || bulletin.DateFin >= societe.DatePremierePaieReelle)
						{
							NbBulletins++;
							// For a re-subscription, the loop stops at the first counted payslip
							// of each post, so the result is the number of posts with at least one
							// such payslip, not the number of payslips.
							if (reAbonnement)
							{
								break;
							}
						}
					}
				}
			}
			return NbBulletins;
		}

		/// <summary>
		/// Isis billing entry point. The period is processed only when both annee and mois are
		/// non-zero or when the call is a daily one; otherwise the list stays empty. Products are
		/// taken from idProduit first, then from idClient, and otherwise all products are used.
		/// </summary>
		private UbiList<IIsisFacturation> GetFacturationForIsisImplementation(long idClient, long idProduit, int annee, int mois, bool appelQuotidien)
		{
			bool logFacturation = SctConfiguration.GetBooleanValue("AlteTra.LogFacturationEbat", false);
			if (logFacturation)
				PaieLogFacturation.Add(string.Format("Appel facturation : idClient {0}, idProduit {1}, annee {2}, mois {3}, appelQuotidien {4}", idClient, idProduit, annee, mois, appelQuotidien));
			// résultat calculé
			UbiList<IIsisFacturation> facturationsCalculees = PaieOrchestraUbiList.IsisCiel.IsisFacturationCollection();
			// produits à traiter : tous ou 1 client ou 1 produit
			UbiList<IIsisProduit> produits = PaieOrchestraUbiList.IsisCiel.IsisProduitCollection();
			// On exécute le module en fonction du paramétrage de la période
			if ((annee != 0 && mois != 0) | appelQuotidien)
			{
				// Chargement des produits
				if (idProduit != 0)
				{
					IIsisProduit unProduit = GetIsisProduitBySK(idProduit);
					if (unProduit != null)
						produits.Add(unProduit);
				}
				else if (idClient != 0)
				{
					IIsisClientCiel client = GetIsisClientCielBySK(idClient);
					if (client != null && client.Produits != null && client.Produits.Count > 0)
						produits.AddIfNewFromCollection(client.Produits);
				}
				else
					produits = GetAllIsisProduits();
				// calcul du nb de bulletins dépassés
				double nbjoursAvant = AlteTra.Model.Parametres.ValeursDefaut.Instance.Orchestra.NbJoursAvantEcheanceAnnuelle;
				int nbBulletinsDepasses = AlteTra.Model.Parametres.ValeursDefaut.Instance.Orchestra.NbBulletinsBoite;
				int jourDemandeFacturationEbat;
				// With the simulation setting on, the billing day is today, so the eBat day check
				// below always passes.
				if (SctConfiguration.GetBooleanValue("Paie.SimulationTestFacturationEbat", false))
				{
					jourDemandeFacturationEbat = System.DateTime.Now.Day;
				}
				else
				{
					jourDemandeFacturationEbat = AlteTra.Model.Parametres.ValeursDefaut.Instance.Orchestra.JourFacturationEbat;
				}
				foreach (IIsisProduit produit in produits)
				{
					// Produit spécifique
					if (produit.SpecifiqueBellalin)
					{
						// rien
					}
					else
					{
						bool isClientEbat = produit.TypeClient == TypeClientEnum.ClientEbat;
						// eBat products are billed only on daily calls made on the configured
						// billing day; every other call skips them.
						if (isClientEbat)
						{
							if (System.DateTime.Now.Day != jourDemandeFacturationEbat || !appelQuotidien)
							{
								continue;
							}
						}
						IBaseSociete academieSociete = null;
						if (produit.ClientPaie != null && produit.ClientPaie.BasesSocietes.Count > 0)
						{
							academieSociete = produit.ClientPaie.BasesSocietes[0];
						}
						if (academieSociete != null)
						{
							// boîte avec un abonnement annuel
							bool boiteAbonnementAnnuel = appelQuotidien && (produit.TypeAbonnement == TypeAbonnementEnum.Annuel || produit.BoiteAnnuelle);// DM 37031 / possibilité de changer de type pendant l'abonnement annuel
							boiteAbonnementAnnuel = boiteAbonnementAnnuel && !produit.NombreDeSalariesEnvoye && !isClientEbat;
							// boîte avec un abonnement par bulletins
							bool boiteAbonnementBulletins = appelQuotidien && produit.BoiteParBulletins && !isClientEbat;
							// On n'envoie pas 2 fois de suite la même alerte pour la boîte
							if (boiteAbonnementBulletins && produit.NombreDeBulletinsEnvoye)
							{
								continue;
							}
							// on ne modifie pas le type d'abonnement le mois de la reprise
							if (appelQuotidien && produit.TypeAbonnement == TypeAbonnementEnum.Mensuel && !isClientEbat)
							{
								continue;
							}
							// On sort si aucun traitement à lancer 
							if (!boiteAbonnementAnnuel && !boiteAbonnementBulletins
								&& appelQuotidien && !isClientEbat)
								continue;
							CasFacturationEnum? casFacturation = null;
							if (isClientEbat)
							{
								casFacturation = CasFacturationEnum.AbonnementMensuel;
							}
							else
							{
								switch (produit.TypeAbonnement)
								{
									// When both box flags are set, the annual case wins because it
									// is assigned last. A box product with neither flag keeps a
									// null case and is not billed.
									case TypeAbonnementEnum.Boite:
										// Cas boîte via bulletins ouverte
										if (boiteAbonnementBulletins)
											casFacturation = CasFacturationEnum.DepassementBoite;
										// cas premier mois incomplet boîte via bulletins
										if (boiteAbonnementAnnuel)
											casFacturation = CasFacturationEnum.MiseAJourAbonnementAnnuel;
										break;
									case TypeAbonnementEnum.Mensuel:
										casFacturation = CasFacturationEnum.AbonnementMensuel;
										break;
									case TypeAbonnementEnum.Annuel:
										if (boiteAbonnementAnnuel)
											casFacturation = CasFacturationEnum.MiseAJourAbonnementAnnuel;
										else
											casFacturation = CasFacturationEnum.AugmentationSalaries;
										break;
								}
							}
							if (casFacturation != null)
							{
								// appel quotidien : si une facturation existe déjà on copie le résultat
								IIsisFacturation facturationExistante = RechercheFacturationValidee(produit, annee, mois, (CasFacturationEnum)casFacturation);
								// A validated record is returned together with its linked records,
								// and nothing is recomputed.
								if (facturationExistante != null)
								{
									facturationsCalculees.Add(facturationExistante);
									facturationsCalculees.AddIfNewFromCollection(facturationExistante.IsisFacturationsLiees);
								}
								else
								{
									UbiDate referencePremierJourMoisIncomplet = null;
									int[] nbElements = null;
									// Every case except box overflow reads the counts for the
									// requested period; box overflow passes -1 for both year and
									// month. The ref argument receives the reference date that
									// FacturationDepassementBoite uses to date its detail rows.
									if ((CasFacturationEnum)casFacturation != CasFacturationEnum.DepassementBoite)
									{
										nbElements = academieSociete.GetInfosFacturationForIsis(annee, mois, ref referencePremierJourMoisIncomplet);
									}
									else
									{
										nbElements = academieSociete.GetInfosFacturationForIsis(-1, -1, ref referencePremierJourMoisIncomplet);
									}
									if (logFacturation && isClientEbat && nbElements != null && nbElements.Length != 0)
									{
										PaieLogFacturation.Add(string.Format("eBTP : Base = {0};nb salariés = {1}", academieSociete.Code, nbElements[0]));
									}
									// On calcule la facturation à envoyer selon le contexte
									if (casFacturation != null)
									{
										switch ((CasFacturationEnum)casFacturation)
										{
											case CasFacturationEnum.DepassementBoite:
												// Box overflow compares against all valid payslips
												// since the first payroll, not against the count for
												// the month.
												int nbBulletinsValides = academieSociete.Helper.GetNombreBulletinsValidesDepuisPremierePaie();
												facturationsCalculees.AddIfNewFromCollection(FacturationDepassementBoite(nbElements, produit, annee, mois, (CasFacturationEnum)casFacturation, nbBulletinsValides, referencePremierJourMoisIncomplet));
												break;
											case CasFacturationEnum.AbonnementMensuel:
												facturationsCalculees.AddIfNewFromCollection(FacturationAbonnementMensuel(nbElements, produit, annee, mois, (CasFacturationEnum)casFacturation, isClientEbat));
												break;
											case CasFacturationEnum.MiseAJourAbonnementAnnuel:
												// on ne facture pas les augmentations de salariés dans ce cas (mois de début de contrat non complet)
												facturationsCalculees.AddIfNewFromCollection(FacturationMiseAJourAbonnementAnnuel(nbElements, produit, annee, mois, (CasFacturationEnum)casFacturation));
												break;
											case CasFacturationEnum.AugmentationSalaries:
												facturationsCalculees.AddIfNewFromCollection(FacturationAugmentationSalaries(nbElements, produit, annee, mois, (CasFacturationEnum)casFacturation));
												break;
										}
									}
									// The base's payroll cache is cleared after each recomputed
									// product, whichever case ran.
									academieSociete.InvalidatePaieCache("Fin facturation");
								}
							}
						}
					}
				}
			}
			// Every returned record is logged, including reused ones; the base code is read from
			// the first base société of the record's product client.
			foreach (IIsisFacturation facturation in facturationsCalculees)
			{
				string infos = string.Format("Base = {0};CodeClient = {1};IDProduit = {2};Facturation = {3};Action = {4};Quantité = {5}", facturation.IsisProduit.ClientPaie.BasesSocietes[0].Code, facturation.CodeClient, facturation.IDProduit, facturation.CasFacturation, facturation.Action, facturation.Quantite);
				PaieLogFacturation.Add(infos);
			}
			return facturationsCalculees;
		}
		
		private UbiList<IIsisFacturation> GetFacturationLiquidativeForOctaveImplementation(long[] idProduits)
		{
			return GetFacturationForOctave(idProduits, false);
		}
		
		private UbiList<IIsisFacturation> GetFacturationReabonnementForOctaveImplementation(long[] idProduits)
		{
			return GetFacturationForOctave(idProduits, true);
		}
#endregion
	}
}
