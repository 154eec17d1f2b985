#region Directives

using Sage.Common.Tools;
using AlteTra.Model.Main;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Resources;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Script;
#endregion

namespace AlteTra.Model.LienPaieExterne
{
    #region LienPaieExterneBaseStrings

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode()]
    public class LienPaieExterneBaseStrings
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal LienPaieExterneBaseStrings() { }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    ResourceManager temp = new ResourceManager("AlteTra.Model.LienPaieExterne.LienPaieExterneBaseStrings", typeof(LienPaieExterneBaseStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
        public static string BulletinCumulDADSUExterne
        {
            get { return ResourceManager.GetString("BulletinCumulDADSUExterne", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string BulletinCumulDADSUExterneIdCaisseExterne
        {
            get { return ResourceManager.GetString("BulletinCumulDADSUExterneIdCaisseExterne", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string BulletinCumulDADSUExterneIdContratExterne
        {
            get { return ResourceManager.GetString("BulletinCumulDADSUExterneIdContratExterne", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string BulletinCumulDADSUExterneNature
        {
            get { return ResourceManager.GetString("BulletinCumulDADSUExterneNature", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string BulletinCumulDSIJExterne
        {
            get { return ResourceManager.GetString("BulletinCumulDSIJExterne", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string BulletinDonneeExterne
        {
            get { return ResourceManager.GetString("BulletinDonneeExterne", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string BulletinDonneeExterneIdBulletin
        {
            get { return ResourceManager.GetString("BulletinDonneeExterneIdBulletin", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string CaisseExterne
        {
            get { return ResourceManager.GetString("CaisseExterne", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string CaisseExterneCodeCaisseCIBTP
        {
            get { return ResourceManager.GetString("CaisseExterneCodeCaisseCIBTP", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string CaisseExterneCodeCaisseMSA
        {
            get { return ResourceManager.GetString("CaisseExterneCodeCaisseMSA", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string CaisseExterneCodeDelegataireGestion
        {
            get { return ResourceManager.GetString("CaisseExterneCodeDelegataireGestion", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string CaisseExterneCodeDestinataire
        {
            get { return ResourceManager.GetString("CaisseExterneCodeDestinataire", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string CaisseExterneDecalagePaie
        {
            get { return ResourceManager.GetString("CaisseExterneDecalagePaie", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string CaisseExterneEstGroupe
        {
            get { return ResourceManager.GetString("CaisseExterneEstGroupe", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string CaisseExterneIDCaisse
        {
            get { return ResourceManager.GetString("CaisseExterneIDCaisse", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string CaisseExterneNePasDeclarerDADSU
        {
            get { return ResourceManager.GetString("CaisseExterneNePasDeclarerDADSU", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string CaisseExterneNePasDeclarerDSN
        {
            get { return ResourceManager.GetString("CaisseExterneNePasDeclarerDSN", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string CaisseExterneNePasDeclarerDSN_DS
        {
            get { return ResourceManager.GetString("CaisseExterneNePasDeclarerDSN_DS", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string CaisseExterneTypeOrganisme
        {
            get { return ResourceManager.GetString("CaisseExterneTypeOrganisme", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string ContratExterne
        {
            get { return ResourceManager.GetString("ContratExterne", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string ContratExterneBanque
        {
            get { return ResourceManager.GetString("ContratExterneBanque", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string ContratExterneBanqueIdContratExterne
        {
            get { return ResourceManager.GetString("ContratExterneBanqueIdContratExterne", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string ContratExterneBanqueOrdre
        {
            get { return ResourceManager.GetString("ContratExterneBanqueOrdre", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string ContratExterneBanqueTypeRepartition
        {
            get { return ResourceManager.GetString("ContratExterneBanqueTypeRepartition", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string ContratExterneBanqueValeurRepartition
        {
            get { return ResourceManager.GetString("ContratExterneBanqueValeurRepartition", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string ContratExterneCodeCaisseCIBTP
        {
            get { return ResourceManager.GetString("ContratExterneCodeCaisseCIBTP", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string ContratExterneCodeCaisseMSA
        {
            get { return ResourceManager.GetString("ContratExterneCodeCaisseMSA", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string ContratExterneCodeDelegataireGestion
        {
            get { return ResourceManager.GetString("ContratExterneCodeDelegataireGestion", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string ContratExterneCodeDelegataireGestionCalcule
        {
            get { return ResourceManager.GetString("ContratExterneCodeDelegataireGestionCalcule", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string ContratExterneCodeDestinataire
        {
            get { return ResourceManager.GetString("ContratExterneCodeDestinataire", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string ContratExterneCodeDestinataireCalcule
        {
            get { return ResourceManager.GetString("ContratExterneCodeDestinataireCalcule", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string ContratExterneDateDebutValidite
        {
            get { return ResourceManager.GetString("ContratExterneDateDebutValidite", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string ContratExterneDateFinValidite
        {
            get { return ResourceManager.GetString("ContratExterneDateFinValidite", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string ContratExterneDecalagePaie
        {
            get { return ResourceManager.GetString("ContratExterneDecalagePaie", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string ContratExterneEvenement
        {
            get { return ResourceManager.GetString("ContratExterneEvenement", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string ContratExterneEvenementCode
        {
            get { return ResourceManager.GetString("ContratExterneEvenementCode", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string ContratExterneEvenementDate
        {
            get { return ResourceManager.GetString("ContratExterneEvenementDate", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string ContratExterneEvenementExclu
        {
            get { return ResourceManager.GetString("ContratExterneEvenementExclu", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string ContratExterneEvenementIdContratExterne
        {
            get { return ResourceManager.GetString("ContratExterneEvenementIdContratExterne", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string ContratExterneEvenementType
        {
            get { return ResourceManager.GetString("ContratExterneEvenementType", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string ContratExterneIDCaisse
        {
            get { return ResourceManager.GetString("ContratExterneIDCaisse", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string ContratExterneIdCaisseExterne
        {
            get { return ResourceManager.GetString("ContratExterneIdCaisseExterne", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string ContratExterneIDContrat
        {
            get { return ResourceManager.GetString("ContratExterneIDContrat", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string ContratExterneIdEtablissementDeclarant
        {
            get { return ResourceManager.GetString("ContratExterneIdEtablissementDeclarant", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string ContratExterneIntitule
        {
            get { return ResourceManager.GetString("ContratExterneIntitule", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string ContratExterneModePaiement
        {
            get { return ResourceManager.GetString("ContratExterneModePaiement", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string ContratExterneNePasDeclarerDADSU
        {
            get { return ResourceManager.GetString("ContratExterneNePasDeclarerDADSU", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string ContratExterneNePasDeclarerDSN
        {
            get { return ResourceManager.GetString("ContratExterneNePasDeclarerDSN", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string ContratExterneNic
        {
            get { return ResourceManager.GetString("ContratExterneNic", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string ContratExterneNicStocke
        {
            get { return ResourceManager.GetString("ContratExterneNicStocke", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string ContratExterneNumeroAffiliation
        {
            get { return ResourceManager.GetString("ContratExterneNumeroAffiliation", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string ContratExterneNumeroRattachement
        {
            get { return ResourceManager.GetString("ContratExterneNumeroRattachement", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string ContratExterneSiren
        {
            get { return ResourceManager.GetString("ContratExterneSiren", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string ContratExterneSirenStocke
        {
            get { return ResourceManager.GetString("ContratExterneSirenStocke", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string ContratExterneSiret
        {
            get { return ResourceManager.GetString("ContratExterneSiret", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string ContratExterneValeurs
        {
            get { return ResourceManager.GetString("ContratExterneValeurs", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string ContratExterneValeursCodeOption
        {
            get { return ResourceManager.GetString("ContratExterneValeursCodeOption", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string ContratExterneValeursCodeOptionDSN
        {
            get { return ResourceManager.GetString("ContratExterneValeursCodeOptionDSN", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string ContratExterneValeursCodePopulation
        {
            get { return ResourceManager.GetString("ContratExterneValeursCodePopulation", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string ContratExterneValeursCodePopulationDSN
        {
            get { return ResourceManager.GetString("ContratExterneValeursCodePopulationDSN", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string ContratExterneValeursDateAffiliation
        {
            get { return ResourceManager.GetString("ContratExterneValeursDateAffiliation", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string ContratExterneValeursIdContratExterneEvenement
        {
            get { return ResourceManager.GetString("ContratExterneValeursIdContratExterneEvenement", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string ContratExterneValeursNbAdulteAyantsDroit
        {
            get { return ResourceManager.GetString("ContratExterneValeursNbAdulteAyantsDroit", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string ContratExterneValeursNbAdultesAyantsDroit
        {
            get { return ResourceManager.GetString("ContratExterneValeursNbAdultesAyantsDroit", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string ContratExterneValeursNbAutresAyantsDroit
        {
            get { return ResourceManager.GetString("ContratExterneValeursNbAutresAyantsDroit", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string ContratExterneValeursNbAyantsDroit
        {
            get { return ResourceManager.GetString("ContratExterneValeursNbAyantsDroit", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string ContratExterneValeursNbAyantsDroitPaie
        {
            get { return ResourceManager.GetString("ContratExterneValeursNbAyantsDroitPaie", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string ContratExterneValeursNbEnfantsAyantsDroit
        {
            get { return ResourceManager.GetString("ContratExterneValeursNbEnfantsAyantsDroit", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string ContratExterneValeursReferenceContrat
        {
            get { return ResourceManager.GetString("ContratExterneValeursReferenceContrat", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string ContratExterneValeursReferenceContratDSN
        {
            get { return ResourceManager.GetString("ContratExterneValeursReferenceContratDSN", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string ContratExterneValeursTrancheDSN
        {
            get { return ResourceManager.GetString("ContratExterneValeursTrancheDSN", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string ContratExterneValeursTrancheDSNCodeEnumere
        {
            get { return ResourceManager.GetString("ContratExterneValeursTrancheDSNCodeEnumere", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string ContratExterneValeursTrancheDSNIdContratExterne
        {
            get { return ResourceManager.GetString("ContratExterneValeursTrancheDSNIdContratExterne", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string ContratExterneValeursTrancheDSNZeroADeclarer
        {
            get { return ResourceManager.GetString("ContratExterneValeursTrancheDSNZeroADeclarer", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string DonneeExterne
        {
            get { return ResourceManager.GetString("DonneeExterne", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string DonneeExterneCode
        {
            get { return ResourceManager.GetString("DonneeExterneCode", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string DonneeExterneValeur
        {
            get { return ResourceManager.GetString("DonneeExterneValeur", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string DonneeExterneValeurDomaine
        {
            get { return ResourceManager.GetString("DonneeExterneValeurDomaine", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string DonneeExterneValeurStockee
        {
            get { return ResourceManager.GetString("DonneeExterneValeurStockee", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string EtablissementContratExterne
        {
            get { return ResourceManager.GetString("EtablissementContratExterne", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string EtablissementContratExterneDesactive
        {
            get { return ResourceManager.GetString("EtablissementContratExterneDesactive", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string EtablissementContratExterneIdEtablissement
        {
            get { return ResourceManager.GetString("EtablissementContratExterneIdEtablissement", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string EtablissementDonneeExterne
        {
            get { return ResourceManager.GetString("EtablissementDonneeExterne", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string EtablissementDonneeExterneIdEtablissement
        {
            get { return ResourceManager.GetString("EtablissementDonneeExterneIdEtablissement", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string InfosSynchronisation
        {
            get { return ResourceManager.GetString("InfosSynchronisation", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string InfosSynchronisationDateDerniereSynchro
        {
            get { return ResourceManager.GetString("InfosSynchronisationDateDerniereSynchro", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string InfosSynchronisationDerniereDateMetierEnvoyee
        {
            get { return ResourceManager.GetString("InfosSynchronisationDerniereDateMetierEnvoyee", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string InfosSynchronisationIdDossierPaie
        {
            get { return ResourceManager.GetString("InfosSynchronisationIdDossierPaie", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string MotifContratExterneEvenement
        {
            get { return ResourceManager.GetString("MotifContratExterneEvenement", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string MotifContratExterneEvenementCode
        {
            get { return ResourceManager.GetString("MotifContratExterneEvenementCode", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string MotifContratExterneEvenementLibelle
        {
            get { return ResourceManager.GetString("MotifContratExterneEvenementLibelle", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string MotifContratExterneEvenementType
        {
            get { return ResourceManager.GetString("MotifContratExterneEvenementType", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string MotifContratExterneEvenementTypeDefaut
        {
            get { return ResourceManager.GetString("MotifContratExterneEvenementTypeDefaut", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string MotifContratExterneEvenementTypesDispo
        {
            get { return ResourceManager.GetString("MotifContratExterneEvenementTypesDispo", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string SalarieContratExterne
        {
            get { return ResourceManager.GetString("SalarieContratExterne", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string SalarieContratExterneDesactive
        {
            get { return ResourceManager.GetString("SalarieContratExterneDesactive", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string SalarieContratExterneIdSalarie
        {
            get { return ResourceManager.GetString("SalarieContratExterneIdSalarie", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string SalarieContratExterneIntituleDossierContratSocial
        {
            get { return ResourceManager.GetString("SalarieContratExterneIntituleDossierContratSocial", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string SalarieDonneeExterne
        {
            get { return ResourceManager.GetString("SalarieDonneeExterne", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string SalarieDonneeExterneIdSalarie
        {
            get { return ResourceManager.GetString("SalarieDonneeExterneIdSalarie", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string TypeMotifContratExterneEvenementAucun
        {
            get { return ResourceManager.GetString("TypeMotifContratExterneEvenementAucun", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string TypeMotifContratExterneEvenementChangement
        {
            get { return ResourceManager.GetString("TypeMotifContratExterneEvenementChangement", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string TypeMotifContratExterneEvenementDebut
        {
            get { return ResourceManager.GetString("TypeMotifContratExterneEvenementDebut", LienPaieExterneBaseStrings.resourceCulture); }
        }
        public static string TypeMotifContratExterneEvenementInterruption
        {
            get { return ResourceManager.GetString("TypeMotifContratExterneEvenementInterruption", LienPaieExterneBaseStrings.resourceCulture); }
        }
    }

    #endregion

    #region LienPaieExterneStrings

    public sealed class LienPaieExterneStrings : LienPaieExterneBaseStrings
    {
        #region CreationByCodeGenerator

        public LienPaieExterneStrings()
        {}

        #endregion
    }

    #endregion

    #region LienPaieExterneManagerModel

    
    [Serializable]
    public abstract class LienPaieExterneManagerModel : PaieTransactableModel
    {
        #region Properties

        public readonly UbiProperty ColInfosSynchronisationProperty;
        public readonly UbiProperty ColDonneeExterneProperty;
        public readonly UbiProperty ColBulletinDonneeExterneProperty;
        public readonly UbiProperty ColSalarieDonneeExterneProperty;
        public readonly UbiProperty ColEtablissementDonneeExterneProperty;
        public readonly UbiProperty ColBulletinCumulDSIJExterneProperty;
        public readonly UbiProperty ColBulletinCumulDADSUExterneProperty;
        public readonly UbiProperty ColCaisseExterneProperty;
        public readonly UbiProperty ColContratExterneProperty;
        public readonly UbiProperty ColEtablissementContratExterneProperty;
        public readonly UbiProperty ColSalarieContratExterneProperty;
        public readonly UbiProperty ColContratExterneEvenementProperty;
        public readonly UbiProperty ColContratExterneValeursProperty;
        public readonly UbiProperty ColMotifContratExterneEvenementProperty;
        public readonly UbiProperty ColContratExterneBanqueProperty;
        public readonly UbiProperty ColContratExterneValeursTrancheDSNProperty;


        #endregion

        #region FactoryAccessors

        public InfosSynchronisationModel InfosSynchronisationModel { get; protected set; }
        public DonneeExterneModel DonneeExterneModel { get; protected set; }
        public BulletinDonneeExterneModel BulletinDonneeExterneModel { get; protected set; }
        public SalarieDonneeExterneModel SalarieDonneeExterneModel { get; protected set; }
        public EtablissementDonneeExterneModel EtablissementDonneeExterneModel { get; protected set; }
        public BulletinCumulDSIJExterneModel BulletinCumulDSIJExterneModel { get; protected set; }
        public BulletinCumulDADSUExterneModel BulletinCumulDADSUExterneModel { get; protected set; }
        public CaisseExterneModel CaisseExterneModel { get; protected set; }
        public ContratExterneModel ContratExterneModel { get; protected set; }
        public EtablissementContratExterneModel EtablissementContratExterneModel { get; protected set; }
        public SalarieContratExterneModel SalarieContratExterneModel { get; protected set; }
        public ContratExterneEvenementModel ContratExterneEvenementModel { get; protected set; }
        public ContratExterneValeursModel ContratExterneValeursModel { get; protected set; }
        public MotifContratExterneEvenementModel MotifContratExterneEvenementModel { get; protected set; }
        public ContratExterneBanqueModel ContratExterneBanqueModel { get; protected set; }
        public ContratExterneValeursTrancheDSNModel ContratExterneValeursTrancheDSNModel { get; protected set; }
       

        #endregion

        #region Constructor

        protected LienPaieExterneManagerModel(UbiBaseWorld world, Type type, string name, string externalName) : base(world, type, name, externalName)
        {
            SetIsManager();

            ColInfosSynchronisationProperty = new UbiProperty(
                this,
                "infosSynchronisations",
                UbiCollection.DefaultDomain,
                "IInfosSynchronisation.IdxPrimaryKey(*)");
            ColDonneeExterneProperty = new UbiProperty(
                this,
                "donneeExternes",
                UbiCollection.DefaultDomain,
                "IDonneeExterne.IdxPrimaryKey(*)");
            ColBulletinDonneeExterneProperty = new UbiProperty(
                this,
                "bulletinDonneeExternes",
                UbiCollection.DefaultDomain,
                "IBulletinDonneeExterne.IdxPrimaryKey(*)");
            ColSalarieDonneeExterneProperty = new UbiProperty(
                this,
                "salarieDonneeExternes",
                UbiCollection.DefaultDomain,
                "ISalarieDonneeExterne.IdxSecondaryKey(*,*)");
            ColEtablissementDonneeExterneProperty = new UbiProperty(
                this,
                "etablissementDonneeExternes",
                UbiCollection.DefaultDomain,
                "IEtablissementDonneeExterne.IdxSecondaryKey(*,*)");
            ColBulletinCumulDSIJExterneProperty = new UbiProperty(
                this,
                "bulletinCumulDSIJExternes",
                UbiCollection.DefaultDomain,
                "IBulletinCumulDSIJExterne.IdxSecondaryKey(*,*)");
            ColBulletinCumulDADSUExterneProperty = new UbiProperty(
                this,
                "bulletinCumulDADSUExternes",
                UbiCollection.DefaultDomain,
                "IBulletinCumulDADSUExterne.IdxSecondaryKey(*,*,*)");
            ColCaisseExterneProperty = new UbiProperty(
                this,
                "caisseExternes",
                UbiCollection.DefaultDomain,
                "ICaisseExterne.IdxSecondaryKey(*)");
            ColContratExterneProperty = new UbiProperty(
                this,
                "contratExternes",
                UbiCollection.DefaultDomain,
                "IContratExterne.IdxPrimaryKey(*)");
            ColEtablissementContratExterneProperty = new UbiProperty(
                this,
                "etablissementContratExternes",
                UbiCollection.DefaultDomain,
                "IEtablissementContratExterne.IdxSecondaryKey(*,*,*)");
            ColSalarieContratExterneProperty = new UbiProperty(
                this,
                "salarieContratExternes",
                UbiCollection.DefaultDomain,
                "ISalarieContratExterne.IdxSecondaryKey(*,*,*)");
            ColContratExterneEvenementProperty = new UbiProperty(
                this,
                "contratExterneEvenements",
                UbiCollection.DefaultDomain,
                "IContratExterneEvenement.IdxSecondaryKey(*,*,*)");
            ColContratExterneValeursProperty = new UbiProperty(
                this,
                "contratExterneValeurss",
                UbiCollection.DefaultDomain,
                "IContratExterneValeurs.IdxSecondaryKey(*)");
            ColMotifContratExterneEvenementProperty = new UbiProperty(
                this,
                "motifContratExterneEvenements",
                UbiCollection.DefaultDomain,
                "IMotifContratExterneEvenement.IdxSecondaryKey(*)");
            ColContratExterneBanqueProperty = new UbiProperty(
                this,
                "contratExterneBanques",
                UbiCollection.DefaultDomain,
                "IContratExterneBanque.IdxPrimaryKey(*)");
            ColContratExterneValeursTrancheDSNProperty = new UbiProperty(
                this,
                "contratExterneValeursTrancheDSNs",
                UbiCollection.DefaultDomain,
                "IContratExterneValeursTrancheDSN.IdxSecondaryKey(*,*)");
            
            InitSubFactories();
        }

        #endregion

        #region SubModels

        #region InitSubFactories
        protected abstract void InitSubFactories();
        
        #endregion
        #endregion
    }
    

    #endregion

    #region SalarieDonneeExterneModel


    [Serializable]
    public abstract class SalarieDonneeExterneModel : DonneeExterneModel
    {
        #region Properties
        public readonly UbiProperty IdSalarieProperty;
        #endregion

        #region Constructor

        protected SalarieDonneeExterneModel(UbiBaseWorld world,  Type type, string name) : base(world, type, name, "SalarieDonneeExterne")
        {
            IdSalarieProperty = new UbiProperty(
                this,
                "IdSalarie",
                UbiGuid.DefaultDomain,
                UbiProperty.Flags.Mandatory);
            MakeSecondaryKey(new UbiProperty[] {IdSalarieProperty, CodeProperty}, true);
            TableName = "SalarieDonneeExterne";

            CanHaveFactoryPatcher = false;
            ConstructorUserCode();
        }

        public UbiList<ISalarieDonneeExterne> NewCollection()
        {
            return (UbiList<ISalarieDonneeExterne>)(object)base.NewCollection();
        }

        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<ISalarieDonneeExterne>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.LienPaieExterne.ISalarieDonneeExterne";
        }

        #endregion


        #region GetResourceManager

        public override ResourceManager GetResourceManager()
        {
            return LienPaieExterneBaseStrings.ResourceManager;
        }

        #endregion
            

        #region Constructor UserCode 

        private void ConstructorUserCode()
        {
        }

        #endregion
    }

    #endregion
}
