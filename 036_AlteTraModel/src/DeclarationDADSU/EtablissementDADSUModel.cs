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
	/// Établissement de l'entreprise dans la déclaration sociale nominative. Représente un ensemble de données calculées pour chaque règles et enregistrées dans la base d'un dossier
	/// afin de permettre la production de la DADSU et de ses composantes
	/// </summary>
	[Serializable]
	public abstract class EtablissementDADSUModel : PaieTransactableModel
	{
		public readonly UbiProperty IdEtablissementProperty;
		public readonly UbiProperty CodeEtablissementProperty;
		public readonly UbiProperty RaisonSocialeProperty;
		public readonly UbiProperty EtablissementDADSURubriquesProperty;
		public readonly UbiProperty DSNGroupesEtablissementsProperty;
		public readonly UbiProperty EtablissementProperty;
		public readonly UbiProperty DADSUEtablissementsProperty;
		public readonly UbiProperty HonorairesDADSUProperty;


		/// <summary>
		/// As for the employee, the property fields are assigned before the definitions that read
		/// them. Unlike the other models of this package, this constructor registers no
		/// personal-data properties.
		/// </summary>
		protected EtablissementDADSUModel(UbiBaseWorld world, Type type, string name)
		 : base(world, type, name, "EtablissementDADSU")
		{
			//Declarations
			IdEtablissementProperty = new UbiProperty(this, "IdEtablissement", UbiGuid.DefaultDomain, UbiProperty.Flags.RequiredProperty);
			// The site code is mandatory, limited to 40 characters, indexed and searchable, and
			// marked as a result column like RaisonSociale.
			CodeEtablissementProperty = new UbiProperty(this, "CodeEtablissement", UbiString.Domain.Make(40), UbiProperty.Flags.RequiredProperty | UbiProperty.Flags.IsSearchable | UbiProperty.Flags.IsIndexed);
			CodeEtablissementProperty.SetIsResult();
			RaisonSocialeProperty = new UbiProperty(this, "RaisonSociale", UbiString.Domain.Make(100, true), UbiProperty.Flags.IsSearchable | UbiProperty.Flags.IsIndexed);
			RaisonSocialeProperty.SetIsResult();
			// Site headings are matched on this record's InstanceId as the first part of their
			// secondary key. The two wildcards accept any value for the remaining parts.
			EtablissementDADSURubriquesProperty = new UbiProperty(this, "EtablissementDADSURubriques", UbiCollection.DefaultDomain, "IEtablissementDADSURubrique.IdxSecondaryKey(InstanceId,*,*)", UbiProperty.Flags.ExcludeFromDataSet);
			// DSN group links stay in the data set, whereas the heading and declaration links are
			// excluded.
			DSNGroupesEtablissementsProperty = new UbiProperty(this, "DSNGroupesEtablissements", UbiCollection.DefaultDomain, "IDSNGroupeEtablissement.ByEtablissementDADSU(InstanceId,*)");
			// The source site is resolved by primary key from IdEtablissement. The domain is given
			// as a string, so a renamed IEtablissement only fails when the type is resolved.
			EtablissementProperty = new UbiProperty(this, "Etablissement", new UbiDomainThunk("AlteTra.Model.Dossier.IEtablissement"), "IEtablissement.IdxPrimaryKey(IdEtablissement)", UbiProperty.Flags.RequiredProperty | UbiProperty.Flags.IsIndexed);
			DADSUEtablissementsProperty = new UbiProperty(this, "DADSUEtablissements", UbiCollection.DefaultDomain, "IDADSUEtablissement.ByEtablissementDADSU(InstanceId,*)", UbiProperty.Flags.ExcludeFromDataSet);
			// Fees are found through an index on their site id using this InstanceId. The
			// collection is flagged as required and is kept in the data set.
			HonorairesDADSUProperty = new UbiProperty(this, "HonorairesDADSU", UbiCollection.DefaultDomain, "IHonoraireDADSU.IdxIdEtablissementDADSU(InstanceId)", UbiProperty.Flags.RequiredProperty);

			//Definitions
			MakeSecondaryKey(new UbiProperty[]{IdEtablissementProperty}, true);
			// IdEtablissement refers to IPaieTransactable.InstanceId. The secondary key above,
			// made on this column alone, is passed true.
			IdEtablissementProperty.PropertyReferences = new UbiPropertyThunk[]{new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")};
			TableName = "EtablissementDADSU";
			CanHaveFactoryPatcher = false;
			ConstructorUserCode();
		}


		#region Collections
		/// <summary>
		/// Creates an empty collection constrained to the domain IEtablissementDADSU
		/// </summary>
		/// <returns>A new list.<seealso cref="IEtablissementDADSU" /></returns>
		public new UbiList<IEtablissementDADSU> NewCollection()
		{
			 // Valid only while the overload below returns a UbiList<IEtablissementDADSU>.
			 return (UbiList<IEtablissementDADSU>) base.NewCollection();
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
			return new UbiList<IEtablissementDADSU>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		#endregion
		#region structure interne meta
		/// <summary>
		/// Obtient la clé par défaut pour chercher le type dans l'assemblage au moment de la désérialisation.
		/// </summary>
		/// <returns>La clé par défaut.</returns>
		protected override string GetDefaultRegistrationKey()
		{
			// This must stay equal to the interface's full name for deserialization to find the
			// type.
			return "AlteTra.Model.DeclarationDADSU.IEtablissementDADSU";
		}
		/// <summary>
		/// Obtient le gestionnaire de ressources, contenant les ressources des classes de ce package.
		/// </summary>
		/// <remarks>Pour toute interface sur ce modèle, doit retourner le resource manager de la classe concrète.</remarks>
		/// <returns>Le gestionnaire de ressources des classes de ce package.</returns>
		public override System.Resources.ResourceManager GetResourceManager()
		{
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
