namespace AlteTra.Model.DeclarationDSN
{
	using System;
	using System.Resources;
	using Valdera.Kernel;
	using Valdera.Kernel.Collections;
	using Valdera.Kernel.Core;
	using Valdera.Kernel.DateTime;
	using Valdera.Kernel.Domains;
	using Valdera.Kernel.Expressions;
	using Valdera.Kernel.Meta;
	using Valdera.Kernel.Meta.Information;
	using Valdera.Kernel.Reflection;
	using Valdera.Kernel.Sql;
	using Valdera.Kernel.Sql.Drivers;
	
// 'using' directives from Model.uml
using System; using System.Data; using System.Text; using System.Collections; using System.Globalization;
using AlteTra.Model.Main; 
// Sub-namespace directives

/*
					Attention

		Ce fichier de code source n'a pas vocation à être modifié par le
		développeur du modèle.

*/

	[Serializable]
/// <summary>
/// Classe abstraite du metabusinessobject DSNGroupeBeneficiaire base sur la table physique marteau DSNGroupeBeneficiaire.
/// Commentaire métier : Ce métaobjet contient les informations pour regrouper les données DSN de type bénéficiaires par centre
/// ATTENTION regenerer cette classe uniquement pour enrichir le model et non pas pour faire des corrections sur le code genere.
/// </summary>
	public abstract class DSNGroupeBeneficiaireModel
		:
			DSNGroupeAncetreModel
	{
		/// <summary>
		/// Constructeur du metaobjet
		/// </summary>
		/// <param name="world">Le metaworld auquel ce metaobjet appartient</param>
		/// <param name="type">Le type du metaobjet</param>
		/// <param name="name">Le nom du metaobjet</param>
		protected DSNGroupeBeneficiaireModel(UbiBaseWorld world, System.Type type, string name)
			: base(world, type, name, "DSNGroupeBeneficiaire")
		{
			// These properties are created before the secondary key and the thunk below, which
			// refer to them by field, so they must be assigned first.
			this.IdDSNProperty = new UbiProperty(this, "IdDSN", UbiGuid.DefaultDomain, UbiProperty.Flags.None);
			this.IdBeneficiaireDADSUProperty = new UbiProperty(this, "IdBeneficiaireDADSU", UbiGuid.DefaultDomain, UbiProperty.Flags.None);
			this.MillesimeProperty = new UbiProperty(this, "Millesime", UbiInteger.Int32Domain.MakeNullable());
			// Independant collection of fee selections, reached through the selection table's
			// secondary key starting with this group's InstanceId.
			this.DSNSelectionHonorairesProperty = new UbiProperty(this, "DSNSelectionHonoraires", UbiCollection.DefaultDomain, "IDSNSelectionHonoraire.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.Independant);
			// Navigation to the parent declaration, resolved by looking up IdDSN in the ancestor's
			// primary key.
			this.DSNAncetreProperty = new UbiProperty(this, "DSNAncetre", UbiBaseObject.DefaultDomain, "IDSNAncetre.IdxPrimaryKey(IdDSN)", UbiProperty.Flags.None);
			// Unique key over declaration, beneficiary and Millesime: one group per beneficiary
			// per declaration and year. Millesime is nullable, so rows without a year still take
			// part in the key.
			MakeSecondaryKey(new UbiProperty[]{ this.IdDSNProperty, this.IdBeneficiaireDADSUProperty, this.MillesimeProperty}, true);
			// IdDSN points at the InstanceId of an IPaieTransactable, which ties this group to its
			// declaration row.
			this.IdDSNProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId") };
			this.TableName = "DSNGroupeBeneficiaire";
			// Schema changes for this table go through the model rather than a factory patcher.
			this.CanHaveFactoryPatcher = false;

			// Hook left empty here; it runs last, once every property and key above exists.
			this.ConstructorUserCode();
		}


#region Méthodes standard de création de collections

		/// <summary>
		/// Construit une liste pour ce MetaObject.
		/// </summary>
		/// <returns></returns>
		public UbiList<IDSNGroupeBeneficiaire> NewCollection()
		{
			// The cast holds because the override below always builds a typed UbiList.
			return (UbiList<IDSNGroupeBeneficiaire>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
		}

		/// <summary>
		/// Cree une collection a partir du metaobjet.
		/// </summary>
		/// <param name="contents">La liste des elements a ajouter a la collection</param>
		/// <param name="sortExpressions">Les expressions de tri pour la collection</param>
		/// <param name="sortBits">Les critères de tris pour la collection</param>
		/// <param name="restrictingValues">Les valeurs restrictrices pour la collection</param>
		/// <param name="readOnly">Le caractère en lecture seul de la collection</param>
		/// <returns>une nouvelle collection</returns>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IDSNGroupeBeneficiaire>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
#endregion

		/// <summary>Retourne la clé d'enregistrement par défaut.</summary>
		protected override string GetDefaultRegistrationKey()
		{
			// Must match the interface's full name, or registration lookups fail to find this
			// metaobject.
			return "AlteTra.Model.DeclarationDSN.IDSNGroupeBeneficiaire";
		}


		/// <summary>Retourne le ResourceManager pour les étiquettes d'affichage.</summary>
		public override ResourceManager GetResourceManager()
		{
			// Display labels come from the shared DeclarationDSN resources, not a per-class file.
			return DeclarationDSNBaseStrings.ResourceManager;
		}

		private void ConstructorUserCode()
		{
		}

	public readonly UbiProperty IdDSNProperty;
	public readonly UbiProperty IdBeneficiaireDADSUProperty;
	public readonly UbiProperty MillesimeProperty;
	public readonly UbiProperty DSNSelectionHonorairesProperty;
	public readonly UbiProperty DSNAncetreProperty;
	}
}
