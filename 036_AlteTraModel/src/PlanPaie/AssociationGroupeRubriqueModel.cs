using System;

using DateTime = System.DateTime;

using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using AlteTra.Model.Main;
using Valdera.Script;
using System.Resources;

namespace AlteTra.Model.PlanPaie
{
	#region Model AssociationGroupeRubriqueModel 
	/// <summary>
	/// Lien entre des rubriques et un groupe de variables donnes.
	/// </summary>
	[Serializable]
	public abstract class AssociationGroupeRubriqueModel : PaieTransactableModel,
	IUbiExtendedIndirectionFactory, IUbiIndirectionFactory
	{

		#region Property declarations 
		/// <summary>
		/// IdGroupeVariable - primary key - mandatory *required*
		/// </summary>
		public readonly UbiProperty IdGroupeVariableProperty;
		/// <summary>
		/// IdRubrique - mandatory *required*
		/// </summary>
		public readonly UbiProperty IdRubriqueProperty;
		/// <summary>
		/// Ordre - mandatory *required*
		/// </summary>
		public readonly UbiProperty OrdreProperty;
		/// <summary>
		/// Rubrique - mandatory *required*
		/// </summary>
		public readonly UbiProperty RubriqueProperty;
		/// <summary>
		/// Groupe - mandatory *required*
		/// </summary>
		public readonly UbiProperty GroupeProperty;
		#endregion

		#region Index declarations 
		/// <summary>
		/// ByRubrique - unique ordering
		/// </summary>
		public readonly UbiIndex ByRubriqueIndex;
		#endregion

		// Possibilité de surdéfinir des membres avant que les paquets soient entièrement
		// initialisés. Á utiliser avec modération et seulement si nécessaire.
		private void ConstructorUserCode ()
		{
		}

		/// <summary>
		/// Properties and the index must be built before the keys, since MakeSecondaryKey and the
		/// index take these property instances.
		/// </summary>
		protected AssociationGroupeRubriqueModel (UbiBaseWorld world, System.Type type, System.String name) : 
		base(world, type, name, "AssociationGroupeRubrique") 
		{
			#region Property constructions
			IdGroupeVariableProperty = new UbiProperty(
			this, "IdGroupeVariable", UbiGuid.DefaultDomain, 
			(UbiProperty.Flags)(0L | ((long)UbiProperty.Flags.Required)));
			IdRubriqueProperty = new UbiProperty(
			this, "IdRubrique", UbiGuid.DefaultDomain, 
			(UbiProperty.Flags)(0L | ((long)UbiProperty.Flags.Required)));
			OrdreProperty = new UbiProperty(
			this, "Ordre", UbiInteger.Int32Domain, 
			(UbiProperty.Flags)(0L | ((long)UbiProperty.Flags.Required)));
			// Rubrique is resolved through IdRubrique on the IRubrique primary key; the domain is
			// named by string so the target type can be resolved later.
			RubriqueProperty = new UbiProperty(
			this, "Rubrique", new UbiDomainThunk("AlteTra.Model.PlanPaie.IRubrique"), "IRubrique.IdxPrimaryKey(IdRubrique)", 
			(UbiProperty.Flags)(0L | ((long)UbiProperty.Flags.Indirection | (long)UbiProperty.Flags.Required)));
			GroupeProperty = new UbiProperty(
			this, "Groupe", new UbiDomainThunk("AlteTra.Model.PlanPaie.IGroupeVariable"), "IGroupeVariable.IdxPrimaryKey(IdGroupeVariable)", 
			(UbiProperty.Flags)(0L | ((long)UbiProperty.Flags.Indirection | (long)UbiProperty.Flags.Required)));
			#endregion

			#region Index constructions
			// ByRubrique is unique on (IdRubrique, IdGroupeVariable), giving lookup from a line
			// item to its groups.
			ByRubriqueIndex = new UbiIndex(this, "ByRubrique", new UbiProperty[] {
			IdRubriqueProperty, 
			IdGroupeVariableProperty}, 
			true, true, "", true);
			#endregion

			#region Keys constructions
			// The same pair in the opposite order forms the secondary key, so lookup by group then
			// line item also finds one link.
			MakeSecondaryKey(new UbiProperty[] {
			IdGroupeVariableProperty, 
			IdRubriqueProperty}, 
			true);
			#endregion

			#region Other settings
			TableName = "AssociationGroupeRubrique";
			CanHaveFactoryPatcher = true;
			#endregion

			// Runs last, after every property, index and key exists, so any override sees a fully
			// built model.
			ConstructorUserCode();
		}

		#region IUbiIndirectionFactory implementation 

		// Fournit une propriete d'indirection vers / depuis un IAssociationGroupeRubrique. 
		// Iterinstance deduit le sens reverse de l'ordre de la suite de proprietes
		// dans IAssociationGroupeRubrique.Indirect.   
		public UbiProperty GetIndirectionProperty (bool reverse)
		{
			// The reverse direction follows the link to the group, the forward direction to the
			// line item; this must stay consistent with GetIndirectionPKProperties.
			return (reverse) ? GroupeProperty : RubriqueProperty;
		}

		// Specifie la paire des proprietes afin d'obtenir la suite des instances
		// liees par une indirection
		public UbiProperty[] GetIndirectionPKProperties (bool reverse)
		{
			// Returns the key column on the same side as GetIndirectionProperty for the same flag.
			return reverse ? new UbiProperty[] {IdGroupeVariableProperty} : new UbiProperty[] {IdRubriqueProperty};
		}
		#endregion

		#region Collections methods 
		public new UbiList<IAssociationGroupeRubrique> NewCollection()
		{
			// The cast holds only because the override below always builds a UbiList of
			// IAssociationGroupeRubrique.
			return (UbiList<IAssociationGroupeRubrique>) base.NewCollection();
		}

		public override UbiCollection NewCollection (object[] contents, UbiExpression[] sortExpressions, System.Int32 sortBits, object[] restrictingValues, System.Boolean readOnly)
		{
			return new UbiList<IAssociationGroupeRubrique> (this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		#endregion

		protected override string GetDefaultRegistrationKey ()
		{
			// Must match the interface's full name exactly, or the registration will not line up
			// with that interface.
			return "AlteTra.Model.PlanPaie.IAssociationGroupeRubrique" ;
		}

		public override ResourceManager GetResourceManager()
		{
			return PlanPaieBaseStrings.ResourceManager;
		}
	}
	#endregion
}
