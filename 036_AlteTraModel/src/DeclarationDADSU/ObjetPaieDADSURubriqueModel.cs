/*
 * Defines the metadata for records with a mandatory Numero of up to 30 characters, an optional
 * DateFinValidite and an optional Valeur of up to 100 characters, stored in table
 * ObjetPaieDADSURubrique. The two-argument constructor supplies default names and marks the model
 * abstract, while the four-argument one lets a derived model pass its own names. Unlike the other
 * models in this namespace, it declares no secondary key and no property references.
 */
using System;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Expressions;
using AlteTra.Model.Main;
using AlteTra.Model.Plannings;
using System.Resources;

namespace AlteTra.Model.DeclarationDADSU
{
	/// <summary>
	/// Représente les caractéristiques d'une rubrique propre à un salarié.
	/// </summary>
	[Serializable()]
	public abstract class ObjetPaieDADSURubriqueModel : PaieTransactableModel
	{
		#region Properties declaration
		/// <summary>
		/// Declaration for property Numero
		/// </summary>
		public readonly UbiProperty NumeroProperty;
		/// <summary>
		/// Déclaration de la propriété DateFinValidite
		/// </summary>
		public readonly UbiProperty DateFinValiditeProperty;
		/// <summary>
		/// Déclaration de la propriété Valeur
		/// </summary>
		public readonly UbiProperty ValeurProperty;
		#endregion

		#region Constructor
		/// <summary>
		/// Constructor for ObjetPaieDADSURubriqueModel
		/// </summary>
		/// <param name="world"></param>
		/// <param name="type"></param>
		protected ObjetPaieDADSURubriqueModel(UbiBaseWorld world, Type type) : this(world, type, "IObjetPaieDADSURubrique", "ObjetPaieDADSURubrique")
		{
			// Runs only after the four-argument constructor has finished, including
			// ConstructorUserCode; a model built directly through the four-argument constructor is
			// not marked abstract here.
			IsAbstract = true;
		}
		/// <summary>
		/// Constructor for ObjetPaieDADSURubriqueModel
		/// </summary>
		/// <param name="world"></param>
		/// <param name="type"></param>
		/// <param name="name"></param>
		/// <param name="externalName"></param>
		protected ObjetPaieDADSURubriqueModel(UbiBaseWorld world, Type type, string name, string externalName) : base(world, type, name, externalName)
		{
			#region Initialization of local properties

			NumeroProperty = new UbiProperty(this, "Numero", UbiString.Domain.Make(30,UbiString.Domain.CmpEnum.Ignore,UbiString.Domain.CharConstraintEnum.NoConstraint), UbiProperty.Flags.PropertyMandatory);
			DateFinValiditeProperty = new UbiProperty(this, "DateFinValidite", UbiDate.DefaultDomain);
			ValeurProperty = new UbiProperty(this, "Valeur", UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.Ignore,UbiString.Domain.CharConstraintEnum.NoConstraint, false, true));
			#endregion

			#region Initialization of object
			TableName = "ObjetPaieDADSURubrique";
			CanHaveFactoryPatcher = false;
			
			#endregion


		ConstructorUserCode();
		}
		#endregion

		#region Base Public methods implementation and Indirection properties
		/// <summary>
		/// Casts the base result to the typed list; the override below creates
		/// UbiList&lt;IObjetPaieDADSURubrique&gt;, and the cast throws InvalidCastException if the
		/// base returns any other collection type.
		/// </summary>
		public new UbiList<IObjetPaieDADSURubrique> NewCollection()
		{
			return (UbiList<IObjetPaieDADSURubrique>)base.NewCollection();
		}

		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IObjetPaieDADSURubrique>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.DeclarationDADSU.IObjetPaieDADSURubrique";
		}

		/// <summary>
		/// Shares the DeclarationDADSU string resources with the other models of this namespace.
		/// </summary>
		public override ResourceManager GetResourceManager()
		{
			return DeclarationDADSUBaseStrings.ResourceManager;
		}
		#endregion

		#region Autres members

		private void ConstructorUserCode()
		{
		}
		#endregion
	}
}
