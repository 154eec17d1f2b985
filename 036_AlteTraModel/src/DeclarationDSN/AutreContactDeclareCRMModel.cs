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
using AlteTra.Model.Dossier; using AlteTra.Model.Main; using AlteTra.Model.Outils;
// Sub-namespace directives
using IEtablissement=AlteTra.Model.Dossier.IEtablissement;
using IPersonne=AlteTra.Model.Outils.IPersonne;

/*
					Attention

		Ce fichier de code source n'a pas vocation à être modifié par le
		développeur du modèle.

*/

	[Serializable]
/// <summary>
/// Classe abstraite du metabusinessobject AutreContactDeclareCRM base sur la table physique marteau AutreContactDeclareCRM.
/// Commentaire métier : Ce métaobjet représente les contacts avec or sans adresse email qui désirent suivre la DSN et ainsi être prévenu en cas d'anomalie
/// ATTENTION regenerer cette classe uniquement pour enrichir le model et non pas pour faire des corrections sur le code genere.
/// </summary>
	public abstract class AutreContactDeclareCRMModel
		:
			AlteTra.Model.Outils.PersonneModel
	{
		/// <summary>
		/// Constructeur du metaobjet
		/// </summary>
		/// <param name="world">Le metaworld auquel ce metaobjet appartient</param>
		/// <param name="type">Le type du metaobjet</param>
		/// <param name="name">Le nom du metaobjet</param>
		protected AutreContactDeclareCRMModel(UbiBaseWorld world, System.Type type, string name)
			: base(world, type, name, "AutreContactDeclareCRM")
		{
			// Defaults to true, so a new contact follows every establishment until narrowed
			// through the association table.
			this.ToutEtablissementProperty = new UbiProperty(this, "ToutEtablissement", "ToutEtablissement", UbiBoolean.DefaultDomain, UbiProperty.Flags.None);
				this.ToutEtablissementProperty.DefaultValue = true;
			this.ToutTypeContactDeclareProperty = new UbiProperty(this, "ToutTypeContactDeclare", "ToutTypeContactDeclare", UbiBoolean.DefaultDomain, UbiProperty.Flags.None);
			// Defaults to true, so a newly created contact is active.
			this.ActiveProperty = new UbiProperty(this, "Active", "Active", UbiBoolean.DefaultDomain, UbiProperty.Flags.None); 
				this.ActiveProperty.DefaultValue = true;
			// Up to 100 characters, compared by ordinal value; holds type codes such as "01" set
			// by the upgrade copy below.
			this.TypesContactDeclareProperty = new UbiProperty(this, "TypesContactDeclare", "TypesContactDeclare", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.ByOrdinalComparison, UbiString.Domain.CharConstraintEnum.Any, false, true));
			this.IdParametrageDSNContactDeclareProperty = new UbiProperty(this, "IdParametrageDSNContactDeclare", "IdParametrageDSNContactDeclare", UbiGuid.DefaultDomain, UbiProperty.Flags.None);
			// Independant collection of establishment links, found by this contact's InstanceId in
			// the association's secondary key.
			this.AssociationAutreContactDeclareCRMEtablissementProperty = new UbiProperty(this, "AssociationAutreContactDeclareCRMEtablissement", UbiCollection.DefaultDomain, "IAssociationAutreContactDeclareCRMEtablissement.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.Independant);
			this.ParametrageDSNContactDeclareProperty = new UbiProperty(this, "ParametrageDSNContactDeclare", UbiBaseObject.DefaultDomain, "IParametrageDSNContactDeclare.IdxPrimaryKey(IdParametrageDSNContactDeclare)", UbiProperty.Flags.None);
			// Non-unique index, since several contacts can share one contact-declaration setting.
			this.IdxParametrageDSNContactDeclareIndex = new UbiIndex(this, "IdxParametrageDSNContactDeclare", new UbiProperty[]{ this.IdParametrageDSNContactDeclareProperty}, false, false, "", true);
			this.IdParametrageDSNContactDeclareProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId") };
			this.TableName = "AutreContactDeclareCRM";
			this.CanHaveFactoryPatcher = false;

			this.ConstructorUserCode();
		}


#region Méthodes standard de création de collections

		/// <summary>
		/// Construit une liste pour ce MetaObject.
		/// </summary>
		/// <returns></returns>
		public UbiList<IAutreContactDeclareCRM> NewCollection()
		{
			return (UbiList<IAutreContactDeclareCRM>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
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
			return new UbiList<IAutreContactDeclareCRM>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
#endregion

		/// <summary>Retourne la clé d'enregistrement par défaut.</summary>
		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.DeclarationDSN.IAutreContactDeclareCRM";
		}


		/// <summary>Retourne le ResourceManager pour les étiquettes d'affichage.</summary>
		public override ResourceManager GetResourceManager()
		{
			return DeclarationDSNBaseStrings.ResourceManager;
		}

		/// <summary>
		/// Copies the identity and phone/email fields of the former single contact into a new CRM
		/// contact. Returns without writing if either side is null.
		/// </summary>
		private void CopyAutreContactDeclareToAutreContactDeclareCRM(IPaieTransactable autreContactDeclare, IAutreContactDeclareCRM autreContactDeclareCRM)
		{
			// Protection pour ne pas planter si l'instance ne contient rien
			if (autreContactDeclare == null || autreContactDeclareCRM == null)
			{
				return;
			}

			// A direct cast throws when the object is not an IAutreContactDeclare, so the null
			// test below only repeats the guard above.
			IAutreContactDeclare autreContactDeclareSingleton = (IAutreContactDeclare) autreContactDeclare;
			if (autreContactDeclareSingleton != null)
			{
                // Gestion des valeurs par défaut
                // Active
				autreContactDeclareCRM.Active = true;
				// Email
				autreContactDeclareCRM.Adresse.Email = autreContactDeclareSingleton.ContactDeclaration.Adresse.Email;
				// Telephone1
				autreContactDeclareCRM.Adresse.Telephone1 = autreContactDeclareSingleton.ContactDeclaration.Adresse.Telephone1;
				// Telephone2
				autreContactDeclareCRM.Adresse.Telephone2 = autreContactDeclareSingleton.ContactDeclaration.Adresse.Telephone2;
				// Civilite
				autreContactDeclareCRM.Civilite = autreContactDeclareSingleton.ContactDeclaration.Civilite;
				// Code
				autreContactDeclareCRM.Code = autreContactDeclareSingleton.ContactDeclaration.Code;
				// Nom
				autreContactDeclareCRM.Nom = autreContactDeclareSingleton.ContactDeclaration.Nom;
				// Prenom
				autreContactDeclareCRM.Prenom = autreContactDeclareSingleton.ContactDeclaration.Prenom;
				// ToutEtablissement
                autreContactDeclareCRM.ToutEtablissement = true;
                // ToutTypeContactDeclare
                autreContactDeclareCRM.ToutTypeContactDeclare = false;
				// TypesContactDeclare
                autreContactDeclareCRM.TypesContactDeclare = "01";
			}
		}

		/// <summary>
		/// Méthode permettant de déterminer si le patch personnalisé patch du schéma doit être invoqué dans le cas d'une mise à jour de version.
		/// </summary>
		/// <param name="fromInfo">données d'informations provenant de la version à laquelle on fait la maj.</param>
		/// <returns></returns>
		protected override bool DefinesUserDefinedSchemaPatch(IUbiInformation fromInfo)
		{
			// The custom patch runs only when the database comes from an older metamodel version
			// than the running world.
			return fromInfo.VelnefenMetaModelVersion < WorldObject.VelnefenMetaModelVersion;
		}

		/// <summary>
		/// Patch du schéma spécifique au métaobjet.
		/// ATTENTION -> Cette méthode est invoquée sans aucun contrôle particulier sur le niveau de compatibilité de la version.<BR/> 
		/// Invoquée en cas de differences entre schema univers et inf actuel.
		/// </summary>
		/// <param name="fromInfo">Donnée en provenance du modèle Velnefen d'où l'on vient.</param>
		/// <param name="cnx">Connexion sous transaction.</param>
		/// <param name="cache">Le cache en cours.</param>
		/// <param name="tableName">Nom de la table à patcher modèle Velnefen.</param>
		/// <param name="sqlCommands">Contient des sqlCommands propres à la configuration du schéma</param>
		protected override void UserDefinedSchemaPatch(IUbiInformation fromInfo, UbiSqlConnection cnx, UbiCache cache, string tableName, System.Collections.Generic.IList<string> sqlCommands)
		{
			// The base patch runs first so the table is in place before rows are written into it.
			base.UserDefinedSchemaPatch(fromInfo, cnx, cache, tableName, sqlCommands);
			IPaieMainManager mainManager = (IPaieMainManager)(cache.MainManager);

			// Version 102, dsn déclaration des autres contacts
			if (fromInfo.VelnefenMetaModelVersion < 102)
			{
				// Copie des données de l'autre contact de déclaration vers le contact de déclaration crm
				using (UbiTransactionScope scope = new UbiTransactionScope(mainManager))
				{
					// Récupération du paramétrage contact déclare
					IParametrageDSNContactDeclare parametrageContactDeclare = mainManager.DeclarationDSNManager.ParametrageDSNContactDeclare;
					
					// With no settings or no former extra contact there is nothing to migrate.
					// Returning inside the using disposes the scope without Commit.
					if (parametrageContactDeclare == null || parametrageContactDeclare.IdAutreContactDeclare == null)
					{
						return;
					}
					
					// Récupération autre contact déclaré
					IAutreContactDeclare autreContactDeclare = mainManager.DeclarationDSNManager.GetAutreContactDeclareSingleton;

					// Création de l'AutreContactDeclareCRM
					IAutreContactDeclareCRM autreContactDeclareCRM = mainManager.DeclarationDSNManager.CreateAutreContactDeclareCRM();

					// Recopie des données de l'autre contact déclaré vers l'autre contact déclaré CRM
					autreContactDeclareCRM.IdParametrageDSNContactDeclare = parametrageContactDeclare.InstanceId;
					
					// Typed as IPaieTransactable to fit the helper's signature; the helper casts
					// back to IAutreContactDeclare.
					IPaieTransactable autreContactDeclareIPaieTransactable = autreContactDeclare;
					
					// The parent link is set before the copy, so the new row references the
					// settings even if the copy returns early.
					CopyAutreContactDeclareToAutreContactDeclareCRM(autreContactDeclareIPaieTransactable, autreContactDeclareCRM);
					// Commit last: nothing is kept unless creation and copy both finish.
					scope.Commit();
				}
			}
		}

		private void ConstructorUserCode()
		{
		}


	public readonly UbiProperty ToutEtablissementProperty;
	public readonly UbiProperty ToutTypeContactDeclareProperty;
	public readonly UbiProperty ActiveProperty;
	public readonly UbiProperty TypesContactDeclareProperty;
	public readonly UbiProperty IdParametrageDSNContactDeclareProperty;
	public readonly UbiProperty AssociationAutreContactDeclareCRMEtablissementProperty;
	public readonly UbiProperty ParametrageDSNContactDeclareProperty;
	public readonly UbiIndex IdxParametrageDSNContactDeclareIndex;
	}
}
