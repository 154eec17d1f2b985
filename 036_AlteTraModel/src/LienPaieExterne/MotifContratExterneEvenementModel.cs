/*
 * Declares the abstract metadata model for MotifContratExterneEvenement records on top of
 * PaieTransactableModel. Each record has a Code, a Libelle and two values of the
 * TypeMotifContratExterneEvenement enum, TypesDispo and TypeDefaut. A secondary key is declared on
 * Code alone. Unlike the sibling models, the constructor sets no property references. Collections
 * come back as UbiList<IMotifContratExterneEvenement>.
 */
namespace AlteTra.Model.LienPaieExterne
{
	#region Using declarations
	using System;
	using Valdera.Kernel;
	using Valdera.Kernel.Core;
	using Valdera.Kernel.Meta;
	using Valdera.Kernel.Collections;
	using Valdera.Kernel.Expressions;
	using Valdera.Kernel.DateTime;
	using Valdera.Kernel.Domains;
	using System.Resources;

	#endregion

	/// <summary>
	/// Génération du modèle du workshop 'LienPaieExterne'.
	/// </summary>
	[Serializable()]
	public abstract class MotifContratExterneEvenementModel : AlteTra.Model.Main.PaieTransactableModel
	{
		#region Generated code

		#region Properties

		public readonly UbiProperty CodeProperty;
		public readonly UbiProperty LibelleProperty;
		public readonly UbiProperty TypesDispoProperty;
		public readonly UbiProperty TypeDefautProperty;

		#endregion Properties

		#region Constructors

		/// <summary>
		/// MakeSecondaryKey reads CodeProperty, so it must stay after that property is created.
		/// </summary>
		protected MotifContratExterneEvenementModel(UbiBaseWorld world, Type type, string name)
			:
			base(world, type, name, "MotifContratExterneEvenement")
		{
			#region Init

			// Instanciation des propriétés
			this.CodeProperty = new UbiProperty(this, "Code", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Default, UbiString.Domain.CharConstraintEnum.Alphanumeric), UbiProperty.Flags.SystemManaged);
			// Code above is built with the three-argument string Make and flagged SystemManaged
			// rather than Mandatory, which differs from Code in ContratExterneEvenementModel.
			// Libelle carries no flag.
			this.LibelleProperty = new UbiProperty(this, "Libelle", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Default, UbiString.Domain.CharConstraintEnum.Alphanumeric, false, true));
			// TypesDispo and TypeDefaut use the same enum type as Type in
			// ContratExterneEvenementModel, each through its own MakeDomain call.
			this.TypesDispoProperty = new UbiProperty(this, "TypesDispo", UbiCSharpEnum.Domain.MakeDomain(typeof(TypeMotifContratExterneEvenement), false), UbiProperty.Flags.SystemManaged);
			this.TypeDefautProperty = new UbiProperty(this, "TypeDefaut", UbiCSharpEnum.Domain.MakeDomain(typeof(TypeMotifContratExterneEvenement), false), UbiProperty.Flags.SystemManaged);

			// Instanciation des clefs secondaires
			this.MakeSecondaryKey(new UbiProperty[]
				{
					this.CodeProperty
				}, true
			);

			#endregion Init

			#region SetOptions
			// Set independently of the model name passed to the base constructor.
			this.TableName = "MotifContratExterneEvenement";

			this.CanHaveFactoryPatcher = false;

			#endregion

			#region ConstructorUserCode

			// Runs after the properties and the key exist.
			this.ConstructorUserCode();

			#endregion
		}

		public UbiList<IMotifContratExterneEvenement> NewCollection()
		{
			// Reaches the inherited parameterless method; the cast throws if the result is not a
			// UbiList<IMotifContratExterneEvenement>.
			return (UbiList<IMotifContratExterneEvenement>) base.NewCollection();
		}

		public override UbiCollection NewCollection(object[]contents, UbiExpression[]sortExpressions, int sortBits, object[]restrictingValues, bool readOnly)
		{
			// Passes every argument through unchanged and supplies this model as the list's
			// domain.
			return new UbiList<IMotifContratExterneEvenement>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		#endregion Constructors

		/// <summary>
		/// Retourne la clef par défaut utilisée à l'enregistrement des instances des IMotifContratExterneEvenement dans l'UbiReferenceDictionary.
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			// A literal key that does not follow a rename of the interface.
			return "AlteTra.Model.LienPaieExterne.IMotifContratExterneEvenement";
		}

		/// <summary>
		/// Renvoi le ResourceManager contenant les libellés/valeurs liés au modèle.
		/// </summary>
		public override ResourceManager GetResourceManager()
		{
			// Shares the LienPaieExterneBaseStrings resources with the sibling models.
			return LienPaieExterneBaseStrings.ResourceManager;
		}

		#region UserCode

		private void ConstructorUserCode()
		{
		}

		#endregion UserCode

		#endregion // Generated code
	}
}
