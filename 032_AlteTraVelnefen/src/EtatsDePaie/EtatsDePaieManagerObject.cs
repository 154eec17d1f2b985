using System;
using System.Diagnostics;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Reflection;

using Valdera.Script;

using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;

using AlteTra.Model.Main;
using AlteTra.Model.EtatsDePaie;
using AlteTra.Velnefen.Main;


namespace AlteTra.Velnefen.EtatsDePaie
{
    [System.Serializable]
    public sealed class EtatsDePaieManagerObject : PaieManagerObject, IEtatsDePaieManager, UbiManager
    {

        #region CONSTRUCTOR

        /// <summary>
        /// Initializes a new instance of EtatsDePaieManagerObject class.
        /// <param name="model">Model of the object.</param>
        /// <param name="mainManager">Main manager used by the instance to access other managers.</param>
        /// </summary>
        [DebuggerHidden()]
        private EtatsDePaieManagerObject(EtatsDePaieManagerModel model, UbiMainManager mainManager)
            : base(model, mainManager)
        {

            // Common setup is kept apart from the constructor so it runs once per instance after
            // the base class is initialised.
            CommonInitializations(mainManager);
        }


        /// <summary>
        /// Common Initializations of this instance
        /// </summary>
        [DebuggerHidden()]
        private void CommonInitializations(UbiMainManager mainManager)
        {

            ConstructorUserCode();
        }



        #endregion

        #region METHODS


        /// <summary>
        /// Génère l'état des charges
        /// </summary>
        /// <param name="debutPeriode">Date de début de période des données à générer.</param>
        /// <param name="finPeriode">Date de fin de période des données à générer.</param>
        /// <param name="typeEtatCharges">Type d'état des charges à générer.</param>
        /// <returns>Un état des charges</returns>
        public IEtatCharges GenereEtatCharges(UbiDate debutPeriode, UbiDate finPeriode, TypeEtatCharges typeEtatCharges)
        {
            // In the implementation layer the work is done locally; in any other layer the call
            // goes through the payroll relay, which returns the result of the remote
            // implementation.
            if (this.Layer == LayerEnum.Implementation)
            {
                return GenereEtatChargesImplementation(debutPeriode, finPeriode, typeEtatCharges);
            }
            // The relay result is cast to the interface type; a result of another type would throw
            // here.
            return ProxyContext.Relay.GetSubRelay<Velnefen.Main.PaieRelay>().EtatsDePaieManagerGenereEtatCharges(debutPeriode, finPeriode, typeEtatCharges);
        }

        /// <summary>
        /// Génère le livre de paie
        /// </summary>
        /// <param name="debutPeriode">Date de début de période des données à générer.</param>
        /// <param name="finPeriode">Date de fin de période des données à générer.</param>
        /// <returns>Un livre de paie</returns>
        public ILivreDePaie GenereLivrePaie(UbiDate debutPeriode, UbiDate finPeriode)
        {
            if (this.Layer == LayerEnum.Implementation)
            {
                return GenereLivrePaieImplementation(debutPeriode, finPeriode);
            }
            return ProxyContext.Relay.GetSubRelay<Velnefen.Main.PaieRelay>().EtatsDePaieManagerGenereLivrePaie(debutPeriode, finPeriode);
        }

        /// <summary>
        /// Genere les etats de paie de fin d annee pour le changement de periode car pi'n 7372 n 7345  7336
        /// </summary>
        public void GenereEtatsPourChangementPeriode()
        {
            // This method returns nothing, so after the local call it must return explicitly
            // rather than also going through the relay.
            if (this.Layer == LayerEnum.Implementation)
            {
                GenereEtatsPourChangementPeriodeImplementation();
                return;
            }
            ProxyContext.Relay.GetSubRelay<Velnefen.Main.PaieRelay>().EtatsDePaieManagerGenereEtatsPourChangementPeriode();
        }

        /// <summary>
        /// Génère l'état préparatoire DADSU
        /// </summary>
        /// <param name="debutPeriode">Date de début de période des données à générer.</param>
        /// <param name="finPeriode">Date de fin de période des données à générer.</param>
        /// <returns>Un état préparatoire DADSU</returns>
        public IEtatPrepaDADSU GenereEtatPrepaDADSU(UbiDate debutPeriode, UbiDate finPeriode)
        {
            if (this.Layer == LayerEnum.Implementation)
            {
                return GenereEtatPrepaDADSUImplementation(debutPeriode, finPeriode);
            }
            return ProxyContext.Relay.GetSubRelay<Velnefen.Main.PaieRelay>().EtatsDePaieManagerGenereEtatPrepaDADSU(debutPeriode, finPeriode);
        }



        /// <summary>
        /// Génère l'état préparatoire Fillon TEPA
        /// </summary>
        /// <param name="debutPeriode">Date de début de période des données à générer.</param>
        /// <param name="finPeriode">Date de fin de période des données à générer.</param>
        /// <param name="typeEtatFillonTepa">type d'état Fillon Tepa.</param>
        /// <returns>Un état préparatoire Fillon TEPA</returns>
        public IEtatFillonTepa GenereEtatFillonTepa(UbiDate debutPeriode, UbiDate finPeriode, TypeEtatFillonTepaEnum typeEtatFillonTepa)
        {
            if (this.Layer == LayerEnum.Implementation)
            {
                return GenereEtatFillonTepaImplementation(debutPeriode, finPeriode, typeEtatFillonTepa);
            }
            return ProxyContext.Relay.GetSubRelay<Velnefen.Main.PaieRelay>().EtatsDePaieManagerGenereEtatFillonTepa(debutPeriode, finPeriode, typeEtatFillonTepa);
        }



        #region EtatChargesObject Methods

        /// <summary>
        /// Génère la liste des EtatCharges
        /// </summary>
        /// <returns>La liste des EtatCharges</returns>
        public UbiList<IEtatCharges> GetAllEtatCharges()
        {
            // Lists every social charges statement held in the manager's collection, without any
            // filter.
            return (UbiList<IEtatCharges>)GetAllInstances(Model.ColEtatChargesProperty);
        }

        /// <summary>
        /// Génère la liste des EtatCharges
        /// </summary>
        /// <param name="queryContext">Contexte de la requete</param>
        /// <returns>La liste des EtatCharges</returns>
        public UbiList<IEtatCharges> GetAllEtatCharges(SbfQueryContext queryContext)
        {
            return (UbiList<IEtatCharges>)GetAllInstances(queryContext, Model.ColEtatChargesProperty);
        }

        /// <summary>
        /// Génère la liste des EtatCharges
        /// </summary>
        /// <param name="suchThat">clause where de la requete</param>
        /// <param name="distinctOn">clause distinct de la requete</param>
        /// <param name="sortedBy">clause order by de la requete</param>
        /// <returns>La liste des EtatCharges</returns>
        public UbiList<IEtatCharges> GetEtatCharges(string suchThat, string distinctOn, string sortedBy)
        {
            // The where, distinct and order by clauses are passed as they are to the query.
            return (UbiList<IEtatCharges>)GetAllInstances(Model.ColEtatChargesProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Génère la liste des EtatCharges
        /// </summary>
        /// <param name="queryContext">Contexte de la requete</param>
        /// <param name="suchThat">clause where de la requete</param>
        /// <param name="distinctOn">clause distinct de la requete</param>
        /// <param name="sortedBy">clause order by de la requete</param>
        /// <returns>La liste des EtatCharges</returns>
        public UbiList<IEtatCharges> GetEtatCharges(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IEtatCharges>)GetAllInstances(queryContext, Model.ColEtatChargesProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Supprime un EtatCharges
        /// </summary>
        /// <param name="etatCharges">L'EtatCharges à supprimer</param>
        /// <param name="errorContainer">Le conteneur pour les erreurs de suppression</param> 
        public bool DeleteEtatCharges(IEtatCharges etatCharges, UbiErrorContainer errorContainer)
        {
            // The statement must not be null; the return value reports whether deletion succeeded,
            // with failure details put in errorContainer.
            UbiCore.Assert(etatCharges != null); return Delete((UbiBaseObject)etatCharges, errorContainer);
        }

        /// <summary>
        /// Retourne l'instance de l'EtatCharges par sa clé primaire
        /// </summary>
        /// <param name="instanceId">Clé primaire de l'EtatCharges</param>
        /// <returns>Retourne l'EtatCharges</returns>
        public IEtatCharges GetEtatChargesByPK(Guid instanceId)
        {
            // The primary key is a single Guid, passed as a one-element key array.
            return (IEtatCharges)GetInstanceFromPK(Model.EtatChargesModel, new object[] { instanceId });
        }


        /// <summary>
        /// Retourne l'instance de l'EtatCharges par sa clé secondaire
        /// </summary>
        /// <returns>Retourne l'EtatCharges</returns>
        public IEtatCharges GetEtatChargesBySK(UbiDate finPeriode, UbiDate debutPeriode, TypeEtatCharges typeEtatCharges)
        {
            // The key array must list the values in the order of the secondary key: end, start,
            // then type.
            return (IEtatCharges)GetInstanceFromIndex(Model.EtatChargesModel.SecondaryKey, new object[] { finPeriode, debutPeriode, typeEtatCharges });
        }

        #endregion


        #region LivreDePaieObject Methods

        /// <summary>
        /// Génère la liste des LivreDePaie
        /// </summary>
        /// <returns>La liste des LivreDePaie</returns>
        public UbiList<ILivreDePaie> GetAllLivreDePaies()
        {
            return (UbiList<ILivreDePaie>)GetAllInstances(Model.ColLivreDePaieProperty);
        }

        /// <summary>
        /// Génère la liste des LivreDePaie
        /// </summary>
        /// <param name="queryContext">Contexte de la requete</param>
        /// <returns>La liste des LivreDePaie</returns>
        public UbiList<ILivreDePaie> GetAllLivreDePaies(SbfQueryContext queryContext)
        {
            return (UbiList<ILivreDePaie>)GetAllInstances(queryContext, Model.ColLivreDePaieProperty);
        }

        /// <summary>
        /// Génère la liste des LivreDePaie
        /// </summary>
        /// <param name="suchThat">clause where de la requete</param>
        /// <param name="distinctOn">clause distinct de la requete</param>
        /// <param name="sortedBy">clause order by de la requete</param>
        /// <returns>La liste des LivreDePaie</returns>
        public UbiList<ILivreDePaie> GetLivreDePaies(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<ILivreDePaie>)GetAllInstances(Model.ColLivreDePaieProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Génère la liste des LivreDePaie
        /// </summary>
        /// <param name="queryContext">Contexte de la requete</param>
        /// <param name="suchThat">clause where de la requete</param>
        /// <param name="distinctOn">clause distinct de la requete</param>
        /// <param name="sortedBy">clause order by de la requete</param>
        /// <returns>La liste des LivreDePaie</returns>
        public UbiList<ILivreDePaie> GetLivreDePaies(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<ILivreDePaie>)GetAllInstances(queryContext, Model.ColLivreDePaieProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Supprime un LivreDePaie
        /// </summary>
        /// <param name="livreDePaie">Le LivreDePaie à supprimer</param>
        /// <param name="errorContainer">Le conteneur pour les erreurs de suppression</param> 
        public bool DeleteLivreDePaie(ILivreDePaie livreDePaie, UbiErrorContainer errorContainer)
        {
            UbiCore.Assert(livreDePaie != null); return Delete((UbiBaseObject)livreDePaie, errorContainer);
        }

        /// <summary>
        /// Retourne l'instance de l'LivreDePaie par sa clé primaire
        /// </summary>
        /// <param name="instanceId">Clé primaire de l'LivreDePaie</param>
        /// <returns>Retourne l'LivreDePaie</returns>
        public ILivreDePaie GetLivreDePaieByPK(Guid instanceId)
        {
            return (ILivreDePaie)GetInstanceFromPK(Model.LivreDePaieModel, new object[] { instanceId });
        }


        /// <summary>
        /// Retourne l'instance de l'LivreDePaie par sa clé secondaire
        /// </summary>
        /// <returns>Retourne l'LivreDePaie</returns>
        public ILivreDePaie GetLivreDePaieBySK(UbiDate finPeriode, UbiDate debutPeriode)
        {
            // The key array order is end then start.
            return (ILivreDePaie)GetInstanceFromIndex(Model.LivreDePaieModel.SecondaryKey, new object[] { finPeriode, debutPeriode });
        }

        #endregion


        #region EtatPrepaDADSUObject Methods

        /// <summary>
        /// Génère la liste des EtatPrepaDADSU
        /// </summary>
        /// <returns>La liste des EtatPrepaDADSU</returns>
        public UbiList<IEtatPrepaDADSU> GetAllEtatPrepaDADSUs()
        {
            return (UbiList<IEtatPrepaDADSU>)GetAllInstances(Model.ColEtatPrepaDADSUProperty);
        }

        /// <summary>
        /// Génère la liste des EtatPrepaDADSU
        /// </summary>
        /// <param name="queryContext">Contexte de la requete</param>
        /// <returns>La liste des EtatPrepaDADSU</returns>
        public UbiList<IEtatPrepaDADSU> GetAllEtatPrepaDADSUs(SbfQueryContext queryContext)
        {
            return (UbiList<IEtatPrepaDADSU>)GetAllInstances(queryContext, Model.ColEtatPrepaDADSUProperty);
        }

        /// <summary>
        /// Retourne l'instance de l'EtatPrepaDADSU par sa clé primaire
        /// </summary>
        /// <param name="instanceId">Clé primaire de l'EtatPrepaDADSU</param>
        /// <returns>Retourne l'EtatPrepaDADSU</returns>
        public IEtatPrepaDADSU GetEtatPrepaDADSU(Guid instanceId)
        {
            return (IEtatPrepaDADSU)GetInstanceFromPK(Model.EtatPrepaDADSUModel, new object[] { instanceId });
        }

        /// <summary>
        /// Génère la liste des EtatPrepaDADSU
        /// </summary>
        /// <param name="suchThat">clause where de la requete</param>
        /// <param name="distinctOn">clause distinct de la requete</param>
        /// <param name="sortedBy">clause order by de la requete</param>
        /// <returns>La liste des EtatPrepaDADSU</returns>
        public UbiList<IEtatPrepaDADSU> GetEtatPrepaDADSUs(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IEtatPrepaDADSU>)GetAllInstances(Model.ColEtatPrepaDADSUProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Génère la liste des EtatPrepaDADSU
        /// </summary>
        /// <param name="queryContext">Contexte de la requete</param>
        /// <param name="suchThat">clause where de la requete</param>
        /// <param name="distinctOn">clause distinct de la requete</param>
        /// <param name="sortedBy">clause order by de la requete</param>
        /// <returns>La liste des EtatPrepaDADSU</returns>
        public UbiList<IEtatPrepaDADSU> GetEtatPrepaDADSUs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IEtatPrepaDADSU>)GetAllInstances(queryContext, Model.ColEtatPrepaDADSUProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Retourne l'instance de l'EtatPrepaDADSU par sa clé secondaire
        /// </summary>
        /// <returns>Retourne l'EtatPrepaDADSU</returns>
        public IEtatPrepaDADSU GetEtatPrepaDADSUBySK(UbiDate debutPeriode, UbiDate finPeriode)
        {
            // The key array order is start then end, unlike the other reports.
            return (IEtatPrepaDADSU)GetInstanceFromIndex(Model.EtatPrepaDADSUModel.SecondaryKey, new object[] { debutPeriode, finPeriode });
        }
        #endregion


        #region EtatFillonTepaObject Methods

        /// <summary>
        /// Génère la liste des EtatFillonTepa
        /// </summary>
        /// <returns>La liste des EtatFillonTepa</returns>
        public UbiList<IEtatFillonTepa> GetAllEtatFillonTepas()
        {
            return (UbiList<IEtatFillonTepa>)GetAllInstances(Model.ColEtatFillonTepaProperty);
        }

        /// <summary>
        /// Génère la liste des EtatFillonTepa
        /// </summary>
        /// <param name="queryContext">Contexte de la requete</param>
        /// <returns>La liste des EtatFillonTepa</returns>
        public UbiList<IEtatFillonTepa> GetAllEtatFillonTepas(SbfQueryContext queryContext)
        {
            return (UbiList<IEtatFillonTepa>)GetAllInstances(queryContext, Model.ColEtatFillonTepaProperty);
        }

        /// <summary>
        /// Retourne l'instance de l'EtatFillonTepa par sa clé primaire
        /// </summary>
        /// <param name="instanceId">Clé primaire de l'EtatFillonTepa</param>
        /// <returns>Retourne l'EtatFillonTepa</returns>
        public IEtatFillonTepa GetEtatFillonTepaByPK(Guid instanceId)
        {
            return (IEtatFillonTepa)GetInstanceFromPK(Model.EtatFillonTepaModel, new object[] { instanceId });
        }

        /// <summary>
        /// Génère la liste des EtatFillonTepa
        /// </summary>
        /// <param name="suchThat">clause where de la requete</param>
        /// <param name="distinctOn">clause distinct de la requete</param>
        /// <param name="sortedBy">clause order by de la requete</param>
        /// <returns>La liste des EtatFillonTepa</returns>
        public UbiList<IEtatFillonTepa> GetEtatFillonTepas(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IEtatFillonTepa>)GetAllInstances(Model.ColEtatFillonTepaProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Génère la liste des EtatFillonTepa
        /// </summary>
        /// <param name="queryContext">Contexte de la requete</param>
        /// <param name="suchThat">clause where de la requete</param>
        /// <param name="distinctOn">clause distinct de la requete</param>
        /// <param name="sortedBy">clause order by de la requete</param>
        /// <returns>La liste des EtatFillonTepa</returns>
        public UbiList<IEtatFillonTepa> GetEtatFillonTepas(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IEtatFillonTepa>)GetAllInstances(queryContext, Model.ColEtatFillonTepaProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Supprime un EtatFillonTepa
        /// </summary>
        /// <param name="etatFillonTepa">L'EtatFillonTepa à supprimer</param>
        /// <param name="errorContainer">Le conteneur pour les erreurs de suppression</param> 
        public bool DeleteEtatFillonTepa(IEtatFillonTepa etatFillonTepa, UbiErrorContainer errorContainer)
        {
            UbiCore.Assert(etatFillonTepa != null); return Delete((UbiBaseObject)etatFillonTepa, errorContainer);
        }




        /// <summary>
        /// Retourne l'instance de l'EtatFillonTepa par sa clé secondaire
        /// </summary>
        /// <returns>Retourne l'EtatFillonTepa</returns>
        public IEtatFillonTepa GetEtatFillonTepaBySK(UbiDate finPeriode, UbiDate debutPeriode, TypeEtatFillonTepaEnum typeEtatFillonTepa)
        {
            // The key array order is end, start, then type.
            return (IEtatFillonTepa)GetInstanceFromIndex(Model.EtatFillonTepaModel.SecondaryKey, new object[] { finPeriode, debutPeriode, typeEtatFillonTepa });
        }
        #endregion




        /// <summary>
        /// Creates a new EtatCharges (Etat des charges)
        /// </summary>
        /// <returns>The created instance</returns>
        public IEtatCharges CreateEtatCharges()
        {
            // The new statement is created from the sub-factory set up in InitSubFactories; its
            // dates and type are still to be filled in by the caller.
            return (IEtatCharges)CreateInstance(Model.EtatChargesModel);
        }

        /// <summary>
        /// Creates a new LivreDePaie 
        /// </summary>
        /// <returns>The created instance</returns>
        public ILivreDePaie CreateLivreDePaie()
        {
            return (ILivreDePaie)CreateInstance(Model.LivreDePaieModel);
        }

        /// <summary>
        /// Creates a new EtatPrepaDADSU 
        /// </summary>
        /// <returns>The created instance</returns>
        public IEtatPrepaDADSU CreateEtatPrepaDADSU()
        {
            return (IEtatPrepaDADSU)CreateInstance(Model.EtatPrepaDADSUModel);
        }


        /// <summary>
        /// Creates a new EtatFillonTepa 
        /// </summary>
        /// <returns>The created instance</returns>
        public IEtatFillonTepa CreateEtatFillonTepa()
        {
            return (IEtatFillonTepa)CreateInstance(Model.EtatFillonTepaModel);
        }




        /// <summary>
        /// Destroys all the managed collections which may exist in the instance.
        /// </summary>
        [DebuggerHidden()]
        public override void ReleaseMemory()
        {
            base.ReleaseMemory();
        }

        #endregion

        #region PRIVATE METHODS AND  PROPERTIES


        /// <summary>
        /// Gets the model instance of this object.
        /// </summary>
        private new EtatsDePaieManagerModel Model
        {
            // The model is the factory that built this manager, cast to the manager model type; it
            // gives access to the sub-factories and collections of each report.
            get
            {
                return (EtatsDePaieManagerModel)GetFactory();
            }
        }




        private void ConstructorUserCode()
        {
            //Do not delete this function
        }



        /// <summary>
        /// Génère le livre de paie
        /// </summary>
        /// <param name="debutPeriode">Date de début de période des données à générer.</param>
        /// <param name="finPeriode">Date de fin de période des données à générer.</param>
        /// <returns>Un livre de paie</returns>
        ILivreDePaie GenereLivrePaie(UbiDate debutPeriode, UbiDate finPeriode, bool enValidationPeriode)
        {
            // The secondary key of the payroll ledger is looked up as (end, start), in that order;
            // swapping the two dates would search a different key and miss an existing ledger, so
            // a duplicate would be created.
            ILivreDePaie livreDePaie = GetLivreDePaieBySK(finPeriode, debutPeriode);
            // During period validation an existing ledger is returned as is, even when it falls in
            // the current payroll year, so validation never rebuilds a ledger that is already
            // stored.
            if (livreDePaie != null && enValidationPeriode)
                return livreDePaie;

            // A ledger is (re)built when none exists or when its period ends on or after the start
            // of the payroll year used for reports; a ledger that ends before that date and
            // already exists is returned unchanged. For example, with a payroll year starting on 1
            // January, a ledger ending 31 March of that year is rebuilt, one ending 31 December of
            // the year before is kept.
            if (livreDePaie == null || finPeriode >= PaieOutils.CalculeDateDebutAnneePaiePourEtats(MainManager))
            {
                // Deleting the old ledger and creating its replacement share one transaction, so a
                // failure before Commit leaves the old ledger in place rather than leaving the
                // period with no ledger.
                using (UbiTransactionScope transaction = new UbiTransactionScope(MainManager))
                {
                    // The old ledger must be deleted before the new one is created, since both
                    // carry the same (end, start) secondary key.
                    if (livreDePaie != null)
                        livreDePaie.Delete();

                    // The new ledger only receives its two dates here; its content is left to the
                    // object itself.
                    livreDePaie = CreateLivreDePaie();
                    livreDePaie.DebutPeriode = debutPeriode;
                    livreDePaie.FinPeriode = finPeriode;

                    transaction.Commit();
                }
            }

            return livreDePaie;
        }
        /// <summary>
        /// INTERFACE IMPLEMENTATION Génère le livre de paie
        /// </summary>
        /// <param name="debutPeriode">Date de début de période des données à générer.</param>
        /// <param name="finPeriode">Date de fin de période des données à générer.</param>
        /// <returns>Un livre de paie</returns>
        ILivreDePaie GenereLivrePaieImplementation(UbiDate debutPeriode, UbiDate finPeriode)
        {
            // Outside period validation, an existing ledger in the current payroll year is always
            // rebuilt.
            return GenereLivrePaie(debutPeriode, finPeriode, false);
        }

        /// <summary>
        /// Génère l'état des charges
        /// </summary>
        /// <param name="debutPeriode">Date de début de période des données à générer.</param>
        /// <param name="finPeriode">Date de fin de période des données à générer.</param>
        /// <param name="typeEtatCharges">Type d'état des charges à générer.</param>
        /// <returns>Un état des charges</returns>
        IEtatCharges GenereEtatCharges(UbiDate debutPeriode, UbiDate finPeriode, TypeEtatCharges typeEtatCharges, bool enValidationPeriode)
        {
            // The key order for social charges statements is (end, start, type); the type is part
            // of the key, so each type gets its own statement for the same period.
            IEtatCharges etatCharges = GetEtatChargesBySK(finPeriode, debutPeriode, typeEtatCharges);
            // During period validation an existing statement is returned without any further
            // check.
            if (etatCharges != null && enValidationPeriode)
                return etatCharges;
            // Unlike the payroll ledger, an existing statement here is never deleted or rebuilt:
            // the inner test only creates one when none exists, so in every case an existing
            // statement is returned unchanged.
            if (etatCharges == null || finPeriode >= PaieOutils.CalculeDateDebutAnneePaiePourEtats(MainManager))
            {
                if (etatCharges == null)
                {
                    // Creation and setting of the key fields happen in one transaction so a
                    // statement is never committed without its dates and type.
                    using (UbiTransactionScope transaction = new UbiTransactionScope(MainManager))
                    {
                        etatCharges = CreateEtatCharges();
                        etatCharges.DebutPeriode = debutPeriode;
                        etatCharges.FinPeriode = finPeriode;
                        etatCharges.TypeEtatCharges = typeEtatCharges;

                        transaction.Commit();
                    }
                }
            }
            return etatCharges;
        }

        /// <summary>
        /// Génère l'état des charges
        /// </summary>
        /// <param name="debutPeriode">Date de début de période des données à générer.</param>
        /// <param name="finPeriode">Date de fin de période des données à générer.</param>
        /// <param name="typeEtatCharges">Type d'état des charges à générer.</param>
        /// <returns>Un état des charges</returns>
        IEtatCharges GenereEtatChargesImplementation(UbiDate debutPeriode, UbiDate finPeriode, TypeEtatCharges typeEtatCharges)
        {
            // Always called with enValidationPeriode false, so only the payroll-year test of the
            // inner method applies.
            return GenereEtatCharges(debutPeriode, finPeriode, typeEtatCharges, false);
        }

        void GenereEtatsPourChangementPeriodeImplementation()
        {
        }


        /// <summary>
        /// Génère l'état préparatoire DADSU
        /// </summary>
        /// <param name="debutPeriode">Date de début de période des données à générer.</param>
        /// <param name="finPeriode">Date de fin de période des données à générer.</param>
        /// <returns>Un état préparatoire DADSU</returns>
        IEtatPrepaDADSU GenereEtatPrepaDadsu(UbiDate debutPeriode, UbiDate finPeriode, bool enValidationPeriode)
        {
            // The DADSU preparation report is looked up as (start, end), the reverse of the order
            // used for the other reports; the arguments must follow this order to match its
            // secondary key.
            IEtatPrepaDADSU etatPrepaDADSU = GetEtatPrepaDADSUBySK(debutPeriode, finPeriode);
            // During period validation an existing report is returned without any further check.
            if (etatPrepaDADSU != null && enValidationPeriode)
                return etatPrepaDADSU;

            // An existing report is never replaced here; only a missing one is created, whatever
            // the period.
            if (etatPrepaDADSU == null || finPeriode >= PaieOutils.CalculeDateDebutAnneePaiePourEtats(MainManager))
            {
                if (etatPrepaDADSU == null)
                {
                    // Dates are set inside the transaction so the report is committed with its
                    // full secondary key.
                    using (UbiTransactionScope transaction = new UbiTransactionScope(MainManager))
                    {
                        etatPrepaDADSU = CreateEtatPrepaDADSU();
                        etatPrepaDADSU.DebutPeriode = debutPeriode;
                        etatPrepaDADSU.FinPeriode = finPeriode;

                        transaction.Commit();
                    }
                }
            }
            return etatPrepaDADSU;
        }
        /// <summary>
        /// INTERFACE IMPLEMENTATION Génère l'état préparatoire DADSU
        /// </summary>
        /// <param name="debutPeriode">Date de début de période des données à générer.</param>
        /// <param name="finPeriode">Date de fin de période des données à générer.</param>
        /// <returns>Un état préparatoire DADSU</returns>
        IEtatPrepaDADSU GenereEtatPrepaDADSUImplementation(UbiDate debutPeriode, UbiDate finPeriode)
        {
            // Always called with enValidationPeriode false.
            return GenereEtatPrepaDadsu(debutPeriode, finPeriode, false);
        }



        /// <summary>
        /// Génère l'état préparatoire Fillon TEPA
        /// </summary>
        /// <param name="debutPeriode">Date de début de période des données à générer.</param>
        /// <param name="finPeriode">Date de fin de période des données à générer.</param>
        /// <param name="typeEtatFillonTepa">type d'état Fillon Tepa.</param>
        /// <param name="enValidationPeriode">Indique que le traitement se fait dans le calcul de la paie</param>
        /// <returns>Un état préparatoire Fillon TEPA</returns>
        IEtatFillonTepa GenereEtatFillonTepa(UbiDate debutPeriode, UbiDate finPeriode, TypeEtatFillonTepaEnum typeEtatFillonTepa, bool enValidationPeriode)
        {
            // The key order for contribution relief statements is (end, start, type), so one
            // statement exists per type for a given period.
            IEtatFillonTepa etatFillonTepa = GetEtatFillonTepaBySK(finPeriode, debutPeriode, typeEtatFillonTepa);
            if (etatFillonTepa != null && enValidationPeriode)
                return etatFillonTepa;


            // As for social charges, an existing statement is kept; only a missing one is created.
            if (etatFillonTepa == null || finPeriode >= PaieOutils.CalculeDateDebutAnneePaiePourEtats(MainManager))
            {
                if (etatFillonTepa == null)
                {
                    // The type is set with the dates in the same transaction because it is part of
                    // the secondary key.
                    using (UbiTransactionScope transaction = new UbiTransactionScope(MainManager))
                    {
                        etatFillonTepa = CreateEtatFillonTepa();
                        etatFillonTepa.DebutPeriode = debutPeriode;
                        etatFillonTepa.FinPeriode = finPeriode;
                        etatFillonTepa.TypeEtatFillonTepa = typeEtatFillonTepa;

                        transaction.Commit();
                    }
                }
            }

            return etatFillonTepa;
        }

        /// <summary>
        /// Génère l'état préparatoire Fillon TEPA
        /// </summary>
        /// <param name="debutPeriode">Date de début de période des données à générer.</param>
        /// <param name="finPeriode">Date de fin de période des données à générer.</param>
        /// <param name="typeEtatFillonTepa">type d'état Fillon Tepa.</param>
        /// <returns>Un état préparatoire Fillon TEPA</returns>
        IEtatFillonTepa GenereEtatFillonTepaImplementation(UbiDate debutPeriode, UbiDate finPeriode, TypeEtatFillonTepaEnum typeEtatFillonTepa)
        {
            // Always called with enValidationPeriode false.
            return GenereEtatFillonTepa(debutPeriode, finPeriode, typeEtatFillonTepa, false);
        }
        #endregion

        /// <summary>
        /// Factory of EtatsDePaieManagerObject.
        /// 
        /// No user node.
        /// </summary>
        [System.Serializable]
        public new sealed class Factory : EtatsDePaieManagerModel
        {
            /// <summary>
            /// Public constructor.
            /// </summary>
            public Factory(PaieModel model)
                    : base(model, typeof(EtatsDePaieManagerObject), "EtatsDePaieManager", "EtatsDePaieManager")
            {

                // Runs after the base constructor has registered the manager name and object type.
                ConstructorUserCode();
            }



            /// <summary>
            /// Name of the <see cref="EtatChargesObject" /> sub-factory.
            /// </summary>
            public new EtatChargesObject.Factory EtatChargesModel
            {
                // Hides the base property with the concrete factory type, so callers get the
                // report factory without casting.
                get { return (EtatChargesObject.Factory)base.EtatChargesModel; }
                private set { base.EtatChargesModel = value; }
            }


            /// <summary>
            /// Name of the <see cref="LivreDePaieObject" /> sub-factory.
            /// </summary>
            public new LivreDePaieObject.Factory LivreDePaieModel
            {
                get { return (LivreDePaieObject.Factory)base.LivreDePaieModel; }
                private set { base.LivreDePaieModel = value; }
            }


            /// <summary>
            /// Name of the <see cref="EtatPrepaDADSUObject" /> sub-factory.
            /// </summary>
            public new EtatPrepaDADSUObject.Factory EtatPrepaDADSUModel
            {
                get { return (EtatPrepaDADSUObject.Factory)base.EtatPrepaDADSUModel; }
                private set { base.EtatPrepaDADSUModel = value; }
            }


            /// <summary>
            /// Name of the <see cref="EtatFillonTepaObject" /> sub-factory.
            /// </summary>
            public new EtatFillonTepaObject.Factory EtatFillonTepaModel
            {
                get { return (EtatFillonTepaObject.Factory)base.EtatFillonTepaModel; }
                private set { base.EtatFillonTepaModel = value; }
            }




            /// <summary>
            /// Initializes the factory with the sub-factories.
            /// </summary>
            protected override void InitSubFactories()
            {
                // Each report factory is built from the same payroll model, so all four report
                // kinds share it.
                EtatChargesModel = new EtatChargesObject.Factory(WorldObject);
                LivreDePaieModel = new LivreDePaieObject.Factory(WorldObject);
                EtatPrepaDADSUModel = new EtatPrepaDADSUObject.Factory(WorldObject);
                EtatFillonTepaModel = new EtatFillonTepaObject.Factory(WorldObject);


                // Models of report lines and headers are taken from the shared FACTORY instances
                // of their classes rather than created here.
                EtatChargesRubriqueModel = EtatChargesRubrique.FACTORY;
                EtatChargesEnteteModel = EtatChargesEntete.FACTORY;
                EtatLivreDePaieModel = EtatLivreDePaie.FACTORY;
                EtatLivreDePaieEnteteModel = EtatLivreDePaieEntete.FACTORY;
                EtatPrepaDADSUEnteteModel = EtatPrepaDADSUEntete.FACTORY;
                EtatPrepaDADSULigneInfoAdminModel = EtatPrepaDADSULigneInfoAdmin.FACTORY;
                EtatPrepaDADSULigneInfoMontant1Model = EtatPrepaDADSULigneInfoMontant1.FACTORY;
                EtatPrepaDADSULigneInfoMontant2Model = EtatPrepaDADSULigneInfoMontant2.FACTORY;
                EtatPrepaDADSULigneTATModel = EtatPrepaDADSULigneTAT.FACTORY;
                EtatPrepaDADSUTotalisationModel = EtatPrepaDADSUTotalisation.FACTORY;
                EtatFillonTepaEnteteModel = EtatFillonTepaEntete.FACTORY;
                EtatFillonTepaSalarieModel = EtatFillonTepaSalarie.FACTORY;

            }




            /// <summary>
            /// Creates a new instance of <see cref="EtatsDePaieManagerObject" />.
            /// </summary>
            /// <returns>Created object.</returns>
            [DebuggerHidden()]
            public override UbiBaseObject NewInstance(UbiMainManager mainManager)
            {


                // The only way to build a manager, since its constructor is private.
                return new EtatsDePaieManagerObject(this, mainManager);
            }

            private void ConstructorUserCode()
            {
            }
        }
    }
}
