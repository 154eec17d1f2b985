/*
 * Declares the schema for table OrganismeDUCS, with one row per organisation identified by
 * IdOrganisme. Each row holds a mandatory periodicity enum and payment-mode enum, plus two
 * mandatory flags: NonDeclare and Inactif. The organisation object itself is resolved through a
 * primary-key lookup on IdOrganisme. After all properties exist, ConstructorUserCode registers the
 * two enums as preferences.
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
	public abstract class OrganismeDUCSModel : PaieTransactableModel
	{		
		public readonly UbiProperty PeriodiciteProperty;
		public readonly UbiProperty ModePaiementProperty;
		public readonly UbiProperty IdOrganismeProperty;
		public readonly UbiProperty NonDeclareProperty;
		public readonly UbiProperty InactifProperty;
		public readonly UbiProperty OrganismeProperty;

		protected OrganismeDUCSModel(UbiBaseWorld world, Type type, string name) : base(world, type, name, "OrganismeDUCS")
		{
			// Both enum domains are built from their C# enum types with the same false argument.
			this.PeriodiciteProperty = new UbiProperty(this, "Periodicite", UbiCSharpEnum.Domain.MakeDomain(typeof(PeriodiciteDUCSEnum), false), UbiProperty.Flags.Mandatory);
			this.PeriodiciteProperty.SetIsResult();
			this.ModePaiementProperty = new UbiProperty(this, "ModePaiement", UbiCSharpEnum.Domain.MakeDomain(typeof(ModePaiementDUCSEnum), false), UbiProperty.Flags.Mandatory);
			this.ModePaiementProperty.SetIsResult();
			this.IdOrganismeProperty = new UbiProperty(this, "IdOrganisme", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
			this.NonDeclareProperty = new UbiProperty(this, "NonDeclare", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory);
			this.InactifProperty = new UbiProperty(this, "Inactif", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory);
			// Loads the IOrganisme whose primary key equals IdOrganisme.
			this.OrganismeProperty = new UbiProperty(this, "Organisme", new UbiDomainThunk("AlteTra.Model.Dossier.IOrganisme"), "IOrganisme.IdxPrimaryKey(IdOrganisme)", (UbiProperty.Flags)257L);
		
			// Keys these rows by IdOrganisme, which ties each row to its organisation.
			this.MakeSecondaryKey(new UbiProperty[] { this.IdOrganismeProperty }, true);
		
			// IdOrganisme is declared as a reference to an IPaieTransactable InstanceId.
			this.IdOrganismeProperty.PropertyReferences = new UbiPropertyThunk[] 
			{
				new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId")
			};
			
			this.TableName = "OrganismeDUCS";
			base.CanHaveFactoryPatcher = true;
			// Runs after every property is assigned. The preferences set in ConstructorUserCode
			// read ModePaiementProperty and PeriodiciteProperty, which would still be null if this
			// call came earlier.
			this.ConstructorUserCode();
		}
		
		public new UbiList<IOrganismeDUCS> NewCollection()
		{
			return (UbiList<IOrganismeDUCS>)base.NewCollection();
		}

		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IOrganismeDUCS>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.DeclarationDUCS.IOrganismeDUCS";
		}

        public override ResourceManager GetResourceManager()
        {
            return DeclarationDUCSBaseStrings.ResourceManager;
        }
		#region Code utilisateur
		private void ConstructorUserCode()
		{			
			// Payment mode is passed before periodicity.
			this.AddPreferences( new UbiProperty[] { this.ModePaiementProperty, this.PeriodiciteProperty } );
		}
		#endregion		
	}
}
