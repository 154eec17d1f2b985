/*
 * Declares the abstract history model for rows in the "SalarieContratTravailDSNHistorique" table.
 * The constructor adds one read-only object reference, resolved through the primary-key index of
 * ISalarieContratTravailDSN from the IdObjetPaie value. It then sets the table name and disables
 * the factory patcher before the empty user hook runs. Collections are typed to
 * ISalarieContratTravailDSNHistorique.
 */
using System;
using Valdera.Kernel.Meta;
using AlteTra.Model.Outils;
using System.Resources;

namespace AlteTra.Model.DeclarationDSN
{
		
	[Serializable]
	public abstract class SalarieContratTravailDSNHistoriqueModel : HistoriqueModel
	{
		
		public readonly UbiProperty SalarieContratTravailDSNProperty;
		
		private void ConstructorUserCode()
		{
		}
		
		protected SalarieContratTravailDSNHistoriqueModel(UbiBaseWorld world, Type type, string name)
			: base(world, type, name, "SalarieContratTravailDSNHistorique")
		{
			#region Properties construction
			
			SalarieContratTravailDSNProperty = new UbiProperty(this, "SalarieContratTravailDSN", UbiBaseObject.DefaultDomain, "ISalarieContratTravailDSN.IdxPrimaryKey(IdObjetPaie)", UbiProperty.Flags.ReadOnly);
			
			#endregion
			
			TableName = "SalarieContratTravailDSNHistorique";
			CanHaveFactoryPatcher = false;
			ConstructorUserCode();
		}
		
		public new Valdera.Kernel.Collections.UbiList<ISalarieContratTravailDSNHistorique> NewCollection()
		{
			// The cast to UbiDomain calls the parameterless NewCollection declared there. Calling
			// it on this would reach this same hiding method again and recurse.
			return (Valdera.Kernel.Collections.UbiList<ISalarieContratTravailDSNHistorique>) ((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
		}
		
		public override Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new Valdera.Kernel.Collections.UbiList<ISalarieContratTravailDSNHistorique>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		
		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.DeclarationDSN.ISalarieContratTravailDSNHistorique";
		}
		
		public override System.Resources.ResourceManager GetResourceManager()
		{
			return global::AlteTra.Model.DeclarationDSN.DeclarationDSNBaseStrings.ResourceManager;
		}
	}
}
