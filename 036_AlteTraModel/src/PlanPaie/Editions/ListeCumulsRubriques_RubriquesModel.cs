/*
 * Abstract metadata factory for the rubric rows of a cumul listing. The constructor registers
 * three properties (Code, Libelle and Element) before running its empty ConstructorUserCode hook.
 * The factory then supplies typed UbiList collections of IListeCumulsRubriques_Rubriques and a
 * default registration key. It refuses to create individual objects at this model layer.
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
	
	public abstract class ListeCumulsRubriques_RubriquesModel : PaieSerializableObject.Factory
	{
		public readonly UbiProperty CodeProperty;
		public readonly UbiProperty LibelleProperty;
		public readonly UbiProperty ElementProperty;

		protected ListeCumulsRubriques_RubriquesModel(string name, Type type) : base(name, type)
		{
			// Code and Element are flagged ReadOnly. Libelle gets no flags and uses the
			// five-argument string domain with a length argument of 100 instead of 40.
			CodeProperty = new UbiProperty(this, "Code", Valdera.Kernel.Core.UbiString.Domain.Make(40, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CmpMatchCase), UbiProperty.Flags.ReadOnly);
			LibelleProperty = new UbiProperty(this, "Libelle", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CmpMatchCase, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.AllCharsAllowed, false, true));
			// Element's domain is made from the ElementEnum type, so this property carries that
			// enum's values instead of a string.
			ElementProperty = new UbiProperty(this, "Element", Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.PlanPaie.ElementEnum)), UbiProperty.Flags.ReadOnly);
			this.ConstructorUserCode();
		}

		public UbiList<IListeCumulsRubriques_Rubriques> NewCollection()
		{
			// The cast succeeds only if the base call returns a UbiList of this row interface,
			// like the five-argument override below. Any other collection type would make it throw
			// InvalidCastException.
			return ((UbiList<IListeCumulsRubriques_Rubriques>)(base.NewCollection()));
		}

		public override UbiCollection NewCollection(object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IListeCumulsRubriques_Rubriques>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.PlanPaie.Editions.IListeCumulsRubriques_Rubriques";
		}

		public override Valdera.Kernel.Meta.UbiSerializableObject CreateObject(object parent)
		{
			return this.CreateObject(parent, null);
		}

		/// <summary>
		/// The one-argument overload forwards here with a null manager, so every object creation
		/// through this factory throws unless a derived class overrides this method.
		/// </summary>
		public override Valdera.Kernel.Meta.UbiSerializableObject CreateObject(object parent, Valdera.Kernel.Meta.UbiMainManager mainManager)
		{
			throw new UbiException("Invalid call on model layer");
		}

		private void ConstructorUserCode()
		{
		}
	}
}
