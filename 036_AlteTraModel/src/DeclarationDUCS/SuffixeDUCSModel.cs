/*
 * Defines the shared base schema for suffix rows: eight mandatory boolean flags such as TauxAT,
 * Base and MontantSalarial. SuffixeFormatCodeDUCSModel and SuffixeRubriqueDUCSModel derive from it
 * and chain to its four-argument constructor with their own names. Each subclass then adds its own
 * key and link properties, and sets its own table name. The two-argument constructor describes the
 * abstract base type itself.
 */
using System;
using System.Resources;
using AlteTra.Model.Main;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Meta.Information;
using Valdera.Kernel.Sql;

namespace AlteTra.Model.DeclarationDUCS
{
	[Serializable]
	public abstract class SuffixeDUCSModel : PaieTransactableModel
	{		
		public readonly UbiProperty TauxATProperty;
		public readonly UbiProperty BaseProperty;
		public readonly UbiProperty BasePlafonneeProperty;
		public readonly UbiProperty BaseDeplafonneeProperty;
		public readonly UbiProperty MontantSalarialProperty;
		public readonly UbiProperty MontantPatronalProperty;
		public readonly UbiProperty MtsSalarialPatronalPlafonnesProperty;
		public readonly UbiProperty MtsSalarialPatronalDeplafonnesProperty;

		/// <summary>
		/// Used for the base type alone: the name is fixed to ISuffixeDUCS and the external name to
		/// SuffixeDUCS. The type is then marked abstract after the full constructor has run.
		/// </summary>
		protected SuffixeDUCSModel(UbiBaseWorld world, Type type) : this(world, type, "ISuffixeDUCS", "SuffixeDUCS")
		{
			this.IsAbstract = true;
		}
		
		/// <summary>
		/// Subclasses pass their own name and external name here. The flags below are created
		/// before any subclass property exists.
		/// </summary>
		protected SuffixeDUCSModel(UbiBaseWorld world, Type type, string name, string externalName) : base(world, type, name, externalName)
		{
			// Every column declared in this class is a mandatory boolean.
			this.TauxATProperty = new UbiProperty(this, "TauxAT", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory);
			this.BaseProperty = new UbiProperty(this, "Base", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory);
			this.BasePlafonneeProperty = new UbiProperty(this, "BasePlafonnee", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory);
			this.BaseDeplafonneeProperty = new UbiProperty(this, "BaseDeplafonnee", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory);
			this.MontantSalarialProperty = new UbiProperty(this, "MontantSalarial", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory);
			this.MontantPatronalProperty = new UbiProperty(this, "MontantPatronal", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory);
			this.MtsSalarialPatronalPlafonnesProperty = new UbiProperty(this, "MtsSalarialPatronalPlafonnes", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory);
			this.MtsSalarialPatronalDeplafonnesProperty = new UbiProperty(this, "MtsSalarialPatronalDeplafonnes", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory);
			// Subclasses assign TableName again after this constructor returns, so their own table
			// name replaces SuffixeDUCS.
			this.TableName = "SuffixeDUCS";
			// Set false for the base type. Both subclasses set it back to true in their
			// constructors.
			base.CanHaveFactoryPatcher = false;
			this.ConstructorUserCode();
		}
		
		/// <summary>
		/// The cast throws InvalidCastException if the base call returns any other collection type.
		/// </summary>
		public new UbiList<ISuffixeDUCS> NewCollection()
		{
			return (UbiList<ISuffixeDUCS>)base.NewCollection();
		}

		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<ISuffixeDUCS>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.DeclarationDUCS.ISuffixeDUCS";
		}

        public override ResourceManager GetResourceManager()
        {
            return DeclarationDUCSBaseStrings.ResourceManager;
        }
		#region Code utilisateur
		/// <summary>
		/// This method is private, so it runs only from this class's constructor. Each subclass
		/// runs its own copy.
		/// </summary>
		private void ConstructorUserCode()
		{			
		}
		#endregion		
	}
}
