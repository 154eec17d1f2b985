using System;
using System.Runtime.Remoting.Messaging;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;

using Valdera.Security.Model;

using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieOutils;




using AlteTra.Model.Salaries;

using AlteTra.Model.Paiements;

using AlteTra.Model.DeclarationDADSU;





using AlteTra.CalculsDADSU;
using AlteTra.HelperSystem;


#pragma warning disable 1591
namespace AlteTra.Velnefen.DeclarationDADSU
{
    /// <summary>
    /// Classe "métier" de DeclarationDADSUManagerObject.
    /// </summary>
    public sealed partial class DeclarationDADSUManagerObject : PaieManagerObject, AlteTra.Model.DeclarationDADSU.IDeclarationDADSUManager
    {
        #region Déclaration des delegates
        #region SupprimerDADSUs
        /// <summary>
        /// Début asynchorne de la méthode SupprimerDADSUs.
        /// </summary>
        /// <param name="asyncProgress"></param>
        /// <param name="callback">Méthode de callBack</param>
        /// <param name="infosLogicielPaie"></param>
        /// <param name="asyncState">Informations accessibles de l'IASyncResult (ex: Int = Func(Int).</param>
        /// <param name="idClient">Identifiant du client</param>
        /// <param name="idsDADSU"></param>
        public System.IAsyncResult BeginSupprimerDADSUs(System.Collections.Generic.List<System.Guid> idsDADSU, InfosLogicielPaie infosLogicielPaie, System.Guid idClient, byte asyncProgress, System.AsyncCallback callback, object asyncState)
        {
            // Defaulting the callback to EndSupprimerDADSUs means EndInvoke is always reached,
            // even when the caller passes no callback. Without it, the worker's result and any
            // exception it threw would never be collected.
            if (callback == null)
            {
                callback = new AsyncCallback(EndSupprimerDADSUs);
            }
            if (Layer == UbiBaseObject.LayerEnum.Business)
            {
                // A long asyncState is reused as the thread id, so a caller can choose the id the
                // worker runs under. Any other value, or null, makes the method allocate a new id,
                // which then also becomes the asyncState the caller sees on the IAsyncResult.
                if ((asyncState == null) || !(asyncState is long))
                {
                    asyncState = UbiCurrentThread.AllocThreadId();
                }
                // The delegate is created here, in the business layer, so EndSupprimerDADSUs can
                // later recover it from AsyncResult.AsyncDelegate and cast it back to this exact
                // type.
                SupprimerDADSUsDelegate supprimerDADSUsDelegate = new SupprimerDADSUsDelegate(this.SupprimerDADSUsDlg);
                // BeginInvoke runs the deletion on a thread-pool thread. The id is passed twice:
                // as the tid argument the worker adopts, and as the state the caller gets back on
                // the IAsyncResult.
                return supprimerDADSUsDelegate.BeginInvoke(idsDADSU, infosLogicielPaie, idClient, asyncProgress, (long)asyncState, callback, asyncState);
            }
            else
            {
                // Outside the business layer nothing runs locally. The call goes to the relay with
                // the same arguments, and the relay's IAsyncResult is returned as is, so callers
                // get the same Begin/End shape on either layer.
                return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDADSUManagerSupprimerDADSUsAsync(idsDADSU, infosLogicielPaie, idClient, asyncProgress, callback, asyncState);
            }
        }

        /// <summary>
        /// Déléguée permettant d'effectuer l'appel à la méthode asynchrone SupprimerDADSUs
        /// </summary>
        /// <param name="asyncProgress"></param>
        /// <param name="infosLogicielPaie"></param>
        /// <param name="tid"></param>
        /// <param name="idClient">Identifiant du client</param>
        /// <param name="idsDADSU"></param>
        public UbiErrorContainer SupprimerDADSUsDlg(System.Collections.Generic.List<System.Guid> idsDADSU, InfosLogicielPaie infosLogicielPaie, System.Guid idClient, byte asyncProgress, long tid)
        {
            // A pool thread does not carry the caller's thread identity. It must be set before the
            // implementation runs so that anything keyed on UbiCurrentThread.ThreadId inside the
            // deletion sees the id chosen in BeginSupprimerDADSUs.
            UbiCurrentThread.ThreadId = tid;
            return SupprimerDADSUsImplementation(idsDADSU, infosLogicielPaie, idClient, asyncProgress, true);
        }

        /// <summary>
        /// Fin asynchorne de la méthode SupprimerDADSUs.
        /// </summary>
        /// <param name="ar">Résultat de l'appel asynchrone à SupprimerDADSUs.</param>
        public void EndSupprimerDADSUs(System.IAsyncResult ar)
        {
            // The delegate type in ar depends on which layer started the call: the local
            // SupprimerDADSUsDelegate in the business layer, the relay's delegate in the relay
            // layer. Casting to the wrong one throws InvalidCastException. On any other layer
            // neither branch runs, so EndInvoke is not called and the result is never collected.
            if (Layer == UbiBaseObject.LayerEnum.Business)
            {
                // The cast to AsyncResult holds only for an IAsyncResult produced by delegate
                // BeginInvoke. An IAsyncResult from any other source fails here.
                SupprimerDADSUsDelegate supprimerDADSUsDelegate = (SupprimerDADSUsDelegate)((AsyncResult)ar).AsyncDelegate;
                // EndInvoke blocks until the worker finishes and rethrows any exception it raised.
                // The UbiErrorContainer it returns is handed on so the end-of-deletion handling
                // runs with the worker's errors.
                SupprimerDADSUsImplementationEndAsync(supprimerDADSUsDelegate.EndInvoke(ar));
            }
            else if (Layer == UbiBaseObject.LayerEnum.Relay)
            {
                // In the relay layer the IAsyncResult comes from the relay's own delegate, so it
                // is cast to that type. The result goes through the same end handler as in the
                // business layer.
                AlteTra.Velnefen.Main.PaieRelay.DeclarationDADSUManagerSupprimerDADSUsDelegate supprimerDADSUsDelegate = (AlteTra.Velnefen.Main.PaieRelay.DeclarationDADSUManagerSupprimerDADSUsDelegate)((AsyncResult)ar).AsyncDelegate;
                SupprimerDADSUsImplementationEndAsync(supprimerDADSUsDelegate.EndInvoke(ar));
            }
        }
        #endregion
        #endregion

        #region Methods
        /// <summary>
        /// idDadsu and errorContainer are passed by ref and may be replaced by the callee on either
        /// path. Callers must read them back after the call, not keep the values they passed in.
        /// </summary>
        public void RegenererDADSUVersionPrecedente(ref Guid idDadsu, string fileName, ref UbiErrorContainer errorContainer, InfosLogicielPaie infosLogicielPaie)
        {
            // In the business layer the regeneration runs in-process and the method returns early,
            // so the relay is never called as well.
            if (Layer == UbiBaseObject.LayerEnum.Business)
            {
                RegenererDADSUVersionPrecedenteImplementation(ref idDadsu, fileName, ref errorContainer, infosLogicielPaie);
                return;
            }
            // On other layers the same ref arguments go through the relay, so the values written
            // on the far side come back to the caller exactly as on the local path.
            ProxyContext.Relay.GetSubRelay<AlteTra.Velnefen.Main.PaieRelay>().DeclarationDADSUManagerRegenererDADSUVersionPrecedente(ref idDadsu, fileName, ref errorContainer, infosLogicielPaie);
        }
        /// <summary>
        /// Unlike the deletion and regeneration entry points, this has no layer check. It always
        /// runs the local implementation whatever Layer is.
        /// </summary>
        public ISalarieDADSURubrique CreationOuArchivageSalarieDADSURubrique(ISalarie salarie, ISalarieDADSURubrique sdr, String val, UbiDate date, String numero, Boolean useDateFin)
        {
            return this.CreationOuArchivageSalarieDADSURubriqueImplementation(salarie, sdr, val, date, numero, useDateFin);
        }
        /// <summary>
        /// Like the salarié variant, this always runs locally regardless of Layer.
        /// </summary>
        public void CreationOuArchivageEtablissementDasuRubrique(IEtablissementDADSU etablissementDadsu, String nomVariableDadsu, String valeur, UbiDate dateFin)
        {
            this.CreationOuArchivageEtablissementDasuRubriqueImplementation(etablissementDadsu, nomVariableDadsu, valeur, dateFin);
        }
        #region DADSU Model methods

        #region DADSUModel


        #region GetInstanceFromPK
        /// <summary>
        /// Méthode GetDADSUByPK.
        /// </summary>
        /// <param name="instanceId">Instance id.</param>
        /// <returns></returns>
        public IDADSU GetDADSUByPK(Guid instanceId)
        {
            // The generic lookup returns an untyped instance that is cast to IDADSU. The cast only
            // works because the model passed is DADSUModel, so the model and the target interface
            // must change together.
            return ((IDADSU)(this.GetInstanceFromPK(this.Model.DADSUModel, instanceId)));
        }
        #endregion

        #region GetInstanceFromIndex
        /// <summary>
        /// Méthode GetDADSUBySK.
        /// </summary>
        /// <param name="message">Message associated with the attribute.</param>
        /// <param name="dateFin">DateFin associated with the attribute.</param>
        /// <param name="dateDebut">DateDebut associated with the attribute.</param>
        /// <param name="typeDeclaration">TypeDeclaration associated with the attribute.</param>
        /// <param name="numeroOrdre">NumeroOrdre associated with the attribute.</param>
        /// <param name="numeroFraction">NumeroFraction associated with the attribute.</param>
        /// <param name="nombreFractions">NombreFractions associated with the attribute.</param>
        /// <param name="idSalarie">IdSalarie associated with the attribute.</param>
        /// <param name="idEtablissement">IdEtablissement associated with the attribute.</param>
        /// <returns></returns>
        public IDADSU GetDADSUBySK(MessageDADSU message, UbiDate dateFin, UbiDate dateDebut, TypeDeclarationDADSU typeDeclaration, Int32 numeroOrdre, Int32 numeroFraction, Int32 nombreFractions, Nullable<Guid> idSalarie, Nullable<Guid> idEtablissement)
        {
            // The values are matched to the secondary key by position, not by name. dateFin comes
            // before dateDebut here, and that order must follow the key definition. Swapping the
            // two arguments still compiles but silently searches on the wrong fields.
            return ((IDADSU)(this.GetInstanceFromIndex(this.Model.DADSUModel.SecondaryKey, message, dateFin, dateDebut, typeDeclaration, numeroOrdre, numeroFraction, nombreFractions, idSalarie, idEtablissement)));
        }
        #endregion

        #region GetAllInstances
        /// <summary>
        /// Méthode GetAllDADSUs.
        /// </summary>
        /// <returns></returns>
        public UbiList<IDADSU> GetAllDADSUs()
        {
            // The collection property decides which entity type is listed. The cast to
            // UbiList<IDADSU> depends on ColDADSUProperty holding DADSU instances.
            return ((UbiList<IDADSU>)(this.GetAllInstances(this.Model.ColDADSUProperty)));
        }

        /// <summary>
        /// Méthode GetAllDADSUs.
        /// </summary>
        /// <param name="queryContext">Query context.</param>
        /// <returns></returns>
        public UbiList<IDADSU> GetAllDADSUs(SbfQueryContext queryContext)
        {
            // This is the same listing as the parameterless overload, run under the caller's query
            // context.
            return ((UbiList<IDADSU>)(this.GetAllInstances(queryContext, this.Model.ColDADSUProperty)));
        }
        #endregion

        #region GetAllInstances - Condition
        /// <summary>
        /// Méthode GetDADSUs.
        /// </summary>
        /// <param name="suchThat">Chaine de caractères relative au code OPath.</param>
        /// <param name="distinctOn">Chaine de caractères relative au code OPath (propriété(s) de filtre '(Distinct ON).</param>
        /// <param name="sortedBy">Chaine de caractères relative au code OPath (propriété(s) de tri - Order By).</param>
        /// <returns></returns>
        public UbiList<IDADSU> GetDADSUs(String suchThat, String distinctOn, String sortedBy)
        {
            // suchThat, distinctOn and sortedBy are OPath fragments handed straight to the generic
            // query. Their syntax is checked only there, not in this method.
            return ((UbiList<IDADSU>)(this.GetAllInstances(this.Model.ColDADSUProperty, suchThat, distinctOn, sortedBy)));
        }

        /// <summary>
        /// Méthode GetDADSUs.
        /// </summary>
        /// <param name="queryContext">Query context.</param>
        /// <param name="suchThat">Chaine de caractères relative au code OPath.</param>
        /// <param name="distinctOn">Chaine de caractères relative au code OPath (propriété(s) de filtre '(Distinct ON).</param>
        /// <param name="sortedBy">Chaine de caractères relative au code OPath (propriété(s) de tri - Order By).</param>
        /// <returns></returns>
        public UbiList<IDADSU> GetDADSUs(SbfQueryContext queryContext, String suchThat, String distinctOn, String sortedBy)
        {
            return ((UbiList<IDADSU>)(this.GetAllInstances(queryContext, this.Model.ColDADSUProperty, suchThat, distinctOn, sortedBy)));
        }
        #endregion

        #region DeleteInstance
        /// <summary>
        /// Méthode DeleteDADSU.
        /// </summary>
        /// <param name="dADSU">DADSU.</param>
        /// <param name="errorContainer">Error container.</param>
        /// <returns></returns>
        ///<exception cref="System.ArgumentNullException">dADSU is null (Nothing in Visual Basic).</exception>
        public Boolean DeleteDADSU(IDADSU dADSU, UbiErrorContainer errorContainer)
        {
            // The declaration must be non-null. This is checked with UbiCore.Assert before the
            // cast to UbiBaseObject, which also requires the instance to be a UbiBaseObject.
            UbiCore.Assert(dADSU != null);
            // Delete returns an object that is unboxed to Boolean. Any other return type throws
            // InvalidCastException here.
            return this.Delete((UbiBaseObject)dADSU, errorContainer);
        }
        #endregion
        #region GetInstanceFromPrimaryIndex
        /// <summary>
        /// Méthode GetDADSUByGetSalarie.
        /// </summary>
        /// <param name="idSalarie">Salarie.</param>
        /// <param name="instanceId">Instance id.</param>
        /// <returns></returns>
        public IDADSU GetDADSUByGetSalarie(Nullable<Guid> idSalarie, Guid instanceId)
        {
            // This index lookup takes a nullable salarié id together with the instance id, in that
            // order, as GetSalarieIndex expects.
            return ((IDADSU)(this.GetInstanceFromIndex(this.Model.DADSUModel.GetSalarieIndex, idSalarie, instanceId)));
        }
        #endregion

        #region GetInstanceFromPrimaryIndex
        /// <summary>
        /// Méthode GetDADSUByIdxDADSUPrecedente.
        /// </summary>
        /// <param name="idDADSUPrecedente">Ididx dadsuprecedente.</param>
        /// <param name="instanceId">Instance id.</param>
        /// <returns></returns>
        public IDADSU GetDADSUByIdxDADSUPrecedente(Nullable<Guid> idDADSUPrecedente, Guid instanceId)
        {
            // The previous-version id may be null. It is passed as a nullable value, so a
            // declaration with no previous version can still be looked up through this index.
            return ((IDADSU)(this.GetInstanceFromIndex(this.Model.DADSUModel.IdxDADSUPrecedenteIndex, idDADSUPrecedente, instanceId)));
        }
        #endregion

        #region GetInstanceFromPrimaryIndex
        /// <summary>
        /// Méthode GetDADSUByIdxDADSUPremiereFraction.
        /// </summary>
        /// <param name="idDADSUPremiereFraction">Ididx dadsupremierefraction.</param>
        /// <param name="instanceId">Instance id.</param>
        /// <returns></returns>
        public IDADSU GetDADSUByIdxDADSUPremiereFraction(Nullable<Guid> idDADSUPremiereFraction, Guid instanceId)
        {
            // The first-fraction id may be null, in the same way as the previous-version index.
            return ((IDADSU)(this.GetInstanceFromIndex(this.Model.DADSUModel.IdxDADSUPremiereFractionIndex, idDADSUPremiereFraction, instanceId)));
        }
        #endregion
        #endregion

        #region DADSURubriqueModel


        #region GetInstanceFromPK
        /// <summary>
        /// Méthode GetDADSURubriqueByPK.
        /// </summary>
        /// <param name="instanceId">Instance id.</param>
        /// <returns></returns>
        public IDADSURubrique GetDADSURubriqueByPK(Guid instanceId)
        {
            return ((IDADSURubrique)(this.GetInstanceFromPK(this.Model.DADSURubriqueModel, instanceId)));
        }
        #endregion

        #region GetInstanceFromIndex
        /// <summary>
        /// Méthode GetDADSURubriqueBySK.
        /// </summary>
        /// <param name="idDADSU">IdDADSU associated with the attribute.</param>
        /// <param name="position">Position associated with the attribute.</param>
        /// <param name="instanceId">Instance id.</param>
        /// <returns></returns>
        public IDADSURubrique GetDADSURubriqueBySK(Guid idDADSU, String position, Guid instanceId)
        {
            // The values are matched to the secondary key by position: idDADSU, then position,
            // then instanceId.
            return ((IDADSURubrique)(this.GetInstanceFromIndex(this.Model.DADSURubriqueModel.SecondaryKey, idDADSU, position, instanceId)));
        }
        #endregion

        #region GetAllInstances
        /// <summary>
        /// Méthode GetAllDADSURubriques.
        /// </summary>
        /// <returns></returns>
        public UbiList<IDADSURubrique> GetAllDADSURubriques()
        {
            return ((UbiList<IDADSURubrique>)(this.GetAllInstances(this.Model.ColDADSURubriqueProperty)));
        }

        /// <summary>
        /// Méthode GetAllDADSURubriques.
        /// </summary>
        /// <param name="queryContext">Query context.</param>
        /// <returns></returns>
        public UbiList<IDADSURubrique> GetAllDADSURubriques(SbfQueryContext queryContext)
        {
            return ((UbiList<IDADSURubrique>)(this.GetAllInstances(queryContext, this.Model.ColDADSURubriqueProperty)));
        }
        #endregion

        #region GetAllInstances - Condition
        /// <summary>
        /// Méthode GetDADSURubriques.
        /// </summary>
        /// <param name="suchThat">Chaine de caractères relative au code OPath.</param>
        /// <param name="distinctOn">Chaine de caractères relative au code OPath (propriété(s) de filtre '(Distinct ON).</param>
        /// <param name="sortedBy">Chaine de caractères relative au code OPath (propriété(s) de tri - Order By).</param>
        /// <returns></returns>
        public UbiList<IDADSURubrique> GetDADSURubriques(String suchThat, String distinctOn, String sortedBy)
        {
            return ((UbiList<IDADSURubrique>)(this.GetAllInstances(this.Model.ColDADSURubriqueProperty, suchThat, distinctOn, sortedBy)));
        }

        /// <summary>
        /// Méthode GetDADSURubriques.
        /// </summary>
        /// <param name="queryContext">Query context.</param>
        /// <param name="suchThat">Chaine de caractères relative au code OPath.</param>
        /// <param name="distinctOn">Chaine de caractères relative au code OPath (propriété(s) de filtre '(Distinct ON).</param>
        /// <param name="sortedBy">Chaine de caractères relative au code OPath (propriété(s) de tri - Order By).</param>
        /// <returns></returns>
        public UbiList<IDADSURubrique> GetDADSURubriques(SbfQueryContext queryContext, String suchThat, String distinctOn, String sortedBy)
        {
            return ((UbiList<IDADSURubrique>)(this.GetAllInstances(queryContext, this.Model.ColDADSURubriqueProperty, suchThat, distinctOn, sortedBy)));
        }
        #endregion

        #region DeleteInstance
        /// <summary>
        /// Méthode DeleteDADSURubrique.
        /// </summary>
        /// <param name="dADSURubrique">DADSURubrique.</param>
        /// <param name="errorContainer">Error container.</param>
        /// <returns></returns>
        ///<exception cref="System.ArgumentNullException">dADSURubrique is null (Nothing in Visual Basic).</exception>
        public Boolean DeleteDADSURubrique(IDADSURubrique dADSURubrique, UbiErrorContainer errorContainer)
        {
            // The rubrique must be non-null and a UbiBaseObject. The result of the generic delete
            // is unboxed to Boolean.
            UbiCore.Assert(dADSURubrique != null);
            return this.Delete((UbiBaseObject)dADSURubrique, errorContainer);
        }
        #endregion
        #region GetInstancesFromIndex
        /// <summary>
        /// Méthode GetDADSURubriqueByIdxGroupe.
        /// </summary>
        /// <param name="idGroupe">Groupe.</param>
        /// <param name="idDADSU">DADSU.</param>
        /// <returns></returns>
        public UbiList<IDADSURubrique> GetDADSURubriqueByIdxGroupe(Guid idGroupe, Guid idDADSU)
        {
            // Unlike the single-instance lookups, this returns every rubrique matching the group
            // and declaration ids, possibly none.
            return ((UbiList<IDADSURubrique>)(this.GetInstancesFromIndex(this.Model.DADSURubriqueModel.IdxGroupeIndex, idGroupe, idDADSU)));
        }

        /// <summary>
        /// Méthode GetDADSURubriqueByIdxGroupe.
        /// </summary>
        /// <param name="queryContext">Query context.</param>
        /// <param name="idGroupe">Groupe.</param>
        /// <param name="idDADSU">DADSU.</param>
        /// <returns></returns>
        public UbiList<IDADSURubrique> GetDADSURubriqueByIdxGroupe(SbfQueryContext queryContext, Guid idGroupe, Guid idDADSU)
        {
            // SetIndexToQuery and SetValuesForIndex are chained on the caller's queryContext. The
            // index has to be set before its values, and the values follow the IdxGroupeIndex
            // order: group, then declaration.
            return ((UbiList<IDADSURubrique>)(this.GetInstancesFromIndex(queryContext.SetIndexToQuery(this.Model.DADSURubriqueModel.IdxGroupeIndex).SetValuesForIndex(idGroupe, idDADSU))));
        }
        #endregion
        #endregion

        #region SalarieDADSURubriqueModel


        #region GetInstanceFromPK
        /// <summary>
        /// Méthode GetSalarieDADSURubriqueByPK.
        /// </summary>
        /// <param name="instanceId">Instance id.</param>
        /// <returns></returns>
        public ISalarieDADSURubrique GetSalarieDADSURubriqueByPK(Guid instanceId)
        {
            return ((ISalarieDADSURubrique)(this.GetInstanceFromPK(this.Model.SalarieDADSURubriqueModel, instanceId)));
        }
        #endregion

        #region GetInstanceFromIndex
        /// <summary>
        /// Méthode GetSalarieDADSURubriqueBySK.
        /// </summary>
        /// <param name="idSalarieDADSU">IdSalarieDADSU associated with the attribute.</param>
        /// <param name="numero">Numero associated with the attribute.</param>
        /// <param name="dateFinValidite">DateFinValidite associated with the attribute.</param>
        /// <returns></returns>
        public ISalarieDADSURubrique GetSalarieDADSURubriqueBySK(Guid idSalarieDADSU, String numero, UbiDate dateFinValidite)
        {
            // The values are matched to the secondary key by position: salarié DADSU id, numero,
            // then end-of-validity date.
            return ((ISalarieDADSURubrique)(this.GetInstanceFromIndex(this.Model.SalarieDADSURubriqueModel.SecondaryKey, idSalarieDADSU, numero, dateFinValidite)));
        }
        #endregion

        #region GetAllInstances
        /// <summary>
        /// Méthode GetAllSalarieDADSURubriques.
        /// </summary>
        /// <returns></returns>
        public UbiList<ISalarieDADSURubrique> GetAllSalarieDADSURubriques()
        {
            return ((UbiList<ISalarieDADSURubrique>)(this.GetAllInstances(this.Model.ColSalarieDADSURubriqueProperty)));
        }

        /// <summary>
        /// Méthode GetAllSalarieDADSURubriques.
        /// </summary>
        /// <param name="queryContext">Query context.</param>
        /// <returns></returns>
        public UbiList<ISalarieDADSURubrique> GetAllSalarieDADSURubriques(SbfQueryContext queryContext)
        {
            return ((UbiList<ISalarieDADSURubrique>)(this.GetAllInstances(queryContext, this.Model.ColSalarieDADSURubriqueProperty)));
        }
        #endregion

        #region GetAllInstances - Condition
        /// <summary>
        /// Méthode GetSalarieDADSURubriques.
        /// </summary>
        /// <param name="suchThat">Chaine de caractères relative au code OPath.</param>
        /// <param name="distinctOn">Chaine de caractères relative au code OPath (propriété(s) de filtre '(Distinct ON).</param>
        /// <param name="sortedBy">Chaine de caractères relative au code OPath (propriété(s) de tri - Order By).</param>
        /// <returns></returns>
        public UbiList<ISalarieDADSURubrique> GetSalarieDADSURubriques(String suchThat, String distinctOn, String sortedBy)
        {
            return ((UbiList<ISalarieDADSURubrique>)(this.GetAllInstances(this.Model.ColSalarieDADSURubriqueProperty, suchThat, distinctOn, sortedBy)));
        }

        /// <summary>
        /// Méthode GetSalarieDADSURubriques.
        /// </summary>
        /// <param name="queryContext">Query context.</param>
        /// <param name="suchThat">Chaine de caractères relative au code OPath.</param>
        /// <param name="distinctOn">Chaine de caractères relative au code OPath (propriété(s) de filtre '(Distinct ON).</param>
        /// <param name="sortedBy">Chaine de caractères relative au code OPath (propriété(s) de tri - Order By).</param>
        /// <returns></returns>
        public UbiList<ISalarieDADSURubrique> GetSalarieDADSURubriques(SbfQueryContext queryContext, String suchThat, String distinctOn, String sortedBy)
        {
            return ((UbiList<ISalarieDADSURubrique>)(this.GetAllInstances(queryContext, this.Model.ColSalarieDADSURubriqueProperty, suchThat, distinctOn, sortedBy)));
        }
        #endregion

        #region DeleteInstance
        /// <summary>
        /// Méthode DeleteSalarieDADSURubrique.
        /// </summary>
        /// <param name="salarieDADSURubrique">SalarieDADSURubrique.</param>
        /// <param name="errorContainer">Error container.</param>
        /// <returns></returns>
        ///<exception cref="System.ArgumentNullException">salarieDADSURubrique is null (Nothing in Visual Basic).</exception>
        public Boolean DeleteSalarieDADSURubrique(ISalarieDADSURubrique salarieDADSURubrique, UbiErrorContainer errorContainer)
        {
            // The salarié rubrique must be non-null. The Boolean is unboxed from the generic
            // delete result.
            UbiCore.Assert(salarieDADSURubrique != null);
            return this.Delete((UbiBaseObject)salarieDADSURubrique, errorContainer);
        }
        #endregion
        #endregion

        #region EtablissementDADSURubriqueModel


        #region GetInstanceFromPK
        /// <summary>
        /// Méthode GetEtablissementDADSURubriqueByPK.
        /// </summary>
        /// <param name="instanceId">Instance id.</param>
        /// <returns></returns>
        public IEtablissementDADSURubrique GetEtablissementDADSURubriqueByPK(Guid instanceId)
        {
            return ((IEtablissementDADSURubrique)(this.GetInstanceFromPK(this.Model.EtablissementDADSURubriqueModel, instanceId)));
        }
        #endregion

        #region GetInstanceFromIndex
        /// <summary>
        /// Méthode GetEtablissementDADSURubriqueBySK.
        /// </summary>
        /// <param name="idEtablissementDADSU">IdEtablissementDADSU associated with the attribute.</param>
        /// <param name="numero">Numero associated with the attribute.</param>
        /// <param name="dateFinValidite">DateFinValidite associated with the attribute.</param>
        /// <returns></returns>
        public IEtablissementDADSURubrique GetEtablissementDADSURubriqueBySK(Guid idEtablissementDADSU, String numero, UbiDate dateFinValidite)
        {
            // The values are matched to the secondary key by position: établissement DADSU id,
            // numero, then end-of-validity date.
            return ((IEtablissementDADSURubrique)(this.GetInstanceFromIndex(this.Model.EtablissementDADSURubriqueModel.SecondaryKey, idEtablissementDADSU, numero, dateFinValidite)));
        }
        #endregion

        #region GetAllInstances
        /// <summary>
        /// Méthode GetAllEtablissementDADSURubriques.
        /// </summary>
        /// <returns></returns>
        public UbiList<IEtablissementDADSURubrique> GetAllEtablissementDADSURubriques()
        {
            return ((UbiList<IEtablissementDADSURubrique>)(this.GetAllInstances(this.Model.ColEtablissementDADSURubriqueProperty)));
        }

        /// <summary>
        /// Méthode GetAllEtablissementDADSURubriques.
        /// </summary>
        /// <param name="queryContext">Query context.</param>
        /// <returns></returns>
        public UbiList<IEtablissementDADSURubrique> GetAllEtablissementDADSURubriques(SbfQueryContext queryContext)
        {
            return ((UbiList<IEtablissementDADSURubrique>)(this.GetAllInstances(queryContext, this.Model.ColEtablissementDADSURubriqueProperty)));
        }
        #endregion

        #region GetAllInstances - Condition
        /// <summary>
        /// Méthode GetEtablissementDADSURubriques.
        /// </summary>
        /// <param name="suchThat">Chaine de caractères relative au code OPath.</param>
        /// <param name="distinctOn">Chaine de caractères relative au code OPath (propriété(s) de filtre '(Distinct ON).</param>
        /// <param name="sortedBy">Chaine de caractères relative au code OPath (propriété(s) de tri - Order By).</param>
        /// <returns></returns>
        public UbiList<IEtablissementDADSURubrique> GetEtablissementDADSURubriques(String suchThat, String distinctOn, String sortedBy)
        {
            return ((UbiList<IEtablissementDADSURubrique>)(this.GetAllInstances(this.Model.ColEtablissementDADSURubriqueProperty, suchThat, distinctOn, sortedBy)));
        }

        /// <summary>
        /// Méthode GetEtablissementDADSURubriques.
        /// </summary>
        /// <param name="queryContext">Query context.</param>
        /// <param name="suchThat">Chaine de caractères relative au code OPath.</param>
        /// <param name="distinctOn">Chaine de caractères relative au code OPath (propriété(s) de filtre '(Distinct ON).</param>
        /// <param name="sortedBy">Chaine de caractères relative au code OPath (propriété(s) de tri - Order By).</param>
        /// <returns></returns>
        public UbiList<IEtablissementDADSURubrique> GetEtablissementDADSURubriques(SbfQueryContext queryContext, String suchThat, String distinctOn, String sortedBy)
        {
            return ((UbiList<IEtablissementDADSURubrique>)(this.GetAllInstances(queryContext, this.Model.ColEtablissementDADSURubriqueProperty, suchThat, distinctOn, sortedBy)));
        }
        #endregion

        #region DeleteInstance
        /// <summary>
        /// Méthode DeleteEtablissementDADSURubrique.
        /// </summary>
        /// <param name="etablissementDADSURubrique">EtablissementDADSURubrique.</param>
        /// <param name="errorContainer">Error container.</param>
        /// <returns></returns>
        ///<exception cref="System.ArgumentNullException">etablissementDADSURubrique is null (Nothing in Visual Basic).</exception>
        public Boolean DeleteEtablissementDADSURubrique(IEtablissementDADSURubrique etablissementDADSURubrique, UbiErrorContainer errorContainer)
        {
            // The établissement rubrique must be non-null. The Boolean is unboxed from the generic
            // delete result.
            UbiCore.Assert(etablissementDADSURubrique != null);
            return this.Delete((UbiBaseObject)etablissementDADSURubrique, errorContainer);
        }
        #endregion
        #endregion

        #region CalculDADSUModel


        #region GetInstanceFromPK
        /// <summary>
        /// Méthode GetCalculDADSUByPK.
        /// </summary>
        /// <param name="instanceId">Instance id.</param>
        /// <returns></returns>
        public ICalculDADSU GetCalculDADSUByPK(Guid instanceId)
        {
            return ((ICalculDADSU)(this.GetInstanceFromPK(this.Model.CalculDADSUModel, instanceId)));
        }
        #endregion

        #region GetInstanceFromIndex
        /// <summary>
        /// Méthode GetCalculDADSUBySK.
        /// </summary>
        /// <param name="code">Code associated with the attribute.</param>
        /// <returns></returns>
        public ICalculDADSU GetCalculDADSUBySK(String code)
        {
            // Calculations are looked up by code alone, so the code is the whole secondary key.
            return ((ICalculDADSU)(this.GetInstanceFromIndex(this.Model.CalculDADSUModel.SecondaryKey, code)));
        }
        #endregion

        #region GetAllInstances
        /// <summary>
        /// Méthode GetAllCalculDADSUs.
        /// </summary>
        /// <returns></returns>
        public UbiList<ICalculDADSU> GetAllCalculDADSUs()
        {
            return ((UbiList<ICalculDADSU>)(this.GetAllInstances(this.Model.ColCalculDADSUProperty)));
        }

        /// <summary>
        /// Méthode GetAllCalculDADSUs.
        /// </summary>
        /// <param name="queryContext">Query context.</param>
        /// <returns></returns>
        public UbiList<ICalculDADSU> GetAllCalculDADSUs(SbfQueryContext queryContext)
        {
            return ((UbiList<ICalculDADSU>)(this.GetAllInstances(queryContext, this.Model.ColCalculDADSUProperty)));
        }
        #endregion

        #region GetAllInstances - Condition
        /// <summary>
        /// Méthode GetCalculDADSUs.
        /// </summary>
        /// <param name="suchThat">Chaine de caractères relative au code OPath.</param>
        /// <param name="distinctOn">Chaine de caractères relative au code OPath (propriété(s) de filtre '(Distinct ON).</param>
        /// <param name="sortedBy">Chaine de caractères relative au code OPath (propriété(s) de tri - Order By).</param>
        /// <returns></returns>
        public UbiList<ICalculDADSU> GetCalculDADSUs(String suchThat, String distinctOn, String sortedBy)
        {
            return ((UbiList<ICalculDADSU>)(this.GetAllInstances(this.Model.ColCalculDADSUProperty, suchThat, distinctOn, sortedBy)));
        }

        /// <summary>
        /// Méthode GetCalculDADSUs.
        /// </summary>
        /// <param name="queryContext">Query context.</param>
        /// <param name="suchThat">Chaine de caractères relative au code OPath.</param>
        /// <param name="distinctOn">Chaine de caractères relative au code OPath (propriété(s) de filtre '(Distinct ON).</param>
        /// <param name="sortedBy">Chaine de caractères relative au code OPath (propriété(s) de tri - Order By).</param>
        /// <returns></returns>
        public UbiList<ICalculDADSU> GetCalculDADSUs(SbfQueryContext queryContext, String suchThat, String distinctOn, String sortedBy)
        {
            return ((UbiList<ICalculDADSU>)(this.GetAllInstances(queryContext, this.Model.ColCalculDADSUProperty, suchThat, distinctOn, sortedBy)));
        }
        #endregion

        #region DeleteInstance
        /// <summary>
        /// Méthode DeleteCalculDADSU.
        /// </summary>
        /// <param name="calculDADSU">CalculDADSU.</param>
        /// <param name="errorContainer">Error container.</param>
        /// <returns></returns>
        ///<exception cref="System.ArgumentNullException">calculDADSU is null (Nothing in Visual Basic).</exception>
        public Boolean DeleteCalculDADSU(ICalculDADSU calculDADSU, UbiErrorContainer errorContainer)
        {
            // The calculation must be non-null. The Boolean is unboxed from the generic delete
            // result.
            UbiCore.Assert(calculDADSU != null);
            return this.Delete((UbiBaseObject)calculDADSU, errorContainer);
        }
        #endregion

        #endregion
        #endregion

        #region Autres modeles de "donnees"
        #region SalarieDADSUModel


        #region GetInstanceFromPK
        /// <summary>
        /// Méthode GetSalarieDADSUByPK.
        /// </summary>
        /// <param name="instanceId">Instance id.</param>
        /// <returns></returns>
        public ISalarieDADSU GetSalarieDADSUByPK(Guid instanceId)
        {
            return ((ISalarieDADSU)(this.GetInstanceFromPK(this.Model.SalarieDADSUModel, instanceId)));
        }
        #endregion

        #region GetInstanceFromIndex
        /// <summary>
        /// Méthode GetSalarieDADSUBySK.
        /// </summary>
        /// <param name="idSalarie">IdSalarie associated with the attribute.</param>
        /// <returns></returns>
        public ISalarieDADSU GetSalarieDADSUBySK(Guid idSalarie)
        {
            // The secondary key is the salarié id alone, so the lookup finds at most one
            // SalarieDADSU per salarié.
            return ((ISalarieDADSU)(this.GetInstanceFromIndex(this.Model.SalarieDADSUModel.SecondaryKey, idSalarie)));
        }
        #endregion

        #region GetAllInstances
        /// <summary>
        /// Méthode GetAllSalarieDADSUs.
        /// </summary>
        /// <returns></returns>
        public UbiList<ISalarieDADSU> GetAllSalarieDADSUs()
        {
            return ((UbiList<ISalarieDADSU>)(this.GetAllInstances(this.Model.ColSalarieDADSUProperty)));
        }

        /// <summary>
        /// Méthode GetAllSalarieDADSUs.
        /// </summary>
        /// <param name="queryContext">Query context.</param>
        /// <returns></returns>
        public UbiList<ISalarieDADSU> GetAllSalarieDADSUs(SbfQueryContext queryContext)
        {
            return ((UbiList<ISalarieDADSU>)(this.GetAllInstances(queryContext, this.Model.ColSalarieDADSUProperty)));
        }
        #endregion

        #region GetAllInstances - Condition
        /// <summary>
        /// Méthode GetSalarieDADSUs.
        /// </summary>
        /// <param name="suchThat">Chaine de caractères relative au code OPath.</param>
        /// <param name="distinctOn">Chaine de caractères relative au code OPath (propriété(s) de filtre '(Distinct ON).</param>
        /// <param name="sortedBy">Chaine de caractères relative au code OPath (propriété(s) de tri - Order By).</param>
        /// <returns></returns>
        public UbiList<ISalarieDADSU> GetSalarieDADSUs(String suchThat, String distinctOn, String sortedBy)
        {
            return ((UbiList<ISalarieDADSU>)(this.GetAllInstances(this.Model.ColSalarieDADSUProperty, suchThat, distinctOn, sortedBy)));
        }

        /// <summary>
        /// Méthode GetSalarieDADSUs.
        /// </summary>
        /// <param name="queryContext">Query context.</param>
        /// <param name="suchThat">Chaine de caractères relative au code OPath.</param>
        /// <param name="distinctOn">Chaine de caractères relative au code OPath (propriété(s) de filtre '(Distinct ON).</param>
        /// <param name="sortedBy">Chaine de caractères relative au code OPath (propriété(s) de tri - Order By).</param>
        /// <returns></returns>
        public UbiList<ISalarieDADSU> GetSalarieDADSUs(SbfQueryContext queryContext, String suchThat, String distinctOn, String sortedBy)
        {
            return ((UbiList<ISalarieDADSU>)(this.GetAllInstances(queryContext, this.Model.ColSalarieDADSUProperty, suchThat, distinctOn, sortedBy)));
        }
        #endregion
        #endregion

        #region EtablissementDADSUModel


        #region GetInstanceFromPK
        /// <summary>
        /// Méthode GetEtablissementDADSUByPK.
        /// </summary>
        /// <param name="instanceId">Instance id.</param>
        /// <returns></returns>
        public IEtablissementDADSU GetEtablissementDADSUByPK(Guid instanceId)
        {
            return ((IEtablissementDADSU)(this.GetInstanceFromPK(this.Model.EtablissementDADSUModel, instanceId)));
        }
        #endregion

        #region GetInstanceFromIndex
        /// <summary>
        /// Méthode GetEtablissementDADSUBySK.
        /// </summary>
        /// <param name="idEtablissement">IdEtablissement associated with the attribute.</param>
        /// <returns></returns>
        public IEtablissementDADSU GetEtablissementDADSUBySK(Guid idEtablissement)
        {
            // The secondary key is the établissement id alone, so the lookup finds at most one
            // EtablissementDADSU per établissement.
            return ((IEtablissementDADSU)(this.GetInstanceFromIndex(this.Model.EtablissementDADSUModel.SecondaryKey, idEtablissement)));
        }
        #endregion

        #region GetAllInstances
        /// <summary>
        /// Méthode GetAllEtablissementDADSUs.
        /// </summary>
        /// <returns></returns>
        public UbiList<IEtablissementDADSU> GetAllEtablissementDADSUs()
        {
            return ((UbiList<IEtablissementDADSU>)(this.GetAllInstances(this.Model.ColEtablissementDADSUProperty)));
        }

        /// <summary>
        /// Méthode GetAllEtablissementDADSUs.
        /// </summary>
        /// <param name="queryContext">Query context.</param>
        /// <returns></returns>
        public UbiList<IEtablissementDADSU> GetAllEtablissementDADSUs(SbfQueryContext queryContext)
        {
            return ((UbiList<IEtablissementDADSU>)(this.GetAllInstances(queryContext, this.Model.ColEtablissementDADSUProperty)));
        }
        #endregion

        #region GetAllInstances - Condition
        /// <summary>
        /// Méthode GetEtablissementDADSUs.
        /// </summary>
        /// <param name="suchThat">Chaine de caractères relative au code OPath.</param>
        /// <param name="distinctOn">Chaine de caractères relative au code OPath (propriété(s) de filtre '(Distinct ON).</param>
        /// <param name="sortedBy">Chaine de caractères relative au code OPath (propriété(s) de tri - Order By).</param>
        /// <returns></returns>
        public UbiList<IEtablissementDADSU> GetEtablissementDADSUs(String suchThat, String distinctOn, String sortedBy)
        {
            return ((UbiList<IEtablissementDADSU>)(this.GetAllInstances(this.Model.ColEtablissementDADSUProperty, suchThat, distinctOn, sortedBy)));
        }

        /// <summary>
        /// Méthode GetEtablissementDADSUs.
        /// </summary>
        /// <param name="queryContext">Query context.</param>
        /// <param name="suchThat">Chaine de caractères relative au code OPath.</param>
        /// <param name="distinctOn">Chaine de caractères relative au code OPath (propriété(s) de filtre '(Distinct ON).</param>
        /// <param name="sortedBy">Chaine de caractères relative au code OPath (propriété(s) de tri - Order By).</param>
        /// <returns></returns>
        public UbiList<IEtablissementDADSU> GetEtablissementDADSUs(SbfQueryContext queryContext, String suchThat, String distinctOn, String sortedBy)
        {
            return ((UbiList<IEtablissementDADSU>)(this.GetAllInstances(queryContext, this.Model.ColEtablissementDADSUProperty, suchThat, distinctOn, sortedBy)));
        }
        #endregion
        #endregion

        #region DADSUSalariePeriodeInactiviteModel


        #region GetInstanceFromPK
        /// <summary>
        /// Méthode GetDADSUSalariePeriodeInactiviteByPK.
        /// </summary>
        /// <param name="instanceId">Instance id.</param>
        /// <returns></returns>
        public IDADSUSalariePeriodeInactivite GetDADSUSalariePeriodeInactiviteByPK(Guid instanceId)
        {
            return ((IDADSUSalariePeriodeInactivite)(this.GetInstanceFromPK(this.Model.DADSUSalariePeriodeInactiviteModel, instanceId)));
        }
        #endregion

        #region GetInstanceFromIndex
        /// <summary>
        /// Méthode GetDADSUSalariePeriodeInactiviteBySK.
        /// </summary>
        /// <param name="idDADSUSalarie">IdDADSUSalarie associated with the attribute.</param>
        /// <param name="dateFin">DateFin associated with the attribute.</param>
        /// <param name="dateDebut">DateDebut associated with the attribute.</param>
        /// <param name="motif">Motif associated with the attribute.</param>
        /// <returns></returns>
        public IDADSUSalariePeriodeInactivite GetDADSUSalariePeriodeInactiviteBySK(Guid idDADSUSalarie, UbiDate dateFin, UbiDate dateDebut, String motif)
        {
            // The values are matched to the secondary key by position. dateFin again comes before
            // dateDebut, followed by the motif.
            return ((IDADSUSalariePeriodeInactivite)(this.GetInstanceFromIndex(this.Model.DADSUSalariePeriodeInactiviteModel.SecondaryKey, idDADSUSalarie, dateFin, dateDebut, motif)));
        }
        #endregion

        #region GetAllInstances
        /// <summary>
        /// Méthode GetAllDADSUSalariePeriodeInactivites.
        /// </summary>
        /// <returns></returns>
        public UbiList<IDADSUSalariePeriodeInactivite> GetAllDADSUSalariePeriodeInactivites()
        {
            return ((UbiList<IDADSUSalariePeriodeInactivite>)(this.GetAllInstances(this.Model.ColDADSUSalariePeriodeInactiviteProperty)));
        }

        /// <summary>
        /// Méthode GetAllDADSUSalariePeriodeInactivites.
        /// </summary>
        /// <param name="queryContext">Query context.</param>
        /// <returns></returns>
        public UbiList<IDADSUSalariePeriodeInactivite> GetAllDADSUSalariePeriodeInactivites(SbfQueryContext queryContext)
        {
            return ((UbiList<IDADSUSalariePeriodeInactivite>)(this.GetAllInstances(queryContext, this.Model.ColDADSUSalariePeriodeInactiviteProperty)));
        }
        #endregion
        #endregion
        #endregion
        #endregion
    }
}
#pragma warning restore 1591
