/*
 * Describes the regularisation record of one CalculDonnee for one period. It has a mandatory Guid
 * pointing at the CalculDonnee, a mandatory date, a derived RubriqueDSN string, and two transient
 * collections. These collections gather the Rubrique and Variable association rows whose
 * IdCalculDonneeRegularisation equals this record's InstanceId. The constructor builds these
 * properties and a secondary key on IdCalculDonnee and PeriodeRegularisation, links IdCalculDonnee
 * to InstanceId of IPaieTransactable, then calls ConstructorUserCode.
 */
using System;
using System.Resources;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Model.Declarations
{
	[Serializable]
	public abstract class CalculDonneeRegularisationModel : PaieTransactableModel
	{
		public readonly UbiProperty IdCalculDonneeProperty;
		public readonly UbiProperty PeriodeRegularisationProperty;
		public readonly UbiProperty RubriqueDSNProperty;
		public readonly UbiProperty AssociationsCalculDonneeRubriqueRegularisationProperty;
		public readonly UbiProperty AssociationsCalculDonneeVariableRegularisationProperty;
		public readonly UbiProperty CalculDonneeProperty;
	
		protected CalculDonneeRegularisationModel(UbiBaseWorld world, Type type, string name) : base(world, type, name, "CalculDonneeRegularisation")
		{
			IdCalculDonneeProperty = new UbiProperty(this, "IdCalculDonnee", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
			PeriodeRegularisationProperty = new UbiProperty(this, "PeriodeRegularisation", UbiDate.DefaultDomain, UbiProperty.Flags.Mandatory);
			// Flagged Derived and marked with SetIsResult. Its string domain is made from 100
			// alone, unlike the case-insensitive string properties of the association models.
			RubriqueDSNProperty = new UbiProperty(this, "RubriqueDSN", UbiString.Domain.Make(100), UbiProperty.Flags.Mandatory | UbiProperty.Flags.Derived | UbiProperty.Flags.NotTranslatable);
			RubriqueDSNProperty.SetIsResult();
			// Fetches association rows through their five-part secondary key. This record's
			// InstanceId fills the IdCalculDonneeRegularisation slot, and IdRubrique, Nature,
			// Unite and InstanceId are wildcards. The next line does the same for variable rows.
			AssociationsCalculDonneeRubriqueRegularisationProperty = new UbiProperty(this, "AssociationsCalculDonneeRubriqueRegularisation", UbiCollection.DefaultDomain, "IAssociationCalculDonneeRubriqueRegularisation.IdxSecondaryKey(InstanceId,*,*,*,*)", UbiProperty.Flags.Transient);
			AssociationsCalculDonneeVariableRegularisationProperty = new UbiProperty(this, "AssociationsCalculDonneeVariableRegularisation", UbiCollection.DefaultDomain, "IAssociationCalculDonneeVariableRegularisation.IdxSecondaryKey(InstanceId,*,*,*,*)", UbiProperty.Flags.Transient);
			// Unlike the references in the association models, this one uses
			// UbiBaseObject.DefaultDomain instead of a named thunk. It is found by IdCalculDonnee
			// through the ICalculDonnee primary key index.
			CalculDonneeProperty = new UbiProperty(this, "CalculDonnee", UbiBaseObject.DefaultDomain, "ICalculDonnee.IdxPrimaryKey(IdCalculDonnee)", UbiProperty.Flags.Mandatory);
			MakeSecondaryKey(new UbiProperty[] {IdCalculDonneeProperty, PeriodeRegularisationProperty}, true);
			// Must follow the creation of IdCalculDonneeProperty, since it assigns onto that
			// field. The thunk names IPaieTransactable through WorldObject.
			IdCalculDonneeProperty.PropertyReferences = new UbiPropertyThunk[] {new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")};
			TableName = "CalculDonneeRegularisation"; // NOI18N
			CanHaveFactoryPatcher = false;
			ConstructorUserCode();
		}
		
		public new UbiList<ICalculDonneeRegularisation> NewCollection() => (UbiList<ICalculDonneeRegularisation>) base.NewCollection();

		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) 
			=> new UbiList<ICalculDonneeRegularisation>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		protected override string GetDefaultRegistrationKey() => "AlteTra.Model.Declarations.ICalculDonneeRegularisation";

		public override ResourceManager GetResourceManager() => DeclarationsBaseStrings.ResourceManager;		

		#region User Code Section
		//Add your code wherever you need
		private void ConstructorUserCode()
		{
		}
		#endregion
	}
}
