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
using AlteTra.Model.Dossier; using AlteTra.Model.Main; 
// Sub-namespace directives
using IEtablissement=AlteTra.Model.Dossier.IEtablissement;

/*
					Attention

		Ce fichier de code source n'a pas vocation à être modifié par le
		développeur du modèle.

*/

	[Serializable]
/// <summary>
/// Classe abstraite du metabusinessobject AssociationAutreContactDeclareCRMEtablissement base sur la table physique marteau AssociationAutreContactDeclareCRMEtablissement.
/// Commentaire métier : Objet reliant les objets des autres contacts déclarés CRM et les établissements (too to too)
/// ATTENTION regenerer cette classe uniquement pour enrichir le model et non pas pour faire des corrections sur le code genere.
/// </summary>
	public abstract class AssociationAutreContactDeclareCRMEtablissementModel
		:
			AlteTra.Model.Main.PaieTransactableModel,
			IUbiExtendedIndirectionFactory
	{
		/// <summary>
		/// Constructeur du metaobjet
		/// </summary>
		/// <param name="world">Le metaworld auquel ce metaobjet appartient</param>
		/// <param name="type">Le type du metaobjet</param>
		/// <param name="name">Le nom du metaobjet</param>
		protected AssociationAutreContactDeclareCRMEtablissementModel(UbiBaseWorld world, System.Type type, string name)
			: base(world, type, name, "AssociationAutreContactDeclareCRMEtablissement")
		{
			this.SourceAutreContactDeclareCRMInstanceIdProperty = new UbiProperty(this, "SourceAutreContactDeclareCRMInstanceId", UbiGuid.DefaultDomain, UbiProperty.Flags.None);
			this.TargetEtablissementInstanceIdProperty = new UbiProperty(this, "TargetEtablissementInstanceId", UbiGuid.DefaultDomain, UbiProperty.Flags.None);
			// Link to the establishment, resolved through its primary key from
			// TargetEtablissementInstanceId.
			this.LinkToEtablissementProperty = new UbiProperty(this, "LinkToEtablissement", new UbiDomainThunk("AlteTra.Model.Dossier.IEtablissement"), "IEtablissement.IdxPrimaryKey(TargetEtablissementInstanceId)", (UbiProperty.Flags)(0x00000001 | 0x00000100));
			// Link back to the contact, resolved from SourceAutreContactDeclareCRMInstanceId.
			this.LinkToAutreContactDeclareCRMProperty = new UbiProperty(this, "LinkToAutreContactDeclareCRM", new UbiDomainThunk("AlteTra.Model.DeclarationDSN.IAutreContactDeclareCRM"), "IAutreContactDeclareCRM.IdxPrimaryKey(SourceAutreContactDeclareCRMInstanceId)", (UbiProperty.Flags)(0x00000001 | 0x00000100));
			// Index ordered establishment first, then contact, for lookups starting from an
			// establishment. It is the reverse order of the secondary key below.
			this.ByEtablissementIndex = new UbiIndex(this, "ByEtablissement", new UbiProperty[]{ this.TargetEtablissementInstanceIdProperty, this.SourceAutreContactDeclareCRMInstanceIdProperty}, true, true, "", true);
			// Unique (contact, establishment) pair: a contact can be linked to an establishment
			// only once.
			MakeSecondaryKey(new UbiProperty[]{ this.SourceAutreContactDeclareCRMInstanceIdProperty, this.TargetEtablissementInstanceIdProperty}, true);
			this.TableName = "AssociationAutreContactDeclareCRMEtablissement";
			this.CanHaveFactoryPatcher = false;

			this.ConstructorUserCode();
		}

		/// <summary>
		/// Forward (reverse = false) goes to the establishment, reverse goes back to the contact.
		/// This must agree with GetIndirectionPKProperties.
		/// </summary>
		public UbiProperty GetIndirectionProperty(bool reverse)
		{
			if(!reverse)
			{
				return this.LinkToEtablissementProperty;
			}
			return this.LinkToAutreContactDeclareCRMProperty;
		}

		/// <summary>
		/// Returns the key column of the side chosen by reverse, mirroring GetIndirectionProperty.
		/// </summary>
		public UbiProperty[] GetIndirectionPKProperties(bool reverse)
		{
			if(reverse)
			{
				return new UbiProperty[]{ this.SourceAutreContactDeclareCRMInstanceIdProperty };
			}
			return new UbiProperty[]{ this.TargetEtablissementInstanceIdProperty };
		}



#region Méthodes standard de création de collections

		/// <summary>
		/// Construit une liste pour ce MetaObject.
		/// </summary>
		/// <returns></returns>
		public UbiList<IAssociationAutreContactDeclareCRMEtablissement> NewCollection()
		{
			return (UbiList<IAssociationAutreContactDeclareCRMEtablissement>)base.NewCollection();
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
			return new UbiList<IAssociationAutreContactDeclareCRMEtablissement>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
#endregion

		/// <summary>Retourne la clé d'enregistrement par défaut.</summary>
		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.DeclarationDSN.IAssociationAutreContactDeclareCRMEtablissement";
		}


		/// <summary>Retourne le ResourceManager pour les étiquettes d'affichage.</summary>
		public override ResourceManager GetResourceManager()
		{
			return DeclarationDSNBaseStrings.ResourceManager;
		}

		private void ConstructorUserCode()
		{
		}

	public readonly UbiProperty SourceAutreContactDeclareCRMInstanceIdProperty;
	public readonly UbiProperty TargetEtablissementInstanceIdProperty;
	public readonly UbiProperty LinkToEtablissementProperty;
	public readonly UbiProperty LinkToAutreContactDeclareCRMProperty;
	public readonly UbiIndex ByEtablissementIndex;
	}
}
