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
/// Classe abstraite du metabusinessobject SalarieAmorcageDonneesVariablesDSN base sur la table physique marteau SalarieAmorcageDonneesVariablesDSN.
/// Commentaire métier : Objet permettant de superviser l'amorçage des salriés sur les nouveautés DSN par établissement
/// ATTENTION regenerer cette classe uniquement pour enrichir le model et non pas pour faire des corrections sur le code genere.
/// </summary>
	public abstract class SalarieAmorcageDonneesVariablesDSNModel
		:
			SalarieEvenementDSNModel
	{
		/// <summary>
		/// Constructeur du metaobjet
		/// </summary>
		/// <param name="world">Le metaworld auquel ce metaobjet appartient</param>
		/// <param name="type">Le type du metaobjet</param>
		/// <param name="name">Le nom du metaobjet</param>
		protected SalarieAmorcageDonneesVariablesDSNModel(UbiBaseWorld world, System.Type type, string name)
			: base(world, type, name, "SalarieAmorcageDonneesVariablesDSN")
		{
			// Nature of the seeding, stored as the NatureAmorcageDonneesDSN enum; the false
			// argument is passed to MakeDomain as given.
			this.NatureAmorcageProperty = new UbiProperty(this, "NatureAmorcage", UbiCSharpEnum.Domain.MakeDomain(typeof(NatureAmorcageDonneesDSN), false), UbiProperty.Flags.None);
			// Date of the event being seeded, as a date with no time part.
			this.DateEvenementProperty = new UbiProperty(this, "DateEvenement", UbiDate.DefaultDomain, UbiProperty.Flags.None);
			// Inherited employee-event fields share this table with the two added above.
			this.TableName = "SalarieAmorcageDonneesVariablesDSN";
			this.CanHaveFactoryPatcher = false;

			// Empty hook, called after properties are set up so user code could rely on them.
			this.ConstructorUserCode();
		}


#region Méthodes standard de création de collections

		/// <summary>
		/// Construit une liste pour ce MetaObject.
		/// </summary>
		/// <returns></returns>
		public UbiList<ISalarieAmorcageDonneesVariablesDSN> NewCollection()
		{
			// Typed wrapper; the cast holds because the override below builds this list type.
			return (UbiList<ISalarieAmorcageDonneesVariablesDSN>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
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
			return new UbiList<ISalarieAmorcageDonneesVariablesDSN>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
#endregion

		/// <summary>Retourne la clé d'enregistrement par défaut.</summary>
		protected override string GetDefaultRegistrationKey()
		{
			// Must stay equal to the interface's full name for registration.
			return "AlteTra.Model.DeclarationDSN.ISalarieAmorcageDonneesVariablesDSN";
		}


		/// <summary>Retourne le ResourceManager pour les étiquettes d'affichage.</summary>
		public override ResourceManager GetResourceManager()
		{
			return DeclarationDSNBaseStrings.ResourceManager;
		}

		private void ConstructorUserCode()
		{
		}

	public readonly UbiProperty NatureAmorcageProperty;
	public readonly UbiProperty DateEvenementProperty;
	}
}
