/*
 * Describes the accounting entities to the Ubi metadata layer. An abstract manager model marks
 * itself as a manager, declares one collection property per entity kind and exposes the per-entity
 * sub-models, which derived classes supply through InitSubFactories. The analytic-section model
 * and the model linking a salaried position to a section each declare their properties, keys,
 * table name and typed collection factory. Both share the ComptabiliteBaseStrings resource manager
 * for their texts. The association model also implements the indirection-factory interfaces, so
 * either end of the link can be reached from the other.
 */
using AlteTra.Model.Main;
using System;
using System.Resources;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
namespace AlteTra.Model.Comptabilite
{
	/// <summary>
	/// Sealed, instantiable subclass that adds nothing to its base; the models below read their
	/// texts from the static ComptabiliteBaseStrings.ResourceManager, not from an instance of this
	/// class.
	/// </summary>
	public sealed class ComptabiliteStrings : ComptabiliteBaseStrings
	{
		public ComptabiliteStrings()
		{
		}
	}
	/// <summary>
	/// Root of the accounting model tree: it holds the collection properties and the sub-model
	/// instances, while creating those sub-models is left to the derived class.
	/// </summary>
	[Serializable]
	public abstract class ComptabiliteManagerModel : PaieTransactableModel
	{
		/// <summary>
		/// Each collection property is built in the constructor with a lowercase plural name, the
		/// default collection domain and an index expression; generationEcritures and gacJournals
		/// go through IdxPrimaryKey(*), all the others through IdxSecondaryKey(*).
		/// </summary>
		public readonly UbiProperty ColJournalProperty;
		public readonly UbiProperty ColCompteGeneralProperty;
		public readonly UbiProperty ColPieceProperty;
		public readonly UbiProperty ColEcritureProperty;
		public readonly UbiProperty ColCompteAuxiliaireProperty;
		public readonly UbiProperty ColSchemaEcrituresProperty;
		public readonly UbiProperty ColPassationPieceProperty;
		public readonly UbiProperty ColPassationEcritureProperty;
		public readonly UbiProperty ColGenerationEcritureProperty;
		public readonly UbiProperty ColSectionAnalytiqueProperty;
		public readonly UbiProperty ColGacJournalProperty;
		/// <summary>
		/// These sub-model properties have protected setters and nothing here assigns them, so they
		/// stay null until a derived class sets them; AssociationEcritureRub,
		/// AssociationEcritureCumul and AssociationSalariePosteSectionAnalytique have no matching
		/// collection property in this class.
		/// </summary>
		public JournalModel JournalModel
		{
			get;
			protected set;
		}
		public CompteGeneralModel CompteGeneralModel
		{
			get;
			protected set;
		}
		public PieceModel PieceModel
		{
			get;
			protected set;
		}
		public EcritureModel EcritureModel
		{
			get;
			protected set;
		}
		public CompteAuxiliaireModel CompteAuxiliaireModel
		{
			get;
			protected set;
		}
		public SchemaEcrituresModel SchemaEcrituresModel
		{
			get;
			protected set;
		}
		public AssociationEcritureRubModel AssociationEcritureRubModel
		{
			get;
			protected set;
		}
		public AssociationEcritureCumulModel AssociationEcritureCumulModel
		{
			get;
			protected set;
		}
		public PassationPieceModel PassationPieceModel
		{
			get;
			protected set;
		}
		public PassationEcritureModel PassationEcritureModel
		{
			get;
			protected set;
		}
		public GenerationEcritureModel GenerationEcritureModel
		{
			get;
			protected set;
		}
		public SectionAnalytiqueModel SectionAnalytiqueModel
		{
			get;
			protected set;
		}
		public AssociationSalariePosteSectionAnalytiqueModel AssociationSalariePosteSectionAnalytiqueModel
		{
			get;
			protected set;
		}
		public GacJournalModel GacJournalModel
		{
			get;
			protected set;
		}
		/// <summary>
		/// SetIsManager runs first, then the eleven collection properties are created, and
		/// InitSubFactories runs last.
		/// </summary>
		protected ComptabiliteManagerModel(UbiBaseWorld world, Type type, string name, string externalName) : base(world, type, name, externalName)
		{
			base.SetIsManager();
			this.ColJournalProperty = new UbiProperty(this, "journals", UbiCollection.DefaultDomain, "IJournal.IdxSecondaryKey(*)");
			this.ColCompteGeneralProperty = new UbiProperty(this, "compteGenerals", UbiCollection.DefaultDomain, "ICompteGeneral.IdxSecondaryKey(*)");
			this.ColPieceProperty = new UbiProperty(this, "pieces", UbiCollection.DefaultDomain, "IPiece.IdxSecondaryKey(*)");
			this.ColEcritureProperty = new UbiProperty(this, "ecritures", UbiCollection.DefaultDomain, "IEcriture.IdxSecondaryKey(*)");
			this.ColCompteAuxiliaireProperty = new UbiProperty(this, "compteAuxiliaires", UbiCollection.DefaultDomain, "ICompteAuxiliaire.IdxSecondaryKey(*)");
			this.ColSchemaEcrituresProperty = new UbiProperty(this, "schemaEcrituress", UbiCollection.DefaultDomain, "ISchemaEcritures.IdxSecondaryKey(*)");
			this.ColPassationPieceProperty = new UbiProperty(this, "passationPieces", UbiCollection.DefaultDomain, "IPassationPiece.IdxSecondaryKey(*)");
			this.ColPassationEcritureProperty = new UbiProperty(this, "passationEcritures", UbiCollection.DefaultDomain, "IPassationEcriture.IdxSecondaryKey(*)");
			this.ColGenerationEcritureProperty = new UbiProperty(this, "generationEcritures", UbiCollection.DefaultDomain, "IGenerationEcriture.IdxPrimaryKey(*)");
			this.ColSectionAnalytiqueProperty = new UbiProperty(this, "sectionAnalytiques", UbiCollection.DefaultDomain, "ISectionAnalytique.IdxSecondaryKey(*)");
			this.ColGacJournalProperty = new UbiProperty(this, "gacJournals", UbiCollection.DefaultDomain, "IGacJournal.IdxPrimaryKey(*)");
			// Called last so the derived implementation can already use every collection property;
			// being a virtual call from a base constructor, it runs before the derived constructor
			// body, so only fields set by initializers are ready at that point.
			this.InitSubFactories();
		}
		protected abstract void InitSubFactories();
	}
	/// <summary>
	/// Metadata for an analytic section, identified by its Code and stored in table
	/// SectionAnalytique.
	/// </summary>
	[Serializable]
	public abstract class SectionAnalytiqueModel : PaieTransactableModel
	{
		public readonly UbiProperty CodeProperty;
		public readonly UbiProperty LibelleProperty;
		public readonly UbiProperty ActiveProperty;
		public readonly UbiProperty AssoiationSalariePosteSectionAnalytiquesProperty;
		protected SectionAnalytiqueModel(UbiBaseWorld world, Type type, string name) : base(world, type, name, "SectionAnalytique")
		{
			this.CodeProperty = new UbiProperty(this, "Code", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Cs, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.FinallyIndispensable);
			this.LibelleProperty = new UbiProperty(this, "Libelle", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Cs, UbiString.Domain.CharConstraintEnum.None, false, true));
			this.ActiveProperty = new UbiProperty(this, "Active", UbiBoolean.DefaultDomain, UbiProperty.Flags.FinallyIndispensable);
			// Defaults to true, so a new section counts as active until the flag is cleared.
			this.ActiveProperty.DefaultValue = true;
			// Lists the section's position links by querying the association's secondary key with
			// this instance's InstanceId as its first part; BuilderIgnore is set on it.
			this.AssoiationSalariePosteSectionAnalytiquesProperty = new UbiProperty(this, "AssoiationSalariePosteSectionAnalytiques", UbiCollection.DefaultDomain, "IAssociationSalariePosteSectionAnalytique.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.BuilderIgnore);
			// Code alone forms the secondary key, which is how sections are looked up besides
			// their primary key.
			base.MakeSecondaryKey(new UbiProperty[]
			{
				this.CodeProperty
			}, true);
			base.TableName = "SectionAnalytique";
			base.CanHaveFactoryPatcher = false;
			// Empty hook, called as the last constructor step.
			this.ConstructorUserCode();
		}
		private void ConstructorUserCode()
		{
		}
		/// <summary>
		/// The cast holds only while the base call creates its collection through the override
		/// below, which always returns a UbiList of ISectionAnalytique.
		/// </summary>
		public UbiList<ISectionAnalytique> NewCollection()
		{
			return (UbiList<ISectionAnalytique>)base.NewCollection();
		}
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<ISectionAnalytique>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.Comptabilite.ISectionAnalytique";
		}
		public override ResourceManager GetResourceManager()
		{
			return ComptabiliteBaseStrings.ResourceManager;
		}
	}
	/// <summary>
	/// Link table between a salaried position and an analytic section, with a weighting value Cle;
	/// both ends are indirections resolved through the targets' primary keys.
	/// </summary>
	[Serializable]
	public abstract class AssociationSalariePosteSectionAnalytiqueModel : PaieTransactableModel, IUbiExtendedIndirectionFactory, IUbiIndirectionFactory
	{
		public readonly UbiProperty IdSectionAnalytiqueProperty;
		public readonly UbiProperty IdSalariePosteProperty;
		public readonly UbiProperty CleProperty;
		public readonly UbiProperty SalariePosteProperty;
		public readonly UbiProperty SectionAnalytiqueProperty;
		/// <summary>
		/// Same two columns as the secondary key but with the position id first.
		/// </summary>
		public readonly UbiIndex BySalariePosteIndex;
		protected AssociationSalariePosteSectionAnalytiqueModel(UbiBaseWorld world, Type type, string name) : base(world, type, name, "AssociationSalariePosteSectionAnalytique")
		{
			this.IdSectionAnalytiqueProperty = new UbiProperty(this, "IdSectionAnalytique", UbiGuid.DefaultDomain, UbiProperty.Flags.FinallyIndispensable);
			this.IdSalariePosteProperty = new UbiProperty(this, "IdSalariePoste", UbiGuid.DefaultDomain, UbiProperty.Flags.FinallyIndispensable);
			this.CleProperty = new UbiProperty(this, "Cle", UbiDecimal.Domain.Make(5, 2, false, null), UbiProperty.Flags.FinallyIndispensable);
			this.SalariePosteProperty = new UbiProperty(this, "SalariePoste", new UbiDomainThunk("AlteTra.Model.Salaries.ISalariePoste"), "ISalariePoste.IdxPrimaryKey(IdSalariePoste)", UbiProperty.Flags.FinallyIndispensable | UbiProperty.Flags.Indirection);
			this.SectionAnalytiqueProperty = new UbiProperty(this, "SectionAnalytique", new UbiDomainThunk("AlteTra.Model.Comptabilite.ISectionAnalytique"), "ISectionAnalytique.IdxPrimaryKey(IdSectionAnalytique)", UbiProperty.Flags.FinallyIndispensable | UbiProperty.Flags.Indirection);
			this.BySalariePosteIndex = new UbiIndex(this, "BySalariePoste", new UbiProperty[]
			{
				this.IdSalariePosteProperty,
				this.IdSectionAnalytiqueProperty
			}, true, true, "", true);
			// The section id leads here, which is what lets the section's collection expression
			// IdxSecondaryKey(InstanceId,*) fetch every link for one section.
			base.MakeSecondaryKey(new UbiProperty[]
			{
				this.IdSectionAnalytiqueProperty,
				this.IdSalariePosteProperty
			}, true);
			base.TableName = "AssociationSalariePosteSectionAnalytique";
			base.CanHaveFactoryPatcher = false;
			this.ConstructorUserCode();
		}
		/// <summary>
		/// Forward (reverse false) leads to the salaried position and reverse to the section; this
		/// choice must stay paired with GetIndirectionPKProperties, whose ids match each target's
		/// IdxPrimaryKey lookup.
		/// </summary>
		public UbiProperty GetIndirectionProperty(bool reverse)
		{
			if (!reverse)
			{
				return this.SalariePosteProperty;
			}
			return this.SectionAnalytiqueProperty;
		}
		/// <summary>
		/// Returns a new one-element array on each call: IdSectionAnalytique when reverse,
		/// otherwise IdSalariePoste.
		/// </summary>
		public UbiProperty[] GetIndirectionPKProperties(bool reverse)
		{
			if (reverse)
			{
				return new UbiProperty[]
				{
					this.IdSectionAnalytiqueProperty
				};
			}
			return new UbiProperty[]
			{
				this.IdSalariePosteProperty
			};
		}
		public UbiList<IAssociationSalariePosteSectionAnalytique> NewCollection()
		{
			return (UbiList<IAssociationSalariePosteSectionAnalytique>)base.NewCollection();
		}
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IAssociationSalariePosteSectionAnalytique>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.Comptabilite.IAssociationSalariePosteSectionAnalytique";
		}
		/// <summary>
		/// Shares the accounting resource manager with SectionAnalytiqueModel.
		/// </summary>
		public override ResourceManager GetResourceManager()
		{
			return ComptabiliteBaseStrings.ResourceManager;
		}
		private void ConstructorUserCode()
		{
		}
	}
}
