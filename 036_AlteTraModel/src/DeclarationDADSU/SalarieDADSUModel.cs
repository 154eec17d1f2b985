namespace AlteTra.Model.DeclarationDADSU
{
	using System;
	using Valdera.Kernel;
	using Valdera.Kernel.Core;
	using Valdera.Kernel.DateTime;
	using Valdera.Kernel.Domains;
	using Valdera.Kernel.Expressions;
	using Valdera.Kernel.Meta;
	using Valdera.Kernel.Util;
	using Valdera.Kernel.Collections;
	using AlteTra.Model.Main;

	/// <summary>
	/// Salarié d'une déclaration sociale nominative. Représente un ensemble de données calculées pour chaque règles et enregistrées dans la base d'un dossier
	/// afin de permettre la production de la DADSU et de ses composantes
	/// </summary>
	[Serializable]
	public abstract class SalarieDADSUModel : PaieTransactableModel
	{
		public readonly UbiProperty IdSalarieProperty;
		public readonly UbiProperty CodeSalarieProperty;
		public readonly UbiProperty NomProperty;
		public readonly UbiProperty PrenomProperty;
		public readonly UbiProperty PopulationProperty;
		public readonly UbiProperty LabelProperty;
		public readonly UbiProperty SalarieChangementsSituationsDADSUProperty;
		public readonly UbiProperty SalarieAbsencesDADSUProperty;
		public readonly UbiProperty SalarieDADSURubriquesProperty;
		public readonly UbiProperty DSNGroupesSalariesProperty;
		public readonly UbiProperty SalarieContratsTravailDSNProperty;
		public readonly UbiProperty SalarieSignalementsDSNProperty;
		public readonly UbiProperty SalarieProperty;
		public readonly UbiProperty DADSUSalariesProperty;


		/// <summary>
		/// The property fields are assigned before the key, reference, table and personal-data
		/// definitions below, because those definitions read the fields. Calling AddGdprProperties
		/// earlier would register null properties.
		/// </summary>
		protected SalarieDADSUModel(UbiBaseWorld world, Type type, string name)
		 : base(world, type, name, "SalarieDADSU")
		{
			//Declarations
			IdSalarieProperty = new UbiProperty(this, "IdSalarie", UbiGuid.DefaultDomain, UbiProperty.Flags.RequiredProperty);
			// The employee code is mandatory and limited to 40 characters. It is indexed and
			// searchable, and SetIsResult marks it as a result column, as it does for Nom, Prenom
			// and Label.
			CodeSalarieProperty = new UbiProperty(this, "CodeSalarie", UbiString.Domain.Make(40), UbiProperty.Flags.RequiredProperty | UbiProperty.Flags.IsSearchable | UbiProperty.Flags.IsIndexed);
			CodeSalarieProperty.SetIsResult();
			NomProperty = new UbiProperty(this, "Nom", UbiString.Domain.Make(100, true), UbiProperty.Flags.IsSearchable | UbiProperty.Flags.IsIndexed);
			NomProperty.SetIsResult();
			PrenomProperty = new UbiProperty(this, "Prenom", UbiString.Domain.Make(100, true), UbiProperty.Flags.IsSearchable | UbiProperty.Flags.IsIndexed);
			PrenomProperty.SetIsResult();
			PopulationProperty = new UbiProperty(this, "Population", UbiString.Domain.Make(40, true));
			LabelProperty = new UbiProperty(this, "Label", UbiString.Domain.Make(100, true), UbiProperty.Flags.IsSearchable | UbiProperty.Flags.IsIndexed);
			LabelProperty.SetIsResult();
			// Each child collection is resolved through the child's secondary key. This record's
			// InstanceId fills the first key part, and the wildcards leave the other parts open,
			// so every child of this employee is returned whatever its remaining key values.
			SalarieChangementsSituationsDADSUProperty = new UbiProperty(this, "SalarieChangementsSituationsDADSU", UbiCollection.DefaultDomain, "ISalarieChangementSituationDADSU.IdxSecondaryKey(InstanceId,*,*,*)", UbiProperty.Flags.ExcludeFromDataSet);
			SalarieAbsencesDADSUProperty = new UbiProperty(this, "SalarieAbsencesDADSU", UbiCollection.DefaultDomain, "ISalarieAbsenceDADSU.IdxSecondaryKey(InstanceId,*,*)", UbiProperty.Flags.ExcludeFromDataSet);
			SalarieDADSURubriquesProperty = new UbiProperty(this, "SalarieDADSURubriques", UbiCollection.DefaultDomain, "ISalarieDADSURubrique.IdxSecondaryKey(InstanceId,*,*)", UbiProperty.Flags.ExcludeFromDataSet);
			// Unlike the sibling collections, the DSN group links carry no ExcludeFromDataSet
			// flag, so they follow the employee into the data set.
			DSNGroupesSalariesProperty = new UbiProperty(this, "DSNGroupesSalaries", UbiCollection.DefaultDomain, "IDSNGroupeSalarie.BySalarieDADSU(InstanceId,*)");
			SalarieContratsTravailDSNProperty = new UbiProperty(this, "SalarieContratsTravailDSN", UbiCollection.DefaultDomain, "ISalarieContratTravailDSN.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.ExcludeFromDataSet);
			SalarieSignalementsDSNProperty = new UbiProperty(this, "SalarieSignalementsDSN", UbiCollection.DefaultDomain, "ISalarieEvenementDSN.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.ExcludeFromDataSet);
			// The source employee is found by primary key from IdSalarie. Its domain is named by a
			// string, so renaming ISalarie is not caught by the compiler.
			SalarieProperty = new UbiProperty(this, "Salarie", new UbiDomainThunk("AlteTra.Model.Salaries.ISalarie"), "ISalarie.IdxPrimaryKey(IdSalarie)", UbiProperty.Flags.RequiredProperty | UbiProperty.Flags.IsIndexed);
			DADSUSalariesProperty = new UbiProperty(this, "DADSUSalaries", UbiCollection.DefaultDomain, "IDADSUSalarie.BySalarieDADSU(InstanceId,*)", UbiProperty.Flags.ExcludeFromDataSet);

			//Definitions
			MakeSecondaryKey(new UbiProperty[]{IdSalarieProperty}, true);
			// IdSalarie points to the InstanceId of an IPaieTransactable record. The secondary key
			// made just above, which is passed true, is built on this column alone.
			IdSalarieProperty.PropertyReferences = new UbiPropertyThunk[]{new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")};
			// The table name must match the stored table, or existing declarations no longer load.
			TableName = "SalarieDADSU";
			CanHaveFactoryPatcher = false;
			// This must run after every property above is assigned and before the user constructor
			// code.
			AddGdprProperties();
			ConstructorUserCode();
		}

		#region Methodes
		/// <summary>
		/// Identifier and code are Level3, names Level2 and population Level1. Label is a
		/// searchable result column but gets no level here. The base registrations are added first.
		/// </summary>
		protected override void AddGdprProperties()
		{
			base.AddGdprProperties();
			GdprProperties.Add(new GdprProperty(this.IdSalarieProperty, GdprLevel.Level3));
			GdprProperties.Add(new GdprProperty(this.CodeSalarieProperty, GdprLevel.Level3));
			GdprProperties.Add(new GdprProperty(this.NomProperty, GdprLevel.Level2));
			GdprProperties.Add(new GdprProperty(this.PrenomProperty, GdprLevel.Level2));
			GdprProperties.Add(new GdprProperty(this.PopulationProperty, GdprLevel.Level1));
		}
		#endregion

		#region Collections
		/// <summary>
		/// Creates an empty collection constrained to the domain ISalarieDADSU
		/// </summary>
		/// <returns>A new list.<seealso cref="ISalarieDADSU" /></returns>
		public new UbiList<ISalarieDADSU> NewCollection()
		{
			 // The cast holds only because the overload below always builds a
			 // UbiList<ISalarieDADSU>.
			 return (UbiList<ISalarieDADSU>) base.NewCollection();
		}

		/// <summary>
		/// Creates a new collection.
		/// </summary>
		/// <param name="contents">contents.</param>
		/// <param name="sortExpressions">sortExpressions.</param>
		/// <param name="sortBits">sortBits.</param>
		/// <param name="restrictingValues">restrictingValues.</param>
		/// <param name="readOnly">readOnly.</param>
		/// <returns>A new list</returns>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<ISalarieDADSU>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		#endregion
		#region structure interne meta
		/// <summary>
		/// Obtient la clé par défaut pour chercher le type dans l'assemblage au moment de la désérialisation.
		/// </summary>
		/// <returns>La clé par défaut.</returns>
		protected override string GetDefaultRegistrationKey()
		{
			// Deserialization looks the type up by this exact string, so it must keep matching the
			// interface's full name.
			return "AlteTra.Model.DeclarationDADSU.ISalarieDADSU";
		}
		/// <summary>
		/// Obtient le gestionnaire de ressources, contenant les ressources des classes de ce package.
		/// </summary>
		/// <remarks>Pour toute interface sur ce modèle, doit retourner le resource manager de la classe concrète.</remarks>
		/// <returns>Le gestionnaire de ressources des classes de ce package.</returns>
		public override System.Resources.ResourceManager GetResourceManager()
		{
		  // All models of this package share one resource set.
		  return  DeclarationDADSUBaseStrings.ResourceManager;
		}
		#endregion

		#region User Code
		private void ConstructorUserCode()
		{
		}
		#endregion
	}
}
