using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;
using AlteTra.Model.PlanPaie;
using UbiDate = Valdera.Kernel.DateTime.UbiDate;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Declarations;
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.Dossier;
using AlteTra.Model.Comptabilite;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Binds one IRubrique to report data. Every getter tolerates a missing business object and
    /// returns an empty string, zero, false, null or the enum default instead, so a report bound
    /// before SetBusinessObject still renders. Setters have no such guard and need a bound
    /// instance.
    /// </summary>
    [Serializable()]
    [UbiDataBindingManagerType(typeof(RubriqueBindingManager))]
    [UbiDataBindingFactoryName("IRubrique")]
    public sealed class RubriqueBindingObject : PaieDataBindingObject
    {
        
        #region Constructeurs de la classe RubriqueBindingObject
        
        public RubriqueBindingObject() 
		{
        }
		
        #endregion

        #region Propriétés Non-persistantes de la classe RubriqueBindingObject
        /// <summary>
        /// Accès en lecture à la propriété non persistante Label
        /// </summary>
        /// <value>Valeur en lecture de Label</value>
        public string Label
        {
            // With no bound instance this yields " - ", because Code and Libelle both fall back to
            // an empty string rather than null.
            get { return Code + " - " + Libelle; }
        }
        #endregion

        #region Propriétés Identifiables de la classe RubriqueBindingObject

		/// <summary>
		/// copie de la référence en cours en d'une instance associé de type IRubrique.
		/// </summary>
		public IRubrique RubriqueInstance
		{
			// The "as" cast gives null both when nothing is bound and when the bound transactable
			// is not an IRubrique. Every null guard in this class relies on that.
			get { return this.Transactable as IRubrique; }
		}

        /// <summary>
        /// Accès en lecture/écriture à la propriété Identifiable Code
        /// </summary>
        /// <value>Valeur en lecture/écriture de Code</value>
        public string Code
        {
            get { return RubriqueInstance != null? RubriqueInstance.Code : ""; }
            // Unlike the getter, this dereferences RubriqueInstance directly. Assigning while
            // nothing is bound throws NullReferenceException. The same holds for every setter
            // below.
            set { RubriqueInstance.Code = value; }
        }
        /// <summary>
        /// Accès en lecture/écriture à la propriété Identifiable Libelle
        /// </summary>
        /// <value>Valeur en lecture/écriture de Libelle</value>
        public string Libelle
        {
            get { return RubriqueInstance != null? RubriqueInstance.Libelle : ""; }
            set { RubriqueInstance.Libelle = value; }
        }
        /// <summary>
        /// Accès en lecture/écriture à la propriété Identifiable Ordre
        /// </summary>
        /// <value>Valeur en lecture/écriture de Ordre</value>
        public long Ordre
        {
            get { return RubriqueInstance != null? RubriqueInstance.Ordre : 0L; }
            set { RubriqueInstance.Ordre = value; }
        }
        /// <summary>
        /// Accès en lecture/écriture à la propriété Identifiable Base
        /// </summary>
        /// <value>Valeur en lecture/écriture de Base</value>
        public string Base
        {
            get { return RubriqueInstance != null? RubriqueInstance.Base : ""; }
            set { RubriqueInstance.Base = value; }
        }
        /// <summary>
        /// Accès en lecture/écriture à la propriété Identifiable TauxSalarial
        /// </summary>
        /// <value>Valeur en lecture/écriture de TauxSalarial</value>
        public string TauxSalarial
        {
            get { return RubriqueInstance != null? RubriqueInstance.TauxSalarial : ""; }
            set { RubriqueInstance.TauxSalarial = value; }
        }
        /// <summary>
        /// Accès en lecture/écriture à la propriété Identifiable MontantSalarial
        /// </summary>
        /// <value>Valeur en lecture/écriture de MontantSalarial</value>
        public string MontantSalarial
        {
            get { return RubriqueInstance != null? RubriqueInstance.MontantSalarial : ""; }
            set { RubriqueInstance.MontantSalarial = value; }
        }
        /// <summary>
        /// Accès en lecture/écriture à la propriété Identifiable TauxPatronal
        /// </summary>
        /// <value>Valeur en lecture/écriture de TauxPatronal</value>
        public string TauxPatronal
        {
            get { return RubriqueInstance != null? RubriqueInstance.TauxPatronal : ""; }
            set { RubriqueInstance.TauxPatronal = value; }
        }
        /// <summary>
        /// Accès en lecture/écriture à la propriété Identifiable MontantPatronal
        /// </summary>
        /// <value>Valeur en lecture/écriture de MontantPatronal</value>
        public string MontantPatronal
        {
            get { return RubriqueInstance != null? RubriqueInstance.MontantPatronal : ""; }
            set { RubriqueInstance.MontantPatronal = value; }
        }
        /// <summary>
        /// Accès en lecture/écriture à la propriété Identifiable Sens
        /// </summary>
        /// <value>Valeur en lecture/écriture de Sens</value>
        public SensEnum Sens
        {
            // default(SensEnum) is the member whose value is zero. Reports see that member, not a
            // blank, when no instance is bound.
            get { return RubriqueInstance != null? RubriqueInstance.Sens : default(SensEnum); }
            set { RubriqueInstance.Sens = value; }
        }
        /// <summary>
        /// Libellé localisé de Sens
        /// </summary>
        public string SensLocalizedLabel
        {
            // This reads through Sens, so with no instance it labels the zero-valued default
            // member instead of returning an empty label.
            get { return UbiCSharpEnum.Domain.GetEnumLabel(Sens); }
        }
        /// <summary>
        /// Accès en lecture/écriture à la propriété Identifiable ModeCalcul
        /// </summary>
        /// <value>Valeur en lecture/écriture de ModeCalcul</value>
        public ModeCalculEnum ModeCalcul
        {
            get { return RubriqueInstance != null? RubriqueInstance.ModeCalcul : default(ModeCalculEnum); }
            set { RubriqueInstance.ModeCalcul = value; }
        }
        /// <summary>
        /// Libellé localisé de ModeCalcul
        /// </summary>
        public string ModeCalculLocalizedLabel
        {
            get { return UbiCSharpEnum.Domain.GetEnumLabel(ModeCalcul); }
        }
        /// <summary>
        /// Accès en lecture/écriture à la propriété Identifiable MoisInitialisation
        /// </summary>
        /// <value>Valeur en lecture/écriture de MoisInitialisation</value>
        public MoisEnum MoisInitialisation
        {
            get { return RubriqueInstance != null? RubriqueInstance.MoisInitialisation : default(MoisEnum); }
            set { RubriqueInstance.MoisInitialisation = value; }
        }
        /// <summary>
        /// Libellé localisé de MoisInitialisation
        /// </summary>
        public string MoisInitialisationLocalizedLabel
        {
            get { return UbiCSharpEnum.Domain.GetEnumLabel(MoisInitialisation); }
        }
        /// <summary>
        /// Accès en lecture/écriture à la propriété Identifiable Active
        /// </summary>
        /// <value>Valeur en lecture/écriture de Active</value>
        public bool Active
        {
            get { return RubriqueInstance != null? RubriqueInstance.Active : false; }
            set { RubriqueInstance.Active = value; }
        }
        /// <summary>
        /// Accès en lecture/écriture à la propriété Identifiable TypeRubrique
        /// </summary>
        /// <value>Valeur en lecture/écriture de TypeRubrique</value>
        public TypeRubriqueEnum TypeRubrique
        {
            get { return RubriqueInstance != null? RubriqueInstance.TypeRubrique : default(TypeRubriqueEnum); }
            set { RubriqueInstance.TypeRubrique = value; }
        }
        /// <summary>
        /// Libellé localisé de TypeRubrique
        /// </summary>
        public string TypeRubriqueLocalizedLabel
        {
            get { return UbiCSharpEnum.Domain.GetEnumLabel(TypeRubrique); }
        }
        /// <summary>
        /// Accès en lecture/écriture à la propriété Identifiable DateRegularisation
        /// </summary>
        /// <value>Valeur en lecture/écriture de DateRegularisation</value>
        public DateTime? DateRegularisation
        {
            // UbiDate is converted to a nullable DateTime so report fields can show an empty date.
            // The setter converts back, so null round-trips as an absent date.
            get { return RubriqueInstance != null? UbiDate.ToNullableDateTime(RubriqueInstance.DateRegularisation) : null; }
            set { RubriqueInstance.DateRegularisation = UbiDate.FromNullableDateTime(value); }
        }
        /// <summary>
        /// Accès en lecture/écriture à la propriété Identifiable ConditionApplication
        /// </summary>
        /// <value>Valeur en lecture/écriture de ConditionApplication</value>
        public string ConditionApplication
        {
            get { return RubriqueInstance != null? RubriqueInstance.ConditionApplication : ""; }
            set { RubriqueInstance.ConditionApplication = value; }
        }
        /// <summary>
        /// Accès en lecture à la propriété Identifiable CodeTranche
        /// </summary>
        /// <value>Valeur en lecture de CodeTranche</value>
        public string CodeTranche
        {
            // This is read-only here, with no setter. The tranche code is exposed for display
            // only; the link is changed through IdTranche or Tranche.
            get { return RubriqueInstance != null? RubriqueInstance.CodeTranche : ""; }
        }
        /// <summary>
        /// Accès en lecture à la propriété Identifiable CodeAssiette
        /// </summary>
        /// <value>Valeur en lecture de CodeAssiette</value>
        public string CodeAssiette
        {
            // This is read-only, like CodeTranche. The link is changed through IdAssiette.
            get { return RubriqueInstance != null? RubriqueInstance.CodeAssiette : ""; }
        }
        /// <summary>
        /// Accès en lecture/écriture à la propriété Identifiable MoisRegularisation
        /// </summary>
        /// <value>Valeur en lecture/écriture de MoisRegularisation</value>
        public MoisEnum MoisRegularisation
        {
            get { return RubriqueInstance != null? RubriqueInstance.MoisRegularisation : default(MoisEnum); }
            set { RubriqueInstance.MoisRegularisation = value; }
        }
        /// <summary>
        /// Libellé localisé de MoisRegularisation
        /// </summary>
        public string MoisRegularisationLocalizedLabel
        {
            get { return UbiCSharpEnum.Domain.GetEnumLabel(MoisRegularisation); }
        }
        /// <summary>
        /// Accès en lecture/écriture à la propriété Identifiable MoisActivation
        /// </summary>
        /// <value>Valeur en lecture/écriture de MoisActivation</value>
        public MoisEnum MoisActivation
        {
            get { return RubriqueInstance != null? RubriqueInstance.MoisActivation : default(MoisEnum); }
            set { RubriqueInstance.MoisActivation = value; }
        }
        /// <summary>
        /// Libellé localisé de MoisActivation
        /// </summary>
        public string MoisActivationLocalizedLabel
        {
            get { return UbiCSharpEnum.Domain.GetEnumLabel(MoisActivation); }
        }
        /// <summary>
        /// Accès en lecture/écriture à la propriété Identifiable ConditionAffectation
        /// </summary>
        /// <value>Valeur en lecture/écriture de ConditionAffectation</value>
        public string ConditionAffectation
        {
            get { return RubriqueInstance != null? RubriqueInstance.ConditionAffectation : ""; }
            set { RubriqueInstance.ConditionAffectation = value; }
        }
        /// <summary>
        /// Accès en lecture/écriture à la propriété Identifiable FrontSaisieElements
        /// </summary>
        /// <value>Valeur en lecture/écriture de FrontSaisieElements</value>
        public bool FrontSaisieElements
        {
            get { return RubriqueInstance != null? RubriqueInstance.FrontSaisieElements : false; }
            set { RubriqueInstance.FrontSaisieElements = value; }
        }
        /// <summary>
        /// Accès en lecture/écriture à la propriété Identifiable FrontActivee
        /// </summary>
        /// <value>Valeur en lecture/écriture de FrontActivee</value>
        public bool FrontActivee
        {
            get { return RubriqueInstance != null? RubriqueInstance.FrontActivee : false; }
            set { RubriqueInstance.FrontActivee = value; }
        }
        /// <summary>
        /// Accès en lecture/écriture à la propriété Identifiable IdAssiette
        /// </summary>
        /// <value>Valeur en lecture/écriture de IdAssiette</value>
        public Guid? IdAssiette
        {
            get { return RubriqueInstance != null? RubriqueInstance.IdAssiette : null; }
            set { RubriqueInstance.IdAssiette = value; }
        }
        /// <summary>
        /// Accès en lecture/écriture à la propriété Identifiable IdTranche
        /// </summary>
        /// <value>Valeur en lecture/écriture de IdTranche</value>
        public Guid? IdTranche
        {
            get { return RubriqueInstance != null? RubriqueInstance.IdTranche : null; }
            set { RubriqueInstance.IdTranche = value; }
        }
        /// <summary>
        /// Accès en lecture/écriture à la propriété Identifiable CodeDUCS
        /// </summary>
        /// <value>Valeur en lecture/écriture de CodeDUCS</value>
        public string CodeDUCS
        {
            get { return RubriqueInstance != null? RubriqueInstance.CodeDUCS : ""; }
            set { RubriqueInstance.CodeDUCS = value; }
        }
        /// <summary>
        /// Accès en lecture/écriture à la propriété Identifiable TypeOrganisme
        /// </summary>
        /// <value>Valeur en lecture/écriture de TypeOrganisme</value>
        public TypeOrganismeEnum? TypeOrganisme
        {
            // This is nullable, unlike the non-nullable enums above. With no instance it gives
            // null, not an enum default.
            get { return RubriqueInstance != null? RubriqueInstance.TypeOrganisme : null; }
            set { RubriqueInstance.TypeOrganisme = value; }
        }
        /// <summary>
        /// Libellé localisé de TypeOrganisme
        /// </summary>
        public string TypeOrganismeLocalizedLabel
        {
            // A null TypeOrganisme is passed straight to GetEnumLabel. What label comes back for
            // null is up to that domain.
            get { return UbiCSharpEnum.Domain.GetEnumLabel(TypeOrganisme); }
        }
        /// <summary>
        /// Accès en lecture/écriture à la propriété Identifiable IdOrganisme
        /// </summary>
        /// <value>Valeur en lecture/écriture de IdOrganisme</value>
        public Guid? IdOrganisme
        {
            get { return RubriqueInstance != null? RubriqueInstance.IdOrganisme : null; }
            set { RubriqueInstance.IdOrganisme = value; }
        }

        #region Associations de la classe RubriqueBindingObject

        /// <summary>
        /// Accès en lecture à la navigation d'une instance élémentaire associé.
        /// </summary>
        /// <value>Instance élémentaire de VersionEnCours</value>
        public UbiDataBindingLinkProperty<RubriqueVersionBindingObject> VersionEnCours
        {
            get 
            { 
                // A new wrapper is built on every read, so repeated binding reads never share
                // wrapper instances.
                UbiDataBindingLinkProperty<RubriqueVersionBindingObject> returnValue = new UbiDataBindingLinkProperty<RubriqueVersionBindingObject>();
                // This single link holds zero or one element. An empty list means either no
                // instance or no current version.
                IRubriqueVersion lien = (RubriqueInstance != null ? RubriqueInstance.VersionEnCours : null);
                if (lien != null)
                {
                    // Each item gets its own wrapper around the shared business object. Changes
                    // through the wrapper reach the IRubriqueVersion itself.
                    RubriqueVersionBindingObject bo = new RubriqueVersionBindingObject();
                    bo.SetBusinessObject(lien);
                    returnValue.Add(bo);
                }
                return returnValue;
            }            
        }

        /// <summary>
        /// Accès en lecture/écriture à la propriété Identifiable ExclueGarantieNetAPayer
        /// </summary>
        /// <value>Valeur en lecture/écriture de ExclueGarantieNetAPayer</value>
        public bool ExclueGarantieNetAPayer
        {
            get { return RubriqueInstance != null? RubriqueInstance.ExclueGarantieNetAPayer : false; }
            set { RubriqueInstance.ExclueGarantieNetAPayer = value; }
        }
        /// <summary>
        /// Accès en lecture/écriture à la propriété Identifiable FrontFavori
        /// </summary>
        /// <value>Valeur en lecture/écriture de FrontFavori</value>
        public bool FrontFavori
        {
            get { return RubriqueInstance != null? RubriqueInstance.FrontFavori : false; }
            set { RubriqueInstance.FrontFavori = value; }
        }
        /// <summary>
        /// Accès en lecture/écriture à la propriété Identifiable ReinitialisationSortieDuSalarie
        /// </summary>
        /// <value>Valeur en lecture/écriture de ReinitialisationSortieDuSalarie</value>
        public bool ReinitialisationSortieDuSalarie
        {
            get { return RubriqueInstance != null? RubriqueInstance.ReinitialisationSortieDuSalarie : false; }
            set { RubriqueInstance.ReinitialisationSortieDuSalarie = value; }
        }
        /// <summary>
        /// Accès en lecture/écriture à la propriété Identifiable LibelleCodeDUCS
        /// </summary>
        /// <value>Valeur en lecture/écriture de LibelleCodeDUCS</value>
        public string LibelleCodeDUCS
        {
            get { return RubriqueInstance != null? RubriqueInstance.LibelleCodeDUCS : ""; }
            set { RubriqueInstance.LibelleCodeDUCS = value; }
        }
        /// <summary>
        /// Accès en lecture/écriture à la propriété Identifiable Aide
        /// </summary>
        /// <value>Valeur en lecture/écriture de Aide</value>
        public string Aide
        {
            get { return RubriqueInstance != null? RubriqueInstance.Aide : ""; }
            set { RubriqueInstance.Aide = value; }
        }
        /// <summary>
        /// Accès en lecture/écriture à la propriété Identifiable IdCodeDUCS
        /// </summary>
        /// <value>Valeur en lecture/écriture de IdCodeDUCS</value>
        public Guid? IdCodeDUCS
        {
            get { return RubriqueInstance != null? RubriqueInstance.IdCodeDUCS : null; }
            set { RubriqueInstance.IdCodeDUCS = value; }
        }
        /// <summary>
        /// Accès en lecture/écriture à la propriété Identifiable LibelleCourt
        /// </summary>
        /// <value>Valeur en lecture/écriture de LibelleCourt</value>
        public string LibelleCourt
        {
            get { return RubriqueInstance != null? RubriqueInstance.LibelleCourt : ""; }
            set { RubriqueInstance.LibelleCourt = value; }
        }
        /// <summary>
        /// Accès en lecture/écriture à la propriété Identifiable CodeInseeCommune
        /// </summary>
        /// <value>Valeur en lecture/écriture de CodeInseeCommune</value>
        public string CodeInseeCommune
        {
            get { return RubriqueInstance != null? RubriqueInstance.CodeInseeCommune : ""; }
            set { RubriqueInstance.CodeInseeCommune = value; }
        }
        /// <summary>
        /// Accès en lecture/écriture à la propriété Identifiable QualifiantLigneCotisationDUCS
        /// </summary>
        /// <value>Valeur en lecture/écriture de QualifiantLigneCotisationDUCS</value>
        public string QualifiantLigneCotisationDUCS
        {
            get { return RubriqueInstance != null? RubriqueInstance.QualifiantLigneCotisationDUCS : ""; }
            set { RubriqueInstance.QualifiantLigneCotisationDUCS = value; }
        }
        /// <summary>
        /// Accès en lecture/écriture à la propriété Identifiable QualifiantAGFFAPEC
        /// </summary>
        /// <value>Valeur en lecture/écriture de QualifiantAGFFAPEC</value>
        public string QualifiantAGFFAPEC
        {
            get { return RubriqueInstance != null? RubriqueInstance.QualifiantAGFFAPEC : ""; }
            set { RubriqueInstance.QualifiantAGFFAPEC = value; }
        }
        /// <summary>
        /// Accès en lecture/écriture à la propriété Identifiable CodeAssietteDUCS
        /// </summary>
        /// <value>Valeur en lecture/écriture de CodeAssietteDUCS</value>
        public string CodeAssietteDUCS
        {
            get { return RubriqueInstance != null? RubriqueInstance.CodeAssietteDUCS : ""; }
            set { RubriqueInstance.CodeAssietteDUCS = value; }
        }
        /// <summary>
        /// Accès en lecture/écriture à la propriété Identifiable QualifiantAssietteDUCS
        /// </summary>
        /// <value>Valeur en lecture/écriture de QualifiantAssietteDUCS</value>
        public string QualifiantAssietteDUCS
        {
            get { return RubriqueInstance != null? RubriqueInstance.QualifiantAssietteDUCS : ""; }
            set { RubriqueInstance.QualifiantAssietteDUCS = value; }
        }
        /// <summary>
        /// Accès en lecture/écriture à la propriété Identifiable CodePopulationNormeDUCS
        /// </summary>
        /// <value>Valeur en lecture/écriture de CodePopulationNormeDUCS</value>
        public string CodePopulationNormeDUCS
        {
            get { return RubriqueInstance != null? RubriqueInstance.CodePopulationNormeDUCS : ""; }
            set { RubriqueInstance.CodePopulationNormeDUCS = value; }
        }
        /// <summary>
        /// Accès en lecture/écriture à la propriété Identifiable CodeConditionSpecialeCotisationDUCS
        /// </summary>
        /// <value>Valeur en lecture/écriture de CodeConditionSpecialeCotisationDUCS</value>
        public string CodeConditionSpecialeCotisationDUCS
        {
            get { return RubriqueInstance != null? RubriqueInstance.CodeConditionSpecialeCotisationDUCS : ""; }
            set { RubriqueInstance.CodeConditionSpecialeCotisationDUCS = value; }
        }
        /// <summary>
        /// Accès en lecture/écriture à la propriété Identifiable Periodicite
        /// </summary>
        /// <value>Valeur en lecture/écriture de Periodicite</value>
        public PeriodiciteEnum Periodicite
        {
            get { return RubriqueInstance != null? RubriqueInstance.Periodicite : default(PeriodiciteEnum); }
            set { RubriqueInstance.Periodicite = value; }
        }
        /// <summary>
        /// Libellé localisé de Periodicite
        /// </summary>
        public string PeriodiciteLocalizedLabel
        {
            get { return UbiCSharpEnum.Domain.GetEnumLabel(Periodicite); }
        }
        /// <summary>
        /// Accès en lecture/écriture à la propriété Identifiable Versement
        /// </summary>
        /// <value>Valeur en lecture/écriture de Versement</value>
        public VersementEnum Versement
        {
            get { return RubriqueInstance != null? RubriqueInstance.Versement : default(VersementEnum); }
            set { RubriqueInstance.Versement = value; }
        }
        /// <summary>
        /// Libellé localisé de Versement
        /// </summary>
        public string VersementLocalizedLabel
        {
            get { return UbiCSharpEnum.Domain.GetEnumLabel(Versement); }
        }
        /// <summary>
        /// Accès en lecture/écriture à la propriété Identifiable IdSousRisque
        /// </summary>
        /// <value>Valeur en lecture/écriture de IdSousRisque</value>
        public Guid? IdSousRisque
        {
            get { return RubriqueInstance != null? RubriqueInstance.IdSousRisque : null; }
            set { RubriqueInstance.IdSousRisque = value; }
        }

        /// <summary>
        /// Accès en lecture à la navigation d'une instance élémentaire associé.
        /// </summary>
        /// <value>Instance élémentaire de SousRisque</value>
        public UbiDataBindingLinkProperty<SousRisqueBindingObject> SousRisque
        {
            get 
            { 
                // This link property gets no factory, unlike Tranche or Assiette. The binding
                // layer is given no way to create a SousRisque from here.
                UbiDataBindingLinkProperty<SousRisqueBindingObject> returnValue = new UbiDataBindingLinkProperty<SousRisqueBindingObject>();
                ISousRisque lien = (RubriqueInstance != null ? RubriqueInstance.SousRisque : null);
                if (lien != null)
                {
                    SousRisqueBindingObject bo = new SousRisqueBindingObject();
                    bo.SetBusinessObject(lien);
                    returnValue.Add(bo);
                }
                return returnValue;
            }            
        }

        /// <summary>
        /// Accès en lecture/écriture à la propriété Identifiable EstFiscal
        /// </summary>
        /// <value>Valeur en lecture/écriture de EstFiscal</value>
        public bool EstFiscal
        {
            get { return RubriqueInstance != null? RubriqueInstance.EstFiscal : false; }
            set { RubriqueInstance.EstFiscal = value; }
        }
        /// <summary>
        /// Accès en lecture/écriture à la propriété Identifiable ForceAffichage
        /// </summary>
        /// <value>Valeur en lecture/écriture de ForceAffichage</value>
        public bool ForceAffichage
        {
            get { return RubriqueInstance != null? RubriqueInstance.ForceAffichage : false; }
            set { RubriqueInstance.ForceAffichage = value; }
        }
        /// <summary>
        /// Accès en lecture/écriture à la propriété Identifiable VersementTransport
        /// </summary>
        /// <value>Valeur en lecture/écriture de VersementTransport</value>
        public bool VersementTransport
        {
            get { return RubriqueInstance != null? RubriqueInstance.VersementTransport : false; }
            set { RubriqueInstance.VersementTransport = value; }
        }
        /// <summary>
        /// Accès en lecture/écriture à la propriété Identifiable LibelleAssistant
        /// </summary>
        /// <value>Valeur en lecture/écriture de LibelleAssistant</value>
        public string LibelleAssistant
        {
            get { return RubriqueInstance != null? RubriqueInstance.LibelleAssistant : ""; }
            set { RubriqueInstance.LibelleAssistant = value; }
        }
        /// <summary>
        /// Accès en lecture/écriture à la propriété Identifiable TypeModele
        /// </summary>
        /// <value>Valeur en lecture/écriture de TypeModele</value>
        public TypeModeleEnum? TypeModele
        {
            get { return RubriqueInstance != null? RubriqueInstance.TypeModele : null; }
            set { RubriqueInstance.TypeModele = value; }
        }
        /// <summary>
        /// Libellé localisé de TypeModele
        /// </summary>
        public string TypeModeleLocalizedLabel
        {
            // This is nullable like TypeOrganisme, so GetEnumLabel may receive null.
            get { return UbiCSharpEnum.Domain.GetEnumLabel(TypeModele); }
        }
        /// <summary>
        /// Accès en lecture/écriture à la propriété Identifiable AideAssistant
        /// </summary>
        /// <value>Valeur en lecture/écriture de AideAssistant</value>
        public string AideAssistant
        {
            get { return RubriqueInstance != null? RubriqueInstance.AideAssistant : ""; }
            set { RubriqueInstance.AideAssistant = value; }
        }
        /// <summary>
        /// Accès en lecture/écriture à la propriété Identifiable IsFromWizard
        /// </summary>
        /// <value>Valeur en lecture/écriture de IsFromWizard</value>
        public bool IsFromWizard
        {
            get { return RubriqueInstance != null? RubriqueInstance.IsFromWizard : false; }
            set { RubriqueInstance.IsFromWizard = value; }
        }
        /// <summary>
        /// Accès en lecture/écriture à la propriété Identifiable IdRubriqueModele
        /// </summary>
        /// <value>Valeur en lecture/écriture de IdRubriqueModele</value>
        public Guid? IdRubriqueModele
        {
            get { return RubriqueInstance != null? RubriqueInstance.IdRubriqueModele : null; }
            set { RubriqueInstance.IdRubriqueModele = value; }
        }

        /// <summary>
        /// This is the factory handed to the Tranche link, used when the binding layer asks for a
        /// new element. It sets no back-reference, because the rubrique points to the tranche
        /// through IdTranche and not the reverse.
        /// </summary>
        private TrancheBindingObject NewTranche()
        {
            TrancheBindingObject bindingObject = new TrancheBindingObject();
            // CreateObject on the new wrapper goes through the wrapper's own manager, and the
            // result is attached right away so the wrapper is never returned unbound.
            bindingObject.SetBusinessObject(bindingObject.CreateObject());
            return bindingObject;
        }

        /// <summary>
        /// Accès en lecture à la navigation d'une instance élémentaire associé. Si aucun objet associé n'est trouvé,
        /// une nouvelle instance est crée. Retourner à l'appelant
        /// </summary>
        /// <value>Instance élémentaire de Tranche</value>
        public UbiDataBindingLinkProperty<TrancheBindingObject> Tranche
        {
            get 
            { 
                // Passing NewTranche lets the binding layer create a tranche when the list is
                // empty. Reading alone never creates one.
                UbiDataBindingLinkProperty<TrancheBindingObject> returnValue = new UbiDataBindingLinkProperty<TrancheBindingObject>(NewTranche);
                ITranche lien = (RubriqueInstance != null ? RubriqueInstance.Tranche : null);
                if (lien != null)
                {
                    TrancheBindingObject bo = new TrancheBindingObject();
                    bo.SetBusinessObject(lien);
                    returnValue.Add(bo);
                }
                return returnValue;
            }            
        }

        /// <summary>
        /// This is the factory for Assiette. A base is created as a plain IVariable through
        /// VariableBindingObject.
        /// </summary>
        private VariableBindingObject NewAssiette()
        {
            VariableBindingObject bindingObject = new VariableBindingObject();
            bindingObject.SetBusinessObject(bindingObject.CreateObject());
            return bindingObject;
        }

        /// <summary>
        /// Accès en lecture à la navigation d'une instance élémentaire associé. Si aucun objet associé n'est trouvé,
        /// une nouvelle instance est crée. Retourner à l'appelant
        /// </summary>
        /// <value>Instance élémentaire de Assiette</value>
        public UbiDataBindingLinkProperty<VariableBindingObject> Assiette
        {
            get 
            { 
                // The factory is only stored here. When no Assiette is linked, the returned list
                // stays empty until the binding layer calls it.
                UbiDataBindingLinkProperty<VariableBindingObject> returnValue = new UbiDataBindingLinkProperty<VariableBindingObject>(NewAssiette);
                IVariable lien = (RubriqueInstance != null ? RubriqueInstance.Assiette : null);
                if (lien != null)
                {
                    VariableBindingObject bo = new VariableBindingObject();
                    bo.SetBusinessObject(lien);
                    returnValue.Add(bo);
                }
                return returnValue;
            }            
        }

        /// <summary>
        /// This is the factory for the single Organisme link. Like NewTranche, it sets no foreign
        /// key on either side.
        /// </summary>
        private OrganismeBindingObject NewOrganisme()
        {
            OrganismeBindingObject bindingObject = new OrganismeBindingObject();
            bindingObject.SetBusinessObject(bindingObject.CreateObject());
            return bindingObject;
        }

        /// <summary>
        /// Accès en lecture à la navigation d'une instance élémentaire associé. Si aucun objet associé n'est trouvé,
        /// une nouvelle instance est crée. Retourner à l'appelant
        /// </summary>
        /// <value>Instance élémentaire de Organisme</value>
        public UbiDataBindingLinkProperty<OrganismeBindingObject> Organisme
        {
            get 
            { 
                UbiDataBindingLinkProperty<OrganismeBindingObject> returnValue = new UbiDataBindingLinkProperty<OrganismeBindingObject>(NewOrganisme);
                IOrganisme lien = (RubriqueInstance != null ? RubriqueInstance.Organisme : null);
                if (lien != null)
                {
                    OrganismeBindingObject bo = new OrganismeBindingObject();
                    bo.SetBusinessObject(lien);
                    returnValue.Add(bo);
                }
                return returnValue;
            }            
        }

        /// <summary>
        /// Unlike the single-link factories, this one is public and stamps IdRubrique with this
        /// rubrique's InstanceId. A version created from the Versions list is therefore already
        /// attached to this rubrique. Reordering so IdRubrique is set before SetBusinessObject
        /// would dereference an unbound wrapper.
        /// </summary>
        public RubriqueVersionBindingObject NewVersions()
        {
            RubriqueVersionBindingObject bindingObject = new RubriqueVersionBindingObject();
            bindingObject.SetBusinessObject(bindingObject.CreateObject());
            // If InstanceId is read before this rubrique is bound, the version gets whatever id
            // the base class returns for an unbound object.
            bindingObject.IdRubrique = this.InstanceId;
            return bindingObject;
        }

        /// <summary>
        /// Accès en lecture à la navigation d'une collection d'objets associés. Si aucun objet n'est trouvé,
        /// aucune instance n'est retourné
        /// </summary>
        /// <value>Collection de Versions</value>
        public UbiDataBindingLinkProperty<RubriqueVersionBindingObject> Versions
        {
            get 
            { 
                // The factory lets new versions be appended through binding. Existing ones are
                // wrapped in the order the UbiList enumerates them.
                UbiDataBindingLinkProperty<RubriqueVersionBindingObject> returnValue = new UbiDataBindingLinkProperty<RubriqueVersionBindingObject>(NewVersions);
                // A null collection and an empty collection both produce an empty list. There is
                // no way to tell them apart from here.
                UbiList<IRubriqueVersion> lienCollection = (RubriqueInstance != null ? RubriqueInstance.Versions : null);
                if (lienCollection != null)
                {
                    foreach (IRubriqueVersion ubiTranscationInstance in lienCollection)
                    {
                        RubriqueVersionBindingObject bo = new RubriqueVersionBindingObject();
                        bo.SetBusinessObject(ubiTranscationInstance);
                        returnValue.Add(bo);
                    }
                }
                return returnValue;
            }            
        }

        /// <summary>
        /// This is private, yet it still sets IdRubrique. The suffix is owned by the rubrique, so
        /// the new suffix points back to it.
        /// </summary>
        private SuffixeRubriqueDUCSBindingObject NewSuffixeRubriqueDUCS()
        {
            SuffixeRubriqueDUCSBindingObject bindingObject = new SuffixeRubriqueDUCSBindingObject();
            bindingObject.SetBusinessObject(bindingObject.CreateObject());
            bindingObject.IdRubrique = this.InstanceId;
            return bindingObject;
        }

        /// <summary>
        /// Accès en lecture à la navigation d'une instance élémentaire associé. Si aucun objet associé n'est trouvé,
        /// une nouvelle instance est crée. Retourner à l'appelant
        /// </summary>
        /// <value>Instance élémentaire de SuffixeRubriqueDUCS</value>
        public UbiDataBindingLinkProperty<SuffixeRubriqueDUCSBindingObject> SuffixeRubriqueDUCS
        {
            get 
            { 
                UbiDataBindingLinkProperty<SuffixeRubriqueDUCSBindingObject> returnValue = new UbiDataBindingLinkProperty<SuffixeRubriqueDUCSBindingObject>(NewSuffixeRubriqueDUCS);
                ISuffixeRubriqueDUCS lien = (RubriqueInstance != null ? RubriqueInstance.SuffixeRubriqueDUCS : null);
                if (lien != null)
                {
                    SuffixeRubriqueDUCSBindingObject bo = new SuffixeRubriqueDUCSBindingObject();
                    bo.SetBusinessObject(lien);
                    returnValue.Add(bo);
                }
                return returnValue;
            }            
        }

        /// <summary>
        /// No IdRubrique is set. The rubrique refers to the code through IdCodeDUCS, not the other
        /// way round.
        /// </summary>
        private CodeDUCSBindingObject NewCodeDUCSEdi()
        {
            CodeDUCSBindingObject bindingObject = new CodeDUCSBindingObject();
            bindingObject.SetBusinessObject(bindingObject.CreateObject());
            return bindingObject;
        }

        /// <summary>
        /// Accès en lecture à la navigation d'une instance élémentaire associé. Si aucun objet associé n'est trouvé,
        /// une nouvelle instance est crée. Retourner à l'appelant
        /// </summary>
        /// <value>Instance élémentaire de CodeDUCSEdi</value>
        public UbiDataBindingLinkProperty<CodeDUCSBindingObject> CodeDUCSEdi
        {
            get 
            { 
                UbiDataBindingLinkProperty<CodeDUCSBindingObject> returnValue = new UbiDataBindingLinkProperty<CodeDUCSBindingObject>(NewCodeDUCSEdi);
                ICodeDUCS lien = (RubriqueInstance != null ? RubriqueInstance.CodeDUCSEdi : null);
                if (lien != null)
                {
                    CodeDUCSBindingObject bo = new CodeDUCSBindingObject();
                    bo.SetBusinessObject(lien);
                    returnValue.Add(bo);
                }
                return returnValue;
            }            
        }

        /// <summary>
        /// This creates a fresh rubrique through CreateObject, which calls CreateRubrique on the
        /// manager. It is used as a model when none is linked.
        /// </summary>
        private RubriqueBindingObject NewRubriqueModele()
        {
            RubriqueBindingObject bindingObject = new RubriqueBindingObject();
            bindingObject.SetBusinessObject(bindingObject.CreateObject());
            return bindingObject;
        }

        /// <summary>
        /// Accès en lecture à la navigation d'une instance élémentaire associé. Si aucun objet associé n'est trouvé,
        /// une nouvelle instance est crée. Retourner à l'appelant
        /// </summary>
        /// <value>Instance élémentaire de RubriqueModele</value>
        public UbiDataBindingLinkProperty<RubriqueBindingObject> RubriqueModele
        {
            get 
            { 
                // RubriqueModele wraps another rubrique in the same class. Binding tools that walk
                // links recursively can follow RubriqueModele chains. Each step builds new
                // wrappers and nothing here stops a cycle.
                UbiDataBindingLinkProperty<RubriqueBindingObject> returnValue = new UbiDataBindingLinkProperty<RubriqueBindingObject>(NewRubriqueModele);
                IRubrique lien = (RubriqueInstance != null ? RubriqueInstance.RubriqueModele : null);
                if (lien != null)
                {
                    RubriqueBindingObject bo = new RubriqueBindingObject();
                    bo.SetBusinessObject(lien);
                    returnValue.Add(bo);
                }
                return returnValue;
            }            
        }

        /// <summary>
        /// Accès en lecture à la navigation d'une collection d'objets associés. Si aucun objet n'est trouvé,
        /// aucune instance n'est retourné
        /// </summary>
        /// <value>Collection de Profils</value>
        public UbiDataBindingLinkProperty<ProfilBindingObject> Profils
        {
            get 
            { 
                // Profils has no factory. Profiles are reached through the association list, and
                // new links are made through AssociationsProfilRub instead.
                UbiDataBindingLinkProperty<ProfilBindingObject> returnValue = new UbiDataBindingLinkProperty<ProfilBindingObject>();
                UbiList<IProfil> lienCollection = (RubriqueInstance != null ? RubriqueInstance.Profils : null);
                if (lienCollection != null)
                {
                    foreach (IProfil ubiTranscationInstance in lienCollection)
                    {
                        // NewConcreteBindingObject picks the wrapper subtype from the instance.
                        // The SetBusinessObject call that follows binds it, so the factory result
                        // is not assumed to be bound.
                        ProfilBindingObject bo = ProfilBindingObject.NewConcreteBindingObject(ubiTranscationInstance);
                        bo.SetBusinessObject(ubiTranscationInstance);
                        returnValue.Add(bo);
                    }
                }
                return returnValue;
            }            
        }

        /// <summary>
        /// Associations carry IdRubrique. Creating one here ties it to this rubrique, while the
        /// profile side is left for the caller to set.
        /// </summary>
        public AssociationProfilRubBindingObject NewAssociationsProfilRub()
        {
            AssociationProfilRubBindingObject bindingObject = new AssociationProfilRubBindingObject();
            bindingObject.SetBusinessObject(bindingObject.CreateObject());
            bindingObject.IdRubrique = this.InstanceId;
            return bindingObject;
        }

        /// <summary>
        /// Accès en lecture à la navigation d'une collection d'objets associés. Si aucun objet n'est trouvé,
        /// aucune instance n'est retourné
        /// </summary>
        /// <value>Collection de AssociationsProfilRub</value>
        public UbiDataBindingLinkProperty<AssociationProfilRubBindingObject> AssociationsProfilRub
        {
            get 
            { 
                UbiDataBindingLinkProperty<AssociationProfilRubBindingObject> returnValue = new UbiDataBindingLinkProperty<AssociationProfilRubBindingObject>(NewAssociationsProfilRub);
                UbiList<IAssociationProfilRub> lienCollection = (RubriqueInstance != null ? RubriqueInstance.AssociationsProfilRub : null);
                if (lienCollection != null)
                {
                    foreach (IAssociationProfilRub ubiTranscationInstance in lienCollection)
                    {
                        AssociationProfilRubBindingObject bo = new AssociationProfilRubBindingObject();
                        bo.SetBusinessObject(ubiTranscationInstance);
                        returnValue.Add(bo);
                    }
                }
                return returnValue;
            }            
        }

        /// <summary>
        /// Accès en lecture à la navigation d'une collection d'objets associés. Si aucun objet n'est trouvé,
        /// aucune instance n'est retourné
        /// </summary>
        /// <value>Collection de ProfilsModificateurs</value>
        public UbiDataBindingLinkProperty<ProfilBindingObject> ProfilsModificateurs
        {
            get 
            { 
                // This uses the same IProfil wrapping as Profils but a separate relation. A
                // profile can appear in one list, both lists or neither.
                UbiDataBindingLinkProperty<ProfilBindingObject> returnValue = new UbiDataBindingLinkProperty<ProfilBindingObject>();
                UbiList<IProfil> lienCollection = (RubriqueInstance != null ? RubriqueInstance.ProfilsModificateurs : null);
                if (lienCollection != null)
                {
                    foreach (IProfil ubiTranscationInstance in lienCollection)
                    {
                        ProfilBindingObject bo = ProfilBindingObject.NewConcreteBindingObject(ubiTranscationInstance);
                        bo.SetBusinessObject(ubiTranscationInstance);
                        returnValue.Add(bo);
                    }
                }
                return returnValue;
            }            
        }

        /// <summary>
        /// Stamps IdRubrique like the other association factories, so new elements are attached to
        /// this rubrique when they are created.
        /// </summary>
        public ElementProfilRubBindingObject NewElementsProfilRub()
        {
            ElementProfilRubBindingObject bindingObject = new ElementProfilRubBindingObject();
            bindingObject.SetBusinessObject(bindingObject.CreateObject());
            bindingObject.IdRubrique = this.InstanceId;
            return bindingObject;
        }

        /// <summary>
        /// Accès en lecture à la navigation d'une collection d'objets associés. Si aucun objet n'est trouvé,
        /// aucune instance n'est retourné
        /// </summary>
        /// <value>Collection de ElementsProfilRub</value>
        public UbiDataBindingLinkProperty<ElementProfilRubBindingObject> ElementsProfilRub
        {
            get 
            { 
                UbiDataBindingLinkProperty<ElementProfilRubBindingObject> returnValue = new UbiDataBindingLinkProperty<ElementProfilRubBindingObject>(NewElementsProfilRub);
                UbiList<IElementProfilRub> lienCollection = (RubriqueInstance != null ? RubriqueInstance.ElementsProfilRub : null);
                if (lienCollection != null)
                {
                    foreach (IElementProfilRub ubiTranscationInstance in lienCollection)
                    {
                        ElementProfilRubBindingObject bo = new ElementProfilRubBindingObject();
                        bo.SetBusinessObject(ubiTranscationInstance);
                        returnValue.Add(bo);
                    }
                }
                return returnValue;
            }            
        }

        /// <summary>
        /// Accès en lecture à la navigation d'une collection d'objets associés. Si aucun objet n'est trouvé,
        /// aucune instance n'est retourné
        /// </summary>
        /// <value>Collection de Cumuls</value>
        public UbiDataBindingLinkProperty<CumulBindingObject> Cumuls
        {
            get 
            { 
                // This is the read-only side of the many-to-many link with cumuls. Changes go
                // through AssociationsCumulRub.
                UbiDataBindingLinkProperty<CumulBindingObject> returnValue = new UbiDataBindingLinkProperty<CumulBindingObject>();
                UbiList<ICumul> lienCollection = (RubriqueInstance != null ? RubriqueInstance.Cumuls : null);
                if (lienCollection != null)
                {
                    foreach (ICumul ubiTranscationInstance in lienCollection)
                    {
                        CumulBindingObject bo = new CumulBindingObject();
                        bo.SetBusinessObject(ubiTranscationInstance);
                        returnValue.Add(bo);
                    }
                }
                return returnValue;
            }            
        }

        /// <summary>
        /// This sets only the rubrique side of the cumul association. Which cumul it belongs to is
        /// left to the caller.
        /// </summary>
        public AssociationCumulRubBindingObject NewAssociationsCumulRub()
        {
            AssociationCumulRubBindingObject bindingObject = new AssociationCumulRubBindingObject();
            bindingObject.SetBusinessObject(bindingObject.CreateObject());
            bindingObject.IdRubrique = this.InstanceId;
            return bindingObject;
        }

        /// <summary>
        /// Accès en lecture à la navigation d'une collection d'objets associés. Si aucun objet n'est trouvé,
        /// aucune instance n'est retourné
        /// </summary>
        /// <value>Collection de AssociationsCumulRub</value>
        public UbiDataBindingLinkProperty<AssociationCumulRubBindingObject> AssociationsCumulRub
        {
            get 
            { 
                UbiDataBindingLinkProperty<AssociationCumulRubBindingObject> returnValue = new UbiDataBindingLinkProperty<AssociationCumulRubBindingObject>(NewAssociationsCumulRub);
                UbiList<IAssociationCumulRub> lienCollection = (RubriqueInstance != null ? RubriqueInstance.AssociationsCumulRub : null);
                if (lienCollection != null)
                {
                    foreach (IAssociationCumulRub ubiTranscationInstance in lienCollection)
                    {
                        AssociationCumulRubBindingObject bo = new AssociationCumulRubBindingObject();
                        bo.SetBusinessObject(ubiTranscationInstance);
                        returnValue.Add(bo);
                    }
                }
                return returnValue;
            }            
        }

        /// <summary>
        /// Accès en lecture à la navigation d'une collection d'objets associés. Si aucun objet n'est trouvé,
        /// aucune instance n'est retourné
        /// </summary>
        /// <value>Collection de Ecritures</value>
        public UbiDataBindingLinkProperty<EcritureBindingObject> Ecritures
        {
            get 
            { 
                // Ecritures is read-only, like Cumuls. New links go through
                // AssociationsEcritureRub.
                UbiDataBindingLinkProperty<EcritureBindingObject> returnValue = new UbiDataBindingLinkProperty<EcritureBindingObject>();
                UbiList<IEcriture> lienCollection = (RubriqueInstance != null ? RubriqueInstance.Ecritures : null);
                if (lienCollection != null)
                {
                    foreach (IEcriture ubiTranscationInstance in lienCollection)
                    {
                        EcritureBindingObject bo = new EcritureBindingObject();
                        bo.SetBusinessObject(ubiTranscationInstance);
                        returnValue.Add(bo);
                    }
                }
                return returnValue;
            }            
        }

        public AssociationEcritureRubBindingObject NewAssociationsEcritureRub()
        {
            AssociationEcritureRubBindingObject bindingObject = new AssociationEcritureRubBindingObject();
            bindingObject.SetBusinessObject(bindingObject.CreateObject());
            bindingObject.IdRubrique = this.InstanceId;
            return bindingObject;
        }

        /// <summary>
        /// Accès en lecture à la navigation d'une collection d'objets associés. Si aucun objet n'est trouvé,
        /// aucune instance n'est retourné
        /// </summary>
        /// <value>Collection de AssociationsEcritureRub</value>
        public UbiDataBindingLinkProperty<AssociationEcritureRubBindingObject> AssociationsEcritureRub
        {
            get 
            { 
                UbiDataBindingLinkProperty<AssociationEcritureRubBindingObject> returnValue = new UbiDataBindingLinkProperty<AssociationEcritureRubBindingObject>(NewAssociationsEcritureRub);
                UbiList<IAssociationEcritureRub> lienCollection = (RubriqueInstance != null ? RubriqueInstance.AssociationsEcritureRub : null);
                if (lienCollection != null)
                {
                    foreach (IAssociationEcritureRub ubiTranscationInstance in lienCollection)
                    {
                        AssociationEcritureRubBindingObject bo = new AssociationEcritureRubBindingObject();
                        bo.SetBusinessObject(ubiTranscationInstance);
                        returnValue.Add(bo);
                    }
                }
                return returnValue;
            }            
        }

        /// <summary>
        /// Accès en lecture à la navigation d'une collection d'objets associés. Si aucun objet n'est trouvé,
        /// aucune instance n'est retourné
        /// </summary>
        /// <value>Collection de StatutsConventionnels</value>
        public UbiDataBindingLinkProperty<StatutConventionnelBindingObject> StatutsConventionnels
        {
            get 
            { 
                UbiDataBindingLinkProperty<StatutConventionnelBindingObject> returnValue = new UbiDataBindingLinkProperty<StatutConventionnelBindingObject>();
                UbiList<IStatutConventionnel> lienCollection = (RubriqueInstance != null ? RubriqueInstance.StatutsConventionnels : null);
                if (lienCollection != null)
                {
                    foreach (IStatutConventionnel ubiTranscationInstance in lienCollection)
                    {
                        StatutConventionnelBindingObject bo = new StatutConventionnelBindingObject();
                        bo.SetBusinessObject(ubiTranscationInstance);
                        returnValue.Add(bo);
                    }
                }
                return returnValue;
            }            
        }

        /// <summary>
        /// This stamps IdRubrique. The statut side of the association is left unset.
        /// </summary>
        public AssociationStatutRubriqueBindingObject NewAssociationsStatutRubrique()
        {
            AssociationStatutRubriqueBindingObject bindingObject = new AssociationStatutRubriqueBindingObject();
            bindingObject.SetBusinessObject(bindingObject.CreateObject());
            bindingObject.IdRubrique = this.InstanceId;
            return bindingObject;
        }

        /// <summary>
        /// Accès en lecture à la navigation d'une collection d'objets associés. Si aucun objet n'est trouvé,
        /// aucune instance n'est retourné
        /// </summary>
        /// <value>Collection de AssociationsStatutRubrique</value>
        public UbiDataBindingLinkProperty<AssociationStatutRubriqueBindingObject> AssociationsStatutRubrique
        {
            get 
            { 
                UbiDataBindingLinkProperty<AssociationStatutRubriqueBindingObject> returnValue = new UbiDataBindingLinkProperty<AssociationStatutRubriqueBindingObject>(NewAssociationsStatutRubrique);
                UbiList<IAssociationStatutRubrique> lienCollection = (RubriqueInstance != null ? RubriqueInstance.AssociationsStatutRubrique : null);
                if (lienCollection != null)
                {
                    foreach (IAssociationStatutRubrique ubiTranscationInstance in lienCollection)
                    {
                        AssociationStatutRubriqueBindingObject bo = new AssociationStatutRubriqueBindingObject();
                        bo.SetBusinessObject(ubiTranscationInstance);
                        returnValue.Add(bo);
                    }
                }
                return returnValue;
            }            
        }

        /// <summary>
        /// Accès en lecture à la navigation d'une collection d'objets associés. Si aucun objet n'est trouvé,
        /// aucune instance n'est retourné
        /// </summary>
        /// <value>Collection de Groupes</value>
        public UbiDataBindingLinkProperty<GroupeVariableBindingObject> Groupes
        {
            get 
            { 
                UbiDataBindingLinkProperty<GroupeVariableBindingObject> returnValue = new UbiDataBindingLinkProperty<GroupeVariableBindingObject>();
                UbiList<IGroupeVariable> lienCollection = (RubriqueInstance != null ? RubriqueInstance.Groupes : null);
                if (lienCollection != null)
                {
                    foreach (IGroupeVariable ubiTranscationInstance in lienCollection)
                    {
                        GroupeVariableBindingObject bo = new GroupeVariableBindingObject();
                        bo.SetBusinessObject(ubiTranscationInstance);
                        returnValue.Add(bo);
                    }
                }
                return returnValue;
            }            
        }

        /// <summary>
        /// This stamps IdRubrique. The group side is left for the caller.
        /// </summary>
        public AssociationGroupeRubriqueBindingObject NewAssociationsGroupeRubrique()
        {
            AssociationGroupeRubriqueBindingObject bindingObject = new AssociationGroupeRubriqueBindingObject();
            bindingObject.SetBusinessObject(bindingObject.CreateObject());
            bindingObject.IdRubrique = this.InstanceId;
            return bindingObject;
        }

        /// <summary>
        /// Accès en lecture à la navigation d'une collection d'objets associés. Si aucun objet n'est trouvé,
        /// aucune instance n'est retourné
        /// </summary>
        /// <value>Collection de AssociationsGroupeRubrique</value>
        public UbiDataBindingLinkProperty<AssociationGroupeRubriqueBindingObject> AssociationsGroupeRubrique
        {
            get 
            { 
                UbiDataBindingLinkProperty<AssociationGroupeRubriqueBindingObject> returnValue = new UbiDataBindingLinkProperty<AssociationGroupeRubriqueBindingObject>(NewAssociationsGroupeRubrique);
                UbiList<IAssociationGroupeRubrique> lienCollection = (RubriqueInstance != null ? RubriqueInstance.AssociationsGroupeRubrique : null);
                if (lienCollection != null)
                {
                    foreach (IAssociationGroupeRubrique ubiTranscationInstance in lienCollection)
                    {
                        AssociationGroupeRubriqueBindingObject bo = new AssociationGroupeRubriqueBindingObject();
                        bo.SetBusinessObject(ubiTranscationInstance);
                        returnValue.Add(bo);
                    }
                }
                return returnValue;
            }            
        }

        /// <summary>
        /// Accès en lecture à la navigation d'une collection d'objets associés. Si aucun objet n'est trouvé,
        /// aucune instance n'est retourné
        /// </summary>
        /// <value>Collection de CalculsDonnees</value>
        public UbiDataBindingLinkProperty<CalculDonneeBindingObject> CalculsDonnees
        {
            get 
            { 
                UbiDataBindingLinkProperty<CalculDonneeBindingObject> returnValue = new UbiDataBindingLinkProperty<CalculDonneeBindingObject>();
                UbiList<ICalculDonnee> lienCollection = (RubriqueInstance != null ? RubriqueInstance.CalculsDonnees : null);
                if (lienCollection != null)
                {
                    foreach (ICalculDonnee ubiTranscationInstance in lienCollection)
                    {
                        // Calculation data are wrapped in a concrete subtype chosen per instance,
                        // as with profiles. Then they are bound explicitly.
                        CalculDonneeBindingObject bo = CalculDonneeBindingObject.NewConcreteBindingObject(ubiTranscationInstance);
                        bo.SetBusinessObject(ubiTranscationInstance);
                        returnValue.Add(bo);
                    }
                }
                return returnValue;
            }            
        }

        /// <summary>
        /// This stamps IdRubrique on a new calculation-data association.
        /// </summary>
        public AssociationCalculDonneeRubriqueBindingObject NewAssociationsCalculDonneeRubrique()
        {
            AssociationCalculDonneeRubriqueBindingObject bindingObject = new AssociationCalculDonneeRubriqueBindingObject();
            bindingObject.SetBusinessObject(bindingObject.CreateObject());
            bindingObject.IdRubrique = this.InstanceId;
            return bindingObject;
        }

        /// <summary>
        /// Accès en lecture à la navigation d'une collection d'objets associés. Si aucun objet n'est trouvé,
        /// aucune instance n'est retourné
        /// </summary>
        /// <value>Collection de AssociationsCalculDonneeRubrique</value>
        public UbiDataBindingLinkProperty<AssociationCalculDonneeRubriqueBindingObject> AssociationsCalculDonneeRubrique
        {
            get 
            { 
                UbiDataBindingLinkProperty<AssociationCalculDonneeRubriqueBindingObject> returnValue = new UbiDataBindingLinkProperty<AssociationCalculDonneeRubriqueBindingObject>(NewAssociationsCalculDonneeRubrique);
                UbiList<IAssociationCalculDonneeRubrique> lienCollection = (RubriqueInstance != null ? RubriqueInstance.AssociationsCalculDonneeRubrique : null);
                if (lienCollection != null)
                {
                    foreach (IAssociationCalculDonneeRubrique ubiTranscationInstance in lienCollection)
                    {
                        AssociationCalculDonneeRubriqueBindingObject bo = new AssociationCalculDonneeRubriqueBindingObject();
                        bo.SetBusinessObject(ubiTranscationInstance);
                        returnValue.Add(bo);
                    }
                }
                return returnValue;
            }            
        }

        /// <summary>
        /// Accès en lecture à la navigation d'une collection d'objets associés. Si aucun objet n'est trouvé,
        /// aucune instance n'est retourné
        /// </summary>
        /// <value>Collection de Organismes</value>
        public UbiDataBindingLinkProperty<OrganismeBindingObject> Organismes
        {
            get 
            { 
                // Organismes is a collection relation, separate from the single Organisme link
                // above. A rubrique can expose both.
                UbiDataBindingLinkProperty<OrganismeBindingObject> returnValue = new UbiDataBindingLinkProperty<OrganismeBindingObject>();
                UbiList<IOrganisme> lienCollection = (RubriqueInstance != null ? RubriqueInstance.Organismes : null);
                if (lienCollection != null)
                {
                    foreach (IOrganisme ubiTranscationInstance in lienCollection)
                    {
                        OrganismeBindingObject bo = new OrganismeBindingObject();
                        bo.SetBusinessObject(ubiTranscationInstance);
                        returnValue.Add(bo);
                    }
                }
                return returnValue;
            }            
        }

        /// <summary>
        /// This stamps IdRubrique on a new organisation association.
        /// </summary>
        public AssociationOrganismeRubriqueBindingObject NewAssociationsOrganismeRubrique()
        {
            AssociationOrganismeRubriqueBindingObject bindingObject = new AssociationOrganismeRubriqueBindingObject();
            bindingObject.SetBusinessObject(bindingObject.CreateObject());
            bindingObject.IdRubrique = this.InstanceId;
            return bindingObject;
        }

        /// <summary>
        /// Accès en lecture à la navigation d'une collection d'objets associés. Si aucun objet n'est trouvé,
        /// aucune instance n'est retourné
        /// </summary>
        /// <value>Collection de AssociationsOrganismeRubrique</value>
        public UbiDataBindingLinkProperty<AssociationOrganismeRubriqueBindingObject> AssociationsOrganismeRubrique
        {
            get 
            { 
                UbiDataBindingLinkProperty<AssociationOrganismeRubriqueBindingObject> returnValue = new UbiDataBindingLinkProperty<AssociationOrganismeRubriqueBindingObject>(NewAssociationsOrganismeRubrique);
                UbiList<IAssociationOrganismeRubrique> lienCollection = (RubriqueInstance != null ? RubriqueInstance.AssociationsOrganismeRubrique : null);
                if (lienCollection != null)
                {
                    foreach (IAssociationOrganismeRubrique ubiTranscationInstance in lienCollection)
                    {
                        AssociationOrganismeRubriqueBindingObject bo = new AssociationOrganismeRubriqueBindingObject();
                        bo.SetBusinessObject(ubiTranscationInstance);
                        returnValue.Add(bo);
                    }
                }
                return returnValue;
            }            
        }

        /// <summary>
        /// Accès en lecture à la navigation d'une collection d'objets associés. Si aucun objet n'est trouvé,
        /// aucune instance n'est retourné
        /// </summary>
        /// <value>Collection de DossierContratsSociaux</value>
        public UbiDataBindingLinkProperty<DossierContratSocialBindingObject> DossierContratsSociaux
        {
            get 
            { 
                UbiDataBindingLinkProperty<DossierContratSocialBindingObject> returnValue = new UbiDataBindingLinkProperty<DossierContratSocialBindingObject>();
                UbiList<IDossierContratSocial> lienCollection = (RubriqueInstance != null ? RubriqueInstance.DossierContratsSociaux : null);
                if (lienCollection != null)
                {
                    foreach (IDossierContratSocial ubiTranscationInstance in lienCollection)
                    {
                        DossierContratSocialBindingObject bo = new DossierContratSocialBindingObject();
                        bo.SetBusinessObject(ubiTranscationInstance);
                        returnValue.Add(bo);
                    }
                }
                return returnValue;
            }            
        }

        /// <summary>
        /// This stamps IdRubrique on a new association with a social contract file.
        /// </summary>
        public AssociationDossierContratSocialRubriqueBindingObject NewAssociationsDossierContratSocialRubrique()
        {
            AssociationDossierContratSocialRubriqueBindingObject bindingObject = new AssociationDossierContratSocialRubriqueBindingObject();
            bindingObject.SetBusinessObject(bindingObject.CreateObject());
            bindingObject.IdRubrique = this.InstanceId;
            return bindingObject;
        }

        /// <summary>
        /// Accès en lecture à la navigation d'une collection d'objets associés. Si aucun objet n'est trouvé,
        /// aucune instance n'est retourné
        /// </summary>
        /// <value>Collection de AssociationsDossierContratSocialRubrique</value>
        public UbiDataBindingLinkProperty<AssociationDossierContratSocialRubriqueBindingObject> AssociationsDossierContratSocialRubrique
        {
            get 
            { 
                UbiDataBindingLinkProperty<AssociationDossierContratSocialRubriqueBindingObject> returnValue = new UbiDataBindingLinkProperty<AssociationDossierContratSocialRubriqueBindingObject>(NewAssociationsDossierContratSocialRubrique);
                UbiList<IAssociationDossierContratSocialRubrique> lienCollection = (RubriqueInstance != null ? RubriqueInstance.AssociationsDossierContratSocialRubrique : null);
                if (lienCollection != null)
                {
                    foreach (IAssociationDossierContratSocialRubrique ubiTranscationInstance in lienCollection)
                    {
                        AssociationDossierContratSocialRubriqueBindingObject bo = new AssociationDossierContratSocialRubriqueBindingObject();
                        bo.SetBusinessObject(ubiTranscationInstance);
                        returnValue.Add(bo);
                    }
                }
                return returnValue;
            }            
        }

        /// <summary>
        /// Accès en lecture à la navigation d'une collection d'objets associés. Si aucun objet n'est trouvé,
        /// aucune instance n'est retourné
        /// </summary>
        /// <value>Collection de CalculDonneeRegularisation</value>
        public UbiDataBindingLinkProperty<CalculDonneeRegularisationBindingObject> CalculDonneeRegularisation
        {
            get 
            { 
                // This is read-only. New links for regularisation calculation data are made
                // through NewLinks and Links.
                UbiDataBindingLinkProperty<CalculDonneeRegularisationBindingObject> returnValue = new UbiDataBindingLinkProperty<CalculDonneeRegularisationBindingObject>();
                UbiList<ICalculDonneeRegularisation> lienCollection = (RubriqueInstance != null ? RubriqueInstance.CalculDonneeRegularisation : null);
                if (lienCollection != null)
                {
                    foreach (ICalculDonneeRegularisation ubiTranscationInstance in lienCollection)
                    {
                        CalculDonneeRegularisationBindingObject bo = new CalculDonneeRegularisationBindingObject();
                        bo.SetBusinessObject(ubiTranscationInstance);
                        returnValue.Add(bo);
                    }
                }
                return returnValue;
            }            
        }

        /// <summary>
        /// This is the factory for Links. Despite the short name, it creates regularisation
        /// calculation-data associations already tied to this rubrique.
        /// </summary>
        public AssociationCalculDonneeRubriqueRegularisationBindingObject NewLinks()
        {
            AssociationCalculDonneeRubriqueRegularisationBindingObject bindingObject = new AssociationCalculDonneeRubriqueRegularisationBindingObject();
            bindingObject.SetBusinessObject(bindingObject.CreateObject());
            bindingObject.IdRubrique = this.InstanceId;
            return bindingObject;
        }

        /// <summary>
        /// Accès en lecture à la navigation d'une collection d'objets associés. Si aucun objet n'est trouvé,
        /// aucune instance n'est retourné
        /// </summary>
        /// <value>Collection de Links</value>
        public UbiDataBindingLinkProperty<AssociationCalculDonneeRubriqueRegularisationBindingObject> Links
        {
            get 
            { 
                UbiDataBindingLinkProperty<AssociationCalculDonneeRubriqueRegularisationBindingObject> returnValue = new UbiDataBindingLinkProperty<AssociationCalculDonneeRubriqueRegularisationBindingObject>(NewLinks);
                UbiList<IAssociationCalculDonneeRubriqueRegularisation> lienCollection = (RubriqueInstance != null ? RubriqueInstance.Links : null);
                if (lienCollection != null)
                {
                    foreach (IAssociationCalculDonneeRubriqueRegularisation ubiTranscationInstance in lienCollection)
                    {
                        AssociationCalculDonneeRubriqueRegularisationBindingObject bo = new AssociationCalculDonneeRubriqueRegularisationBindingObject();
                        bo.SetBusinessObject(ubiTranscationInstance);
                        returnValue.Add(bo);
                    }
                }
                return returnValue;
            }            
        }
        #endregion
        #endregion

        #region Surcharges de méthodes sur la classe RubriqueBindingObject
        /// <summary>
        /// Surcharge la méthode abstraite SelectObject de UbiDataBindingObject
        /// </summary>
        /// <param name="keys">dictionnaire contenant les clés de l'instance à sélectionner</param>
        /// <returns>une instance du domaine recherché, ou null si la clé InstanceId est absente</returns>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Only InstanceId identifies a rubrique. Any other keys are ignored, and a missing key
            // gives null instead of an exception.
            if (!keys.Contains("InstanceId"))
            { 
                return null; 
            }
            
            // This is an unchecked cast. A value stored under "InstanceId" that is not a boxed
            // Guid, null included, throws here.
            System.Guid instanceId = (System.Guid) keys["InstanceId"];
            // Lookup is by primary key through the payroll plan manager. Whether an unknown id
            // returns null is decided there.
            return PaieMainManager.PlanPaieManager.GetRubriqueByPK(instanceId);
        }

		/// <summary>
		/// Surcharge la méthode abstraite UbiDataBindingObject IsPrimaryKeyInValues
		/// </summary>
		/// <param name="values">dictionnaire contenant les clés de l'instance recherchée</param>
		/// <returns>Booléen indiquant si le dictionnaire de paramètre contient la clé de l'instance</returns>
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// The Contains test runs first, so a missing key short-circuits before the cast. A
			// present key whose value is not a boxed Guid still throws InvalidCastException.
			return (values.Contains("InstanceId") && (System.Guid)values["InstanceId"] == this.InstanceId);
		}

		/// <summary>
		/// Surcharge la création d'une instance
		/// </summary>
		/// <returns>Renvoi une nouvelle instance correspondant au domaine</returns>
		public override UbiTransactable CreateObject()
		{
			// New rubriques always come from the payroll plan manager, so its defaults apply. The
			// wrapper's own factories rely on this through CreateObject.
			return PaieMainManager.PlanPaieManager.CreateRubrique();
		}
        #endregion
    }
}
