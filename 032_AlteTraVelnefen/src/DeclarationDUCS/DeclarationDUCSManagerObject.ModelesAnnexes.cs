using System;

using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;


namespace AlteTra.Velnefen.DeclarationDUCS
{
	/// <summary>
	/// Represents the velnefen of the advanced manager object.
	/// </summary>
	public sealed partial class DeclarationDUCSManagerObject : AlteTra.Velnefen.Main.PaieManagerObject, AlteTra.Model.DeclarationDUCS.IDeclarationDUCSManager
	{
        #region IDeclarationDUCSManager Members

        /// <summary>
        /// Permet de récupérer tous les SuffixeRubriqueDUCS
        /// </summary>		
        public UbiList<AlteTra.Model.DeclarationDUCS.ISuffixeRubriqueDUCS> GetSuffixeRubriqueDUCSs(string suchThat, string distinctOn, string sortedBy)
        {
            // The suchThat, distinctOn and sortedBy strings are passed unchanged to the base
            // query, so their syntax is the one GetAllInstances expects.
            return (UbiList<AlteTra.Model.DeclarationDUCS.ISuffixeRubriqueDUCS>)base.GetAllInstances(Model.ColSuffixeRubriqueDUCSProperty, suchThat, distinctOn, sortedBy);
        }


        /// <summary>
        /// Permet de récupérer tous les SuffixeRubriqueDUCS
        /// </summary>		
        public UbiList<AlteTra.Model.DeclarationDUCS.ISuffixeRubriqueDUCS> GetSuffixeRubriqueDUCSs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            // This overload runs the same query inside the given query context instead of the
            // default one.
            return (UbiList<AlteTra.Model.DeclarationDUCS.ISuffixeRubriqueDUCS>)base.GetAllInstances(queryContext, Model.ColSuffixeRubriqueDUCSProperty, suchThat, distinctOn, sortedBy);
        }


        /// <summary>
        /// Permet de supprimer une SuffixeRubriqueDUCS
        /// </summary>
        /// <param name="suffixeRubriqueDUCS">SuffixeRubriqueDUCS à supprimer.</param>
        /// <param name="errorContainer">Le contenaire des erreurs.</param>
        /// <returns><c>True</c> si la suffixeRubriqueDUCS a été supprimé sinon <c>False</c></returns>
        public bool DeleteSuffixeRubriqueDUCS(AlteTra.Model.DeclarationDUCS.ISuffixeRubriqueDUCS suffixeRubriqueDUCS, UbiErrorContainer errorContainer)
        {
            // Null is rejected by assertion before the cast. The instance must also be a
            // UbiBaseObject, otherwise the cast throws an InvalidCastException rather than
            // reporting through errorContainer.
            UbiCore.Assert(suffixeRubriqueDUCS != null);

            // Delete failures are reported through errorContainer and the false result, so callers
            // should check both.
            return Delete((UbiBaseObject)suffixeRubriqueDUCS, errorContainer);
        }
        #endregion IDeclarationDUCSManager

        #region IDeclarationDUCSManager Members

        /// <summary>
        /// Permet de récupérer une EtablissementDUCS avec sa clef primaire.
        /// </summary>
        /// <param name="instanceId">Guid de l(établissement DUCS à récupérer.</param>
        /// <returns>L'établissement DUCS si trouvé, <c>null</c> sinon.</returns>
        public AlteTra.Model.DeclarationDUCS.IEtablissementDUCS GetEtablissementDUCSByPK(Guid instanceId)
        {
            return (AlteTra.Model.DeclarationDUCS.IEtablissementDUCS)GetInstanceFromPK(Model.EtablissementDUCSModel, instanceId);
        }

        /// <summary>
        /// Permet de récupérer une EtablissementDUCS avec sa clef secondaire.
        /// </summary>
        /// <param name="idEtablissementDeclarations">Guid de l'établissement de l'EtablissementDUCS à récupérer.</param>
        /// <returns>L'établissement DUCS du guid passé, <c>null</c> sinon.</returns>
        public AlteTra.Model.DeclarationDUCS.IEtablissementDUCS GetEtablissementDUCSBySK(Guid idEtablissementDeclarations)
        {
            // The secondary key is the Guid of the declaring establishment, not the
            // EtablissementDUCS primary key. Passing the primary key here will not find the
            // instance.
            return (AlteTra.Model.DeclarationDUCS.IEtablissementDUCS)GetInstanceFromIndex(Model.EtablissementDUCSModel.SecondaryKey, idEtablissementDeclarations);
        }

        /// <summary>
        /// Permet de récupérer toutes les EtablissementDUCSs.
        /// </summary>		
        public UbiList<AlteTra.Model.DeclarationDUCS.IEtablissementDUCS> GetAllEtablissementDUCSs()
        {
            return (UbiList<AlteTra.Model.DeclarationDUCS.IEtablissementDUCS>)base.GetAllInstances(Model.ColEtablissementDUCSProperty);
        }

        /// <summary>
        /// Permet de récupérer toutes les EtablissementDUCSs.
        /// </summary>		
        public UbiList<AlteTra.Model.DeclarationDUCS.IEtablissementDUCS> GetAllEtablissementDUCSs(SbfQueryContext queryContext)
        {
            return (UbiList<AlteTra.Model.DeclarationDUCS.IEtablissementDUCS>)base.GetAllInstances(queryContext, Model.ColEtablissementDUCSProperty);
        }

        /// <summary>
        /// Permet de récupérer les instances de classe <see cref="EtablissementDUCS"/>.
        /// </summary>
        /// <returns>Une liste des établissements DUCS.</returns>
        public UbiList<AlteTra.Model.DeclarationDUCS.IEtablissementDUCS> GetEtablissementDUCSs(string suchThat, string distinctOn, string sortedBy)
        {
            // The list returned is cast to the typed UbiList, so the collection property must hold
            // EtablissementDUCS instances.
            return (UbiList<AlteTra.Model.DeclarationDUCS.IEtablissementDUCS>)base.GetAllInstances(Model.ColEtablissementDUCSProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Permet de récupérer les instances de classe <see cref="EtablissementDUCS"/>.
        /// </summary>
        /// <returns>Une liste des établissements DUCS.</returns>
        public UbiList<AlteTra.Model.DeclarationDUCS.IEtablissementDUCS> GetEtablissementDUCSs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<AlteTra.Model.DeclarationDUCS.IEtablissementDUCS>)base.GetAllInstances(queryContext, Model.ColEtablissementDUCSProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Permet de supprimer une EtablissementDUCS.
        /// </summary>
        /// <param name="etablissementDUCS">L(établissement DUCS à supprimer.</param>
        /// <param name="errorContainer">Le contenaire des erreurs.</param>
        /// <returns><c>True</c> si l(établissement DUCS a été supprimé sinon <c>False</c></returns>
        public bool DeleteEtablissementDUCS(AlteTra.Model.DeclarationDUCS.IEtablissementDUCS etablissementDUCS, UbiErrorContainer errorContainer)
        {
            // Same rule as the other deletes: the value must be non-null and a UbiBaseObject
            // before anything is removed.
            UbiCore.Assert(etablissementDUCS != null);

            return Delete((UbiBaseObject)etablissementDUCS, errorContainer);
        }
        #endregion IDeclarationDUCSManager

        #region IDeclarationDUCSManager Members

        /// <summary>
        /// Gets a suspended instance of ISuchly AlteTra.Model.DeclarationDUCS.ParametrageDUCSRedacteur 
        /// </summary>
        public AlteTra.Model.DeclarationDUCS.IParametrageDUCSRedacteur ParametrageDUCSRedacteur
        {
            get
            {
                // The instance is cached in _parametrageDUCSRedacteur through the ref argument, so
                // repeated reads share one object until ReleaseMemory clears the field.
                return GetSingleton<AlteTra.Velnefen.DeclarationDUCS.ParametrageDUCSRedacteurObject>(ref _parametrageDUCSRedacteur, Model.ColParametrageDUCSRedacteurProperty);
            }
        }

        
        #endregion IDeclarationDUCSManager

        #region IDeclarationDUCSManager Members

        /// <summary>
        /// Permet de récupérer tous les CodeDUCSChangementValeur
        /// </summary>		
        public UbiList<AlteTra.Model.DeclarationDUCS.ICodeDUCSChangementValeur> GetAllCodeDUCSChangementValeurs()
        {
            return (UbiList<AlteTra.Model.DeclarationDUCS.ICodeDUCSChangementValeur>)base.GetAllInstances(Model.ColCodeDUCSChangementValeurProperty);
        }

        /// <summary>
        /// Permet de récupérer tous les CodeDUCSChangementValeur
        /// </summary>		
        public UbiList<AlteTra.Model.DeclarationDUCS.ICodeDUCSChangementValeur> GetAllCodeDUCSChangementValeurs(SbfQueryContext queryContext)
        {
            return (UbiList<AlteTra.Model.DeclarationDUCS.ICodeDUCSChangementValeur>)base.GetAllInstances(queryContext, Model.ColCodeDUCSChangementValeurProperty);
        }

        /// <summary>
        /// Permet de récupérer un CodeDUCSChangementValeur avec sa clef primaire.
        /// </summary>
        /// <param name="instanceId">Guid du codeDUCSChangementValeur à récupérer.</param>
        /// <returns>Le CodeDUCSChangementValeur si retrouvée <c>null</c> sinon.</returns>
        public AlteTra.Model.DeclarationDUCS.ICodeDUCSChangementValeur GetCodeDUCSChangementValeur(Guid instanceId)
        {
            return (AlteTra.Model.DeclarationDUCS.ICodeDUCSChangementValeur)GetInstanceFromPK(Model.CodeDUCSChangementValeurModel, instanceId);
        }

        /// <summary>
        /// Permet de récupérer les instances de classe <see cref="CodeDUCSChangementValeur"/>.
        /// </summary>
        /// <returns>Les CodeDUCSChangementValeur</returns>
        public UbiList<AlteTra.Model.DeclarationDUCS.ICodeDUCSChangementValeur> GetCodeDUCSChangementValeurs(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<AlteTra.Model.DeclarationDUCS.ICodeDUCSChangementValeur>)base.GetAllInstances(Model.ColCodeDUCSChangementValeurProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Permet de récupérer les instances de classe <see cref="CodeDUCSChangementValeur"/>.
        /// </summary>
        /// <returns>Les CodeDUCSChangementValeur.</returns>
        public UbiList<AlteTra.Model.DeclarationDUCS.ICodeDUCSChangementValeur> GetCodeDUCSChangementValeurs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<AlteTra.Model.DeclarationDUCS.ICodeDUCSChangementValeur>)base.GetAllInstances(queryContext, Model.ColCodeDUCSChangementValeurProperty, suchThat, distinctOn, sortedBy);
        }


        /// <summary>
        /// Permet de récupérer un CodeDUCSChangementValeur avec sa clef secondaire.
        /// </summary>
        /// <param name="idCodeDUCS">Guid du code DUCS.</param>
        /// <param name="date">Date du changement de valeur.</param>
        /// <returns>Le CodeDUCSChangementValeur.</returns>
        public AlteTra.Model.DeclarationDUCS.ICodeDUCSChangementValeur GetCodeDUCSChangementValeurBySK(Guid idCodeDUCS, UbiDate date)
        {
            // The key values must be given in the order the secondary key index defines them: the
            // code's Guid first, then the date. The lookup needs the exact date of the value
            // change, not a date inside its period.
            return (AlteTra.Model.DeclarationDUCS.ICodeDUCSChangementValeur)GetInstanceFromIndex(Model.CodeDUCSChangementValeurModel.SecondaryKey, idCodeDUCS, date);
        }

        #endregion IDeclarationDUCSManager

        #region IDeclarationDUCSManager Members

        
        /// <summary>
        /// Permet de récupérer tous les groupes.
        /// </summary>		
        public UbiList<AlteTra.Model.DeclarationDUCS.IGroupeOrganismesDUCS> GetAllGroupeOrganismesDUCSs()
        {
            return (UbiList<AlteTra.Model.DeclarationDUCS.IGroupeOrganismesDUCS>)base.GetAllInstances(Model.ColGroupeOrganismesDUCSProperty);
        }

        /// <summary>
        /// Permet de récupérer tous les groupes.
        /// </summary>		
        public UbiList<AlteTra.Model.DeclarationDUCS.IGroupeOrganismesDUCS> GetAllGroupeOrganismesDUCSs(SbfQueryContext queryContext)
        {
            return (UbiList<AlteTra.Model.DeclarationDUCS.IGroupeOrganismesDUCS>)base.GetAllInstances(queryContext, Model.ColGroupeOrganismesDUCSProperty);
        }

        /// <summary>
        /// Permet de récupérer un groupe DUCS avec sa clef primaire.
        /// </summary>
        /// <param name="instanceId">Guid du groupe à récupérer.</param>
        /// <returns>Le groupe, si recupéré.</returns>
        public AlteTra.Model.DeclarationDUCS.IGroupeOrganismesDUCS GetGroupeOrganismesDUCSByPK(Guid instanceId)
        {
            return (AlteTra.Model.DeclarationDUCS.IGroupeOrganismesDUCS)GetInstanceFromPK(Model.GroupeOrganismesDUCSModel, instanceId);
        }

        /// <summary>
        /// Permet de récupérer les instances de classe <see cref="GroupeOrganismesDUCS"/>.
        /// </summary>
        /// <returns>Les Groupes</returns>
        public UbiList<AlteTra.Model.DeclarationDUCS.IGroupeOrganismesDUCS> GetGroupeOrganismesDUCSs(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<AlteTra.Model.DeclarationDUCS.IGroupeOrganismesDUCS>)base.GetAllInstances(Model.ColGroupeOrganismesDUCSProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Permet de récupérer les instances de classe <see cref="GroupeOrganismesDUCS"/>.
        /// </summary>
        /// <returns>Les Groupes.</returns>
        public UbiList<AlteTra.Model.DeclarationDUCS.IGroupeOrganismesDUCS> GetGroupeOrganismesDUCSs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<AlteTra.Model.DeclarationDUCS.IGroupeOrganismesDUCS>)base.GetAllInstances(queryContext, Model.ColGroupeOrganismesDUCSProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Permet de supprimer un GroupeOrganismesDUCS.
        /// </summary>
        /// <param name="groupeOrganismesDUCS">Groupe à supprimer.</param>
        /// <param name="errorContainer">Le contenaire des erreurs.</param>
        /// <returns><c>True</c> si le groupe a été supprimé sinon <c>False</c></returns>
        public bool DeleteGroupeOrganismesDUCS(AlteTra.Model.DeclarationDUCS.IGroupeOrganismesDUCS groupeOrganismesDUCS, UbiErrorContainer errorContainer)
        {
            UbiCore.Assert(groupeOrganismesDUCS != null);

            // Errors preventing the deletion go into errorContainer, and the method then returns
            // false.
            return Delete((UbiBaseObject)groupeOrganismesDUCS, errorContainer);
        }

        /// <summary>
        /// Permet de récupérer un GroupeOrganismesDUCS avec sa clef secondaire.
        /// </summary>		
        public AlteTra.Model.DeclarationDUCS.IGroupeOrganismesDUCS GetGroupeOrganismesDUCSBySK(string code)
        {
            // The secondary key of a group is its code string, so the lookup needs the exact code
            // value.
            return (AlteTra.Model.DeclarationDUCS.IGroupeOrganismesDUCS)GetInstanceFromIndex(Model.GroupeOrganismesDUCSModel.SecondaryKey, code);
        }
        #endregion IDeclarationDUCSManager

        #region IDeclarationDUCSManager Members

        
        /// <summary>
        /// Permet de récupérer tous les groupes DUCS Banques.
        /// </summary>		
        public UbiList<AlteTra.Model.DeclarationDUCS.IGroupeOrganismesDUCSBanque> GetAllGroupeOrganismesDUCSBanques()
        {
            return (UbiList<AlteTra.Model.DeclarationDUCS.IGroupeOrganismesDUCSBanque>)base.GetAllInstances(Model.ColGroupeOrganismesDUCSBanqueProperty);
        }

        /// <summary>
        /// Permet de récupérer tous les groupes DUCS Banques.
        /// </summary>		
        public UbiList<AlteTra.Model.DeclarationDUCS.IGroupeOrganismesDUCSBanque> GetAllGroupeOrganismesDUCSBanques(SbfQueryContext queryContext)
        {
            return (UbiList<AlteTra.Model.DeclarationDUCS.IGroupeOrganismesDUCSBanque>)base.GetAllInstances(queryContext, Model.ColGroupeOrganismesDUCSBanqueProperty);
        }

        /// <summary>
        /// Permet de récupérer un groupe DUCS Banque avec sa clef primaire.
        /// </summary>
        /// <param name="instanceId">Guid du groupe DUCS Banque à récupérer.</param>
        /// <returns>Le groupe DUCS Banque, si recupéré.</returns>
        public AlteTra.Model.DeclarationDUCS.IGroupeOrganismesDUCSBanque GetGroupeOrganismesDUCSBanque(Guid instanceId)
        {
            return (AlteTra.Model.DeclarationDUCS.IGroupeOrganismesDUCSBanque)GetInstanceFromPK(Model.GroupeOrganismesDUCSBanqueModel, instanceId);
        }

        /// <summary>
        /// Permet de récupérer les instances de classe <see cref="GroupeOrganismesDUCSBanque"/>.
        /// </summary>
        /// <returns>Les Groupes DUCS Banque</returns>
        public UbiList<AlteTra.Model.DeclarationDUCS.IGroupeOrganismesDUCSBanque> GetGroupeOrganismesDUCSBanques(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<AlteTra.Model.DeclarationDUCS.IGroupeOrganismesDUCSBanque>)base.GetAllInstances(Model.ColGroupeOrganismesDUCSBanqueProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Permet de récupérer les instances de classe <see cref="GroupeOrganismesDUCSBanque"/>.
        /// </summary>
        /// <returns>Les Groupes DUCS Banque.</returns>
        public UbiList<AlteTra.Model.DeclarationDUCS.IGroupeOrganismesDUCSBanque> GetGroupeOrganismesDUCSBanques(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<AlteTra.Model.DeclarationDUCS.IGroupeOrganismesDUCSBanque>)base.GetAllInstances(queryContext, Model.ColGroupeOrganismesDUCSBanqueProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Gets a suspended instance of ISuchly AlteTra.Model.DeclarationDUCS.GroupeOrganismesDUCSBanque by index GroupeOrganismesDUCSIndex.
        /// </summary>
        /// <param name="idGroupeOrganismesDUCS"> : idGroupeOrganismesDUCS</param>
        /// <returns>Instance of ISuchly AlteTra.Model.DeclarationDUCS.GroupeOrganismesDUCSBanque</returns>
        public AlteTra.Model.DeclarationDUCS.IGroupeOrganismesDUCSBanque GetByGroupeOrganismesDUCS(Guid idGroupeOrganismesDUCS)
        {
            // The lookup goes through the GroupeOrganismesDUCS index rather than the secondary
            // key, so it finds the bank link from the group's Guid.
            return (AlteTra.Model.DeclarationDUCS.IGroupeOrganismesDUCSBanque)GetInstanceFromIndex(Model.GroupeOrganismesDUCSBanqueModel.IdxGroupeOrganismesDUCSIndex, idGroupeOrganismesDUCS);
        }
        #endregion IDeclarationDUCSManager

        #region IDeclarationDUCSManager Members

        /// <summary>
        /// Permet de récupérer tous les retraite changement de valeur
        /// </summary>		
        public UbiList<AlteTra.Model.DeclarationDUCS.ICodeDUCSRetraiteChangementValeur> GetAllCodeDUCSRetraiteChangementValeurs()
        {
            return (UbiList<AlteTra.Model.DeclarationDUCS.ICodeDUCSRetraiteChangementValeur>)base.GetAllInstances(Model.ColCodeDUCSRetraiteChangementValeurProperty);
        }

        /// <summary>
        /// Permet de récupérer tous les retraite changement de valeur
        /// </summary>		
        public UbiList<AlteTra.Model.DeclarationDUCS.ICodeDUCSRetraiteChangementValeur> GetAllCodeDUCSRetraiteChangementValeurs(SbfQueryContext queryContext)
        {
            return (UbiList<AlteTra.Model.DeclarationDUCS.ICodeDUCSRetraiteChangementValeur>)base.GetAllInstances(queryContext, Model.ColCodeDUCSRetraiteChangementValeurProperty);
        }

        
        /// <summary>
        /// Permet de récupérer un retraite changeemnt de valeur avec sa clef primaire.
        /// </summary>
        /// <param name="instanceId">Guid du retraite changement valeur à récupérer.</param>
        /// <returns>Le retraite changement de valeur.</returns>
        public AlteTra.Model.DeclarationDUCS.ICodeDUCSRetraiteChangementValeur GetCodeDUCSRetraiteChangementValeur(Guid instanceId)
        {
            return (AlteTra.Model.DeclarationDUCS.ICodeDUCSRetraiteChangementValeur)GetInstanceFromPK(Model.CodeDUCSRetraiteChangementValeurModel, instanceId);
        }

        /// <summary>
        /// Permet de récupérer les instances de classe <see cref="CodeDUCSRetraiteChangementValeur"/>.
        /// </summary>
        /// <returns>Les retraites change valeurs.</returns>
        public UbiList<AlteTra.Model.DeclarationDUCS.ICodeDUCSRetraiteChangementValeur> GetCodeDUCSRetraiteChangementValeurs(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<AlteTra.Model.DeclarationDUCS.ICodeDUCSRetraiteChangementValeur>)base.GetAllInstances(Model.ColCodeDUCSRetraiteChangementValeurProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Permet de récupérer les instances de classe <see cref="CodeDUCSRetraiteChangementValeur"/>.
        /// </summary>
        /// <returns>Les retraites changement valeurs.</returns>
        public UbiList<AlteTra.Model.DeclarationDUCS.ICodeDUCSRetraiteChangementValeur> GetCodeDUCSRetraiteChangementValeurs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<AlteTra.Model.DeclarationDUCS.ICodeDUCSRetraiteChangementValeur>)base.GetAllInstances(queryContext, Model.ColCodeDUCSRetraiteChangementValeurProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Permet de récupérer un CodeDUCSRetraiteChangementValeur avec sa clef secondaire.
        /// </summary>
        /// <param name="codeDUCS">Code DUCS.</param>
        /// <param name="date">Date du changement de valeur.</param>
        /// <returns>Le CodeDUCSRetraiteChangementValeur.</returns>
        public AlteTra.Model.DeclarationDUCS.ICodeDUCSRetraiteChangementValeur GetCodeDUCSRetraiteChangementValeurBySK(string codeDUCS, UbiDate date)
        {
            // The secondary key here combines the code text with the exact change date, in that
            // order. It does not use a Guid, unlike the CodeDUCSChangementValeur lookup.
            return (AlteTra.Model.DeclarationDUCS.ICodeDUCSRetraiteChangementValeur)GetInstanceFromIndex(Model.CodeDUCSRetraiteChangementValeurModel.SecondaryKey, codeDUCS, date);
        }

        #endregion IDeclarationDUCSManager

        #region IDeclarationDUCSManager Members

        /// <summary>
        /// Permet de récupérer un suffixeBulletinRubriqueDUCS avec sa clef primaire.
        /// </summary>
        public AlteTra.Model.DeclarationDUCS.ISuffixeBulletinRubriqueDUCS GetSuffixeBulletinRubriqueDUCSByPK(Guid instanceId)
        {
            return (AlteTra.Model.DeclarationDUCS.ISuffixeBulletinRubriqueDUCS)GetInstanceFromPK(Model.SuffixeBulletinRubriqueDUCSModel, instanceId);
        }

        /// <summary>
        /// Permet de récupérer un suffixeBulletinRubriqueDUCS avec sa clef secondaire.
        /// </summary>
        public AlteTra.Model.DeclarationDUCS.ISuffixeBulletinRubriqueDUCS GetSuffixeBulletinRubriqueDUCSBySK(Guid idBulletinRubrique)
        {
            // The lookup is keyed by the payslip heading's Guid, not by the suffix's own primary
            // key.
            return (AlteTra.Model.DeclarationDUCS.ISuffixeBulletinRubriqueDUCS)GetInstanceFromIndex(Model.SuffixeBulletinRubriqueDUCSModel.SecondaryKey, idBulletinRubrique);
        }


        /// <summary>
        /// Permet de récupérer tous les suffixeBulletinRubriqueDUCSs.
        /// </summary>		
        public UbiList<AlteTra.Model.DeclarationDUCS.ISuffixeBulletinRubriqueDUCS> GetAllSuffixeBulletinRubriqueDUCSs()
        {
            return (UbiList<AlteTra.Model.DeclarationDUCS.ISuffixeBulletinRubriqueDUCS>)base.GetAllInstances(Model.ColSuffixeBulletinRubriqueDUCSProperty);
        }

        /// <summary>
        /// Permet de récupérer tous les suffixeBulletinRubriqueDUCSs.
        /// </summary>		
        public UbiList<AlteTra.Model.DeclarationDUCS.ISuffixeBulletinRubriqueDUCS> GetAllSuffixeBulletinRubriqueDUCSs(SbfQueryContext queryContext)
        {
            return (UbiList<AlteTra.Model.DeclarationDUCS.ISuffixeBulletinRubriqueDUCS>)base.GetAllInstances(queryContext, Model.ColSuffixeBulletinRubriqueDUCSProperty);
        }

        /// <summary>
        /// Permet de récupérer les instances de classe <see cref="SuffixeBulletinRubriqueDUCS"/>.
        /// </summary>
        /// <returns>Les suffixeBulletinRubriqueDUCSs</returns>
        public UbiList<AlteTra.Model.DeclarationDUCS.ISuffixeBulletinRubriqueDUCS> GetSuffixeBulletinRubriqueDUCSs(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<AlteTra.Model.DeclarationDUCS.ISuffixeBulletinRubriqueDUCS>)base.GetAllInstances(Model.ColSuffixeBulletinRubriqueDUCSProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Permet de récupérer les instances de classe <see cref="SuffixeBulletinRubriqueDUCS"/>.
        /// </summary>
        /// <returns>Les suffixeBulletinRubriqueDUCSs.</returns>
        public UbiList<AlteTra.Model.DeclarationDUCS.ISuffixeBulletinRubriqueDUCS> GetSuffixeBulletinRubriqueDUCSs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<AlteTra.Model.DeclarationDUCS.ISuffixeBulletinRubriqueDUCS>)base.GetAllInstances(queryContext, Model.ColSuffixeBulletinRubriqueDUCSProperty, suchThat, distinctOn, sortedBy);
        }

        #endregion IDeclarationDUCSManager

        #region IDeclarationDUCSManager Members

        /// <summary>
        /// Permet de créer une instance de la classe AlteTra.Model.DeclarationDUCS.DUCS.
        /// </summary>
        /// <remarks>
        /// Un constructeur spécial peut être défini par le développeur pour init une instance avec des paramètres.
        /// </remarks>
        public AlteTra.Model.DeclarationDUCS.IDUCS CreateDUCS()
        {
            // The instance comes from the model's factory, so every field starts with the defaults
            // that model defines.
            return (AlteTra.Model.DeclarationDUCS.IDUCS)CreateInstance(Model.DUCSModel);
        }


        /// <summary>
        /// Permet de créer une instance de la classe AlteTra.Model.DeclarationDUCS.CodeDUCS.
        /// </summary>
        /// <remarks>
        /// Un constructeur spécial peut être défini par le développeur pour init une instance avec des paramètres.
        /// </remarks>
        public AlteTra.Model.DeclarationDUCS.ICodeDUCS CreateCodeDUCS()
        {
            return (AlteTra.Model.DeclarationDUCS.ICodeDUCS)CreateInstance(Model.CodeDUCSModel);
        }


        /// <summary>
        /// Permet de créer une instance de la classe AlteTra.Model.DeclarationDUCS.AssociationOrganismeRubrique.
        /// </summary>
        /// <remarks>
        /// Un constructeur spécial peut être défini par le développeur pour init une instance avec des paramètres.
        /// </remarks>
        public AlteTra.Model.DeclarationDUCS.IAssociationOrganismeRubrique CreateAssociationOrganismeRubrique()
        {
            return (AlteTra.Model.DeclarationDUCS.IAssociationOrganismeRubrique)CreateInstance(Model.AssociationOrganismeRubriqueModel);
        }


        /// <summary>
        /// Permet de créer une instance de la classe AlteTra.Model.DeclarationDUCS.OrganismeDUCS.
        /// </summary>
        /// <remarks>
        /// Un constructeur spécial peut être défini par le développeur pour init une instance avec des paramètres.
        /// </remarks>
        public AlteTra.Model.DeclarationDUCS.IOrganismeDUCS CreateOrganismeDUCS()
        {
            return (AlteTra.Model.DeclarationDUCS.IOrganismeDUCS)CreateInstance(Model.OrganismeDUCSModel);
        }


        /// <summary>
        /// Permet de créer une instance de la classe AlteTra.Model.DeclarationDUCS.FormatCodeDUCS.
        /// </summary>
        /// <remarks>
        /// Un constructeur spécial peut être défini par le développeur pour init une instance avec des paramètres.
        /// </remarks>
        public AlteTra.Model.DeclarationDUCS.IFormatCodeDUCS CreateFormatCodeDUCS()
        {
            return (AlteTra.Model.DeclarationDUCS.IFormatCodeDUCS)CreateInstance(Model.FormatCodeDUCSModel);
        }

        /// <summary>
        /// Permet de créer une instance de la classe AlteTra.Model.DeclarationDUCS.SuffixeFormatCodeDUCS.
        /// </summary>
        /// <remarks>
        /// Un constructeur spécial peut être défini par le développeur pour init une instance avec des paramètres.
        /// </remarks>
        public AlteTra.Model.DeclarationDUCS.ISuffixeFormatCodeDUCS CreateSuffixeFormatCodeDUCS()
        {
            return (AlteTra.Model.DeclarationDUCS.ISuffixeFormatCodeDUCS)CreateInstance(Model.SuffixeFormatCodeDUCSModel);
        }

        /// <summary>
        /// Permet de créer une instance de la classe AlteTra.Model.DeclarationDUCS.SuffixeRubriqueDUCS.
        /// </summary>
        /// <remarks>
        /// Un constructeur spécial peut être défini par le développeur pour init une instance avec des paramètres.
        /// </remarks>
        public AlteTra.Model.DeclarationDUCS.ISuffixeRubriqueDUCS CreateSuffixeRubriqueDUCS()
        {
            return (AlteTra.Model.DeclarationDUCS.ISuffixeRubriqueDUCS)CreateInstance(Model.SuffixeRubriqueDUCSModel);
        }


        /// <summary>
        /// Permet de créer une instance de la classe AlteTra.Model.DeclarationDUCS.EtablissementDUCS.
        /// </summary>
        /// <remarks>
        /// Un constructeur spécial peut être défini par le développeur pour init une instance avec des paramètres.
        /// </remarks>
        public AlteTra.Model.DeclarationDUCS.IEtablissementDUCS CreateEtablissementDUCS()
        {
            return (AlteTra.Model.DeclarationDUCS.IEtablissementDUCS)CreateInstance(Model.EtablissementDUCSModel);
        }

        /// <summary>
        /// Permet de créer une instance de la classe AlteTra.Model.DeclarationDUCS.ParametrageDUCSRedacteur.
        /// </summary>
        /// <remarks>
        /// Un constructeur spécial peut être défini par le développeur pour init une instance avec des paramètres.
        /// </remarks>
        public AlteTra.Model.DeclarationDUCS.IParametrageDUCSRedacteur CreateParametrageDUCSRedacteur()
        {
            return (AlteTra.Model.DeclarationDUCS.IParametrageDUCSRedacteur)CreateInstance(Model.ParametrageDUCSRedacteurModel);
        }

        
        /// <summary>
        /// Permet de créer une instance de la classe AlteTra.Model.DeclarationDUCS.CodeDUCSChangementValeur.
        /// </summary>
        /// <remarks>
        /// Un constructeur spécial peut être défini par le développeur pour init une instance avec des paramètres.
        /// </remarks>
        public AlteTra.Model.DeclarationDUCS.ICodeDUCSChangementValeur CreateCodeDUCSChangementValeur()
        {
            return (AlteTra.Model.DeclarationDUCS.ICodeDUCSChangementValeur)CreateInstance(Model.CodeDUCSChangementValeurModel);
        }

        /// <summary>
        /// Permet de créer une instance de la classe AlteTra.Model.DeclarationDUCS.GroupeOrganismesDUCS.
        /// </summary>
        /// <remarks>
        /// Un constructeur spécial peut être défini par le développeur pour init une instance avec des paramètres.
        /// </remarks>
        public AlteTra.Model.DeclarationDUCS.IGroupeOrganismesDUCS CreateGroupeOrganismesDUCS()
        {
            return (AlteTra.Model.DeclarationDUCS.IGroupeOrganismesDUCS)CreateInstance(Model.GroupeOrganismesDUCSModel);
        }

        /// <summary>
        /// Permet de créer une instance de la classe AlteTra.Model.DeclarationDUCS.GroupeOrganismesDUCSBanque.
        /// </summary>
        /// <remarks>
        /// Un constructeur spécial peut être défini par le développeur pour init une instance avec des paramètres.
        /// </remarks>
        public AlteTra.Model.DeclarationDUCS.IGroupeOrganismesDUCSBanque CreateGroupeOrganismesDUCSBanque()
        {
            return (AlteTra.Model.DeclarationDUCS.IGroupeOrganismesDUCSBanque)CreateInstance(Model.GroupeOrganismesDUCSBanqueModel);
        }

        /// <summary>
        /// Permet de créer une instance de la classe AlteTra.Model.DeclarationDUCS.CodeDUCSRetraiteChangementValeur.
        /// </summary>
        /// <remarks>
        /// Un constructeur spécial peut être défini par le développeur pour init une instance avec des paramètres.
        /// </remarks>
        public AlteTra.Model.DeclarationDUCS.ICodeDUCSRetraiteChangementValeur CreateCodeDUCSRetraiteChangementValeur()
        {
            return (AlteTra.Model.DeclarationDUCS.ICodeDUCSRetraiteChangementValeur)CreateInstance(Model.CodeDUCSRetraiteChangementValeurModel);
        }

        /// <summary>
        /// Permet de créer une instance de la classe AlteTra.Model.DeclarationDUCS.SuffixeBulletinRubriqueDUCS.
        /// </summary>
        /// <remarks>
        /// Un constructeur spécial peut être défini par le développeur pour init une instance avec des paramètres.
        /// </remarks>
        public AlteTra.Model.DeclarationDUCS.ISuffixeBulletinRubriqueDUCS CreateSuffixeBulletinRubriqueDUCS()
        {
            return (AlteTra.Model.DeclarationDUCS.ISuffixeBulletinRubriqueDUCS)CreateInstance(Model.SuffixeBulletinRubriqueDUCSModel);
        }

        /// <summary>
        /// Libérer la mémoire.
        /// </summary>
        public override void ReleaseMemory()
        {
            // The base release runs first, then the editions manager's release, so this manager's
            // cached data and the editions' data are both dropped.
            base.ReleaseMemory();
            _editionsManager.ReleaseMemory();
            // Clearing the field means the next read of ParametrageDUCSRedacteur passes an empty
            // field to GetSingleton, instead of returning the instance cached before the release.
            _parametrageDUCSRedacteur = null;
        }
        #endregion IDeclarationDUCSManager
		#region Properties

		/// <summary>
		/// Gets the data factory.
		/// </summary>
        private new AlteTra.Model.DeclarationDUCS.DeclarationDUCSManagerModel Model
		{
			get
			{
                // The factory is cast again on every access. If GetFactory returned another model
                // type, each use of Model would throw an InvalidCastException.
                return (AlteTra.Model.DeclarationDUCS.DeclarationDUCSManagerModel)GetFactory();
			}
		}
		#endregion Properties

        private void ConstructorUserCode()
        {

        }

        public bool GenerateDucsDeclarationObject { get; set; }

        #region  IDeclarationDUCSManager Members

        /// <summary>
        /// Permet de récupérer tous les associations organisme rubrique.
        /// </summary>		
        public UbiList<AlteTra.Model.DeclarationDUCS.IAssociationOrganismeRubrique> GetAllAssociationOrganismeRubrique()
        {
            // Unlike the other list methods, this one returns its instances in the order of the
            // CodeDUCS index rather than in collection order. Callers that rely on that ordering
            // should keep using this method.
            return (UbiList<AlteTra.Model.DeclarationDUCS.IAssociationOrganismeRubrique>)base.GetAllInstancesSortedByIndex(Model.AssociationOrganismeRubriqueModel.IdxCodeDUCSIndex);
        }

        #endregion IDeclarationDUCSManager Members

        #region DUCS de déclaration
        /// <summary>
        /// Permet de faire la conversion d'une date UbiDate vers string.
        /// </summary>
        /// <remarks>
        /// La DUCS a un format de date planche soit AAAAMMJJ.
        /// </remarks>
        private String FaitDate(UbiDate date)
        {
            // A null date gives an empty string rather than null, so callers can append the result
            // to the return's text without a null check.
            String t_date = String.Empty;
            if (date != null)
            {
                // A date of 5 March 2024 gives "20240305". Month and day are left-padded to two
                // digits so every part keeps a fixed width, but the year is not padded. A year
                // below 1000 would therefore give fewer than eight characters, and FaitUbiDate
                // would not read that text back.
                t_date = date.Year.ToString() + date.Month.ToString().PadLeft(2, '0') + date.Day.ToString().PadLeft(2, '0');
            }
            return t_date;
        }

        /// <summary>
        /// This is the inverse of FaitDate for eight-character AAAAMMJJ text. It returns null when
        /// the text cannot be a date of that shape.
        /// </summary>
        private UbiDate FaitUbiDate(String dateDUCS)
        {
            UbiDate t_date = null;
            // Any text that is not exactly eight characters long, including null and empty
            // strings, yields a null UbiDate instead of an exception. Callers must handle a null
            // result.
            if (dateDUCS != null && dateDUCS.Length == 8)
            {
                // The text is split at fixed positions: four for the year, then two for the month
                // and two for the day. "20240305" gives 2024, 3 and 5. Each part fits in Int16
                // because the largest four-digit value, 9999, is below 32767. A part that is not
                // numeric makes Convert.ToInt16 throw a FormatException, so the length check alone
                // does not protect against bad input.
                int t_year = Convert.ToInt16(dateDUCS.Substring(0, 4));
                int t_month = Convert.ToInt16(dateDUCS.Substring(4, 2));
                int t_day = Convert.ToInt16(dateDUCS.Substring(6, 2));
                // No range check is made on month or day here, so any validation of values such as
                // "20241399" is left to the UbiDate constructor.
                t_date = new UbiDate(t_year, t_month, t_day);
            }

            return t_date;
        }

        #endregion DUCS de déclaration

    }
}
