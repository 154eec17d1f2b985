/*
 * Abstract metadata factory for variable rows, each carrying an alias, a label, a level, a typed
 * value and display labels. The constructor creates nine properties. The value is split into a
 * stored raw value, a stored type descriptor and a derived read-only Valeur combining the two. The
 * factory gives typed UbiList<IListeVariables> collections and a registration key, and throws if
 * asked to create a single object.
 */
namespace AlteTra.Model.PlanPaie.Editions
{
	using AlteTra.Model.Main;
	using System;
	using Valdera.Kernel.Core;
	using Valdera.Kernel.Expressions;
	using Valdera.Kernel.Collections;
	using Valdera.Kernel.DateTime;
	using Valdera.Kernel.Meta;
	using Valdera.Kernel.Domains;
	
	/// <summary>
	/// Liste des variables pour filtrage par profil sur lequel on a activé '7.0 Afficher les variables dans les états non liés à la paie'
	/// </summary>
	public abstract class ListeVariablesModel : PaieSerializableObject.Factory
	{
		/// <summary>
		/// Alias and Niveau are flagged ReadOnly. Libelle, the two label properties and PlanPaie
		/// are plain strings created with the same 100-argument domain.
		/// </summary>
		public readonly UbiProperty AliasProperty;
		public readonly UbiProperty LibelleProperty;
		public readonly UbiProperty NiveauProperty;
		public readonly UbiProperty TypeValeurProperty;
		public readonly UbiProperty ValeurValueProperty;
		public readonly UbiProperty ValeurProperty;
		public readonly UbiProperty TypeVariableLabelProperty;
		public readonly UbiProperty ValeurValueLabelProperty;
		public readonly UbiProperty PlanPaieProperty;

		protected ListeVariablesModel(string name, Type type) : base(name, type)
		{
			AliasProperty = new UbiProperty(this, "Alias", Valdera.Kernel.Core.UbiString.Domain.Make(80, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CmpMatchCase), UbiProperty.Flags.ReadOnly);
			LibelleProperty = new UbiProperty(this, "Libelle", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CmpMatchCase, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.AllCharsAllowed, false, true));
			// Niveau takes its domain from the TypeProfilEnum type, so it holds a profile type
			// value rather than free text.
			NiveauProperty = new UbiProperty(this, "Niveau", Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.PlanPaie.TypeProfilEnum)), UbiProperty.Flags.ReadOnly);
			TypeValeurProperty = new UbiProperty(this, "TypeValeur", Valdera.Kernel.Core.UbiVariant.DomainDescriptorDomain);
			// TypeValeur and ValeurValue must exist before Valeur is built, because the variant
			// domain below receives both. Moving these lines after it would pass null readonly
			// fields into that domain.
			ValeurValueProperty = new UbiProperty(this, "ValeurValue", Valdera.Kernel.Core.UbiVariant.RawValueDomain.Make(8000));
			// Valeur is Derived and ReadOnly. Its domain is made from this factory together with
			// the raw-value and type-descriptor properties, which hold what is actually stored.
			ValeurProperty = new UbiProperty(this, "Valeur", Valdera.Kernel.Core.UbiVariant.Domain.Make(this, ValeurValueProperty, TypeValeurProperty), ((Valdera.Kernel.Meta.UbiProperty.Flags.Derived | Valdera.Kernel.Meta.UbiProperty.Flags.ReadOnly)));
			TypeVariableLabelProperty = new UbiProperty(this, "TypeVariableLabel", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CmpMatchCase, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.AllCharsAllowed, false, true));
			ValeurValueLabelProperty = new UbiProperty(this, "ValeurValueLabel", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CmpMatchCase, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.AllCharsAllowed, false, true));
			PlanPaieProperty = new UbiProperty(this, "PlanPaie", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CmpMatchCase, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.AllCharsAllowed, false, true));
			this.ConstructorUserCode();
		}

		public UbiList<IListeVariables> NewCollection()
		{
			// Depends on the base call returning the UbiList<IListeVariables> from the override
			// below. Any other collection type makes the cast throw.
			return ((UbiList<IListeVariables>)(base.NewCollection()));
		}

		public override UbiCollection NewCollection(object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IListeVariables>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.PlanPaie.Editions.IListeVariables";
		}

		public override Valdera.Kernel.Meta.UbiSerializableObject CreateObject(object parent)
		{
			return this.CreateObject(parent, null);
		}

		public override Valdera.Kernel.Meta.UbiSerializableObject CreateObject(object parent, Valdera.Kernel.Meta.UbiMainManager mainManager)
		{
			// The one-argument CreateObject lands here as well, so rows cannot be instantiated
			// through this class unless a subclass overrides this method.
			throw new UbiException("Invalid call on model layer");
		}

		private void ConstructorUserCode()
		{
		}
	}
}
