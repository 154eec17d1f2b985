namespace AlteTra.Velnefen.Bulletins
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    using Valdera.Kernel;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.DateTime;
    using Valdera.Kernel.Meta;
    using Valdera.Kernel.Threading;

    using AlteTra.Model.Main;
    using AlteTra.Model.Outils;
    using AlteTra.Model.Outils.Telemetrics;
    using AlteTra.Model.Dossier;
    using AlteTra.Model.PlanPaie;
    using AlteTra.Model.Salaries;
    using AlteTra.Model.Bulletins;
    using AlteTra.Model.SageServicePaie;
    using AlteTra.Model.Comptabilite;

    using AlteTra.Orchestra.Model.Main;
    using AlteTra.Orchestra.Model.Administration;
    using AlteTra.Orchestra.Model.IsisCiel;

    using AlteTra.Velnefen.Main;
    using AlteTra.Velnefen.Dossier;
    using AlteTra.Velnefen.Comptabilite;

    /// <summary>
    /// Gestion des bulletins qui ont été saisis par l'utilisateur
    /// </summary>
    [Serializable]
    public sealed class BulletinsManagerObject : PaieManagerObject, IBulletinsManager
    {
        private BulletinsManagerObject(BulletinsManagerModel model, UbiMainManager mainManager)
            : base(model, mainManager)
        {
            CommonInitializations(mainManager);
        }
        private void CommonInitializations(UbiMainManager mainManager)
        {
            ConstructorUserCode();
        }
		

		#region BulletinsManager
        #region GetLastBulletin
        /// <summary>
        /// Renvoi le dernier bulletin saisi par l'utilisateur
        /// </summary>
        public IBulletin GetLastBulletin()
        {
            return GetLastBulletinImplementation();
        }
        #endregion
        #region GetLastBulletinByDate
        /// <summary>
        /// Renvoi le dernier bulletin actif par date
        /// </summary>
        public IBulletin GetLastBulletinByDate()
        {
            // Local layer runs in process; any other layer forwards to the PaieRelay with the same
            // arguments.
            if (Layer == UbiBaseObject.LayerEnum.Local)
            {
                return GetLastBulletinByDateImplementation();
            }
            else
            {
                return ProxyContext.Relay.GetSubRelay<PaieRelay>().BulletinsManagerGetLastBulletinByDate();
            }
        }
        #endregion
        #region GetBulletinsPeriodeEnCours
        /// <summary>
        /// Renvoi les bulletins devant être saisis sur la période en cours (mise a jour du moi en cours).
        /// </summary>
        public UbiList<IBulletin> GetBulletinsPeriodeEnCours()
        {
            if (Layer == UbiBaseObject.LayerEnum.Local)
            {
                return GetBulletinsPeriodeEnCoursImplementation();
            }
            else
            {
                return ProxyContext.Relay.GetSubRelay<PaieRelay>().BulletinsManagerGetBulletinsPeriodeEnCours();
            }
        }
        #endregion
        #region PeriodeTravailEnCours
        /// <summary>
        /// Renvoi le libellé du mois en cours (mise a jour du moi en cours)
        /// </summary>
        public string PeriodeTravailEnCours()
        {
            if (Layer == UbiBaseObject.LayerEnum.Local)
            {
                return PeriodeTravailEnCoursImplementation();
            }
            else
            {
                return ProxyContext.Relay.GetSubRelay<PaieRelay>().BulletinsManagerPeriodeTravailEnCours();
            }
        }
        #endregion
        #region ValidePeriode
        /// <summary>
        /// Valide les bulletins saisis sur la période en cours (mise a jour du moi en cours)
        /// </summary>
        public void ValidePeriode(ref UbiErrorContainer errorContainer, bool archivage)
        {
            if (Layer == UbiBaseObject.LayerEnum.Local)
            {
                ValidePeriodeImplementation(ref errorContainer, archivage);
            }
            else
            {
                ProxyContext.Relay.GetSubRelay<PaieRelay>().BulletinsManagerValidePeriode(ref errorContainer, archivage);
            }
        }
        #endregion
        #region GetBulletinsAValiderPeriode
        /// <summary>
        /// Renvoi la liste des bulletins devant être validés pour la période en cours.
        /// </summary>
        public UbiList<IBulletin> GetBulletinsAValiderPeriode()
        {
            if (Layer == UbiBaseObject.LayerEnum.Local)
            {
                return GetBulletinsAValiderPeriodeImplementation();
            }
            else
            {
                return ProxyContext.Relay.GetSubRelay<PaieRelay>().BulletinsManagerGetBulletinsAValiderPeriode();
            }
        }
        #endregion
        #region RecalculCumuls
        /// <summary>
        /// Recalcule les cumuls en fonction de la liste de nature de cumuls et pour les bulletins dates du/au.
        /// </summary>
        public void RecalculCumuls(List<NatureCumul> naturesCumul, bool tousBulletins, bool tousCumulsAutorises, bool forceAutorisation, UbiDate dateDebut, UbiDate dateFin, string codeCumulDebut, string codeCumulFin, ref UbiErrorContainer errorContainer)
        {
            if (Layer == UbiBaseObject.LayerEnum.Local)
            {
                RecalculCumulsImplementation(naturesCumul, tousBulletins, tousCumulsAutorises, forceAutorisation, dateDebut, dateFin, codeCumulDebut, codeCumulFin, ref errorContainer);
            }
            else
            {
                ProxyContext.Relay.GetSubRelay<PaieRelay>().BulletinsManagerRecalculCumuls(naturesCumul, tousBulletins, tousCumulsAutorises, forceAutorisation, dateDebut, dateFin, codeCumulDebut, codeCumulFin, ref errorContainer);
            }
        }
        #endregion
        #region RecalculCumulsVariables
        /// <summary>
        /// Recalcule les cumuls variables en fonction de la liste de nature de cumuls et pour les bulletins dates du/au.
        /// </summary>
        public void RecalculCumulsVariables(List<NatureCumul> naturesCumul, bool tousBulletins, bool tousCumulsAutorises, bool forceAutorisation, UbiDate dateDebut, UbiDate dateFin, string codeCumulDebut, string codeCumulFin, ref UbiErrorContainer errorContainer)
        {
            if (Layer == UbiBaseObject.LayerEnum.Local)
            {
                RecalculCumulsVariablesImplementation(naturesCumul, tousBulletins, tousCumulsAutorises, forceAutorisation, dateDebut, dateFin, codeCumulDebut, codeCumulFin, ref errorContainer);
            }
            else
            {
                ProxyContext.Relay.GetSubRelay<PaieRelay>().BulletinsManagerRecalculCumulsVariables(naturesCumul, tousBulletins, tousCumulsAutorises, forceAutorisation, dateDebut, dateFin, codeCumulDebut, codeCumulFin, ref errorContainer);
            }
        }
        #endregion
        #region CalculeBulletinsPeriode
        /// <summary>
        /// Calcule les bulletins saisis sur la période en cours (mise a jour du moi en cours)
        /// </summary>
        public void CalculeBulletinsPeriode(ref UbiErrorContainer errorContainer)
        {
            if (Layer == UbiBaseObject.LayerEnum.Local)
            {
                CalculeBulletinsPeriodeImplementation(ref errorContainer);
            }
            else
            {
                ProxyContext.Relay.GetSubRelay<PaieRelay>().BulletinsManagerCalculeBulletinsPeriode(ref errorContainer);
            }
        }
        #endregion
        #region SupprimerBulletins
        public UbiErrorContainer SupprimerBulletins(List<Guid> bulletins, byte asyncProgress)
        {
            return SupprimerBulletins(bulletins, asyncProgress, false);
        }
        public UbiErrorContainer SupprimerBulletins(List<Guid> bulletins, byte asyncProgress, bool isAsyncCall)
        {
            if (Layer == UbiBaseObject.LayerEnum.Local)
            {
                return SupprimerBulletinsImplementation(bulletins, asyncProgress, isAsyncCall);
            }
            else
            {
                return ProxyContext.Relay.GetSubRelay<PaieRelay>().BulletinsManagerSupprimerBulletins(bulletins, asyncProgress);
            }
        }
        /// <summary>
        /// The local call runs SupprimerBulletinsDlg on a pool thread through the delegate's
        /// BeginInvoke. A caller-supplied long asyncState is reused as the logical thread id;
        /// otherwise a new one is allocated.
        /// </summary>
        public IAsyncResult BeginSupprimerBulletins(List<Guid> bulletins, byte asyncProgress, AsyncCallback callback, Object asyncState)
        {
            if (callback == null)
                callback = EndSupprimerBulletins;
            if (Layer == UbiBaseObject.LayerEnum.Local)
            {
                if (asyncState == null || !(asyncState is long))
                    asyncState = UbiCurrentThread.AllocThreadId();

                SupprimerBulletinsDelegate del = SupprimerBulletinsDlg;
                // asyncState is passed both as the tid and as the state, so the worker and the
                // callback see the same id.
                return del.BeginInvoke(bulletins, asyncProgress, (long)asyncState, callback, asyncState);
            }
            else
            {
                return ProxyContext.Relay.GetSubRelay<PaieRelay>().BulletinsManagerSupprimerBulletinsAsync(bulletins, asyncProgress, callback, asyncState);
            }
        }
        public delegate UbiErrorContainer SupprimerBulletinsDelegate(List<Guid> bulletins, byte asyncProgress, long tid);
        public UbiErrorContainer SupprimerBulletinsDlg(List<Guid> bulletins, byte asyncProgress, long tid)
        {
            // The logical thread id must be set on the pool thread before the work, because the
            // implementation runs with UbiCurrentThread state.
            UbiCurrentThread.ThreadId = tid;
            return SupprimerBulletinsImplementation(bulletins, asyncProgress, true);
        }
        public void EndSupprimerBulletins(IAsyncResult ar)
        {
            if (Layer == UbiBaseObject.LayerEnum.Local)
            {
                // The delegate is recovered from the remoting AsyncResult. This works only for
                // results produced by the matching Begin method on this layer.
                SupprimerBulletinsDelegate del = (SupprimerBulletinsDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                SupprimerBulletinsImplementationEndAsync(del.EndInvoke(ar));
            }
            else if (Layer == UbiBaseObject.LayerEnum.Browser)
            {
                PaieRelay.BulletinsManagerSupprimerBulletinsDelegate del = (PaieRelay.BulletinsManagerSupprimerBulletinsDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                SupprimerBulletinsImplementationEndAsync(del.EndInvoke(ar));
            }
        }
        #endregion

        #region UpdateBulletinDateDeclaration
        public UbiErrorContainer UpdateBulletinDateDeclaration(List<Guid> bulletins, UbiDate dateDeclaration, byte asyncProgress)
        {
            return UpdateBulletinDateDeclaration(bulletins, dateDeclaration, asyncProgress, false);
        }
        public UbiErrorContainer UpdateBulletinDateDeclaration(List<Guid> bulletins, UbiDate dateDeclaration, byte asyncProgress, bool isAsyncCall)
        {
            if (Layer == UbiBaseObject.LayerEnum.Local)
            {
                return UpdateBulletinDateDeclarationImplementation(bulletins, dateDeclaration, asyncProgress, isAsyncCall);
            }
            else
            {
                return ProxyContext.Relay.GetSubRelay<PaieRelay>().BulletinsManagerUpdateBulletinDateDeclaration(bulletins, dateDeclaration, asyncProgress);
            }
        }
        /// <summary>
        /// Same asynchronous pattern as BeginSupprimerBulletins, with the declaration date passed
        /// along.
        /// </summary>
        public IAsyncResult BeginUpdateBulletinDateDeclaration(List<Guid> bulletins, UbiDate dateDeclaration, byte asyncProgress, AsyncCallback callback, Object asyncState)
        {
            if (callback == null)
                callback = EndUpdateBulletinDateDeclaration;
            if (Layer == UbiBaseObject.LayerEnum.Local)
            {
                if (asyncState == null || !(asyncState is long))
                    asyncState = UbiCurrentThread.AllocThreadId();

                UpdateBulletinDateDeclarationDelegate del = UpdateBulletinDateDeclarationDlg;
                return del.BeginInvoke(bulletins, dateDeclaration, asyncProgress, (long)asyncState, callback, asyncState);
            }
            else
            {
                return ProxyContext.Relay.GetSubRelay<PaieRelay>().BulletinsManagerUpdateBulletinDateDeclarationAsync(bulletins, dateDeclaration, asyncProgress, callback, asyncState);
            }
        }
        public delegate UbiErrorContainer UpdateBulletinDateDeclarationDelegate(List<Guid> bulletins, UbiDate dateDeclaration, byte asyncProgress, long tid);
        public UbiErrorContainer UpdateBulletinDateDeclarationDlg(List<Guid> bulletins, UbiDate dateDeclaration, byte asyncProgress, long tid)
        {
            UbiCurrentThread.ThreadId = tid;
            return UpdateBulletinDateDeclarationImplementation(bulletins, dateDeclaration, asyncProgress, true);
        }
        public void EndUpdateBulletinDateDeclaration(IAsyncResult ar)
        {
            if (Layer == UbiBaseObject.LayerEnum.Local)
            {
                UpdateBulletinDateDeclarationDelegate del = (UpdateBulletinDateDeclarationDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                UpdateBulletinDateDeclarationImplementationEndAsync(del.EndInvoke(ar));
            }
            else if (Layer == UbiBaseObject.LayerEnum.Browser)
            {
                PaieRelay.BulletinsManagerUpdateBulletinDateDeclarationDelegate del = (PaieRelay.BulletinsManagerUpdateBulletinDateDeclarationDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                UpdateBulletinDateDeclarationImplementationEndAsync(del.EndInvoke(ar));
            }
        }
        #endregion

		#endregion
		
        #region DeclaredMethods

		#region Bulletins
		/// <summary>
        /// Recherche cette instance IBulletin dans la withBag à partir de sa clef primaire calculée.
        /// </summary>
        public IBulletin GetBulletinByPK(Guid instanceId)
        {
			return (IBulletin)GetInstanceFromPK(Model.BulletinModel, instanceId);
        }
		/// <summary>
        /// Recherche cette instance IBulletin dans la withBag à partir de sa clef secondaire calculée.
        /// </summary>
        public IBulletin GetBulletinBySK(Guid idSalariePoste, UbiDate dateFin, UbiDate dateDebut, UbiDate dS_DateValidite, Int32 numero)
        {
			return (IBulletin)GetInstanceFromIndex(Model.BulletinModel.SecondaryKey, idSalariePoste, dateFin, dateDebut, dS_DateValidite, numero);
        }
		/// <summary>.
        /// Renvoi toutes les instances de IBulletin de la withBag.
        /// </summary>
        public UbiList<IBulletin> GetAllBulletins()
        {
            return (UbiList<IBulletin>)GetAllInstances(Model.ColBulletinProperty);
        }
		/// <summary>.
        /// Renvoi toutes les instances de IBulletin de la withBag.
        /// </summary>
        public UbiList<IBulletin> GetAllBulletins(SbfQueryContext queryContext)
        {
            return (UbiList<IBulletin>)GetAllInstances(queryContext, Model.ColBulletinProperty);
        }
        /// <summary>
        /// Retourne la liste des instances de IBulletin contenues dans la withBag qui vérifient le critère de recherche donné suchThat.
        /// </summary>
        /// <param name="suchThat">Le critère de recherche auquel les instances doivent répondre</param>
        /// <param name="distinctOn">Propriété(s) permettant de filter le résultat pour avoir une instance par valeur distincte</param>
        /// <param name="sortedBy">Propriété(s) permettant de trier le résultat</param>
        public UbiList<IBulletin> GetBulletins(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IBulletin>)GetAllInstances(Model.ColBulletinProperty, suchThat, distinctOn, sortedBy);
        }
        /// <summary>
        /// Retourne la liste des instances de IBulletin contenues dans la withBag qui vérifient le critère de recherche donné suchThat.
        /// </summary>
        /// <param name="suchThat">Le critère de recherche auquel les instances doivent répondre</param>
        /// <param name="distinctOn">Propriété(s) permettant de filter le résultat pour avoir une instance par valeur distincte</param>
        /// <param name="sortedBy">Propriété(s) permettant de trier le résultat</param>
        public UbiList<IBulletin> GetBulletins(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IBulletin>)GetAllInstances(queryContext, Model.ColBulletinProperty, suchThat, distinctOn, sortedBy);
        }
		/// <summary>
        /// Suppression de l'instance concrète IBulletin donnée.
        /// </summary>
        /// <param name="bulletin">L'instance concrète à supprimer</param>
        /// <returns>
        ///    <c>True</c> si la suppression a pu se faire
        /// </returns>
        public bool DeleteBulletin(IBulletin bulletin, UbiErrorContainer errorContainer)
        {
            UbiCore.Assert(!(bulletin == null));

            return Delete((UbiBaseObject)bulletin, errorContainer);
        }
		#endregion Bulletins
		
		#region BulletinRubriques
		/// <summary>
        /// Recherche cette instance IBulletinRubrique dans la withBag à partir de sa clef primaire calculée.
        /// </summary>
        public IBulletinRubrique GetBulletinRubriqueByPK(Guid instanceId)
        {
			return (IBulletinRubrique)GetInstanceFromPK(Model.BulletinRubriqueModel, instanceId);
        }
		/// <summary>
        /// Recherche cette instance IBulletinRubrique dans la withBag à partir de sa clef secondaire calculée.
        /// </summary>
        public IBulletinRubrique GetBulletinRubriqueBySK(Guid idBulletin, Guid idRubrique, UbiDate dateFinRattachement, Int16 indice)
        {
			return (IBulletinRubrique)GetInstanceFromIndex(Model.BulletinRubriqueModel.SecondaryKey, idBulletin, idRubrique, dateFinRattachement, indice);
        }
		/// <summary>
        /// Retourne la list des instances de IBulletinRubrique dont l'indexé IdxIdBulletinIdRubriqueIndex porte la valeur idBulletin, idRubrique.
        /// </summary>
        public UbiList<IBulletinRubrique> GetBulletinRubriquesByIdBulletinAndIdRubrique(Guid idBulletin, Guid idRubrique)
        {
            return (UbiList<IBulletinRubrique>)GetInstancesFromIndex(Model.BulletinRubriqueModel.IdxIdBulletinIdRubriqueIndex, idBulletin, idRubrique);
        }
        /// <summary>
        /// Retourne la list des instances de IBulletinRubrique dont l'indexé IdxIdBulletinIdRubriqueIndex porte la valeur idBulletin, idRubrique.
        /// </summary>
        public UbiList<IBulletinRubrique> GetBulletinRubriquesByIdBulletinAndIdRubrique(SbfQueryContext queryContext, Guid idBulletin, Guid idRubrique)
        {
            return (UbiList<IBulletinRubrique>)GetInstancesFromIndex(queryContext.SetIndexToQuery(Model.BulletinRubriqueModel.IdxIdBulletinIdRubriqueIndex).SetValuesForIndex(idBulletin, idRubrique));
        }
		/// <summary>.
        /// Renvoi toutes les instances de IBulletinRubrique de la withBag.
        /// </summary>
        public UbiList<IBulletinRubrique> GetAllBulletinRubriques()
        {
            return (UbiList<IBulletinRubrique>)GetAllInstances(Model.ColBulletinRubriqueProperty);
        }
		/// <summary>.
        /// Renvoi toutes les instances de IBulletinRubrique de la withBag.
        /// </summary>
        public UbiList<IBulletinRubrique> GetAllBulletinRubriques(SbfQueryContext queryContext)
        {
            return (UbiList<IBulletinRubrique>)GetAllInstances(queryContext, Model.ColBulletinRubriqueProperty);
        }
        /// <summary>
        /// Retourne la liste des instances de IBulletinRubrique contenues dans la withBag qui vérifient le critère de recherche donné suchThat.
        /// </summary>
        /// <param name="suchThat">Le critère de recherche auquel les instances doivent répondre</param>
        /// <param name="distinctOn">Propriété(s) permettant de filter le résultat pour avoir une instance par valeur distincte</param>
        /// <param name="sortedBy">Propriété(s) permettant de trier le résultat</param>
        public UbiList<IBulletinRubrique> GetBulletinRubriques(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IBulletinRubrique>)GetAllInstances(Model.ColBulletinRubriqueProperty, suchThat, distinctOn, sortedBy);
        }
        /// <summary>
        /// Retourne la liste des instances de IBulletinRubrique contenues dans la withBag qui vérifient le critère de recherche donné suchThat.
        /// </summary>
        /// <param name="suchThat">Le critère de recherche auquel les instances doivent répondre</param>
        /// <param name="distinctOn">Propriété(s) permettant de filter le résultat pour avoir une instance par valeur distincte</param>
        /// <param name="sortedBy">Propriété(s) permettant de trier le résultat</param>
        public UbiList<IBulletinRubrique> GetBulletinRubriques(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IBulletinRubrique>)GetAllInstances(queryContext, Model.ColBulletinRubriqueProperty, suchThat, distinctOn, sortedBy);
        }
		/// <summary>
        /// Suppression de l'instance concrète IBulletinRubrique donnée.
        /// </summary>
        /// <param name="bulletinRubrique">L'instance concrète à supprimer</param>
        /// <returns>
        ///    <c>True</c> si la suppression a pu se faire
        /// </returns>
        public bool DeleteBulletinRubrique(IBulletinRubrique bulletinRubrique, UbiErrorContainer errorContainer)
        {
            UbiCore.Assert(!(bulletinRubrique == null));

            return Delete((UbiBaseObject)bulletinRubrique, errorContainer);
        }
		#endregion BulletinRubriques
		
		#region BulletinCumuls
		/// <summary>
        /// Recherche cette instance IBulletinCumul dans la withBag à partir de sa clef primaire calculée.
        /// </summary>
        public IBulletinCumul GetBulletinCumulByPK(Guid instanceId)
        {
			return (IBulletinCumul)GetInstanceFromPK(Model.BulletinCumulModel, instanceId);
        }
		/// <summary>
        /// Recherche cette instance IBulletinCumul dans la withBag à partir de sa clef secondaire calculée.
        /// </summary>
        public IBulletinCumul GetBulletinCumulBySK(Guid idBulletin, Guid idCumul)
        {
			return (IBulletinCumul)GetInstanceFromIndex(Model.BulletinCumulModel.SecondaryKey, idBulletin, idCumul);
        }
		/// <summary>.
        /// Renvoi toutes les instances de IBulletinCumul de la withBag.
        /// </summary>
        public UbiList<IBulletinCumul> GetAllBulletinCumuls()
        {
            return (UbiList<IBulletinCumul>)GetAllInstances(Model.ColBulletinCumulProperty);
        }
		/// <summary>.
        /// Renvoi toutes les instances de IBulletinCumul de la withBag.
        /// </summary>
        public UbiList<IBulletinCumul> GetAllBulletinCumuls(SbfQueryContext queryContext)
        {
            return (UbiList<IBulletinCumul>)GetAllInstances(queryContext, Model.ColBulletinCumulProperty);
        }
        /// <summary>
        /// Retourne la liste des instances de IBulletinCumul contenues dans la withBag qui vérifient le critère de recherche donné suchThat.
        /// </summary>
        /// <param name="suchThat">Le critère de recherche auquel les instances doivent répondre</param>
        /// <param name="distinctOn">Propriété(s) permettant de filter le résultat pour avoir une instance par valeur distincte</param>
        /// <param name="sortedBy">Propriété(s) permettant de trier le résultat</param>
        public UbiList<IBulletinCumul> GetBulletinCumuls(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IBulletinCumul>)GetAllInstances(Model.ColBulletinCumulProperty, suchThat, distinctOn, sortedBy);
        }
        /// <summary>
        /// Retourne la liste des instances de IBulletinCumul contenues dans la withBag qui vérifient le critère de recherche donné suchThat.
        /// </summary>
        /// <param name="suchThat">Le critère de recherche auquel les instances doivent répondre</param>
        /// <param name="distinctOn">Propriété(s) permettant de filter le résultat pour avoir une instance par valeur distincte</param>
        /// <param name="sortedBy">Propriété(s) permettant de trier le résultat</param>
        public UbiList<IBulletinCumul> GetBulletinCumuls(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IBulletinCumul>)GetAllInstances(queryContext, Model.ColBulletinCumulProperty, suchThat, distinctOn, sortedBy);
        }
		/// <summary>
        /// Suppression de l'instance concrète IBulletinCumul donnée.
        /// </summary>
        /// <param name="bulletinCumul">L'instance concrète à supprimer</param>
        /// <returns>
        ///    <c>True</c> si la suppression a pu se faire
        /// </returns>
        public bool DeleteBulletinCumul(IBulletinCumul bulletinCumul, UbiErrorContainer errorContainer)
        {
            UbiCore.Assert(!(bulletinCumul == null));

            return Delete((UbiBaseObject)bulletinCumul, errorContainer);
        }
		#endregion BulletinCumuls
		
		#region BulletinVariables
		/// <summary>
        /// Recherche cette instance IBulletinVariable dans la withBag à partir de sa clef primaire calculée.
        /// </summary>
        public IBulletinVariable GetBulletinVariableByPK(Guid instanceId)
        {
			return (IBulletinVariable)GetInstanceFromPK(Model.BulletinVariableModel, instanceId);
        }
		/// <summary>
        /// Recherche cette instance IBulletinVariable dans la withBag à partir de sa clef secondaire calculée.
        /// </summary>
        public IBulletinVariable GetBulletinVariableBySK(Guid idBulletin, Guid idVariable)
        {
			return (IBulletinVariable)GetInstanceFromIndex(Model.BulletinVariableModel.SecondaryKey, idBulletin, idVariable);
        }
		/// <summary>.
        /// Renvoi toutes les instances de IBulletinVariable de la withBag.
        /// </summary>
        public UbiList<IBulletinVariable> GetAllBulletinVariables()
        {
            return (UbiList<IBulletinVariable>)GetAllInstances(Model.ColBulletinVariableProperty);
        }
		/// <summary>.
        /// Renvoi toutes les instances de IBulletinVariable de la withBag.
        /// </summary>
        public UbiList<IBulletinVariable> GetAllBulletinVariables(SbfQueryContext queryContext)
        {
            return (UbiList<IBulletinVariable>)GetAllInstances(queryContext, Model.ColBulletinVariableProperty);
        }
        /// <summary>
        /// Retourne la liste des instances de IBulletinVariable contenues dans la withBag qui vérifient le critère de recherche donné suchThat.
        /// </summary>
        /// <param name="suchThat">Le critère de recherche auquel les instances doivent répondre</param>
        /// <param name="distinctOn">Propriété(s) permettant de filter le résultat pour avoir une instance par valeur distincte</param>
        /// <param name="sortedBy">Propriété(s) permettant de trier le résultat</param>
        public UbiList<IBulletinVariable> GetBulletinVariables(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IBulletinVariable>)GetAllInstances(Model.ColBulletinVariableProperty, suchThat, distinctOn, sortedBy);
        }
        /// <summary>
        /// Retourne la liste des instances de IBulletinVariable contenues dans la withBag qui vérifient le critère de recherche donné suchThat.
        /// </summary>
        /// <param name="suchThat">Le critère de recherche auquel les instances doivent répondre</param>
        /// <param name="distinctOn">Propriété(s) permettant de filter le résultat pour avoir une instance par valeur distincte</param>
        /// <param name="sortedBy">Propriété(s) permettant de trier le résultat</param>
        public UbiList<IBulletinVariable> GetBulletinVariables(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IBulletinVariable>)GetAllInstances(queryContext, Model.ColBulletinVariableProperty, suchThat, distinctOn, sortedBy);
        }
		/// <summary>
        /// Suppression de l'instance concrète IBulletinVariable donnée.
        /// </summary>
        /// <param name="bulletinVariable">L'instance concrète à supprimer</param>
        /// <returns>
        ///    <c>True</c> si la suppression a pu se faire
        /// </returns>
        public bool DeleteBulletinVariable(IBulletinVariable bulletinVariable, UbiErrorContainer errorContainer)
        {
            UbiCore.Assert(!(bulletinVariable == null));

            return Delete((UbiBaseObject)bulletinVariable, errorContainer);
        }
		#endregion BulletinVariables
		
		#region BulletinCompteurs
		/// <summary>
        /// Recherche cette instance IBulletinCompteur dans la withBag à partir de sa clef primaire calculée.
        /// </summary>
        public IBulletinCompteur GetBulletinCompteurByPK(Guid instanceId)
        {
			return (IBulletinCompteur)GetInstanceFromPK(Model.BulletinCompteurModel, instanceId);
        }
		/// <summary>
        /// Recherche cette instance IBulletinCompteur dans la withBag à partir de sa clef secondaire calculée.
        /// </summary>
        public IBulletinCompteur GetBulletinCompteurBySK(Guid idBulletin, Guid idCompteur)
        {
			return (IBulletinCompteur)GetInstanceFromIndex(Model.BulletinCompteurModel.SecondaryKey, idBulletin, idCompteur);
        }
		/// <summary>.
        /// Renvoi toutes les instances de IBulletinCompteur de la withBag.
        /// </summary>
        public UbiList<IBulletinCompteur> GetAllBulletinCompteurs()
        {
            return (UbiList<IBulletinCompteur>)GetAllInstances(Model.ColBulletinCompteurProperty);
        }
		/// <summary>.
        /// Renvoi toutes les instances de IBulletinCompteur de la withBag.
        /// </summary>
        public UbiList<IBulletinCompteur> GetAllBulletinCompteurs(SbfQueryContext queryContext)
        {
            return (UbiList<IBulletinCompteur>)GetAllInstances(queryContext, Model.ColBulletinCompteurProperty);
        }
        /// <summary>
        /// Retourne la liste des instances de IBulletinCompteur contenues dans la withBag qui vérifient le critère de recherche donné suchThat.
        /// </summary>
        /// <param name="suchThat">Le critère de recherche auquel les instances doivent répondre</param>
        /// <param name="distinctOn">Propriété(s) permettant de filter le résultat pour avoir une instance par valeur distincte</param>
        /// <param name="sortedBy">Propriété(s) permettant de trier le résultat</param>
        public UbiList<IBulletinCompteur> GetBulletinCompteurs(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IBulletinCompteur>)GetAllInstances(Model.ColBulletinCompteurProperty, suchThat, distinctOn, sortedBy);
        }
        /// <summary>
        /// Retourne la liste des instances de IBulletinCompteur contenues dans la withBag qui vérifient le critère de recherche donné suchThat.
        /// </summary>
        /// <param name="suchThat">Le critère de recherche auquel les instances doivent répondre</param>
        /// <param name="distinctOn">Propriété(s) permettant de filter le résultat pour avoir une instance par valeur distincte</param>
        /// <param name="sortedBy">Propriété(s) permettant de trier le résultat</param>
        public UbiList<IBulletinCompteur> GetBulletinCompteurs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IBulletinCompteur>)GetAllInstances(queryContext, Model.ColBulletinCompteurProperty, suchThat, distinctOn, sortedBy);
        }
		/// <summary>
        /// Suppression de l'instance concrète IBulletinCompteur donnée.
        /// </summary>
        /// <param name="bulletinCompteur">L'instance concrète à supprimer</param>
        /// <returns>
        ///    <c>True</c> si la suppression a pu se faire
        /// </returns>
        public bool DeleteBulletinCompteur(IBulletinCompteur bulletinCompteur, UbiErrorContainer errorContainer)
        {
            UbiCore.Assert(!(bulletinCompteur == null));

            return Delete((UbiBaseObject)bulletinCompteur, errorContainer);
        }
		#endregion BulletinCompteurs
		
		#region BulletinProfils
		/// <summary>
        /// Recherche cette instance IBulletinProfil dans la withBag à partir de sa clef primaire calculée.
        /// </summary>
        public IBulletinProfil GetBulletinProfilByPK(Guid instanceId)
        {
			return (IBulletinProfil)GetInstanceFromPK(Model.BulletinProfilModel, instanceId);
        }
		
		/// <summary>.
        /// Renvoi toutes les instances de IBulletinProfil de la withBag.
        /// </summary>
        public UbiList<IBulletinProfil> GetAllBulletinProfils()
        {
            return (UbiList<IBulletinProfil>)GetAllInstances(Model.ColBulletinProfilProperty);
        }
		/// <summary>.
        /// Renvoi toutes les instances de IBulletinProfil de la withBag.
        /// </summary>
        public UbiList<IBulletinProfil> GetAllBulletinProfils(SbfQueryContext queryContext)
        {
            return (UbiList<IBulletinProfil>)GetAllInstances(queryContext, Model.ColBulletinProfilProperty);
        }
        /// <summary>
        /// Retourne la liste des instances de IBulletinProfil contenues dans la withBag qui vérifient le critère de recherche donné suchThat.
        /// </summary>
        /// <param name="suchThat">Le critère de recherche auquel les instances doivent répondre</param>
        /// <param name="distinctOn">Propriété(s) permettant de filter le résultat pour avoir une instance par valeur distincte</param>
        /// <param name="sortedBy">Propriété(s) permettant de trier le résultat</param>
        public UbiList<IBulletinProfil> GetBulletinProfils(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IBulletinProfil>)GetAllInstances(Model.ColBulletinProfilProperty, suchThat, distinctOn, sortedBy);
        }
        /// <summary>
        /// Retourne la liste des instances de IBulletinProfil contenues dans la withBag qui vérifient le critère de recherche donné suchThat.
        /// </summary>
        /// <param name="suchThat">Le critère de recherche auquel les instances doivent répondre</param>
        /// <param name="distinctOn">Propriété(s) permettant de filter le résultat pour avoir une instance par valeur distincte</param>
        /// <param name="sortedBy">Propriété(s) permettant de trier le résultat</param>
        public UbiList<IBulletinProfil> GetBulletinProfils(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IBulletinProfil>)GetAllInstances(queryContext, Model.ColBulletinProfilProperty, suchThat, distinctOn, sortedBy);
        }
		/// <summary>
        /// Suppression de l'instance concrète IBulletinProfil donnée.
        /// </summary>
        /// <param name="bulletinProfil">L'instance concrète à supprimer</param>
        /// <returns>
        ///    <c>True</c> si la suppression a pu se faire
        /// </returns>
        public bool DeleteBulletinProfil(IBulletinProfil bulletinProfil, UbiErrorContainer errorContainer)
        {
            UbiCore.Assert(!(bulletinProfil == null));

            return Delete((UbiBaseObject)bulletinProfil, errorContainer);
        }
        /// <summary>
        /// Retourne l'instance de IBulletinProfil dont l'indexé IdxBulletinIndex porte la valeur idBulletin.
        /// </summary>
        public IBulletinProfil GetByBulletin(Guid idBulletin)
        {
            return (IBulletinProfil)GetInstanceFromIndex(Model.BulletinProfilModel.IdxBulletinIndex, idBulletin);
        }
		#endregion BulletinProfils
		
		#region BulletinTranches
		/// <summary>
        /// Recherche cette instance IBulletinTranche dans la withBag à partir de sa clef primaire calculée.
        /// </summary>
        public IBulletinTranche GetBulletinTrancheByPK(Guid instanceId)
        {
			return (IBulletinTranche)GetInstanceFromPK(Model.BulletinTrancheModel, instanceId);
        }
		/// <summary>
        /// Recherche cette instance IBulletinTranche dans la withBag à partir de sa clef secondaire calculée.
        /// </summary>
        public IBulletinTranche GetBulletinTrancheBySK(Guid idBulletin, Guid idTranche)
        {
			return (IBulletinTranche)GetInstanceFromIndex(Model.BulletinTrancheModel.SecondaryKey, idBulletin, idTranche);
        }
		/// <summary>.
        /// Renvoi toutes les instances de IBulletinTranche de la withBag.
        /// </summary>
        public UbiList<IBulletinTranche> GetAllBulletinTranches()
        {
            return (UbiList<IBulletinTranche>)GetAllInstances(Model.ColBulletinTrancheProperty);
        }
		/// <summary>.
        /// Renvoi toutes les instances de IBulletinTranche de la withBag.
        /// </summary>
        public UbiList<IBulletinTranche> GetAllBulletinTranches(SbfQueryContext queryContext)
        {
            return (UbiList<IBulletinTranche>)GetAllInstances(queryContext, Model.ColBulletinTrancheProperty);
        }
        /// <summary>
        /// Retourne la liste des instances de IBulletinTranche contenues dans la withBag qui vérifient le critère de recherche donné suchThat.
        /// </summary>
        /// <param name="suchThat">Le critère de recherche auquel les instances doivent répondre</param>
        /// <param name="distinctOn">Propriété(s) permettant de filter le résultat pour avoir une instance par valeur distincte</param>
        /// <param name="sortedBy">Propriété(s) permettant de trier le résultat</param>
        public UbiList<IBulletinTranche> GetBulletinTranches(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IBulletinTranche>)GetAllInstances(Model.ColBulletinTrancheProperty, suchThat, distinctOn, sortedBy);
        }
        /// <summary>
        /// Retourne la liste des instances de IBulletinTranche contenues dans la withBag qui vérifient le critère de recherche donné suchThat.
        /// </summary>
        /// <param name="suchThat">Le critère de recherche auquel les instances doivent répondre</param>
        /// <param name="distinctOn">Propriété(s) permettant de filter le résultat pour avoir une instance par valeur distincte</param>
        /// <param name="sortedBy">Propriété(s) permettant de trier le résultat</param>
        public UbiList<IBulletinTranche> GetBulletinTranches(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IBulletinTranche>)GetAllInstances(queryContext, Model.ColBulletinTrancheProperty, suchThat, distinctOn, sortedBy);
        }
		/// <summary>
        /// Suppression de l'instance concrète IBulletinTranche donnée.
        /// </summary>
        /// <param name="bulletinTranche">L'instance concrète à supprimer</param>
        /// <returns>
        ///    <c>True</c> si la suppression a pu se faire
        /// </returns>
        public bool DeleteBulletinTranche(IBulletinTranche bulletinTranche, UbiErrorContainer errorContainer)
        {
            UbiCore.Assert(!(bulletinTranche == null));

            return Delete((UbiBaseObject)bulletinTranche, errorContainer);
        }
		#endregion BulletinTranches
		
		#region BulletinCumulVariables
		/// <summary>
        /// Recherche cette instance IBulletinCumulVariable dans la withBag à partir de sa clef primaire calculée.
        /// </summary>
        public IBulletinCumulVariable GetBulletinCumulVariableByPK(Guid instanceId)
        {
			return (IBulletinCumulVariable)GetInstanceFromPK(Model.BulletinCumulVariableModel, instanceId);
        }
		/// <summary>
        /// Recherche cette instance IBulletinCumulVariable dans la withBag à partir de sa clef secondaire calculée.
        /// </summary>
        public IBulletinCumulVariable GetBulletinCumulVariableBySK(Guid idBulletin, Guid idCumulVariable)
        {
			return (IBulletinCumulVariable)GetInstanceFromIndex(Model.BulletinCumulVariableModel.SecondaryKey, idBulletin, idCumulVariable);
        }
		/// <summary>.
        /// Renvoi toutes les instances de IBulletinCumulVariable de la withBag.
        /// </summary>
        public UbiList<IBulletinCumulVariable> GetAllBulletinCumulVariables()
        {
            return (UbiList<IBulletinCumulVariable>)GetAllInstances(Model.ColBulletinCumulVariableProperty);
        }
		/// <summary>.
        /// Renvoi toutes les instances de IBulletinCumulVariable de la withBag.
        /// </summary>
        public UbiList<IBulletinCumulVariable> GetAllBulletinCumulVariables(SbfQueryContext queryContext)
        {
            return (UbiList<IBulletinCumulVariable>)GetAllInstances(queryContext, Model.ColBulletinCumulVariableProperty);
        }
        /// <summary>
        /// Retourne la liste des instances de IBulletinCumulVariable contenues dans la withBag qui vérifient le critère de recherche donné suchThat.
        /// </summary>
        /// <param name="suchThat">Le critère de recherche auquel les instances doivent répondre</param>
        /// <param name="distinctOn">Propriété(s) permettant de filter le résultat pour avoir une instance par valeur distincte</param>
        /// <param name="sortedBy">Propriété(s) permettant de trier le résultat</param>
        public UbiList<IBulletinCumulVariable> GetBulletinCumulVariables(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IBulletinCumulVariable>)GetAllInstances(Model.ColBulletinCumulVariableProperty, suchThat, distinctOn, sortedBy);
        }
        /// <summary>
        /// Retourne la liste des instances de IBulletinCumulVariable contenues dans la withBag qui vérifient le critère de recherche donné suchThat.
        /// </summary>
        /// <param name="suchThat">Le critère de recherche auquel les instances doivent répondre</param>
        /// <param name="distinctOn">Propriété(s) permettant de filter le résultat pour avoir une instance par valeur distincte</param>
        /// <param name="sortedBy">Propriété(s) permettant de trier le résultat</param>
        public UbiList<IBulletinCumulVariable> GetBulletinCumulVariables(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IBulletinCumulVariable>)GetAllInstances(queryContext, Model.ColBulletinCumulVariableProperty, suchThat, distinctOn, sortedBy);
        }
		/// <summary>
        /// Suppression de l'instance concrète IBulletinCumulVariable donnée.
        /// </summary>
        /// <param name="bulletinCumulVariable">L'instance concrète à supprimer</param>
        /// <returns>
        ///    <c>True</c> si la suppression a pu se faire
        /// </returns>
        public bool DeleteBulletinCumulVariable(IBulletinCumulVariable bulletinCumulVariable, UbiErrorContainer errorContainer)
        {
            UbiCore.Assert(!(bulletinCumulVariable == null));

            return Delete((UbiBaseObject)bulletinCumulVariable, errorContainer);
        }
		#endregion BulletinCumulVariables
		
		#region BulletinParametres
		/// <summary>
        /// Recherche l'instance IBulletinParametres dont l'indexé IdxBulletinIndex porte la valeur idBulletin.
        /// </summary>
        public IBulletinParametres GetBulletinParametresByBulletin(Guid idBulletin)
        {
            return (IBulletinParametres)GetInstanceFromIndex(Model.BulletinParametresModel.IdxBulletinIndex, idBulletin);
        }
		/// <summary>.
        /// Renvoi toutes les instances de IBulletinParametres de la withBag.
        /// </summary>
        public UbiList<IBulletinParametres> GetAllBulletinParametres()
        {
            return (UbiList<IBulletinParametres>)GetAllInstances(Model.ColBulletinParametresProperty);
        }
		/// <summary>.
        /// Renvoi toutes les instances de IBulletinParametres de la withBag.
        /// </summary>
        public UbiList<IBulletinParametres> GetAllBulletinParametres(SbfQueryContext queryContext)
        {
            return (UbiList<IBulletinParametres>)GetAllInstances(queryContext, Model.ColBulletinParametresProperty);
        }
        /// <summary>
        /// Retourne la liste des instances de IBulletinParametres contenues dans la withBag qui vérifient le critère de recherche donné suchThat.
        /// </summary>
        /// <param name="suchThat">Le critère de recherche auquel les instances doivent répondre</param>
        /// <param name="distinctOn">Propriété(s) permettant de filter le résultat pour avoir une instance par valeur distincte</param>
        /// <param name="sortedBy">Propriété(s) permettant de trier le résultat</param>
        public UbiList<IBulletinParametres> GetBulletinParametres(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IBulletinParametres>)GetAllInstances(Model.ColBulletinParametresProperty, suchThat, distinctOn, sortedBy);
        }
        /// <summary>
        /// Retourne la liste des instances de IBulletinParametres contenues dans la withBag qui vérifient le critère de recherche donné suchThat.
        /// </summary>
        /// <param name="suchThat">Le critère de recherche auquel les instances doivent répondre</param>
        /// <param name="distinctOn">Propriété(s) permettant de filter le résultat pour avoir une instance par valeur distincte</param>
        /// <param name="sortedBy">Propriété(s) permettant de trier le résultat</param>
        public UbiList<IBulletinParametres> GetBulletinParametres(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IBulletinParametres>)GetAllInstances(queryContext, Model.ColBulletinParametresProperty, suchThat, distinctOn, sortedBy);
        }
		/// <summary>
        /// Suppression de l'instance concrète IBulletinParametres donnée.
        /// </summary>
        /// <param name="bulletinParametres">L'instance concrète à supprimer</param>
        /// <returns>
        ///    <c>True</c> si la suppression a pu se faire
        /// </returns>
        public bool DeleteBulletinParametres(IBulletinParametres bulletinParametres, UbiErrorContainer errorContainer)
        {
            UbiCore.Assert(!(bulletinParametres == null));

            return Delete((UbiBaseObject)bulletinParametres, errorContainer);
        }
		#endregion BulletinParametres
		
		#region BulletinRubriquePourDeclarations
		/// <summary>.
        /// Renvoi toutes les instances de IBulletinRubriquePourDeclaration de la withBag.
        /// </summary>
        public UbiList<IBulletinRubriquePourDeclaration> GetAllBulletinRubriquePourDeclarations()
        {
            return (UbiList<IBulletinRubriquePourDeclaration>)GetAllInstances(Model.ColBulletinRubriquePourDeclarationProperty);
        }
		/// <summary>.
        /// Renvoi toutes les instances de IBulletinRubriquePourDeclaration de la withBag.
        /// </summary>
        public UbiList<IBulletinRubriquePourDeclaration> GetAllBulletinRubriquePourDeclarations(SbfQueryContext queryContext)
        {
            return (UbiList<IBulletinRubriquePourDeclaration>)GetAllInstances(queryContext, Model.ColBulletinRubriquePourDeclarationProperty);
        }
        /// <summary>
        /// Recherche l'instance IBulletinRubriquePourDeclaration en fonction de sa clef instanceId.
        /// </summary>
        public IBulletinRubriquePourDeclaration GetBulletinRubriquePourDeclaration(Guid instanceId)
        {
            return (IBulletinRubriquePourDeclaration)GetInstanceFromPK(Model.BulletinRubriquePourDeclarationModel, instanceId);
        }
        /// <summary>
        /// Retourne la liste des instances de IBulletinRubriquePourDeclaration contenues dans la withBag qui vérifient le critère de recherche donné suchThat.
        /// </summary>
        /// <param name="suchThat">Le critère de recherche auquel les instances doivent répondre</param>
        /// <param name="distinctOn">Propriété(s) permettant de filter le résultat pour avoir une instance par valeur distincte</param>
        /// <param name="sortedBy">Propriété(s) permettant de trier le résultat</param>
        public UbiList<IBulletinRubriquePourDeclaration> GetBulletinRubriquePourDeclarations(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IBulletinRubriquePourDeclaration>)GetAllInstances(Model.ColBulletinRubriquePourDeclarationProperty, suchThat, distinctOn, sortedBy);
        }
        /// <summary>
        /// Retourne la liste des instances de IBulletinRubriquePourDeclaration contenues dans la withBag qui vérifient le critère de recherche donné suchThat.
        /// </summary>
        /// <param name="suchThat">Le critère de recherche auquel les instances doivent répondre</param>
        /// <param name="distinctOn">Propriété(s) permettant de filter le résultat pour avoir une instance par valeur distincte</param>
        /// <param name="sortedBy">Propriété(s) permettant de trier le résultat</param>
        public UbiList<IBulletinRubriquePourDeclaration> GetBulletinRubriquePourDeclarations(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IBulletinRubriquePourDeclaration>)GetAllInstances(queryContext, Model.ColBulletinRubriquePourDeclarationProperty, suchThat, distinctOn, sortedBy);
        }
		#endregion BulletinRubriquePourDeclarations
		
		#region BulletinRegularisations
		/// <summary>.
        /// Renvoi toutes les instances de IBulletinRegularisation de la withBag.
        /// </summary>
        public UbiList<IBulletinRegularisation> GetAllBulletinRegularisations()
        {
            return (UbiList<IBulletinRegularisation>)GetAllInstances(Model.ColBulletinRegularisationProperty);
        }
		/// <summary>.
        /// Renvoi toutes les instances de IBulletinRegularisation de la withBag.
        /// </summary>
        public UbiList<IBulletinRegularisation> GetAllBulletinRegularisations(SbfQueryContext queryContext)
        {
            return (UbiList<IBulletinRegularisation>)GetAllInstances(queryContext, Model.ColBulletinRegularisationProperty);
        }
        /// <summary>
        /// Recherche l'instance IBulletinRegularisation en fonction de sa clef instanceId.
        /// </summary>
        public IBulletinRegularisation GetBulletinRegularisation(Guid instanceId)
        {
            return (IBulletinRegularisation)GetInstanceFromPK(Model.BulletinRegularisationModel, instanceId);
        }
        /// <summary>
        /// Retourne la liste des instances de IBulletinRegularisation contenues dans la withBag qui vérifient le critère de recherche donné suchThat.
        /// </summary>
        /// <param name="suchThat">Le critère de recherche auquel les instances doivent répondre</param>
        /// <param name="distinctOn">Propriété(s) permettant de filter le résultat pour avoir une instance par valeur distincte</param>
        /// <param name="sortedBy">Propriété(s) permettant de trier le résultat</param>
        public UbiList<IBulletinRegularisation> GetAllBulletinRegularisations(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IBulletinRegularisation>)GetAllInstances(Model.ColBulletinRegularisationProperty, suchThat, distinctOn, sortedBy);
        }
        /// <summary>
        /// Retourne la liste des instances de IBulletinRegularisation contenues dans la withBag qui vérifient le critère de recherche donné suchThat.
        /// </summary>
        /// <param name="suchThat">Le critère de recherche auquel les instances doivent répondre</param>
        /// <param name="distinctOn">Propriété(s) permettant de filter le résultat pour avoir une instance par valeur distincte</param>
        /// <param name="sortedBy">Propriété(s) permettant de trier le résultat</param>
        public UbiList<IBulletinRegularisation> GetAllBulletinRegularisations(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IBulletinRegularisation>)GetAllInstances(queryContext, Model.ColBulletinRegularisationProperty, suchThat, distinctOn, sortedBy);
        }
		#endregion BulletinRegularisations
		
		#region Regularisations
		/// <summary>.
        /// Renvoi toutes les instances de IRegularisation de la withBag.
        /// </summary>
        public UbiList<IRegularisation> GetAllRegularisations()
        {
            return (UbiList<IRegularisation>)GetAllInstances(Model.ColRegularisationProperty);
        }
		/// <summary>.
        /// Renvoi toutes les instances de IRegularisation de la withBag.
        /// </summary>
        public UbiList<IRegularisation> GetAllRegularisations(SbfQueryContext queryContext)
        {
            return (UbiList<IRegularisation>)GetAllInstances(queryContext, Model.ColRegularisationProperty);
        }
        /// <summary>
        /// Recherche l'instance IRegularisation en fonction de sa clef instanceId.
        /// </summary>
        public IRegularisation GetRegularisation(Guid instanceId)
        {
            return (IRegularisation)GetInstanceFromPK(Model.RegularisationModel, instanceId);
        }
        /// <summary>
        /// Retourne la liste des instances de IRegularisation contenues dans la withBag qui vérifient le critère de recherche donné suchThat.
        /// </summary>
        /// <param name="suchThat">Le critère de recherche auquel les instances doivent répondre</param>
        /// <param name="distinctOn">Propriété(s) permettant de filter le résultat pour avoir une instance par valeur distincte</param>
        /// <param name="sortedBy">Propriété(s) permettant de trier le résultat</param>
        public UbiList<IRegularisation> GetRegularisations(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IRegularisation>)GetAllInstances(Model.ColRegularisationProperty, suchThat, distinctOn, sortedBy);
        }
        /// <summary>
        /// Retourne la liste des instances de IRegularisation contenues dans la withBag qui vérifient le critère de recherche donné suchThat.
        /// </summary>
        /// <param name="suchThat">Le critère de recherche auquel les instances doivent répondre</param>
        /// <param name="distinctOn">Propriété(s) permettant de filter le résultat pour avoir une instance par valeur distincte</param>
        /// <param name="sortedBy">Propriété(s) permettant de trier le résultat</param>
        public UbiList<IRegularisation> GetRegularisations(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IRegularisation>)GetAllInstances(queryContext, Model.ColRegularisationProperty, suchThat, distinctOn, sortedBy);
        }
		#endregion Regularisations
		
		#region Creators
		/// <summary>
        /// Crée une instance de type IBulletin.
        /// </summary>
        public IBulletin CreateBulletin()
        {
            return (IBulletin)CreateInstance(Model.BulletinModel);
        }
		/// <summary>
        /// Crée une instance de type IBulletinRubrique.
        /// </summary>
        public IBulletinRubrique CreateBulletinRubrique()
        {
            return (IBulletinRubrique)CreateInstance(Model.BulletinRubriqueModel);
        }
		/// <summary>
        /// Crée une instance de type IBulletinCumul.
        /// </summary>
        public IBulletinCumul CreateBulletinCumul()
        {
            return (IBulletinCumul)CreateInstance(Model.BulletinCumulModel);
        }
		/// <summary>
        /// Crée une instance de type IBulletinVariable.
        /// </summary>
        public IBulletinVariable CreateBulletinVariable()
        {
            return (IBulletinVariable)CreateInstance(Model.BulletinVariableModel);
        }
		/// <summary>
        /// Crée une instance de type IBulletinCompteur.
        /// </summary>
        public IBulletinCompteur CreateBulletinCompteur()
        {
            return (IBulletinCompteur)CreateInstance(Model.BulletinCompteurModel);
        }
		/// <summary>
        /// Crée une instance de type IBulletinProfil.
        /// </summary>
        public IBulletinProfil CreateBulletinProfil()
        {
            return (IBulletinProfil)CreateInstance(Model.BulletinProfilModel);
        }
		/// <summary>
        /// Crée une instance de type IBulletinTranche.
        /// </summary>
        public IBulletinTranche CreateBulletinTranche()
        {
            return (IBulletinTranche)CreateInstance(Model.BulletinTrancheModel);
        }
		/// <summary>
        /// Crée une instance de type IBulletinCumulVariable.
        /// </summary>
        public IBulletinCumulVariable CreateBulletinCumulVariable()
        {
            return (IBulletinCumulVariable)CreateInstance(Model.BulletinCumulVariableModel);
        }
		/// <summary>
        /// Crée une instance de type IBulletinParametres.
        /// </summary>
        public IBulletinParametres CreateBulletinParametres()
        {
            return (IBulletinParametres)CreateInstance(Model.BulletinParametresModel);
        }
		/// <summary>
        /// Crée une instance de type IBulletinRubriquePourDeclaration.
        /// </summary>
        public IBulletinRubriquePourDeclaration CreateBulletinRubriquePourDeclaration()
        {
            return (IBulletinRubriquePourDeclaration)CreateInstance(Model.BulletinRubriquePourDeclarationModel);
        }
		/// <summary>
        /// Crée une instance de type IBulletinRegularisation.
        /// </summary>
        public IBulletinRegularisation CreateBulletinRegularisation()
        {
            return (IBulletinRegularisation)CreateInstance(Model.BulletinRegularisationModel);
        }
		/// <summary>
        /// Crée une instance de type IRegularisation.
        /// </summary>
        public IRegularisation CreateRegularisation()
        {
            return (IRegularisation)CreateInstance(Model.RegularisationModel);
        }
		#endregion Creators
		
		#endregion

        #region ReleaseMemory
        public override void ReleaseMemory()
        {
            base.ReleaseMemory();
        }
        #endregion

        #region properties
        private BulletinsManagerModel Model
        {
			// The factory is always a BulletinsManagerModel, so this cast is where typed access to
			// sub-factories comes from.
			get { return (BulletinsManagerModel)GetFactory(); }
        }
        #endregion
		
        #region UserCode
        private void ConstructorUserCode() { }
		
        #region GetLastBulletinImplementation

        private IBulletin GetLastBulletinImplementation()
        {
            // "Last" here is the last element of the unsorted collection. Use
            // GetLastBulletinByDate for the latest DateFin.
            return GetAllBulletins().LastElement;
        }
        #endregion

        #region GetLastBulletinByDateImplementation
        private IBulletin GetLastBulletinByDateImplementation()
        {
            // Sorted by DateFin ascending, so the last element has the latest end date. Ties are
            // resolved by the query's order.
            return GetBulletins(null, null, CstBulletin.DateFin).LastElement;
        }
        #endregion
        #region GetFirstBulletinValide
        /// <summary>
        /// Returns the first validated payslip that uses the given variable, rubric, counter or
        /// tranche. It returns null for any other type or for null.
        /// </summary>
        public IBulletin GetFirstBulletinValide(object entite)
        {
            if (entite is IVariable)
            {
                return PaieRequetesHelper.GetFirstBulletinValidePourVariable(((IVariable)entite).InstanceId, this.MainManager, false);
            }

            if (entite is IRubrique)
            {
                return PaieRequetesHelper.GetFirstBulletinValidePourRubrique(((IRubrique)entite).InstanceId, this.MainManager, false);
            }

            if (entite is ICompteur)
            {
                return PaieRequetesHelper.GetFirstBulletinValidePourCompteur(((ICompteur)entite).InstanceId, this.MainManager, false);
            }

            if (entite is ITranche)
            {
                return PaieRequetesHelper.GetFirstBulletinValidePourTranche(((ITranche)entite).InstanceId, this.MainManager, false);
            }

            return null;
        }
        #endregion
        #region PeriodeTravailEnCoursImplementation
        private string PeriodeTravailEnCoursImplementation()
        {
            return PaieOutils.LibelleMoisAnnee(PaieOutils.FinMoisPaie(this.MainManager));
        }
        #endregion
        #region GetBulletinsAValiderPeriodeImplementation
        /// <summary>
        /// Returns the payslips that can be validated this period, or null as soon as any blocking
        /// check fails. Null means "cannot validate" and an empty list means "nothing to validate",
        /// so callers must keep the two apart.
        /// </summary>
        private UbiList<IBulletin> GetBulletinsAValiderPeriodeImplementation()
        {
            // Vérifie que la société est valide
            if ((!this.MainManager.DossierManager.SocieteParametres.EntiteValide)
                // Vérifie que tous les établissements ont été saisies.
                || (from e in this.MainManager.DossierManager.GetAllEtablissements() where e.IsIncomplet() || e.IsIncompletParametrable() select e).FirstOrDefault() != null)
            {
                return null;
            }

            UbiList<IBulletin> result = PaieUbiList.Bulletins.NewBulletinCollection();
            foreach (IBulletin bulletin in this.GetBulletinsPeriodeEnCours())
            {
                // Vérifie que le salarié est valide.
                ISalarie s = bulletin.SalariePoste.Salarie;
                // A single incomplete employee blocks the whole period, not just that payslip.
                if (s.IsIncomplet() || s.IsIncompletParametrable())
                {
                    return null;
                }
                else
                {
                    // Payslips already validated are skipped silently. An unvalidated payslip that
                    // is not validatable blocks the whole period.
                    if (!bulletin.EstValide())
                    {
                        // Vérifie que la saisie peut être validée
                        if (bulletin.EstValidable())
                        {
                            result.Add(bulletin);
                        }
                        else
                        {
                            return null;
                        }
                    }
                }
            }

            return result;
        }
        #endregion
        #region ValidePeriodeImplementation
        /// <summary>
        /// Deletes every analytic section association of the post in its own transaction, unless
        /// ReportRepartitionAnalytique is set. A null or empty association list does nothing.
        /// </summary>
        private void ReporteSectionsAnalytiques(ISalariePoste salariePoste)
        {
            if (!salariePoste.ReportRepartitionAnalytique)
            {
                if (salariePoste.AssociationSalariePosteSectionAnalytiques != null
                    && salariePoste.AssociationSalariePosteSectionAnalytiques.Count > 0)
                {
                    using (UbiTransactionScope scope = new UbiTransactionScope(this.MainManager))
                    {
                        // Deleting entries while the collection is being enumerated relies on
                        // Delete not changing AssociationSalariePosteSectionAnalytiques during the
                        // loop.
                        foreach (IAssociationSalariePosteSectionAnalytique assoCle in salariePoste.AssociationSalariePosteSectionAnalytiques)
                        {
                            assoCle.Delete();
                        }
                        scope.Commit();
                    }
                }
            }
        }
		
		/// <summary>
		/// Counts validated payslips and present employees and stores them on the client's product
		/// record. It does nothing when the client or its product is missing.
		/// </summary>
		private void SaveNbBulletinsAndNbSalariesForOctave ()
		{
			int nbSx = 0;
			int nbBulletins = 0;

			IClientPaie client = MainManagerObject.PaieOrchestraBaseSociete.ClientPaie;
			IIsisProduit sxAccess = client != null ? client.GetIsisProduit() : null;

			if (sxAccess != null)
			{
				UbiDate dtDeDebut = MainManager.DossierManager.Societe.DatePremierePaieReelle;

				foreach (ISalariePoste salariePoste in MainManager.SalariesManager.GetAllSalariePostes())
				{
					// The contract window is re-read for every post, because dtDebut and dtFin are
					// overwritten below with the previous month's bounds.
					UbiDate dtDebut = sxAccess.DateDebutContrat;
					UbiDate dtFin = sxAccess.DateFinContrat;

					// Bulletins
					foreach (IBulletin bulletin in CstBulletin.ScriptDansPeriodeTravail(salariePoste.Bulletins, dtDebut, dtFin))
					{
						// Traitement : Bulletin - Valide - Dans la période
						if (bulletin.EstBulletin() && (bulletin.StatutInterne == StatutBulletinEnum.Valide) && 
							(dtDeDebut == null || bulletin.DateFin >= dtDeDebut))
						{
							// Counted only if the payslip is a real payslip, has status Valide and
							// ends on or after the first real pay date. A null first real pay date
							// accepts every payslip.
							nbBulletins++;
						}
					}

					// Salariés ayant un bulletin validé le mois précédent
					dtDebut = PaieOutils.DebutMoisPaie(MainManager).AddMonths(-1);
					dtFin = dtDebut.EndOfMonth;
					foreach (IBulletin salarieRet in CstBulletin.ScriptDansPeriodeTravail(salariePoste.Bulletins, dtDebut, dtFin))
					{
						if (salarieRet.EstBulletin() && (salarieRet.StatutInterne == StatutBulletinEnum.Valide))
						{
							nbSx++;
							// One validated payslip is enough to count the employee, so a post
							// with several payslips that month adds only 1.
							break;
						}
					}
				}

				// Sauvegarde
				using (UbiTransactionScope scope = new UbiTransactionScope(sxAccess.MainManager))
				{
					sxAccess.NombreBulletins = nbBulletins;
					sxAccess.NombreSalariePresent = nbSx;
					scope.Commit();
				}
			}

		}
		
		/// <summary>
		/// Validates every pending payslip of the current pay month, then moves the company to the
		/// next month. It does nothing when GetBulletinsAValiderPeriode returns null, meaning some
		/// company, establishment, employee or payslip check failed. An empty list is not null, so
		/// the month still advances when every payslip is already validated.
		/// </summary>
		private void ValidePeriodeImplementation(ref UbiErrorContainer errorContainer, bool archivage)
        {
            UbiList<IBulletin> bulletinsAValider = this.GetBulletinsAValiderPeriode();

            // Vérifie que tout est OK pour la sauvegarde.
            if (bulletinsAValider == null)
            {
                return;
            }

            ISociete societe = MainManager.DossierManager.Societe;
			UbiDate dateDeDebutMois = PaieOutils.DebutMoisPaie(MainManager);
			
			using (ITelemetryClient telemetryInsights = TelemetryService.Instance.TrackEvent("PayrunInit"))
			using (PaieLogUtilisation log = new PaieLogUtilisation(MainManager, null, String.Empty,
				"ChangementMois", bulletinsAValider.Count.ToString() + "bulletin(s)/" + dateDeDebutMois.ToString() + "/" + archivage.ToString(), "Bouton"))
			{
				telemetryInsights.SetContextUuid(this.MainManager.DisplayName);
				UbiErrorContainer errs = errorContainer ?? (errorContainer = new UbiErrorContainer());
				int nbErreursInitiales = errs.ErrorCount;
				using (UbiTransactionScope trans = new UbiTransactionScope(this.MainManager))
				{
					// Valide tous les bulletins
					foreach (IBulletin bulletin in bulletinsAValider)
					{
						if (!bulletin.EstValide())
						{
							ISalarie salarie = bulletin.SalariePoste.Salarie;
							salarie.ValideBulletin(bulletin);

							// Called after ValideBulletin, so analytic section associations are
							// handled once the payslip is validated.
							this.ReporteSectionsAnalytiques(salarie.SalariePoste);

							// dateBulletinValidation is computed as the month end in December, or
							// as the leaving date when the employee left in the payslip's month.
							// The value is not used after this block.
							UbiDate dateBulletinValidation = null;
							if (societe.MoisPaie == MoisEnum.Decembre)
							{
								dateBulletinValidation = PaieOutils.FinMoisPaie(MainManager);
							}

							if (
								// Si le salarié est sorti pendant ce mois.
								(salarie.SalariePoste.DateSortie != null)
								&& (salarie.SalariePoste.DateSortie.Month == bulletin.DateFin.Month))
							{
								dateBulletinValidation = salarie.SalariePoste.DateSortie;
							}
						}
					}

					// On passe au mois suivant
					if (societe.MoisPaie != MoisEnum.Decembre)
					{
						// Relies on MoisEnum values being consecutive shorts. For example, if Mars
						// is 3, adding 1 gives Avril. Decembre is handled separately so the cast
						// never goes past the end of the enum.
						societe.MoisPaie = ( (MoisEnum)( (short)(societe.MoisPaie) + 1 ));
					}
					else
					{
						// Year rollover: after December the month becomes January and AnneePaie
						// goes up by one. Archiving only happens at this point.
						societe.MoisPaie = MoisEnum.Janvier;
						societe.AnneePaie++;

						// Met à jour l'indicateur Archivé pour les salariés sortis avant le nouveau mois de paie.
						if (archivage)
						{
							foreach (ISalarie salarie in MainManager.SalariesManager.GetAllSalaries())
							{
								// DebutMoisPaie is read after MoisPaie and AnneePaie have been
								// changed, so it already returns the start of the new month. An
								// employee who left in December is archived once January is
								// current.
								if ((!salarie.Archive) && (salarie.SalariePoste.DateSortie != null)
									&& (salarie.SalariePoste.DateSortie < PaieOutils.DebutMoisPaie(MainManager))
									)
								{
									salarie.Archive = true;
								}
							}
						}
					}
					// The second argument is true here but false for the later historique commit.
					// Errors go into errs, which is the caller's errorContainer.
					trans.Commit(errs, true);
				}
				// When TrackingEntityChange is set, only the tracking and book-entry path runs.
				// The counting and CreateEtablissementOrganismeHistorique run only when it is null
				// and the commit had no errors.
				if (errs.ErrorCount == nbErreursInitiales && MainManagerObject.TrackingEntityChange != null)
				{
					MainManagerObject.TrackingEntityChange.TrackPayrollPeriod(societe, EventTrackingType.Modified);
					// dateDeDebutMois was captured before the month changed, so book entries are
					// sent for the month that was just validated, not the new one.
					ComptabiliteHelper.SendBookEntries(this.MainManager, dateDeDebutMois);

				}	
				else if (errs.ErrorCount == nbErreursInitiales)
				{
					// Recuperation du nbr de Bulletins sur la période
					SaveNbBulletinsAndNbSalariesForOctave();
					using (UbiTransactionScope trans = new UbiTransactionScope(this.MainManager))
					{
						((DossierManagerObject)(MainManager.DossierManager)).CreateEtablissementOrganismeHistorique();
						
						trans.Commit(errs,false);
					}
				}
			}
        }
        #endregion
		
		#region méthodes NOVA

        /// <summary>
        /// A null start or end date checks every payslip. The status is matched by its integer
        /// value in the query string.
        /// </summary>
        public bool IsThereAnyPayslipWithGivenStatusOnAPeriod(StatutBulletinEnum status, UbiDate DebutPeriode, UbiDate FinPeriode)
        {
            //si on a une période on récupère tous les bulletins associés, sinon on récupère tout
            UbiList<IBulletin> payslips;
            if (DebutPeriode == null || FinPeriode == null)
            {
                payslips = GetAllBulletins();
            }
            else
            {
                payslips = GetBulletins(CstBulletin.ScriptDansPeriodeTravail(DebutPeriode, FinPeriode), null, null);
            }
            //on regarde si il y a un bulletin ayant ce status
            return payslips.SuchThat(@"StatutInterne = "+(int) status).Count > 0;
        }

        public IList<IBulletin> GetBulletinsPeriodeEnCoursAvecOptionTri()
        {
            UbiList<IBulletin> bulletins = GetBulletinsPeriodeEnCoursImplementation();
            return GetBulletinsAvecOptionTri(bulletins);
        }

        public IList<IBulletin> GetBulletinsSurUnePeriodeAvecOptionTri(UbiDate DebutPeriode, UbiDate FinPeriode)
        {
            //on récupère les bulletins sur les périodes données
            UbiList<IBulletin> bulletins =  GetBulletins(CstBulletin.ScriptDansPeriodeTravail(DebutPeriode, FinPeriode), null, null);
            return GetBulletinsAvecOptionTri(bulletins);

        }

        /// <summary>
        /// Permet de trier les bulletins en fonction des options d'impression de la société
        /// </summary>
        /// <param name="bulletins"></param>
        /// <returns></returns>
        private IList<IBulletin> GetBulletinsAvecOptionTri(UbiList<IBulletin> bulletins)
        {
            ISociete societe = MainManager.DossierManager.Societe;

            // On regroupe les bulletins par fin de période, de la plus ancienne à la plus récente
            List<IBulletin> bullFinPerTempo = new List<IBulletin>();
            // Groups payslips by the end of month of DateFin and sorts the groups oldest first.
            // Printing order is always period first, then establishment or name.
            var _oQryBull = bulletins.GroupBy(bull => bull.DateFin.EndOfMonth).OrderBy(f => f.Key);

            
            // With sort by establishment, each period is split by establishment code in ordinal
            // key order, then sorted inside each establishment.
            if (societe.ImpressionBulletinTriParEtablissement)
            {
                //1 --- on parcoure la liste des bulletins par fin de période
                foreach (var b1 in _oQryBull)
                {
                    
                    //1.1 -- on colle le résultat dans une nouvelle liste
                    List<IBulletin> listeBulletinATrier = new List<IBulletin>();
                    listeBulletinATrier.AddRange(from b in b1 select b);

                    //1.2 -- on regroupe encore par établissement
                    var listeByEtb = listeBulletinATrier.GroupBy(x => x.SalariePoste.Etablissement.Code).OrderBy(f => f.Key);

                    //--1.3 -- on rajoute le résultat dans une liste temporaire 
                    foreach (var x in listeByEtb)
                    {
                        // Tri par nom de naissance puis prénom
                        if (societe.ImpressionBulletinTriParNomNaissance)
                        {
                            // Name then first name, case-insensitive ordinal. For example,
                            // "dupont" and "Dupont" compare equal and are ordered by first name.
                            bullFinPerTempo.AddRange(x.OrderBy(x1 => x1.SalariePoste.Salarie.Nom, StringComparer.OrdinalIgnoreCase).ThenBy(y => y.SalariePoste.Salarie.Prenom, StringComparer.OrdinalIgnoreCase));
                        }
                        else
                        {
                            // On trie chaque sélection d'établissement par le code du salarié
                            var salaryFilter = from s in x
                                               orderby s.SalariePoste.Salarie.Code
                                                select s;

                                bullFinPerTempo.AddRange(salaryFilter);
                        }
                        
                    }
                }
            }
            else
            {
                // la fin de période est déjà triée, on trie juste chaque période
                foreach (var b1 in _oQryBull)
                {
                    // Without establishment grouping, only the sort inside each period changes
                    // with the print options.
                    if (societe.ImpressionBulletinTriParNomNaissance)
                    {
                        bullFinPerTempo.AddRange(b1.OrderBy(x1 => x1.SalariePoste.Salarie.Nom, StringComparer.OrdinalIgnoreCase).ThenBy(y => y.SalariePoste.Salarie.Prenom, StringComparer.OrdinalIgnoreCase));
                    }
                    else
                    {
                        // On trie chaque période par le code du salarié
                        var salaryFilter = from s in b1
                                           orderby s.SalariePoste.Salarie.Code
                                            select s;
                        bullFinPerTempo.AddRange(salaryFilter);
                    }
                }
            }

            return bullFinPerTempo;
        }

        private UbiList<IBulletin> GetBulletinsPeriodeEnCoursImplementation()
        {
            // The current period runs from the start to the end of the company's pay month.
            return GetBulletins(CstBulletin.ScriptDansPeriodeTravail(PaieOutils.DebutMoisPaie(MainManager),
                PaieOutils.FinMoisPaie(MainManager)), null, null);
        }

        #endregion
		
		
        #region RecalculCumuls
        /// <summary>
        /// Selects the cumuls to process: they must be stored, of a requested nature, and allowed
        /// to recalc (or forced). Then either every allowed cumul is taken, or only codes in
        /// [codeCumulDebut, codeCumulFin] with both bounds set. Each selected cumul is created on
        /// the payslip if missing, or reset with DebutDuCalcul.
        /// </summary>
        private void ChargeCumulsATraiter(List<NatureCumul> naturesCumul, ref Hashtable htCumul, ref Hashtable htBulletinCumul,
            IBulletin bulletin, bool forceAutorisation,
            bool tousCumulsAutorises, string codeCumulDebut, string codeCumulFin, UbiErrorContainer errorContainer)
        {
            bool first = false;
            if (htCumul == null)
            {
                htCumul = new Hashtable();
                first = true;
            }
            if (htBulletinCumul == null)
            {
                htBulletinCumul = new Hashtable();
            }
			foreach (ICumul cumul in MainManager.PlanPaieManager.GetAllCumuls())
			{
				if (!cumul.NonStocke && naturesCumul.Contains(cumul.NatureCumul) && ((cumul.RecalculAutorise || forceAutorisation)))
				{
					// && binds tighter than ||. Either tousCumulsAutorises is true, or both bounds
					// are non-null and the code lies between them inclusive. With a null bound and
					// tousCumulsAutorises false, nothing is selected.
					if (tousCumulsAutorises || codeCumulDebut != null && codeCumulFin != null &&
						(cumul.Code.CompareTo(codeCumulDebut) >= 0 && cumul.Code.CompareTo(codeCumulFin) <= 0))
					{
						if (first)
						{
							// Only on the first payslip, so the same cumul id is never added
							// twice. Hashtable.Add throws on a duplicate key.
							htCumul.Add(cumul.InstanceId, cumul);
						}
						IBulletinCumul bulletinCumul = bulletin.GetBulletinCumulByCumul(cumul.InstanceId);
						if (bulletinCumul == null)
						{
							// The message uses char 233 to build the accented letter of
							// "Création".
							bulletinCumul = bulletin.AjouteBulletinCumul(cumul, true);
							errorContainer.AddInformation(null, "", "    Cr" + Convert.ToChar(233) + "ation du bulletin cumul : " + bulletinCumul.CodeCumul);
						}
						else
						{
							bulletinCumul.DebutDuCalcul();
						}
						htBulletinCumul.Add(bulletinCumul.InstanceId, bulletinCumul);
					}
				}
			}
        }

        /// <summary>
        /// Same selection as ChargeCumulsATraiter, but for variable cumuls. htCumulVariable is
        /// filled once and shared. The per-payslip table is new for each payslip.
        /// </summary>
        private void ChargeCumulsVariableATraiter(List<NatureCumul> naturesCumul, ref Hashtable htCumulVariable, ref Hashtable htBulletinCumulVariable,
            IBulletin bulletin, bool forceAutorisation,
            bool tousCumulsAutorises, string codeCumulDebut, string codeCumulFin, UbiErrorContainer errorContainer)
        {
            bool first = false;
            if (htCumulVariable == null)
            {
                htCumulVariable = new Hashtable();
                first = true;
            }
            if (htBulletinCumulVariable == null)
            {
                htBulletinCumulVariable = new Hashtable();
            }

            foreach (ICumulVariable cumulVariable in MainManager.PlanPaieManager.GetAllCumulVariables())
            {
                if (!cumulVariable.NonStocke && naturesCumul.Contains(cumulVariable.NatureCumul) && ((cumulVariable.RecalculAutorise || forceAutorisation)))
                {
                    // The precedence and inclusive string range are the same as for rubric cumuls.
                    // A null bound selects nothing unless tousCumulsAutorises is set.
                    if (tousCumulsAutorises || codeCumulDebut != null && codeCumulFin != null &&
                        (cumulVariable.Code.CompareTo(codeCumulDebut) >= 0 && cumulVariable.Code.CompareTo(codeCumulFin) <= 0))
                    {
                        if (first)
                        {
                            htCumulVariable.Add(cumulVariable.InstanceId, cumulVariable);
                        }
                        IBulletinCumulVariable bulletinCumulVariable = bulletin.GetBulletinCumulVariableByCumulVariable(cumulVariable.InstanceId);
                        if (bulletinCumulVariable == null)
                        {
                            bulletinCumulVariable = bulletin.AjouteBulletinCumulVariable(cumulVariable, true);
                            errorContainer.AddInformation(null, "", "    Cr" + Convert.ToChar(233) + "ation du bulletin cumul variable : " + bulletinCumulVariable.CodeCumulVariable);
                        }
                        else
                        {
                            bulletinCumulVariable.DebutDuCalcul();
                        }
                        htBulletinCumulVariable.Add(bulletinCumulVariable.InstanceId, bulletinCumulVariable);
                    }
                }
            }
        }

        /// <summary>
        /// Recomputes rubric-based cumuls on every non-reprise payslip in the date range, or on all
        /// of them when tousBulletins is set, in one transaction. Messages go into errorContainer
        /// as information lines.
        /// </summary>
        private void RecalculCumulsImplementation(List<NatureCumul> naturesCumul, bool tousBulletins, bool tousCumulsAutorises, bool forceAutorisation, UbiDate dateDebut, UbiDate dateFin, string codeCumulDebut, string codeCumulFin, ref UbiErrorContainer errorContainer)
        {
            int count;
            int i;
            Hashtable htCumul = null;
            IBulletinRubrique bulletinRubrique;

            using (UbiTransactionScope transactionScope = new UbiTransactionScope(this.MainManager))
            {
                foreach (IBulletin bulletin in MainManager.BulletinsManager.GetAllBulletins())
                {
					// Les bulletins de reprise sont exclus.
					if (!bulletin.EstBulletinReprise())
					{
						// Overlap test: the payslip is kept when it ends on or after dateDebut and
						// starts on or before dateFin. dateDebut and dateFin must not be null
						// unless tousBulletins is set.
						if (tousBulletins || ((dateDebut.CompareTo(bulletin.DateFin) <= 0) && (dateFin.CompareTo(bulletin.DateDebut) >= 0)))
						{
							// Sets the thread-level plan and effective date used during the
							// calculation. These are reset to null after the commit.
							bulletin.PositionnePlanPaieEtDateEffetPourPeriode(true);
							ISalarie salarie = bulletin.SalariePoste.Salarie;
							Hashtable htBulletinCumul = null;
							errorContainer.AddInformation(null, "", "Bulletin du salarié " + salarie.Code
								+ " " + salarie.Nom + " pour la période du "
								+ bulletin.DateDebut + " au " + bulletin.DateFin);

							// htCumul is filled only on the first call, when it is still null, and
							// is shared across payslips. htBulletinCumul is new for each payslip.
							this.ChargeCumulsATraiter(naturesCumul, ref htCumul, ref htBulletinCumul, bulletin, forceAutorisation,
								tousCumulsAutorises, codeCumulDebut, codeCumulFin, errorContainer);
							// If no cumul qualifies for the first payslip, none will for the
							// others, because the set of cumuls does not depend on the payslip.
							// break leaves the whole payslip loop, and the commit still runs.
							if (htCumul.Count > 0)
							{
								foreach (DictionaryEntry entry in htBulletinCumul)
								{
									// htCumul is indexed by IdCumul. Every bulletin cumul in
									// htBulletinCumul came from a cumul added to htCumul, so the
									// lookup never misses.
									foreach (IAssociationCumulRub asso in ((ICumul)(htCumul[((IBulletinCumul)entry.Value).IdCumul])).AssociationsCumulRub)
									{
										if (asso.IsForCurrentPayslipVersion)
										{
											// The rubric list is fetched once for the count and
											// again for each item. The loop assumes the list does
											// not change between fetches.
											for (i = 0, count = bulletin.GetBulletinRubriquesByRubrique(asso.Rubrique.InstanceId).Count; i < count; i++)
											{
												bulletinRubrique = bulletin.GetBulletinRubriquesByRubrique(asso.Rubrique.InstanceId)[i];
												((IBulletinCumul)entry.Value).AjouteRubrique(bulletinRubrique, asso);
											}
										}
									}
								}

								// FinDuCalcul runs only after every rubric has been added to every
								// cumul. Before and after values are logged for each cumul.
								foreach (DictionaryEntry entry in htBulletinCumul)
								{
									decimal beforeValue = ((IBulletinCumul)entry.Value).Valeur;

									((IBulletinCumul)entry.Value).FinDuCalcul();

									decimal afterValue = ((IBulletinCumul)entry.Value).Valeur;

									errorContainer.AddInformation(null, "", "    Cumul " + ((IBulletinCumul)entry.Value).CodeCumul
										+ " recalculé.");
									errorContainer.AddInformation(null, "", string.Format("    Valeur avant = {0} après = {1}", beforeValue, afterValue));
								}
							}
							else
							{
								errorContainer.AddInformation(null, "", "    Aucun cumul de rubrique n'est à recalculer.");
								break;
							}
						}
					}
                }

                transactionScope.Commit(errorContainer, true);

                PaieVariablesThread.SetMiseAJourPlanPaieEnCours(null);
                PaieVariablesThread.SetDateEffetEnCours(null);
            }
        }
        #endregion
        #region RecalculCumulsVariablesImplementation
        /// <summary>
        /// Same loop as RecalculCumulsImplementation, but variable cumuls are only reset and
        /// finished, with no rubric feeding step.
        /// </summary>
        private void RecalculCumulsVariablesImplementation(List<NatureCumul> naturesCumul, bool tousBulletins, bool tousCumulsAutorises, bool forceAutorisation, UbiDate dateDebut, UbiDate dateFin, string codeCumulDebut, string codeCumulFin, ref UbiErrorContainer errorContainer)
        {
            Hashtable htCumulVariable = null;
            Hashtable htBulletinCumulVariable;

            using (UbiTransactionScope transactionScope = new UbiTransactionScope(this.MainManager))
            {
                foreach (IBulletin bulletin in MainManager.BulletinsManager.GetAllBulletins())
                {
					// Les bulletins de reprise sont exclus.
					if (!bulletin.EstBulletinReprise())
					{
						if (tousBulletins || ((dateDebut.CompareTo(bulletin.DateFin) <= 0) && (dateFin.CompareTo(bulletin.DateDebut) >= 0)))
						{
							bulletin.PositionnePlanPaieEtDateEffetPourPeriode(true);
							ISalarie salarie = bulletin.SalariePoste.Salarie;
							htBulletinCumulVariable = null;
							errorContainer.AddInformation(null, "", "Bulletin du salarié " + salarie.Code
								+ " " + salarie.Nom + " pour la période du "
								+ bulletin.DateDebut + " au " + bulletin.DateFin);

							this.ChargeCumulsVariableATraiter(naturesCumul, ref htCumulVariable, ref htBulletinCumulVariable, bulletin, forceAutorisation,
								tousCumulsAutorises, codeCumulDebut, codeCumulFin, errorContainer);
							// When the shared table is empty, break stops processing all remaining
							// payslips, for the same reason as with rubric cumuls.
							if (htCumulVariable.Count > 0)
							{
								foreach (DictionaryEntry entry in htBulletinCumulVariable)
								{
									decimal beforeValue = ((IBulletinCumulVariable)entry.Value).Valeur;

									((IBulletinCumulVariable)entry.Value).FinDuCalcul();

									decimal afterValue = ((IBulletinCumulVariable)entry.Value).Valeur;

									errorContainer.AddInformation(null, "", "    Cumul variable "
										+ ((IBulletinCumulVariable)entry.Value).CodeCumulVariable
										+ " recalculé.");
									errorContainer.AddInformation(null, "", string.Format("    Valeur avant = {0} après = {1}", beforeValue, afterValue));
								}
							}
							else
							{
								errorContainer.AddInformation(null, "", "    Aucun cumul de variable n'est à recalculer.");
								break;
							}
						}
					}
                }

                transactionScope.Commit(errorContainer, true);

                PaieVariablesThread.SetMiseAJourPlanPaieEnCours(null);
                PaieVariablesThread.SetDateEffetEnCours(null);
            }
        }
        #endregion
        #region CalculeBulletinsPeriodeImplementation
        /// <summary>
        /// Calculates each current-period payslip in its own transaction, so one commit does not
        /// undo others. Payslips the current user may not access are skipped without moving the
        /// progress.
        /// </summary>
        private void CalculeBulletinsPeriodeImplementation(ref UbiErrorContainer errorContainer)
        {
            using (PaieLogUtilisation log = new PaieLogUtilisation(MainManager, null, string.Empty,
                "CalculBulletinsPeriode", string.Empty, "Bouton"))
            {
                UbiList<IBulletin> bulletins = GetBulletinsPeriodeEnCoursImplementation();
                log.SetAdditionnalDataAction(bulletins.Count + " bulletin(s)");
                if (bulletins.Count > 0)
                {
                    UbiList<ISalarie> salaries = null;
                    IFiltreSalaries filtreSalaries = MainManager.SalariesManager.GetFiltreSalariesActif();
                    // With no active filter, salaries stays null and every accessible payslip is
                    // calculated.
                    if (filtreSalaries != null && filtreSalaries.Actif)
                    {
                        salaries = filtreSalaries.GetSalaries();
                    }

                    // Calcul des prévisionnels
                    int count = 0;
                    foreach (IBulletin bulletin in bulletins)
                    {
                        if (PaieConfidentialiteHelper.AccesSalarieOk(bulletin.SalariePoste.Salarie,
                            MainManagerObject.CurrentUser.UtilisateurAccesRestreint))
                        {
                            // Progress is reported before the filter check. Filtered-out but
                            // accessible payslips still advance the count.
                            UbiProgressThread.UpdateProgressStatus(count, bulletins.Count, true);
                            if (salaries == null || salaries.Contains(bulletin.SalariePoste.Salarie))
                            {
                                using (UbiTransactionScope transaction = new UbiTransactionScope(MainManager))
                                {
                                    bulletin.Calcule("Bouton");

                                    transaction.Commit(errorContainer, true);
                                }
                            }
                            count++;
                        }
                    }
                }
            }
        }
        #endregion


        #region SupprimerBulletinsImplementation
        /// <summary>
        /// Deletes the listed payslips in one transaction. An id with no payslip is skipped. It
        /// returns null when the user stops the progress or an exception occurs; otherwise it
        /// returns the empty container.
        /// </summary>
        private UbiErrorContainer SupprimerBulletinsImplementation(List<Guid> bulletins, byte asyncProgress, bool isAsyncCall)
        {
            UbiErrorContainer ret = new UbiErrorContainer();
            try
            {
                PaieOutils.AffichageProgression.Traitement_DemarreProgression(isAsyncCall);

                using (UbiTransactionScope trans = new UbiTransactionScope(MainManager))
                {
                    int count = 0;
                    foreach (Guid id in bulletins)
                    {
                        if (asyncProgress == 1)
                        {
                            count = count + 1;
                            string t = string.Format("Bulletins {0}/{1} ...", count, bulletins.Count);
                            // Integer percent, truncated. For example, 2 of 3 gives 200/3 = 66.
                            // The division is done in int before the cast. An empty list never
                            // enters the loop, so there is no division by zero.
                            int pc = (int)Math.Truncate((decimal)((count * 100) / bulletins.Count));
                            // A true result means stop. Returning leaves the using block without
                            // committing, so no deletion is saved. The finally block still runs.
                            if (PaieOutils.AffichageProgression.Progression_SetInfosAvancementAndStop(asyncProgress, t, pc))
                                return null;
                        }

                        IBulletin bulletin = GetBulletinByPK(id);
                        if (bulletin != null)
                            bulletin.Delete();
                    }
                    trans.Commit();
                }
            }
            catch (Exception ex)
            {
                PaieOutils.AffichageProgression.Traitement_Exception(isAsyncCall, "Suppression des bulletins", ex);
                return null;
            }
            finally
            {
                // Runs on every path, including the stop and exception returns, with the same ret
                // container.
                PaieOutils.AffichageProgression.Traitement_Finalise(isAsyncCall, ret);
            }

            return ret;
        }
        private void SupprimerBulletinsImplementationEndAsync(UbiErrorContainer result)
        {
            // Nothing to do (for implementation in a service station)
        }
        #endregion

        #region UpdateBulletinDateDeclarationImplementation
        /// <summary>
        /// Same pattern as the deletion, but sets DateDeclaration on each payslip found. A stop or
        /// exception returns null, and the transaction is not committed.
        /// </summary>
        private UbiErrorContainer UpdateBulletinDateDeclarationImplementation(List<Guid> bulletins, UbiDate dateDeclaration, byte asyncProgress, bool isAsyncCall)
        {
            UbiErrorContainer ret = new UbiErrorContainer();
            try
            {
                PaieOutils.AffichageProgression.Traitement_DemarreProgression(isAsyncCall);

                using (UbiTransactionScope trans = new UbiTransactionScope(MainManager))
                {
                    int count = 0;
                    foreach (Guid id in bulletins)
                    {
                        if (asyncProgress == 1)
                        {
                            count = count + 1;
                            string t = string.Format("Bulletins {0}/{1} ...", count, bulletins.Count);
                            // Same truncated integer percentage as the deletion. For example, 1 of
                            // 4 gives 25.
                            int pc = (int)Math.Truncate((decimal)((count * 100) / bulletins.Count));
                            if (PaieOutils.AffichageProgression.Progression_SetInfosAvancementAndStop(asyncProgress, t, pc))
                                return null;
                        }

                        IBulletin bulletin = GetBulletinByPK(id);
                        if (bulletin != null)
                            bulletin.DateDeclaration = dateDeclaration;
                    }
                    trans.Commit();
                }
            }
            catch (Exception ex)
            {
                PaieOutils.AffichageProgression.Traitement_Exception(isAsyncCall, "Suppression des bulletins", ex);
                return null;
            }
            finally
            {
                PaieOutils.AffichageProgression.Traitement_Finalise(isAsyncCall, ret);
            }

            return ret;
        }
        private void UpdateBulletinDateDeclarationImplementationEndAsync(UbiErrorContainer result)
        {
            // Nothing to do (for implementation in a service station)
        }
        #endregion
        /// <summary>
        /// Indique si un bulletin de la période en cours doit être envoyé par mail
        /// </summary>
        /// <returns></returns>
        public bool IsThereAnyPayslipWithMailOptionOnCurrentPeriod()
        {
            return IsThereAnyPayslipWithMailOptionOnGivenPeriod(PaieOutils.DebutMoisPaie(MainManager),PaieOutils.FinMoisPaie(MainManager));
        }

        public bool IsThereAnyPayslipWithMailOptionOnGivenPeriod(UbiDate startDate, UbiDate endDate)
        {

            // Goes through the sorting path only to get the period's payslips. The order does not
            // affect Any.
            return GetBulletinsSurUnePeriodeAvecOptionTri(startDate, endDate).Any(payslip=>payslip.SalariePoste.SalariePosteParametres.EnvoiBulletinParMail);
        }
        #endregion

        #region BulletinsManager Factory
        /// <summary>
        /// Classe interne Factory 
        /// </summary>
        [Serializable]
        public sealed class Factory : BulletinsManagerModel
        {
            #region ctor
            public Factory(PaieModel model)
                : base(model, typeof(BulletinsManagerObject), "BulletinsManager", "BulletinsManager")
            {
                ConstructorUserCode();
            }
            #endregion
			
            #region sub Contained factories
            public new BulletinObject.Factory BulletinModel
            {
				get { return (BulletinObject.Factory)base.BulletinModel; }
                private set { base.BulletinModel = value; }
            }
			
            public new BulletinRubriqueObject.Factory BulletinRubriqueModel
            {
				get { return (BulletinRubriqueObject.Factory)base.BulletinRubriqueModel; }
                private set { base.BulletinRubriqueModel = value; }
            }
			
            public new BulletinCumulObject.Factory BulletinCumulModel
            {
				get { return (BulletinCumulObject.Factory)base.BulletinCumulModel; }
                private set { base.BulletinCumulModel = value; }
            }
			
            public new BulletinVariableObject.Factory BulletinVariableModel
            {
				get { return (BulletinVariableObject.Factory)base.BulletinVariableModel; }
                private set { base.BulletinVariableModel = value; }
            }
			
            public new BulletinCompteurObject.Factory BulletinCompteurModel
            {
				get { return (BulletinCompteurObject.Factory)base.BulletinCompteurModel; }
                private set { base.BulletinCompteurModel = value; }
            }
			
            public new BulletinProfilObject.Factory BulletinProfilModel
            {
				get { return (BulletinProfilObject.Factory)base.BulletinProfilModel; }
                private set { base.BulletinProfilModel = value; }
            }
			
            public new BulletinTrancheObject.Factory BulletinTrancheModel
            {
				get { return (BulletinTrancheObject.Factory)base.BulletinTrancheModel; }
                private set { base.BulletinTrancheModel = value; }
            }
			
            public new BulletinCumulVariableObject.Factory BulletinCumulVariableModel
            {
				get { return (BulletinCumulVariableObject.Factory)base.BulletinCumulVariableModel; }
                private set { base.BulletinCumulVariableModel = value; }
            }
			
            public new BulletinParametresObject.Factory BulletinParametresModel
            {
				get { return (BulletinParametresObject.Factory)base.BulletinParametresModel; }
                private set { base.BulletinParametresModel = value; }
            }
			
            public new BulletinRubriquePourDeclarationObject.Factory BulletinRubriquePourDeclarationModel
            {
				get { return (BulletinRubriquePourDeclarationObject.Factory)base.BulletinRubriquePourDeclarationModel; }
                private set { base.BulletinRubriquePourDeclarationModel = value; }
            }
			
            public new BulletinRegularisationObject.Factory BulletinRegularisationModel
            {
				get { return (BulletinRegularisationObject.Factory)base.BulletinRegularisationModel; }
                private set { base.BulletinRegularisationModel = value; }
            }
			
            public new RegularisationObject.Factory RegularisationModel
            {
				get { return (RegularisationObject.Factory)base.RegularisationModel; }
                private set { base.RegularisationModel = value; }
            }
			
            /// <summary>
            /// Every sub-factory is created on the same PaieModel. The Bulletin-related models must
            /// exist before the manager's Model getters cast them.
            /// </summary>
            protected override void InitSubFactories()
            {
				
				BulletinModel = new BulletinObject.Factory(WorldObject);
				
				BulletinRubriqueModel = new BulletinRubriqueObject.Factory(WorldObject);
				
				BulletinCumulModel = new BulletinCumulObject.Factory(WorldObject);
				
				BulletinVariableModel = new BulletinVariableObject.Factory(WorldObject);
				
				BulletinCompteurModel = new BulletinCompteurObject.Factory(WorldObject);
				
				BulletinProfilModel = new BulletinProfilObject.Factory(WorldObject);
				
				BulletinTrancheModel = new BulletinTrancheObject.Factory(WorldObject);
				
				BulletinCumulVariableModel = new BulletinCumulVariableObject.Factory(WorldObject);
				
				BulletinParametresModel = new BulletinParametresObject.Factory(WorldObject);
				
				BulletinRubriquePourDeclarationModel = new BulletinRubriquePourDeclarationObject.Factory(WorldObject);
				
				BulletinRegularisationModel = new BulletinRegularisationObject.Factory(WorldObject);
				
				RegularisationModel = new RegularisationObject.Factory(WorldObject);
				
				EditionBulletinLigneModel = EditionBulletinLigne.FACTORY;
				EditionBulletinModel = EditionBulletin.FACTORY;
				
            }
            #endregion
            #region NewInstance
            public override Valdera.Kernel.Meta.UbiBaseObject
                NewInstance(UbiMainManager mainManager)
            {
                return new BulletinsManagerObject(this, mainManager);
            }
            #endregion
            #region UserCode
            private void ConstructorUserCode() { }
            #endregion
        }
        #endregion
    }
}
