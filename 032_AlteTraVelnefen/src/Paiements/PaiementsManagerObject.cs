using System;
using System.IO;
using System.Security.Permissions;
using System.Collections.Generic;



using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Collections;

using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Model.Paiements;
using AlteTra.Model.Bulletins;

using AlteTra.Model.Dossier;
using AlteTra.Model.Salaries;
using AlteTra.Model.Declarations;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Outils;
using Periode = AlteTra.Model.Declarations.DeclarationsHelper.Periode;

namespace AlteTra.Velnefen.Paiements
{
	[Serializable()]
	public sealed class PaiementsManagerObject : PaieManagerObject, IPaiementsManager
	{
		private ParametragePaiementsObject _parametragePaiements;

		private PaiementsManagerObject(PaiementsManagerModel model,UbiMainManager mainManager)
			: base(model,mainManager)
		{
			CommonInitializations(mainManager);
		}

		private void CommonInitializations(UbiMainManager mainManager)
		{
			ConstructorUserCode();
		}

#region Methodes d'operation
/// <summary>
/// Methode d'operation
/// 
/// </summary>
		public IPaiement GenerePaiement(UbiDate dateDebutPeriode, UbiDate dateFinPeriode, List<Guid> etablissements, Guid? domiciliationUnique, bool cfonb, ref UbiErrorContainer errors)
		{
			// Runs the work here in the object layer. In any other layer the call goes through the
			// relay, and errors is filled by ref.
			if ((Layer == (UbiBaseObject.LayerEnum.Object)))
			{
				return GenerePaiementImplementation(dateDebutPeriode, dateFinPeriode, etablissements, domiciliationUnique, cfonb, ref errors);
			} else {
				return ProxyContext.Relay.GetSubRelay<PaieRelay>().PaiementsManagerGenerePaiement(dateDebutPeriode, dateFinPeriode, etablissements, domiciliationUnique, cfonb, ref errors);
			}
		}

/// <summary>
/// Methode d'operation
/// 
/// </summary>
		public void GenereCFONB(IPaiement paiement)
		{
			if ((Layer == (UbiBaseObject.LayerEnum.Object)))
			{
				GenereCFONBImplementation(paiement);
			} else {
				ProxyContext.Relay.GetSubRelay<PaieRelay>().PaiementsManagerGenereCFONB(paiement);
			}
		}

/// <summary>
/// Methode d'operation
/// 
/// </summary>
		public byte[] GenereCFONBEmetteur(IPaiementEmetteur paiementEmetteur)
		{
			if ((Layer == (UbiBaseObject.LayerEnum.Object)))
			{
				return GenereCFONBEmetteurImplementation(paiementEmetteur);
			} else {
				return ProxyContext.Relay.GetSubRelay<PaieRelay>().PaiementsManagerGenereCFONBEmetteur(paiementEmetteur);
			}
		}

/// <summary>
/// Methode d'operation
/// 
/// </summary>
		public void GenerePaiementPourChangementPeriode()
		{
			if ((Layer == (UbiBaseObject.LayerEnum.Object)))
			{
				GenerePaiementPourChangementPeriodeImplementation();
			} else {
				ProxyContext.Relay.GetSubRelay<PaieRelay>().PaiementsManagerGenerePaiementPourChangementPeriode();
			}
		}

/// <summary>
/// Methode d'operation
/// 
/// </summary>
		public void GenereSEPA(IPaiement paiement)
		{
			if ((Layer == (UbiBaseObject.LayerEnum.Object)))
			{
				GenereSEPAImplementation(paiement);
			} else {
				ProxyContext.Relay.GetSubRelay<PaieRelay>().PaiementsManagerGenereSEPA(paiement);
			}
		}

/// <summary>
/// Methode d'operation
/// 
/// </summary>
		public byte[] GenereSEPAEmetteur(IPaiementEmetteur paiementEmetteur)
		{
			if ((Layer == (UbiBaseObject.LayerEnum.Object)))
			{
				return GenereSEPAEmetteurImplementation(paiementEmetteur);
			} else {
				return ProxyContext.Relay.GetSubRelay<PaieRelay>().PaiementsManagerGenereSEPAEmetteur(paiementEmetteur);
			}
		}

#endregion
		

		#region Manipulation des instances de l'association composition dont
		/// <summary>
		/// Methode de SELECTION des instances.
		/// Une des multiples methodes de selection des associations composition.
		/// </summary>
		/// <param name="instanceId">Object requis pour la selection.</param>
		/// <returns></returns>
		public IPaiement GetPaiementByPK(Guid instanceId)
		{
			return (IPaiement)GetInstanceFromPK(Model.PaiementModel, instanceId);
		}

		/// <summary>
		/// Methode de SELECTION des instances.
		/// </summary>
		public UbiList<IPaiement> GetAllPaiements()
		{
			return (UbiList<IPaiement>)GetAllInstances(Model.ColPaiementProperty);
		}
		/// <summary>
		/// Methode de SELECTION des instances.
		/// </summary>
		public UbiList<IPaiement> GetAllPaiements(SbfQueryContext queryContext)
		{
			return (UbiList<IPaiement>)GetAllInstances(queryContext,Model.ColPaiementProperty);
		}
		/// <summary>
		/// Methode de SELECTION des instances par requete.
		/// </summary>
		/// <param name="suchThat">Clause where, sans le mot clé 'where'.</param><param name="distinctOn">SELECT DISTINCT, sans le mot clé 'select'</param><param name="sortedBy">Clause ORDER BY sans le mot clé 'order by'.</param>
		public UbiList<IPaiement> GetPaiements(string suchThat,string distinctOn,string sortedBy)
		{
			return (UbiList<IPaiement>)GetAllInstances(Model.ColPaiementProperty, suchThat, distinctOn, sortedBy);
		}
		/// <summary>
		/// Methode de SELECTION des instances par requete.
		/// </summary>
		/// <param name="suchThat">Clause where, sans le mot clé 'where'.</param><param name="distinctOn">SELECT DISTINCT, sans le mot clé 'select'</param><param name="sortedBy">Clause ORDER BY sans le mot clé 'order by'.</param>
		public UbiList<IPaiement> GetPaiements(SbfQueryContext queryContext,string suchThat,string distinctOn,string sortedBy)
		{
			return (UbiList<IPaiement>)GetAllInstances(queryContext, Model.ColPaiementProperty, suchThat, distinctOn, sortedBy);
		}
		/// <summary>
		/// Methode de DESTRUCTION des instances.
		
		/// </summary>
		public bool DeletePaiement(IPaiement paiement,UbiErrorContainer errorContainer)
		{
			UbiCore.Assert(paiement != null);
			
			return Delete(paiement, errorContainer);
		}
		
		/// <summary>
		/// Methode de RECUPERATION D'INSTANCE EN FONCTION D'UNE INSTANCE ASSOCIEE. 
		/// Une des multiple méthode de sélection pour les associations composition.
		/// </summary>
		/// <param name="dateFin">Object associé requis pour la sélection.</param><param name="dateDebut">Object associé requis pour la sélection.</param>
		public IPaiement GetByIndexDatesPeriode(UbiDate dateFin,UbiDate dateDebut)
		{
			return (IPaiement)GetInstanceFromIndex(Model.PaiementModel.IdxDatesPeriodeIndex, dateFin,dateDebut);
		}

		#endregion
		
		#region Manipulation des instances du singleton parametrage dont
		/// <summary>
		/// Retourne le singleton parametragePaiements.
		/// </summary>
		public IParametragePaiements ParametragePaiements
		{
			get
			{
				// Loaded on first access and cached in the field until ReleaseMemory clears it.
				return GetSingleton<ParametragePaiementsObject>(ref _parametragePaiements, Model.ColParametragePaiementsProperty);
			}
		}
		
		#endregion
		
		#region Manipulation des instances de l'association composition dont
		/// <summary>
		/// Methode de SELECTION des instances.
		/// Une des multiples methodes de selection des associations composition.
		/// </summary>
		/// <param name="instanceId">Object requis pour la selection.</param>
		/// <returns></returns>
		public IPaiementSalarie GetPaiementSalarieByPK(Guid instanceId)
		{
			return (IPaiementSalarie)GetInstanceFromPK(Model.PaiementSalarieModel, instanceId);
		}
		/// <summary>
		/// Methode de SELECTION D'UN OBJET.
		/// </summary>
		/// <param name="idPaiementEmetteur">Object requis pour la sélection.</param><param name="idSalarie">Object requis pour la sélection.</param>
		public IPaiementSalarie GetPaiementSalarieBySK(Guid idPaiementEmetteur,Guid idSalarie)
		{
			return (IPaiementSalarie) GetInstanceFromIndex(Model.PaiementSalarieModel.SecondaryKey, idPaiementEmetteur,idSalarie);
		}

		/// <summary>
		/// Methode de SELECTION des instances.
		/// </summary>
		public UbiList<IPaiementSalarie> GetAllPaiementSalaries()
		{
			return (UbiList<IPaiementSalarie>)GetAllInstances(Model.ColPaiementSalarieProperty);
		}
		/// <summary>
		/// Methode de SELECTION des instances.
		/// </summary>
		public UbiList<IPaiementSalarie> GetAllPaiementSalaries(SbfQueryContext queryContext)
		{
			return (UbiList<IPaiementSalarie>)GetAllInstances(queryContext,Model.ColPaiementSalarieProperty);
		}
		/// <summary>
		/// Methode de SELECTION des instances par requete.
		/// </summary>
		/// <param name="suchThat">Clause where, sans le mot clé 'where'.</param><param name="distinctOn">SELECT DISTINCT, sans le mot clé 'select'</param><param name="sortedBy">Clause ORDER BY sans le mot clé 'order by'.</param>
		public UbiList<IPaiementSalarie> GetPaiementSalaries(string suchThat,string distinctOn,string sortedBy)
		{
			return (UbiList<IPaiementSalarie>)GetAllInstances(Model.ColPaiementSalarieProperty, suchThat, distinctOn, sortedBy);
		}
		/// <summary>
		/// Methode de SELECTION des instances par requete.
		/// </summary>
		/// <param name="suchThat">Clause where, sans le mot clé 'where'.</param><param name="distinctOn">SELECT DISTINCT, sans le mot clé 'select'</param><param name="sortedBy">Clause ORDER BY sans le mot clé 'order by'.</param>
		public UbiList<IPaiementSalarie> GetPaiementSalaries(SbfQueryContext queryContext,string suchThat,string distinctOn,string sortedBy)
		{
			return (UbiList<IPaiementSalarie>)GetAllInstances(queryContext, Model.ColPaiementSalarieProperty, suchThat, distinctOn, sortedBy);
		}
		/// <summary>
		/// Methode de DESTRUCTION des instances.
		
		/// </summary>
		public bool DeletePaiementSalarie(IPaiementSalarie paiementSalarie,UbiErrorContainer errorContainer)
		{
			UbiCore.Assert(paiementSalarie != null);
			
			return Delete(paiementSalarie, errorContainer);
		}
		
		#endregion
		
		#region Manipulation des instances de l'association composition dont
		/// <summary>
		/// Methode de SELECTION des instances.
		/// Une des multiples methodes de selection des associations composition.
		/// </summary>
		/// <param name="instanceId">Object requis pour la selection.</param>
		/// <returns></returns>
		public IPaiementEmetteur GetPaiementEmetteurByPK(Guid instanceId)
		{
			return (IPaiementEmetteur)GetInstanceFromPK(Model.PaiementEmetteurModel, instanceId);
		}
		/// <summary>
		/// Methode de SELECTION D'UN OBJET.
		/// </summary>
		/// <param name="idPaiement">Object requis pour la sélection.</param><param name="instanceId">Object requis pour la sélection.</param>
		public IPaiementEmetteur GetPaiementEmetteurBySK(Guid idPaiement,Guid instanceId)
		{
			return (IPaiementEmetteur) GetInstanceFromIndex(Model.PaiementEmetteurModel.SecondaryKey, idPaiement,instanceId);
		}

		/// <summary>
		/// Methode de SELECTION des instances.
		/// </summary>
		public UbiList<IPaiementEmetteur> GetAllPaiementEmetteurs()
		{
			return (UbiList<IPaiementEmetteur>)GetAllInstances(Model.ColPaiementEmetteurProperty);
		}
		/// <summary>
		/// Methode de SELECTION des instances.
		/// </summary>
		public UbiList<IPaiementEmetteur> GetAllPaiementEmetteurs(SbfQueryContext queryContext)
		{
			return (UbiList<IPaiementEmetteur>)GetAllInstances(queryContext,Model.ColPaiementEmetteurProperty);
		}
		/// <summary>
		/// Methode de SELECTION des instances par requete.
		/// </summary>
		/// <param name="suchThat">Clause where, sans le mot clé 'where'.</param><param name="distinctOn">SELECT DISTINCT, sans le mot clé 'select'</param><param name="sortedBy">Clause ORDER BY sans le mot clé 'order by'.</param>
		public UbiList<IPaiementEmetteur> GetPaiementEmetteurs(string suchThat,string distinctOn,string sortedBy)
		{
			return (UbiList<IPaiementEmetteur>)GetAllInstances(Model.ColPaiementEmetteurProperty, suchThat, distinctOn, sortedBy);
		}
		/// <summary>
		/// Methode de SELECTION des instances par requete.
		/// </summary>
		/// <param name="suchThat">Clause where, sans le mot clé 'where'.</param><param name="distinctOn">SELECT DISTINCT, sans le mot clé 'select'</param><param name="sortedBy">Clause ORDER BY sans le mot clé 'order by'.</param>
		public UbiList<IPaiementEmetteur> GetPaiementEmetteurs(SbfQueryContext queryContext,string suchThat,string distinctOn,string sortedBy)
		{
			return (UbiList<IPaiementEmetteur>)GetAllInstances(queryContext, Model.ColPaiementEmetteurProperty, suchThat, distinctOn, sortedBy);
		}
		/// <summary>
		/// Methode de DESTRUCTION des instances.
		
		/// </summary>
		public bool DeletePaiementEmetteur(IPaiementEmetteur paiementEmetteur,UbiErrorContainer errorContainer)
		{
			UbiCore.Assert(paiementEmetteur != null);
			
			return Delete(paiementEmetteur, errorContainer);
		}
		
		#endregion
		
		/// <summary>
		/// Methode de CREATION des instances:
		///  cree une nouvelle instance dans la couche
		///  d'execution qui appelle. Attention : Il
		///  y aussi une methode de meme nom dans les
		///  objets 'Model'.
		/// </summary>
		public IPaiement CreatePaiement()
		{
			return (IPaiement)CreateInstance(Model.PaiementModel);
		}

		/// <summary>
		/// Methode de CREATION des instances:
		///  cree une nouvelle instance dans la couche
		///  d'execution qui appelle. Attention : Il
		///  y aussi une methode de meme nom dans les
		///  objets 'Model'.
		/// </summary>
		public IParametragePaiements CreateParametragePaiements()
		{
			return (IParametragePaiements)CreateInstance(Model.ParametragePaiementsModel);
		}

		/// <summary>
		/// Methode de CREATION des instances:
		///  cree une nouvelle instance dans la couche
		///  d'execution qui appelle. Attention : Il
		///  y aussi une methode de meme nom dans les
		///  objets 'Model'.
		/// </summary>
		public IPaiementSalarie CreatePaiementSalarie()
		{
			return (IPaiementSalarie)CreateInstance(Model.PaiementSalarieModel);
		}

		/// <summary>
		/// Methode de CREATION des instances:
		///  cree une nouvelle instance dans la couche
		///  d'execution qui appelle. Attention : Il
		///  y aussi une methode de meme nom dans les
		///  objets 'Model'.
		/// </summary>
		public IPaiementEmetteur CreatePaiementEmetteur()
		{
			return (IPaiementEmetteur)CreateInstance(Model.PaiementEmetteurModel);
		}


		/// <summary>
		///  Libère la mémoire associée aux composants
		///  instanciés par l'objet. ATTENTION, cette methode
		///  a pour objectif de faciliter la dereference des
		///  objets pour le garbage collecteur. Elle ne doit
		///  contenir que du code de ce type. Tout autre utilisation
		///  est susceptible de detruire l'application.
		///  Cette methode peut etre invoquee sur un objet plusieurs fois.
		/// </summary>
		public override void ReleaseMemory()
		{
			base.ReleaseMemory();
			 // Clears the cached settings so that the next access reloads them.
			 _parametragePaiements = null;
			 
		}

#region Generation des proprietes

		/// <summary>
		/// Retourne le factory du behavior.
		/// </summary>
		private PaiementsManagerModel Model
		{
			get
			{
				return (PaiementsManagerModel)GetFactory();
			}
		}
#endregion

		[Serializable()]
		public sealed new class Factory : PaiementsManagerModel
		{

			public Factory(AlteTra.Model.Main.PaieModel model)
				: base(model,typeof(PaiementsManagerObject),"PaiementsManager","PaiementsManager")
			{
				ConstructorUserCode();
			}

/// <summary>
/// Accès à : Paiement (Composition)
/// 
/// </summary>
			public new PaiementObject.Factory PaiementModel
			{
				get { return (PaiementObject.Factory)base.PaiementModel; }
				private set { base.PaiementModel = value; }
			}

/// <summary>
/// Accès à : ParametragePaiements (Composition)
/// 
/// </summary>
			public new ParametragePaiementsObject.Factory ParametragePaiementsModel
			{
				get { return (ParametragePaiementsObject.Factory)base.ParametragePaiementsModel; }
				private set { base.ParametragePaiementsModel = value; }
			}

/// <summary>
/// Accès à : PaiementSalarie (Composition)
/// 
/// </summary>
			public new PaiementSalarieObject.Factory PaiementSalarieModel
			{
				get { return (PaiementSalarieObject.Factory)base.PaiementSalarieModel; }
				private set { base.PaiementSalarieModel = value; }
			}

/// <summary>
/// Accès à : PaiementEmetteur (Composition)
/// 
/// </summary>
			public new PaiementEmetteurObject.Factory PaiementEmetteurModel
			{
				get { return (PaiementEmetteurObject.Factory)base.PaiementEmetteurModel; }
				private set { base.PaiementEmetteurModel = value; }
			}

			protected override	void	InitSubFactories()
			{
				
				PaiementModel = new PaiementObject.Factory(WorldObject);
				ParametragePaiementsModel = new ParametragePaiementsObject.Factory(WorldObject);
				PaiementSalarieModel = new PaiementSalarieObject.Factory(WorldObject);
				PaiementEmetteurModel = new PaiementEmetteurObject.Factory(WorldObject);
				
				EditionEntetePaiementModel = EditionEntetePaiement.FACTORY;
	 
				EditionLignePaiementModel = EditionLignePaiement.FACTORY;
			}

			public override UbiBaseObject NewInstance(UbiMainManager mainManager)
			{
				return new PaiementsManagerObject(this,mainManager);
			}


			private void ConstructorUserCode()
			{
			}
		}
#region Code Utilisateur Construction
		// ========== Debut de la zone de code utilisateur CUSTOM CODE ==========
		private void ConstructorUserCode()
		{
		}
		// ============ Fin de la zone de code utilisateur CUSTOM CODE ==========
#endregion	
        #region Code Utilisateur prive

        internal class ListePaiements : List<IPaiementEmetteur>
        {
            /// <summary>
            /// recherche dans une liste de virements selon les parametre rib et code guichet
            /// </summary>
            /// <param name="codeguichet"></param>
            /// <param name="codebanque"></param>
            /// <param name="nocompte"></param>
            /// <returns></returns>
            internal IPaiementEmetteur FindDonneeByRib(string codeguichet, string codebanque, string nocompte)
            {
                // All three parts of the RIB must match exactly. The first matching emitter is
                // returned, or null if none matches.
                return Find(item => item.CodeGuichet == codeguichet && item.CodeBanque == codebanque && item.NoCompte == nocompte);
            }

            /// <summary>
            /// recherche dans une liste de virements selon les parametre rib et code guichet
            /// </summary>
            /// <param name="codeguichet"></param>
            /// <param name="codebanque"></param>
            /// <param name="nocompte"></param>
            /// <returns></returns>
            internal IPaiementEmetteur FindDonneeByRibAndIBAN(string IBAN,string codeguichet, string codebanque, string nocompte)
            {
                // Like FindDonneeByRib, but the IBAN must match as well.
                return Find(item => item.IBAN == IBAN && item.CodeGuichet == codeguichet && item.CodeBanque == codebanque && item.NoCompte == nocompte);
            }
        }



        /// <summary>
        /// Each part must be non-empty. A null part throws, because Length is read without a null
        /// check.
        /// </summary>
        private bool RibCorrect(string codeBanque, string codeGuichet, string noCompte)
        {
             if(codeBanque.Length > 0 && codeGuichet.Length > 0 && noCompte.Length > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks the paying account for the chosen format. The French domestic format (cfonb true)
        /// needs bank code, branch code, account number, RIB key and sender number. The European
        /// format needs an IBAN that passes VerifyIBAN and a BIC of at least 8 characters.
        /// </summary>
        private bool ParametrageBanqueValide(IEtablissementBanque banque, bool cfonb)
        {
            if (banque == null)
            {
                return false;
            }

            if (cfonb)
            {
                if (string.IsNullOrEmpty(banque.CodeBanque) ||
                    string.IsNullOrEmpty(banque.CodeGuichet) ||
                    string.IsNullOrEmpty(banque.NoCompte) ||
                    string.IsNullOrEmpty(banque.CleRIB) ||
                    string.IsNullOrEmpty(banque.NoEmetteur))
                {
                    return false;
                }
            }
            else
            {
                if (string.IsNullOrEmpty(banque.IBAN) ||
                    string.IsNullOrEmpty(banque.CodeBIC) ||
                    !banque.VerifyIBAN(banque.IBAN) ||
                    banque.CodeBIC.Length < 8)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The same checks for an employee account, except that the domestic format does not need a
        /// sender number.
        /// </summary>
        private bool ParametrageSalarieBanqueValide(ISalarieBanque banque, bool cfonb)
        {
            if (banque == null)
            {
                return false;
            }

            if (cfonb)
            {
                if (string.IsNullOrEmpty(banque.CodeBanque) ||
                    string.IsNullOrEmpty(banque.CodeGuichet) ||
                    string.IsNullOrEmpty(banque.NoCompte) ||
                    string.IsNullOrEmpty(banque.CleRIB))
                {
                    return false;
                }
            }
            else
            {
                if (string.IsNullOrEmpty(banque.IBAN) ||
                    string.IsNullOrEmpty(banque.CodeBIC) ||
                    !banque.VerifyIBAN(banque.IBAN) ||
                    banque.CodeBIC.Length < 8)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns the sub-period that ends last. The list must not be empty, because element 0 is
        /// read first. When two sub-periods share the same end date, the first one found wins.
        /// </summary>
        private Periode dernierePeriode(List<Periode> periodes)
        {
            Periode plusRecente = periodes[0];
            foreach (Periode p in periodes)
                if (plusRecente.FinPeriode < p.FinPeriode)
                    plusRecente = p;
            return plusRecente;
        }

        /// <summary>
        /// Splits the pay period into the sub-periods in which the employee was paid by transfer.
        /// It works from the payment-mode history of the employee's position, then adds the current
        /// mode. finPeriode holds the day after the last history entry seen, which is where the
        /// next sub-period starts.
        /// </summary>
        private List<Periode> ListePeriodesVirements(ISalarie salarie, UbiDate dateDebutPeriode, UbiDate dateFinPeriode)
        {
            List<Periode> resultat = new List<Periode>();

            UbiDate finPeriode = null;

            foreach (ISalariePosteParametresHistorique sph in salarie.SalariePoste.SalariePosteParametres.SalariePosteParametresHistoriques)
            {
                // Only history rows about the payment mode matter. Other parameter histories are
                // ignored.
                if (sph.NomPropriete == CstSalariePosteParametres.ModePaiementStocke)
                {
                    // historique précis, on le prend en compte
                    bool paiementVire = false;
                    // A row with no value falls back to the payment mode of the establishment.
                    if (sph.Valeur.Value != null)
                    {
                        string modePaiement = ((ModePaiementEnum)(PaieUbiquisHelper.StringToEnum(typeof(ModePaiementEnum), sph.Valeur.Value.ToString()))).ToString();
                        paiementVire = modePaiement == PaieUbiquisHelper.GetLabelFromEnum(ModePaiementEnum.VIR);
                    }
                    else
                    { 
                        // il n'ya pas d'historique de salariePosteParametre donc on prend le parametre des etablissements
                        paiementVire = salarie.SalariePoste.Etablissement.EtablissementParametres.ModePaiement == ModePaiementEnum.VIR;
                    }

                    if (paiementVire == true)
                    {
                        Periode p = new Periode();

                            // si la date de fin est nulle on ne continue pas il n'y a plus d'exploitable
                        if ((sph.DateFinValidite == null))
                        {
                            continue;
                        }
                        else
                        {
                            // si la date de debut historique est plus grande que la fin de période, il n'y a pas d'exploiatble
                            if (sph.DateFinValidite >= dateDebutPeriode)
                            {
                                // A sub-period starts the day after the previous history row, or
                                // at the period start if that day comes earlier.
                                p.DebutPeriode = (finPeriode == null || finPeriode< dateDebutPeriode) ? dateDebutPeriode : finPeriode;
                                // The end is the earlier of the period end and the row's end of
                                // validity. Example: for a period from the 1st to the 31st with a
                                // row valid until the 15th, this gives the 1st to the 15th.
                                if (sph.DateFinValidite >= dateFinPeriode)
                                {
                                   p.FinPeriode = dateFinPeriode;
                                }
                                if (p.FinPeriode == null || p.FinPeriode > sph.DateFinValidite)
                                {
                                    p.FinPeriode = sph.DateFinValidite;
                                }
                                resultat.Add(p);
                            }

                        }
                    }

                    // Runs for every dated row, whether or not it was a transfer, so the next
                    // sub-period starts the day after this row ends.
                    if (sph.DateFinValidite != null)
                    {
                        finPeriode = sph.DateFinValidite.AddDays(1);
                    }
                }
            }

            // si la periode est egale au mode de paiement actuel, on prend la derniere période
            // dans tous les cas, et même s'il n'y a pas d'historique (salarié à jour), on prend cette période
            if (salarie.SalariePoste.SalariePosteParametres.ModePaiement == ModePaiementEnum.VIR)
            {
                // No tail sub-period is added if the history already runs past the end of the
                // period.
                if (finPeriode == null || finPeriode <= dateFinPeriode)
                {
                    Periode periode = new Periode();
                    periode.DebutPeriode = (finPeriode == null || finPeriode <= dateDebutPeriode) ? dateDebutPeriode : finPeriode;
                    periode.FinPeriode = dateFinPeriode;
                    resultat.Add(periode);
                }
            }
            return resultat;
        }

        #endregion


        /// <summary>
        /// Builds or rebuilds the transfer batch for one pay period. When the period is closed for
        /// validation and a batch already exists, the batch is returned unchanged. Otherwise any
        /// existing batch is deleted and rebuilt, but only if the period is still open for
        /// processing. The returned batch may be null, for example when no batch exists yet and no
        /// employee is found.
        /// </summary>
        private IPaiement GenerePaiement(UbiDate dateDebutPeriode, UbiDate dateFinPeriode,
            List<Guid> etablissements, Guid? domiciliationUnique, bool enValidationPeriode, bool cfonb, ref UbiErrorContainer errors)
        {
            IPaiement paiement = MainManager.PaiementsManager.GetByIndexDatesPeriode(dateFinPeriode, dateDebutPeriode);
            if ((paiement != null) && (enValidationPeriode))
            {
                return paiement;
            }

            // A batch with no match is always rebuilt. An existing batch is rebuilt only when the
            // period ends on or after the start of the pay year used for reports. If neither
            // holds, the method skips every step and returns the stored batch as it is.
            bool exploitationAutoriseeHorsCloture = (paiement == null) || (dateFinPeriode >= PaieOutils.CalculeDateDebutAnneePaiePourEtats(MainManager));

            if (exploitationAutoriseeHorsCloture)
            {
                // The delete, the new batch, its emitters and its employee payments are committed
                // together. If the list of employees is empty, the scope is left without a commit,
                // so nothing is saved.
                using (UbiTransactionScope scope = new UbiTransactionScope(MainManager))
                {
                    ListePaiements paiementsEmetteur = new ListePaiements();
                    UbiList<ISalarie> liste = MainManager.SalariesManager.GetListeSalaries(TraitementsEnum.Paiements, dateDebutPeriode, dateFinPeriode);
                    IEtablissement etablissement = null;
                    IPaiementSalarie paiementSalarie = null;
                    IEtablissementBanque banque = null;
                    decimal montantVirement;
                    bool virementPresent = false;
                    // These flags only pick the messages added when no transfer is made. The two
                    // bank-setup flags record that an employee with a positive amount was skipped
                    // because an account was not valid for the chosen format.
                    bool aucunVirementPossible = false;
                    bool pbParametrageBanqueEtablissement = false;
                    bool pbParametrageBanqueSalarie = false;
                    // This stays true until some employee has a positive net amount. That lets the
                    // "no salary" message be told apart from the "no transfer possible" one.
                    bool aucunSalaire = true;
                    IPaiementEmetteur paiementEmetteur = null;

                    if (liste.Count > 0)
                    {
                        // The old batch is deleted only after employees are found. If the list is
                        // empty, the stored batch stays in place.
                        IPaiement delPaiement = paiement;
                        if (delPaiement != null) { delPaiement.Delete(); }

                        paiement = MainManager.PaiementsManager.CreatePaiement();

                        paiement.DateDebut = dateDebutPeriode;
                        paiement.DateFin = dateFinPeriode;
                        // The execution date is the day the batch is built, not a date inside the
                        // pay period.
                        paiement.DateExecution = new UbiDate(System.DateTime.Today);
                        paiement.TypePaiement = TypePaiementEnum.VIR;

                        // With a single paying establishment, its main bank account pays every
                        // employee. If that establishment is not found, banque stays null until an
                        // establishment's own account replaces it in the loop.
                        if (domiciliationUnique != null)
                        {
                            IEtablissement etablissementDomiciliation = MainManager.DossierManager.GetEtablissementByPK(domiciliationUnique.Value);
                            if (etablissementDomiciliation != null)
                            {
                                banque = etablissementDomiciliation.EtablissementBanquePrincipale;
                            }
                        }

                        // The outer loop runs over establishments and the inner loop over
                        // employees, so an employee is checked once per establishment. Their net
                        // pay counts only the sub-periods spent in that establishment. An employee
                        // who changed establishment during the period can therefore get one
                        // payment line from each paying account.
                        foreach (Guid e in etablissements)
                        {
                            etablissement = MainManager.DossierManager.GetEtablissementByPK(e);

                            foreach (ISalarie salarie in liste)
                            {
                                // An empty list means the employee was not paid by transfer at any
                                // point in the period.
                                List<Periode> periodes = ListePeriodesVirements(salarie, dateDebutPeriode, dateFinPeriode);
                                if (periodes.Count > 0)
                                {
                                    // This resets the flag the previous employee may have set.
                                    // After the loop, the flag reflects only the last employee
                                    // checked.
                                    aucunVirementPossible = false;
                                    if (etablissement != null && domiciliationUnique == null)
                                    {
                                        banque = etablissement.EtablissementBanquePrincipale;

                                    }
                                    montantVirement = 0;
                                    // When the company pays only from the last payslip and the
                                    // period covers the current pay month, only the payslip that
                                    // ends last within the latest transfer sub-period is summed.
                                    // Its own dates limit the amount, in place of every transfer
                                    // sub-period.
                                    if (MainManager.DossierManager.SocieteParametres.PaiementDernierBulletin &&
                                         dateDebutPeriode >= PaieOutils.DebutMoisPaie(MainManager) &&
                                        dateFinPeriode >= PaieOutils.FinMoisPaie(MainManager))
                                    {
                                        //on va chercher le bulletin matching avec a date de fin de la derniere periode
                                        Periode derniere = dernierePeriode(periodes);
                                        // LastElement after sorting by DateFin picks the payslip
                                        // with the latest end date. The next line reads its dates,
                                        // so at least one payslip must fall in that sub-period.
                                        IBulletin bulletin = CstBulletin.ScriptDansPeriodeTravail(salarie.SalariePoste.Bulletins, derniere.DebutPeriode, derniere.FinPeriode).SortedBy("DateFin").LastElement;
                                        List<Periode> periodesEtEtablissement = salarie.SalariePoste.GetPeriodesDansEtablissement(etablissement, bulletin.DateDebut, bulletin.DateFin);
                                        foreach (Periode p in periodesEtEtablissement)
                                        {
                                            montantVirement += salarie.SalariePoste.SommePeriodeCumul(RechercheDate.BaseDeDonnee, true, CstDonnees.Instance.Cumul.NetAPayer, false, p.DebutPeriode, p.FinPeriode, TypeMoyenneEnum.AffectSousSM);
                                        }

                                    }
                                    else
                                    {
                                        foreach (Periode period in periodes)
                                        {
                                            // The last argument also counts time in establishments
                                            // that have since been deactivated, so their net pay
                                            // is still transferred.
                                            List<Periode> periodesEtEtablissement = salarie.SalariePoste.GetPeriodesDansEtablissement(etablissement, period.DebutPeriode, period.FinPeriode, null, true); //on calcul aussi sur les etabs desactives 
                                            foreach (Periode p in periodesEtEtablissement)
                                            {
                                                montantVirement += salarie.SalariePoste.SommePeriodeCumul(RechercheDate.BaseDeDonnee, true, CstDonnees.Instance.Cumul.NetAPayer, false, p.DebutPeriode, p.FinPeriode, TypeMoyenneEnum.AffectSousSM);
                                            }
                                        }
                                    }
                                    if (aucunSalaire && montantVirement > 0)
                                    {
                                        aucunSalaire = false;
                                    }


                                    // Only employees with a positive net amount get a payment
                                    // line. A zero or negative total is skipped without a message
                                    // for that employee.
                                    bool banqueEtablissementValide = ParametrageBanqueValide(banque, cfonb);
                                    bool banqueSalarieValide = ParametrageSalarieBanqueValide(salarie.SalarieBanquePrincipale, cfonb);
                                    if (montantVirement > 0)
                                    {
                                        pbParametrageBanqueEtablissement |= !banqueEtablissementValide;
                                        pbParametrageBanqueSalarie |= !banqueSalarieValide;
                                    }
                                    if (banqueSalarieValide && banqueEtablissementValide && montantVirement > 0)
                                    {
                                        virementPresent = true;
                                        // Payments are grouped by the paying account: one emitter
                                        // for each IBAN, bank code, branch code and account
                                        // number. The arguments follow the order of
                                        // FindDonneeByRibAndIBAN (IBAN, branch, bank, account)
                                        // rather than the order of the fields. The lookup covers
                                        // only emitters created in this run.
                                        paiementEmetteur = paiementsEmetteur.FindDonneeByRibAndIBAN(banque.IBAN, banque.CodeGuichet, banque.CodeBanque, banque.NoCompte);
                                        if (paiementEmetteur == null)
                                        {
                                            paiementEmetteur = MainManager.PaiementsManager.CreatePaiementEmetteur();
                                            paiementEmetteur.IdPaiement = paiement.InstanceId;
                                            paiementEmetteur.CodeBanque = banque.CodeBanque;
                                            paiementEmetteur.CodeGuichet = banque.CodeGuichet;
                                            paiementEmetteur.NoCompte = banque.NoCompte;
                                            // The account label falls back to the company name
                                            // when the account has no holder name.
                                            paiementEmetteur.LibelleCompte = (!String.IsNullOrEmpty(banque.Titulaire)) ? banque.Titulaire : etablissement.RaisonSociale;
                                            paiementEmetteur.CleRIB = banque.CleRIB;
                                            paiementEmetteur.LibelleEtablissement = etablissement.RaisonSociale;
                                            paiementEmetteur.NoEmetteur = banque.NoEmetteur;
                                            paiementEmetteur.DomiciliationEtablissement = banque.Domiciliation;
                                            paiementEmetteur.IBAN= banque.IBAN;
                                            paiementEmetteur.CodeBIC= banque.CodeBIC;
                                            paiementEmetteur.NumeroVoie = etablissement.Adresse.NumeroVoie;
                                            paiementEmetteur.Complement = etablissement.Adresse.Complement;
                                            paiementEmetteur.CodePostal = etablissement.Adresse.CodePostal;
                                            paiementEmetteur.Ville = etablissement.Adresse.Ville;
                                            // An address with no country gets an empty ISO code
                                            // instead of a null.
                                            paiementEmetteur.CodePaysISO2 = ((etablissement.Adresse.Pays!=null)?etablissement.Adresse.Pays.CodeISO2:"");
                                            paiementEmetteur.Siret = etablissement.Siret;
                                            paiementEmetteur.NormeSEPA = etablissement.NormeSEPA;
                                            paiementsEmetteur.Add(paiementEmetteur);
                                        }

                                        // Every qualifying employee in the inner loop gets a new
                                        // payment line, linked to the emitter through its id.
                                        paiementSalarie = MainManager.PaiementsManager.CreatePaiementSalarie();
                                        paiementSalarie.IdPaiementEmetteur = paiementEmetteur.InstanceId;
                                        paiementSalarie.IdSalarie = salarie.InstanceId;
                                        // The bank details come from the first entry of
                                        // salarie.Banques, so at least one entry must exist. The
                                        // holder name below comes from SalarieBanquePrincipale.
                                        paiementSalarie.CodeBanque = salarie.Banques[0].CodeBanque;
                                        paiementSalarie.CodeGuichet = salarie.Banques[0].CodeGuichet;
                                        paiementSalarie.NoCompte = salarie.Banques[0].NoCompte;
                                        paiementSalarie.CleRIB = salarie.Banques[0].CleRIB;
                                        paiementSalarie.MontantPaiement = montantVirement;
                                        paiementSalarie.NomBanque = salarie.Banques[0].Banque;
                                        paiementSalarie.IBAN = salarie.Banques[0].IBAN;
                                        paiementSalarie.CodeBIC = salarie.Banques[0].CodeBIC;
                                        paiementSalarie.Domiciliation = salarie.Banques[0].Banque;

                                        // The account holder's name is preferred. Without one, the
                                        // line uses "Nom Prenom", with a single space between.
                                        if (salarie.SalarieBanquePrincipale.Titulaire != null && salarie.SalarieBanquePrincipale.Titulaire.Length > 0)
                                        {
                                            paiementSalarie.NomSalarie = salarie.SalarieBanquePrincipale.Titulaire;
                                        }
                                        else
                                        {
                                            paiementSalarie.NomSalarie = salarie.Nom + " " + salarie.Prenom;
                                        }
                                    }
                                }
                                else
                                {
                                    // An employee with no transfer sub-period counts toward "no
                                    // transfer possible" only if their current payment mode is not
                                    // transfer.
                                    if (salarie.SalariePoste.SalariePosteParametres.ModePaiement != ModePaiementEnum.VIR)
                                    {
                                        aucunVirementPossible = true;
                                    }
                                }
                            }
                        }

                        // Reasons are added only when no line was made. Several messages can be
                        // added for the same empty batch.
                        if (virementPresent == false)
                        {
                            if (aucunVirementPossible == true)
                            {
                                errors.AddError(MsgErreursModel.RemiseVirementsVideAucunVirement);
                            }
                            if (pbParametrageBanqueEtablissement == true)
                            {
                                errors.AddError(MsgErreursModel.RemiseVirementsVidePbParamétrageBanqueEtablissement);
                            }
                            if (pbParametrageBanqueSalarie == true)
                            {
                                errors.AddError(MsgErreursModel.RemiseVirementsVidePbParametrageBanqueSalarie);
                            }
                            if(aucunSalaire == true)
                            {
                                errors.AddError(MsgErreursModel.RemiseVirementsVideAucunSalaire);
                            }
                        }
                        else
                        {
                            // When at least one transfer exists, the caller's error container is
                            // replaced by an empty one. Any messages added earlier are dropped,
                            // since errors is passed by ref.
                            errors = new UbiErrorContainer();
                        }

                        scope.Commit();
                    }
                    else
                    {
                        // No employee is in scope for payments in this period. In this case no
                        // batch is created and the earlier one is kept.
                        errors.AddError(MsgErreursModel.RemiseVirementsVideAucunSalarie);
                    }
                }
            }
            return paiement;
        }



        private IPaiement GenerePaiementImplementation(UbiDate dateDebutPeriode, UbiDate dateFinPeriode, List<Guid> etablissements, Guid? domiciliationUnique, bool cfonb, ref UbiErrorContainer errors)
        {
            // Public generation never runs in period-validation mode, so an existing batch for the
            // same dates is always rebuilt if the period is still open.
            return GenerePaiement(dateDebutPeriode, dateFinPeriode, etablissements, domiciliationUnique, false, cfonb, ref errors);
        }     

		/// <summary>
		/// Writes one domestic-format file for each emitter: a header, one line per employee
		/// payment, then a total record. The running record type and amount check are passed along
		/// by ref. A null batch still commits an empty transaction.
		/// </summary>
		private void	GenereCFONBImplementation(IPaiement paiement)
		{
		    using (UbiTransactionScope scope = new UbiTransactionScope(MainManager))
            {
                if(paiement != null)
                {
                    // pour chaque paiement , on rempli le fichier
                    foreach(IPaiementEmetteur pem in paiement.PaiementsEmetteur)  
                    {
                        System.IO.MemoryStream memoryStream;
                        System.IO.StreamWriter streamWriter;
                        string typeEnregistrement;
                        decimal controleSommeMontants;
                        PaiementEmetteurObject.AjouteEnteteCFONB(pem, out memoryStream, out streamWriter, out typeEnregistrement, out controleSommeMontants);

                        foreach (IPaiementSalarie salarie in pem.PaiementsSalarie)
                        {
                            PaiementEmetteurObject.AjouteLigneSalarieCFONB(salarie, ref memoryStream, ref streamWriter, ref typeEnregistrement, ref controleSommeMontants);
                        }

						PaiementEmetteurObject.AjouteTotalVirementsCFONB(pem, ref memoryStream, ref streamWriter, ref typeEnregistrement, ref controleSommeMontants);
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Builds the domestic-format file for one emitter and returns the stored bytes. Returns
        /// null when no emitter is given.
        /// </summary>
        private byte[] GenereCFONBEmetteurImplementation(IPaiementEmetteur paiementEmetteur)
        {                            
            if (paiementEmetteur != null)
            {
                using (UbiTransactionScope scope = new UbiTransactionScope(MainManager))
                {
                        System.IO.MemoryStream memoryStream;
                        System.IO.StreamWriter streamWriter;
                        string typeEnregistrement;
                        decimal controleSommeMontants;
                        PaiementEmetteurObject.AjouteEnteteCFONB(paiementEmetteur, out memoryStream, out streamWriter, out typeEnregistrement, out controleSommeMontants);

                        foreach (IPaiementSalarie salarie in paiementEmetteur.PaiementsSalarie)
                        {
                            PaiementEmetteurObject.AjouteLigneSalarieCFONB(salarie, ref memoryStream, ref streamWriter, ref typeEnregistrement, ref controleSommeMontants);
                        }

                        PaiementEmetteurObject.AjouteTotalVirementsCFONB(paiementEmetteur, ref memoryStream, ref streamWriter, ref typeEnregistrement, ref controleSommeMontants);

                     scope.Commit();
                }

                return paiementEmetteur.FichierCFONB;
            }
            return null;
        }

		private void	GenerePaiementPourChangementPeriodeImplementation()
		{
		}

		/// <summary>
		/// Returns null for a null emitter. Otherwise the European content is built first, then the
		/// stored file is read.
		/// </summary>
		private byte[] GenereSEPAEmetteurImplementation(IPaiementEmetteur paiementEmetteur)
		{
            if (paiementEmetteur != null)
            {
                PaiementEmetteurObject.AjouteContenuSEPA(paiementEmetteur);
                return paiementEmetteur.FichierSEPA;
            }
            return null;
		}

		private void	GenereSEPAImplementation(IPaiement paiement)
		{
		}
	}
}
