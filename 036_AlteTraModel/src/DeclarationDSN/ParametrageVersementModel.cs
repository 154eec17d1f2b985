/*
 * Declares the abstract metadata model for payment-settings records stored in the
 * "ParametrageVersement" table. The constructor registers eight properties with their value
 * domains, then sets the table name, disables the factory patcher and finally runs the empty user
 * hook, so the hook sees a fully built model. The two-argument constructor fills in the default
 * interface and external names and then flags the model abstract. Collection creation is typed to
 * IParametrageVersement, and registration and resource lookup point at the DeclarationDSN
 * namespace and its shared strings resource.
 */
using System;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using System.Resources;

namespace AlteTra.Model.DeclarationDSN
{
		
	[Serializable]
	public abstract class ParametrageVersementModel : PaieTransactableModel
	{
		
		public readonly UbiProperty IdEtablissementPayeurProperty;
		public readonly UbiProperty PeriodiciteProperty;
		public readonly UbiProperty DetailEtablissementsProperty;
		public readonly UbiProperty DetailMensuelProperty;
		public readonly UbiProperty CodePopulationProperty;
		public readonly UbiProperty TypePopulationProperty;
		public readonly UbiProperty JourPaiementProperty;
		public readonly UbiProperty MoisPaiementProperty;
		
		private void ConstructorUserCode()
		{
		}
		
		/// <summary>
		/// Chains to the four-argument constructor with "IParametrageVersement" and
		/// "ParametrageVersement", so IsAbstract is set only after every property has been created.
		/// </summary>
		protected ParametrageVersementModel(UbiBaseWorld world, Type type)
			: this(world, type, "IParametrageVersement", "ParametrageVersement")
		{
			IsAbstract = true;
		}
		
		/// <summary>
		/// Subclasses call this overload directly to register under their own interface and
		/// external names while sharing the same table and properties.
		/// </summary>
		protected ParametrageVersementModel(UbiBaseWorld world, Type type, string name, string externalName)
			: base(world, type, name, externalName)
		{
			#region Properties construction
			
			IdEtablissementPayeurProperty = new UbiProperty(this, "IdEtablissementPayeur", Valdera.Kernel.Core.UbiGuid.NullableDomain);
			PeriodiciteProperty = new UbiProperty(this, "Periodicite", Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(PeriodiciteEnum), true));
			DetailEtablissementsProperty = new UbiProperty(this, "DetailEtablissements", Valdera.Kernel.Core.UbiBoolean.NullableDomain);
			DetailMensuelProperty = new UbiProperty(this, "DetailMensuel", Valdera.Kernel.Core.UbiBoolean.NullableDomain);
			// Both population codes are capped at 40 characters and use the same comparison flags
			// (case-insensitive, inclusive, per-ASCII) as the other string properties in these
			// models.
			CodePopulationProperty = new UbiProperty(this, "CodePopulation", Valdera.Kernel.Core.UbiString.Domain.Make(40, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CmpCI|Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CmpInclusive|Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CmpPerAscii, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
			TypePopulationProperty = new UbiProperty(this, "TypePopulation", Valdera.Kernel.Core.UbiString.Domain.Make(40, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CmpCI|Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CmpInclusive|Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CmpPerAscii, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
			// Uses a nullable byte domain, so a payment day is held in 0 to 255 or left empty.
			JourPaiementProperty = new UbiProperty(this, "JourPaiement", Valdera.Kernel.Core.UbiInteger.ByteDomain.MakeNullable());
			// Setting the default to null means a new record starts with no payment day rather
			// than with a value supplied by the domain.
			JourPaiementProperty.DefaultValue = null;
			MoisPaiementProperty = new UbiProperty(this, "MoisPaiement", Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(MoisPaiementEnum), true));
			
			#endregion
			
			TableName = "ParametrageVersement";
			CanHaveFactoryPatcher = false;
			ConstructorUserCode();
		}
		
		/// <summary>
		/// Hides the base parameterless NewCollection. The cast relies on the base call producing
		/// the UbiList&lt;IParametrageVersement&gt; that the override below builds.
		/// </summary>
		public new Valdera.Kernel.Collections.UbiList<IParametrageVersement> NewCollection()
		{
			return (Valdera.Kernel.Collections.UbiList<IParametrageVersement>) base.NewCollection();
		}
		
		/// <summary>
		/// Builds the typed list and passes contents, sort expressions, sort bits, restricting
		/// values and the read-only flag through unchanged.
		/// </summary>
		public override Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new Valdera.Kernel.Collections.UbiList<IParametrageVersement>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		
		/// <summary>
		/// The registration key is the full name of the IParametrageVersement interface.
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.DeclarationDSN.IParametrageVersement";
		}
		
		public override System.Resources.ResourceManager GetResourceManager()
		{
			return global::AlteTra.Model.DeclarationDSN.DeclarationDSNBaseStrings.ResourceManager;
		}
	}
}
