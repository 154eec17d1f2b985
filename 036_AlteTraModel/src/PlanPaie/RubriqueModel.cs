/*
 * Describes the Rubrique entity to the Valdera model layer as an abstract model. Its constructor
 * builds one UbiProperty for each value, linked object and child collection, then three indexes
 * and a secondary key on Code. It also enables create, update and delete services and maps the
 * entity to the Rubrique table. Properties are built before the indexes and the preference list,
 * because both read those fields. The remaining overrides supply typed IRubrique lists, the
 * registry key and string resources, plus a schema-patch hook that applies when stored metadata
 * has an older meta-model version than the world.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Resources;


using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;

using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.Sql;
using Domain = Valdera.Kernel.Core.UbiString.Domain;

namespace AlteTra.Model.PlanPaie { 
	/// <summary>
	/// RubriqueModel  is a base model class of the model representing the entity/class Rubrique.
	/// </summary>
	[Serializable]
	public abstract class RubriqueModel : PaieTransactableModel
	{
		/// <summary>
		/// Each field holds the metadata for one Rubrique property and is assigned once in the
		/// constructor. Indexes, the secondary key, property references and the preference list all
		/// take these instances, so none of them can be read before its constructor assignment.
		/// </summary>
		public readonly UbiProperty CodeProperty;
		public readonly UbiProperty LibelleProperty;
		public readonly UbiProperty OrdreProperty;
		public readonly UbiProperty BaseProperty;
		public readonly UbiProperty TauxSalarialProperty;
		public readonly UbiProperty MontantSalarialProperty;
		public readonly UbiProperty TauxPatronalProperty;
		public readonly UbiProperty MontantPatronalProperty;
		public readonly UbiProperty SensProperty;
		public readonly UbiProperty ModeCalculProperty;
		public readonly UbiProperty MoisInitialisationProperty;
		public readonly UbiProperty ActiveProperty;
		public readonly UbiProperty TypeRubriqueProperty;
		public readonly UbiProperty DateRegularisationProperty;
		public readonly UbiProperty ConditionApplicationProperty;
		public readonly UbiProperty CodeTrancheProperty;
		public readonly UbiProperty CodeAssietteProperty;
		public readonly UbiProperty MoisRegularisationProperty;
		public readonly UbiProperty MoisActivationProperty;
		public readonly UbiProperty ConditionAffectationProperty;
		public readonly UbiProperty FrontSaisieElementsProperty;
		public readonly UbiProperty FrontActiveeProperty;
		public readonly UbiProperty IdAssietteProperty;
		public readonly UbiProperty IdTrancheProperty;
		public readonly UbiProperty CodeDUCSProperty;
		public readonly UbiProperty TypeOrganismeProperty;
		public readonly UbiProperty IdOrganismeProperty;
		public readonly UbiProperty VersionEnCoursProperty;
		public readonly UbiProperty ExclueGarantieNetAPayerProperty;
		public readonly UbiProperty FrontFavoriProperty;
		public readonly UbiProperty ReinitialisationSortieDuSalarieProperty;
		public readonly UbiProperty LibelleCodeDUCSProperty;
		public readonly UbiProperty AideProperty;
		public readonly UbiProperty IdCodeDUCSProperty;
		public readonly UbiProperty LibelleCourtProperty;
		public readonly UbiProperty CodeInseeCommuneProperty;
		public readonly UbiProperty QualifiantLigneCotisationDUCSProperty;
		public readonly UbiProperty QualifiantAGFFAPECProperty;
		public readonly UbiProperty CodeAssietteDUCSProperty;
		public readonly UbiProperty QualifiantAssietteDUCSProperty;
		public readonly UbiProperty CodePopulationNormeDUCSProperty;
		public readonly UbiProperty CodeConditionSpecialeCotisationDUCSProperty;
		public readonly UbiProperty PeriodiciteProperty;
		public readonly UbiProperty VersementProperty;
		public readonly UbiProperty IdSousRisqueProperty;
		public readonly UbiProperty SousRisqueProperty;
		public readonly UbiProperty EstFiscalProperty;
		public readonly UbiProperty ForceAffichageProperty;
		public readonly UbiProperty VersementTransportProperty;
		public readonly UbiProperty LibelleAssistantProperty;
		public readonly UbiProperty TypeModeleProperty;
		public readonly UbiProperty AideAssistantProperty;
		public readonly UbiProperty IsFromWizardProperty;
		public readonly UbiProperty IdRubriqueModeleProperty;
		public readonly UbiProperty TrancheProperty;
		public readonly UbiProperty AssietteProperty;
		public readonly UbiProperty OrganismeProperty;
		public readonly UbiProperty VersionsProperty;
		public readonly UbiProperty SuffixeRubriqueDUCSProperty;
		public readonly UbiProperty CodeDUCSEdiProperty;
		public readonly UbiProperty RubriqueModeleProperty;
		public readonly UbiProperty AssociationsProfilRubProperty;
		public readonly UbiProperty ElementsProfilRubProperty;
		public readonly UbiProperty AssociationsCumulRubProperty;
		public readonly UbiProperty AssociationsEcritureRubProperty;
		public readonly UbiProperty AssociationsStatutRubriqueProperty;
		public readonly UbiProperty AssociationsGroupeRubriqueProperty;
		public readonly UbiProperty AssociationsCalculDonneeRubriqueProperty;
		public readonly UbiProperty AssociationsOrganismeRubriqueProperty;
		public readonly UbiProperty AssociationsDossierContratSocialRubriqueProperty;
		public readonly UbiProperty LinksProperty;
		/// <summary>
		/// The index descriptors are created after the properties they list, because building one
		/// earlier would place null entries in their property arrays.
		/// </summary>
		public readonly UbiIndex IdxOrdreIndex;
		public readonly UbiIndex IdxIdTrancheIndex;
		public readonly UbiIndex IdxCodeDUCSIndex;
		
		/// <summary>
		/// Constructor of RubriqueModel
		/// </summary>
		protected RubriqueModel(UbiBaseWorld world, Type type, string name) 
			: base(world,type,name,"Rubrique")
		{
			
		// Code carries the bit mask (1<<0)|(1<<7), which differs from the plain (1<<0) used by
		// most scalar properties. Code is also the single property of the secondary key made near
		// the end of the constructor.
		CodeProperty=new UbiProperty(this,"Code",(Domain.Make(40,Domain.CmpEnum.Signed,Domain.CharConstraintEnum.None)),(1<<0)|(1<<7)); 
			LibelleProperty=new UbiProperty(this,"Libelle",(Domain.Make(100,Domain.CmpEnum.Signed,Domain.CharConstraintEnum.None,false,true))); 
			// Ordre is the only property with an explicit numeric range. A value of 1 or 999999
			// fits the domain, while 0 or 1000000 falls outside BoundedBy(1L,999999L).
			OrdreProperty=new UbiProperty(this,"Ordre",(UbiInteger.Int64Domain.BoundedBy(1L,999999L)),(1<<0)|(1<<7)); 
			// Base and the four rate and amount properties after it share the same 1024 text
			// domain and are each marked with SetIsResult. Other properties marked this way
			// include Active, CodeTranche, CodeAssiette, CodeDUCS and IdOrganisme.
			BaseProperty=new UbiProperty(this,"Base",(Domain.Make(1024,Domain.CmpEnum.Signed,Domain.CharConstraintEnum.None,false,true))); BaseProperty.SetIsResult();
			TauxSalarialProperty=new UbiProperty(this,"TauxSalarial",(Domain.Make(1024,Domain.CmpEnum.Signed,Domain.CharConstraintEnum.None,false,true))); TauxSalarialProperty.SetIsResult();
			MontantSalarialProperty=new UbiProperty(this,"MontantSalarial",(Domain.Make(1024,Domain.CmpEnum.Signed,Domain.CharConstraintEnum.None,false,true))); MontantSalarialProperty.SetIsResult();
			TauxPatronalProperty=new UbiProperty(this,"TauxPatronal",(Domain.Make(1024,Domain.CmpEnum.Signed,Domain.CharConstraintEnum.None,false,true))); TauxPatronalProperty.SetIsResult();
			MontantPatronalProperty=new UbiProperty(this,"MontantPatronal",(Domain.Make(1024,Domain.CmpEnum.Signed,Domain.CharConstraintEnum.None,false,true))); MontantPatronalProperty.SetIsResult();
			// Sens, ModeCalcul, the month properties, TypeRubrique, Periodicite and Versement take
			// their domain from a C# enum with false as the second argument. TypeOrganisme and
			// TypeModele pass true instead.
			SensProperty=new UbiProperty(this,"Sens",((UbiDomain)UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.PlanPaie.SensEnum),false)),(1<<0)); 
			ModeCalculProperty=new UbiProperty(this,"ModeCalcul",((UbiDomain)UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.PlanPaie.ModeCalculEnum),false)),(1<<0)); 
			MoisInitialisationProperty=new UbiProperty(this,"MoisInitialisation",((UbiDomain)UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.PlanPaie.MoisEnum),false)),(1<<0)); 
			ActiveProperty=new UbiProperty(this,"Active",(UbiBoolean.DefaultDomain),(1<<0)); ActiveProperty.SetIsResult();
			TypeRubriqueProperty=new UbiProperty(this,"TypeRubrique",((UbiDomain)UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.PlanPaie.TypeRubriqueEnum),false)),(1<<0)); 
			DateRegularisationProperty=new UbiProperty(this,"DateRegularisation",(UbiDate.DefaultDomain)); 
			ConditionApplicationProperty=new UbiProperty(this,"ConditionApplication",(Domain.Make(1024,Domain.CmpEnum.Signed,Domain.CharConstraintEnum.None,false,true))); 
			CodeTrancheProperty=new UbiProperty(this,"CodeTranche",(Domain.Make(40,Domain.CmpEnum.Signed,Domain.CharConstraintEnum.None,false,true)),(1<<1)|(1<<8)); CodeTrancheProperty.SetIsResult();
			CodeAssietteProperty=new UbiProperty(this,"CodeAssiette",(Domain.Make(40,Domain.CmpEnum.Signed,Domain.CharConstraintEnum.None,false,true)),(1<<1)|(1<<8)); CodeAssietteProperty.SetIsResult();
			MoisRegularisationProperty=new UbiProperty(this,"MoisRegularisation",((UbiDomain)UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.PlanPaie.MoisEnum),false)),(1<<0)); 
			MoisActivationProperty=new UbiProperty(this,"MoisActivation",((UbiDomain)UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.PlanPaie.MoisEnum),false)),(1<<0)); 
			ConditionAffectationProperty=new UbiProperty(this,"ConditionAffectation",(Domain.Make(1024,Domain.CmpEnum.Signed,Domain.CharConstraintEnum.None,false,true))); 
			FrontSaisieElementsProperty=new UbiProperty(this,"FrontSaisieElements",(UbiBoolean.DefaultDomain),(1<<0)); 
			FrontActiveeProperty=new UbiProperty(this,"FrontActivee",(UbiBoolean.DefaultDomain),(1<<0)); FrontActiveeProperty.SetIsResult();
			// IdAssiette, IdTranche, IdOrganisme, IdCodeDUCS and IdRubriqueModele hold nullable
			// GUID keys. Later in the constructor each of these five is given a property reference
			// to IPaieTransactable.InstanceId, and the link properties use them as lookup keys.
			IdAssietteProperty=new UbiProperty(this,"IdAssiette",(UbiGuid.NullableDomain)); 
			IdTrancheProperty=new UbiProperty(this,"IdTranche",(UbiGuid.NullableDomain)); 
			CodeDUCSProperty=new UbiProperty(this,"CodeDUCS",(Domain.Make(40,Domain.CmpEnum.Signed,Domain.CharConstraintEnum.None,false,true))); CodeDUCSProperty.SetIsResult();
			TypeOrganismeProperty=new UbiProperty(this,"TypeOrganisme",((UbiDomain)UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.Dossier.TypeOrganismeEnum),true))); 
			IdOrganismeProperty=new UbiProperty(this,"IdOrganisme",(UbiGuid.NullableDomain)); IdOrganismeProperty.SetIsResult();
			// VersionEnCours names its domain by interface string through a UbiDomainThunk rather
			// than a direct type. SousRisque below is built the same way.
			VersionEnCoursProperty=new UbiProperty(this,"VersionEnCours",((UbiDomain)(new UbiDomainThunk("AlteTra.Model.PlanPaie.IRubriqueVersion"))),(1<<1)); VersionEnCoursProperty.SetIsResult(); 
			ExclueGarantieNetAPayerProperty=new UbiProperty(this,"ExclueGarantieNetAPayer",(UbiBoolean.DefaultDomain),(1<<0)); 
			FrontFavoriProperty=new UbiProperty(this,"FrontFavori",(UbiBoolean.DefaultDomain),(1<<0)); FrontFavoriProperty.SetIsResult();
			ReinitialisationSortieDuSalarieProperty=new UbiProperty(this,"ReinitialisationSortieDuSalarie",UbiBoolean.DefaultDomain,(1<<0));
			LibelleCodeDUCSProperty=new UbiProperty(this,"LibelleCodeDUCS",(Domain.Make(100,Domain.CmpEnum.Signed,Domain.CharConstraintEnum.None,false,true))); LibelleCodeDUCSProperty.SetIsResult();
			AideProperty=new UbiProperty(this,"Aide",(UbiMemo.Domain.Make(true))); 
			IdCodeDUCSProperty=new UbiProperty(this,"IdCodeDUCS",(UbiGuid.NullableDomain)); 
			LibelleCourtProperty=new UbiProperty(this,"LibelleCourt",(Domain.Make(100,Domain.CmpEnum.Signed,Domain.CharConstraintEnum.None,false,true)));
			CodeInseeCommuneProperty=new UbiProperty(this,"CodeInseeCommune",(Domain.Make(5,Domain.CmpEnum.Signed,Domain.CharConstraintEnum.None,false,true))); CodeInseeCommuneProperty.SetIsResult();
			QualifiantLigneCotisationDUCSProperty=new UbiProperty(this,"QualifiantLigneCotisationDUCS",(Domain.Make(40,Domain.CmpEnum.Signed,Domain.CharConstraintEnum.None,false,true)));
			QualifiantAGFFAPECProperty=new UbiProperty(this,"QualifiantAGFFAPEC",(Domain.Make(40,Domain.CmpEnum.Signed,Domain.CharConstraintEnum.None,false,true)));
			CodeAssietteDUCSProperty=new UbiProperty(this,"CodeAssietteDUCS",(Domain.Make(40,Domain.CmpEnum.Signed,Domain.CharConstraintEnum.None,false,true)));
			QualifiantAssietteDUCSProperty=new UbiProperty(this,"QualifiantAssietteDUCS",(Domain.Make(40,Domain.CmpEnum.Signed,Domain.CharConstraintEnum.None,false,true)));
			CodePopulationNormeDUCSProperty=new UbiProperty(this,"CodePopulationNormeDUCS",(Domain.Make(40,Domain.CmpEnum.Signed,Domain.CharConstraintEnum.None,false,true)));
			CodeConditionSpecialeCotisationDUCSProperty=new UbiProperty(this,"CodeConditionSpecialeCotisationDUCS",(Domain.Make(40,Domain.CmpEnum.Signed,Domain.CharConstraintEnum.None,false,true)));
			PeriodiciteProperty=new UbiProperty(this,"Periodicite",((UbiDomain)UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.PlanPaie.PeriodiciteEnum),false)),(1<<0)); 
			VersementProperty=new UbiProperty(this,"Versement",((UbiDomain)UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.PlanPaie.VersementEnum),false)),(1<<0)); 
			// IdSousRisque is built with the overload that takes a second name string. Unlike the
			// other Id properties, it receives no PropertyReferences entry afterwards.
			IdSousRisqueProperty=new UbiProperty(this,"IdSousRisque","IdSousRisque",(UbiGuid.NullableDomain)); IdSousRisqueProperty.SetIsResult();
			SousRisqueProperty=new UbiProperty(this,"SousRisque",((UbiDomain)(new UbiDomainThunk("AlteTra.Model.PlanPaie.ISousRisque"))),(1<<1)); SousRisqueProperty.SetIsResult(); 
			EstFiscalProperty=new UbiProperty(this,"EstFiscal",(UbiBoolean.DefaultDomain),(1<<0)); 
			ForceAffichageProperty=new UbiProperty(this,"ForceAffichage",(UbiBoolean.DefaultDomain),(1<<0)); ForceAffichageProperty.SetIsResult();
			VersementTransportProperty=new UbiProperty(this,"VersementTransport",(UbiBoolean.DefaultDomain),(1<<0)); 
			LibelleAssistantProperty=new UbiProperty(this,"LibelleAssistant",(Domain.Make(100,Domain.CmpEnum.Signed,Domain.CharConstraintEnum.None,false,true))); 
			TypeModeleProperty=new UbiProperty(this,"TypeModele",((UbiDomain)UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.PlanPaie.TypeModeleEnum),true))); 
			AideAssistantProperty=new UbiProperty(this,"AideAssistant",(UbiMemo.Domain.Make(true))); 
			IsFromWizardProperty=new UbiProperty(this,"IsFromWizard",(UbiBoolean.DefaultDomain),(1<<0)); 
			IdRubriqueModeleProperty=new UbiProperty(this,"IdRubriqueModele",(UbiGuid.NullableDomain)); 
			// Each link property carries a lookup expression naming a target type's index and the
			// local key fed into it. For example, Tranche is looked up through
			// ITranche.IdxPrimaryKey using this row's IdTranche, so an empty IdTranche leaves
			// nothing to look up. Assiette, Organisme and RubriqueModele follow the same pattern.
			TrancheProperty=new UbiProperty(this,"Tranche",((UbiDomain)(new UbiDomainThunk("AlteTra.Model.PlanPaie.ITranche"))),"ITranche.IdxPrimaryKey(IdTranche)",(1<<8)); 
			AssietteProperty=new UbiProperty(this,"Assiette",((UbiDomain)(new UbiDomainThunk("AlteTra.Model.PlanPaie.IVariable"))),"IVariable.IdxPrimaryKey(IdAssiette)",(1<<8)); 
			OrganismeProperty=new UbiProperty(this,"Organisme",((UbiDomain)(new UbiDomainThunk("AlteTra.Model.Dossier.IOrganisme"))),"IOrganisme.IdxPrimaryKey(IdOrganisme)",(1<<8)); 
			// Child collections pass this object's InstanceId as the first index argument and
			// wildcards for the rest. Versions therefore gathers IRubriqueVersion rows whose
			// secondary key starts with this rubrique's InstanceId.
			VersionsProperty=new UbiProperty(this,"Versions",(UbiCollection.DefaultDomain),"IRubriqueVersion.IdxSecondaryKey(InstanceId,*)",(1<<2)); 
			SuffixeRubriqueDUCSProperty=new UbiProperty(this,"SuffixeRubriqueDUCS",((UbiDomain)(new UbiDomainThunk("AlteTra.Model.DeclarationDUCS.ISuffixeRubriqueDUCS"))),"ISuffixeRubriqueDUCS.IdxSecondaryKey(InstanceId)",(1<<2)|(1<<8)); 
			// CodeDUCSEdi is the only link using the generic UbiBaseObject domain and no bit mask.
			// It still resolves through ICodeDUCS.IdxPrimaryKey, keyed by IdCodeDUCS.
			CodeDUCSEdiProperty=new UbiProperty(this,"CodeDUCSEdi",(UbiBaseObject.DefaultDomain),"ICodeDUCS.IdxPrimaryKey(IdCodeDUCS)"); 
			// RubriqueModele points back to the IRubrique type, which is the same key string this
			// model registers under. A rubrique can therefore reference another rubrique through
			// IdRubriqueModele.
			RubriqueModeleProperty=new UbiProperty(this,"RubriqueModele",((UbiDomain)(new UbiDomainThunk("AlteTra.Model.PlanPaie.IRubrique"))),"IRubrique.IdxPrimaryKey(IdRubriqueModele)",(1<<8)); 
			AssociationsProfilRubProperty=new UbiProperty(this,"AssociationsProfilRub",(UbiCollection.DefaultDomain),"IAssociationProfilRub.ByRubrique(InstanceId,*)",(1<<2)); 
			ElementsProfilRubProperty=new UbiProperty(this,"ElementsProfilRub",(UbiCollection.DefaultDomain),"IElementProfilRub.ByRubrique(InstanceId,*)",(1<<2)); 
			AssociationsCumulRubProperty=new UbiProperty(this,"AssociationsCumulRub",(UbiCollection.DefaultDomain),"IAssociationCumulRub.ByRubrique(InstanceId,*)",(1<<2)); 
			AssociationsEcritureRubProperty=new UbiProperty(this,"AssociationsEcritureRub",(UbiCollection.DefaultDomain),"IAssociationEcritureRub.ByRubrique(InstanceId,*)",(1<<2)); 
			AssociationsStatutRubriqueProperty=new UbiProperty(this,"AssociationsStatutRubrique",(UbiCollection.DefaultDomain),"IAssociationStatutRubrique.ByRubrique(InstanceId,*)",(1<<2)); 
			AssociationsGroupeRubriqueProperty=new UbiProperty(this,"AssociationsGroupeRubrique",(UbiCollection.DefaultDomain),"IAssociationGroupeRubrique.ByRubrique(InstanceId,*)",(1<<2)); 
			// AssociationsCalculDonneeRubrique uses ByRubrique with three wildcards after
			// InstanceId, and Links uses two. The wildcard count differs from the single one used
			// by the other association collections.
			AssociationsCalculDonneeRubriqueProperty=new UbiProperty(this,"AssociationsCalculDonneeRubrique",(UbiCollection.DefaultDomain),"IAssociationCalculDonneeRubrique.ByRubrique(InstanceId,*,*,*)",(1<<2)); 
			AssociationsOrganismeRubriqueProperty=new UbiProperty(this,"AssociationsOrganismeRubrique",(UbiCollection.DefaultDomain),"IAssociationOrganismeRubrique.ByRubrique(InstanceId,*)",(1<<2)); 
			AssociationsDossierContratSocialRubriqueProperty=new UbiProperty(this,"AssociationsDossierContratSocialRubrique",(UbiCollection.DefaultDomain),"IAssociationDossierContratSocialRubrique.ByRubrique(InstanceId,*)",(1<<2)); 
			LinksProperty=new UbiProperty(this,"Links",(UbiCollection.DefaultDomain),"IAssociationCalculDonneeRubriqueRegularisation.ByRubrique(InstanceId,*,*)",(1<<2)); 
			// IdxOrdre covers Ordre alone and IdxIdTranche covers IdTranche alone. IdxCodeDUCS
			// pairs IdCodeDUCS with InstanceIdProperty from the base model, so rows sharing a code
			// still differ by instance.
			IdxOrdreIndex=new UbiIndex(this,"IdxOrdre",new UbiProperty[]{OrdreProperty},true,true,"",true);
			IdxIdTrancheIndex=new UbiIndex(this,"IdxIdTranche",new UbiProperty[]{IdTrancheProperty},false,true,"",true);
			IdxCodeDUCSIndex=new UbiIndex(this,"IdxCodeDUCS",new UbiProperty[]{IdCodeDUCSProperty,InstanceIdProperty},true,true,"",true);
			// Marks the model as an entity and enables the create, delete and update services.
			IsEntity=true; HasCreateService=true;
			HasDeleteService=true;
			HasUpdateService=true;

			// The secondary key is built on Code alone, after Code has been assigned above.
			MakeSecondaryKey(new UbiProperty[]{CodeProperty},true);
			
			// Five Id properties get a reference to IPaieTransactable.InstanceId, each in its own
			// array. WorldObject must already be available here, as it comes from the base
			// constructor.
			IdAssietteProperty.PropertyReferences=new UbiPropertyThunk[]{new UbiPropertyThunk(WorldObject,"IPaieTransactable","InstanceId")};
			IdTrancheProperty.PropertyReferences=new UbiPropertyThunk[]{new UbiPropertyThunk(WorldObject,"IPaieTransactable","InstanceId")};
			IdOrganismeProperty.PropertyReferences=new UbiPropertyThunk[]{new UbiPropertyThunk(WorldObject,"IPaieTransactable","InstanceId")};
			IdCodeDUCSProperty.PropertyReferences=new UbiPropertyThunk[]{new UbiPropertyThunk(WorldObject,"IPaieTransactable","InstanceId")};
			IdRubriqueModeleProperty.PropertyReferences=new UbiPropertyThunk[]{new UbiPropertyThunk(WorldObject,"IPaieTransactable","InstanceId")};
			// This matches the "Rubrique" name handed to the base constructor.
			TableName="Rubrique";
			CanHaveFactoryPatcher=true;
			// The preference list must be built last, because every property it lists has to be
			// assigned before it runs.
			ConstructorUserCode();
		}
		
		/// <summary>
		/// Factory method to make a new collection.
		/// </summary>
		public new UbiList<IRubrique> NewCollection()
		{
		// The 'new' modifier hides the base method so callers get a typed list. The cast throws
		// InvalidCastException if the base returns any other collection type.
		return (UbiList<IRubrique>)base.NewCollection();
		}

		/// <summary>
		/// Make a new collection whose contents and parameters are given as parameters. 
		/// Specifically a member implementing the domain is samely implemented 
		/// so that WorldRun is able to treats the collection as a collection instanciated from that model. 
		/// </summary>
		/// <param name="contents">The contents (an array of objects)</param>
		/// <param name="sortExpressions">Ordering expressions for sorted collections.</param>
		/// <param name="sortBits">Bit mask that indidates whether an expression represents and ascending or a descending order.</param>
		/// <param name="restrictingValues">Optional restricting values for secondary key collections.</param>
		/// <param name="readOnly">Means that the collection elements cannot be written back to database through the models.</param>
		public override UbiCollection NewCollection(object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, System.Int32 sortBits, object[] restrictingValues, bool readOnly)
		{
			// All arguments pass straight through with this model as owner, so the resulting list
			// is tied to RubriqueModel.
			return new UbiList<IRubrique>(this,contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		/// <summary>
		/// Tells what is the UbiDomainRegistry registration key for this model 
		/// (actually it is the same used when registering the model to the domain registry in the associated XXXCache object). 
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			// This string also appears in the RubriqueModele domain thunk, so that link resolves
			// to the same IRubrique registration.
			return "AlteTra.Model.PlanPaie.IRubrique";
		}

		/// <summary>
		/// Supplies the PlanPaie string resources to the base model for this entity.
		/// </summary>
		public override System.Resources.ResourceManager GetResourceManager()
		{
			return PlanPaieBaseStrings.ResourceManager;
		}
	
		
		/// <summary>
		/// Tells whether Biz meta model has been updated above fromInfo.
		/// </summary>
		protected override bool DefinesUserDefinedSchemaPatch(Valdera.Kernel.Meta.Information.IUbiInformation fromInfo)
		{
			// Compares meta-model versions only. A fromInfo at version 3 with the world at 5
			// returns true and the patch runs, while equal versions return false.
			return (fromInfo.VelnefenMetaModelVersion < WorldObject.VelnefenMetaModelVersion) ;
		}

		protected override void UserDefinedSchemaPatch(Valdera.Kernel.Meta.Information.IUbiInformation fromInfo, UbiSqlConnection cnx, UbiCache cache, string tableName, IList<string> sqlCommands)
		{
			// The base patch runs first, so any SQL it appends to sqlCommands comes before
			// commands added after this call.
			base.UserDefinedSchemaPatch(fromInfo, cnx, cache, tableName, sqlCommands);
			AlteTra.Model.Main.IPaieMainManager paieMainManager = (AlteTra.Model.Main.IPaieMainManager)cache.MainManager;
		}
		
	
	

		/// <summary>
		/// Registers eight properties as preferences, mostly ones marked with SetIsResult, such as
		/// the front flags, Active, the DUCS code and label, and CodeInseeCommune.
		/// </summary>
		private void ConstructorUserCode()
		{
			AddPreferences(new UbiProperty[] {FrontActiveeProperty,FrontFavoriProperty,IdOrganismeProperty,CodeInseeCommuneProperty,ActiveProperty,CodeDUCSProperty,LibelleCodeDUCSProperty,ForceAffichageProperty});
		}
	}
}
