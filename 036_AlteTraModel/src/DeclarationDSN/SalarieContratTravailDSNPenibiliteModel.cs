/*
 * Declares metadata for rows in the "SalarieContratTravailDSNPenibilite" table. Each row holds a
 * year, a factor code and a contract guid, plus an object reference back to
 * ISalarieContratTravailDSN that is resolved from that guid. All four properties are read-only.
 * The constructor builds the properties first, then a secondary key over contract, year and
 * factor, then declares where the contract guid points. It ends by setting the table name and
 * disabling the factory patcher.
 */
using System;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using System.Resources;

namespace AlteTra.Model.DeclarationDSN
{
		
	/// <summary>
	/// Classe d'accès aux informations liées à la pénibilité d'un contrat de travail pour l'entité de DSN individuelle
	/// </summary>
	[Serializable]
	public abstract class SalarieContratTravailDSNPenibiliteModel : PaieTransactableModel
	{
		
		public readonly UbiProperty AnneeProperty;
		public readonly UbiProperty FacteurPenibiliteProperty;
		public readonly UbiProperty IDContratDSNProperty;
		public readonly UbiProperty SalarieContratTravailDSNProperty;
		
		private void ConstructorUserCode()
		{
		}
		
		protected SalarieContratTravailDSNPenibiliteModel(UbiBaseWorld world, Type type, string name)
			: base(world, type, name, "SalarieContratTravailDSNPenibilite")
		{
			#region Properties construction
			
			// The year uses a date domain rather than an integer, so it is stored as a full date
			// value.
			AnneeProperty = new UbiProperty(this, "Annee", Valdera.Kernel.DateTime.UbiDate.DefaultDomain, UbiProperty.Flags.ReadOnly);
			// The factor code is limited to 40 characters and is compared case-insensitively.
			FacteurPenibiliteProperty = new UbiProperty(this, "FacteurPenibilite", Valdera.Kernel.Core.UbiString.Domain.Make(40, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CmpCI|Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CmpInclusive|Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CmpPerAscii, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.ReadOnly);
			IDContratDSNProperty = new UbiProperty(this, "IDContratDSN", Valdera.Kernel.Core.UbiGuid.DefaultDomain, UbiProperty.Flags.ReadOnly);
			// The reference is looked up through the primary-key index of
			// ISalarieContratTravailDSN using this row's IDContratDSN, so it follows any change to
			// that guid.
			SalarieContratTravailDSNProperty = new UbiProperty(this, "SalarieContratTravailDSN", UbiBaseObject.DefaultDomain, "ISalarieContratTravailDSN.IdxPrimaryKey(IDContratDSN)", UbiProperty.Flags.ReadOnly);
			
			#endregion
			
			#region Index construction
			
			// The array order sets the key order: contract id first, then year, then factor code.
			// Lookups keyed on this index must supply the values in that order.
			MakeSecondaryKey(new UbiProperty[] 
			{IDContratDSNProperty, AnneeProperty, FacteurPenibiliteProperty}, true);
			
			#endregion
			
			#region PropertyReferences construction
			
			// Declares that IDContratDSN holds the InstanceId of an IPaieTransactable object.
			IDContratDSNProperty.PropertyReferences = new Valdera.Kernel.Meta.UbiPropertyThunk[] 
					{new Valdera.Kernel.Meta.UbiPropertyThunk(WorldObject, "IPaieTransactable","InstanceId"),
			};
			
			#endregion
			
			TableName = "SalarieContratTravailDSNPenibilite";
			CanHaveFactoryPatcher = false;
			ConstructorUserCode();
		}
		
		public new Valdera.Kernel.Collections.UbiList<ISalarieContratTravailDSNPenibilite> NewCollection()
		{
			return (Valdera.Kernel.Collections.UbiList<ISalarieContratTravailDSNPenibilite>) base.NewCollection();
		}
		
		public override Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new Valdera.Kernel.Collections.UbiList<ISalarieContratTravailDSNPenibilite>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		
		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.DeclarationDSN.ISalarieContratTravailDSNPenibilite";
		}
		
		public override System.Resources.ResourceManager GetResourceManager()
		{
			return global::AlteTra.Model.DeclarationDSN.DeclarationDSNBaseStrings.ResourceManager;
		}
	}
}
