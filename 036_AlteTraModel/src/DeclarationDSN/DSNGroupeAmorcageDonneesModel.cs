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
using AlteTra.Model.Dossier; 

/*
					Attention

		Ce fichier de code source n'a pas vocation à être modifié par le
		développeur du modèle.

*/

	[Serializable]
/// <summary>
/// Classe abstraite du metabusinessobject DSNGroupeAmorcageDonnees base sur la table physique marteau DSNGroupeAmorcageDonnees.
/// Commentaire métier : Régroupement des éléments à amorcer des données variables concernant les DSN. 
/// (hors absence, mouvement, et rien à émettre ).
/// ATTENTION regenerer cette classe uniquement pour enrichir le model et non pas pour faire des corrections sur le code genere.
/// </summary>
	public abstract class DSNGroupeAmorcageDonneesModel
		:
			DSNGroupeDeclarationModel
	{
		/// <summary>
		/// Constructeur du metaobjet
		/// </summary>
		/// <param name="world">Le metaworld auquel ce metaobjet appartient</param>
		/// <param name="type">Le type du metaobjet</param>
		/// <param name="name">Le nom du metaobjet</param>
		protected DSNGroupeAmorcageDonneesModel(UbiBaseWorld world, System.Type type, string name)
			: base(world, type, name, "DSNGroupeAmorcageDonnees")
		{
			// Adds no properties of its own; the group reuses the columns defined by
			// DSNGroupeDeclarationModel.
			this.TableName = "DSNGroupeAmorcageDonnees";
			// No factory patcher, so the schema stays as the model defines it.
			this.CanHaveFactoryPatcher = false;

			this.ConstructorUserCode();
		}


#region Méthodes standard de création de collections

		/// <summary>
		/// Construit une liste pour ce MetaObject.
		/// </summary>
		/// <returns></returns>
		public UbiList<IDSNGroupeAmorcageDonnees> NewCollection()
		{
			// The cast holds because the override below always builds this typed list.
			return (UbiList<IDSNGroupeAmorcageDonnees>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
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
			return new UbiList<IDSNGroupeAmorcageDonnees>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
#endregion

		/// <summary>Retourne la clé d'enregistrement par défaut.</summary>
		protected override string GetDefaultRegistrationKey()
		{
			// Registration key, kept equal to the interface's full name so lookups resolve.
			return "AlteTra.Model.DeclarationDSN.IDSNGroupeAmorcageDonnees";
		}


		/// <summary>Retourne le ResourceManager pour les étiquettes d'affichage.</summary>
		public override ResourceManager GetResourceManager()
		{
			return DeclarationDSNBaseStrings.ResourceManager;
		}

		private void ConstructorUserCode()
		{
		}


	}
}
