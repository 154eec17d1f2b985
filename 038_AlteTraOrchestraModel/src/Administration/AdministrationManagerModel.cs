/*
 * Abstract base for the administration manager model. It declares one collection property for each
 * administered entity, plus typed model slots that subclasses fill through protected setters. The
 * constructor first marks the instance as a manager. It then builds the eight collection
 * properties, each bound to an index expression string on its interface. Last, it calls
 * InitSubFactories, so derived code runs only once every property field has been assigned.
 */
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Orchestra.Model.Administration
{
    #region Définition de la classe de base AdministrationManager

    [Serializable]
    public abstract class AdministrationManagerModel : AlteTra.Orchestra.Model.Main.PaieOrchestraTransactableModel
    {
        #region Déclaration des UbiProperty

        public readonly UbiProperty ColUtilisateurProperty;
        public readonly UbiProperty ColClientPaieProperty;
        public readonly UbiProperty ColBaseSocieteProperty;
        public readonly UbiProperty ColClientSageProperty;
        public readonly UbiProperty ColParametrageOrchestraProperty;
        public readonly UbiProperty ColPreferenceProperty;
        public readonly UbiProperty ColInfosSocieteProperty;
        public readonly UbiProperty ColConsentementProperty;

        #endregion Déclaration des UbiProperty

        #region Initialisations diverses

        /// <summary>
        /// Called from the base constructor, so an override runs before the derived class's
        /// constructor body; it must not rely on state that body sets.
        /// </summary>
        protected abstract void InitSubFactories();

        #endregion Initialisations diverses

        #region Getters/Setters sur les objets liés

        public UtilisateurModel UtilisateurModel { get; protected set; }

        public ClientPaieModel ClientPaieModel { get; protected set; }

        public BaseSocieteModel BaseSocieteModel { get; protected set; }

        public ClientSageModel ClientSageModel { get; protected set; }


        public AssociationUtilisateurClientSageModel AssociationUtilisateurClientSageModel { get; protected set; }

        public AssociationClientPaieMessageModel AssociationClientPaieMessageModel { get; protected set; }


        public ParametrageOrchestraModel ParametrageOrchestraModel { get; protected set; }

        public PreferenceModel PreferenceModel { get; protected set; }
        public InfosSocieteModel InfosSocieteModel { get; protected set; }

        //Consentement rgpd

        public ConsentementModel ConsentementModel { get; protected set; }

        #endregion Getters/Setters sur les objets liés
        
        #region DTO Model

        public BaseSocieteDtoModel BaseSocieteDtoModel { get; protected set; }

        #endregion

        #region Constructeur

        protected AdministrationManagerModel(UbiBaseWorld world, Type type, string name, string externalName)
            : base(world, type, name, externalName)
        {
            SetIsManager();

            // Each property gets a collection name and an index expression; most are keyed on a
            // secondary key with one wildcard.
            ColUtilisateurProperty = new UbiProperty(this, "utilisateurs", UbiCollection.DefaultDomain, "IUtilisateur.IdxSecondaryKey(*)");
            ColClientPaieProperty = new UbiProperty(this, "clientPaies", UbiCollection.DefaultDomain, "IClientPaie.IdxSecondaryKey(*)");
            ColBaseSocieteProperty = new UbiProperty(this, "baseSocietes", UbiCollection.DefaultDomain, "IBaseSociete.IdxSecondaryKey(*)");
            ColClientSageProperty = new UbiProperty(this, "clientSages", UbiCollection.DefaultDomain, "IClientSage.IdxSecondaryKey(*)");
            // The parametrage, infos and consentement collections use the primary-key index rather
            // than the secondary one.
            ColParametrageOrchestraProperty = new UbiProperty(this, "parametrageOrchestras", UbiCollection.DefaultDomain, "IParametrageOrchestra.IdxPrimaryKey(*)");
            // Preferences are matched on a three-part secondary key, hence the three wildcards.
            ColPreferenceProperty = new UbiProperty(this, "preferences", UbiCollection.DefaultDomain, "IPreference.IdxSecondaryKey(*,*,*)");
            ColInfosSocieteProperty = new UbiProperty(this, "infosSocietes", UbiCollection.DefaultDomain, "IInfosSociete.IdxPrimaryKey(*)");
            // rgpd / Consentement envoi d'informations 
            ColConsentementProperty = new UbiProperty(this, "consentements", UbiCollection.DefaultDomain, "IConsentement.IdxPrimaryKey(*)");
            // Runs after all eight property fields are assigned, so subclass factories can use any
            // of them.
            InitSubFactories();
        }

        #endregion Constructeur
    }
    #endregion Définition de la classe de base AdministrationManager
}
