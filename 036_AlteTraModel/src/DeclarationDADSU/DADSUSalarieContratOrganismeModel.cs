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
    /// Représente un contrat de la balise organisme principal.
    /// </summary>
	[Serializable()]
	public abstract class DADSUSalarieContratOrganismeModel : PaieTransactableModel
	{
		#region Properties declaration
		/// <summary>
		/// Declaration for property DateDebut
		/// </summary>
		public readonly UbiProperty DateDebutProperty;
		/// <summary>
		/// Declaration for property DateFin
		/// </summary>
		public readonly UbiProperty DateFinProperty;
		/// <summary>
		/// Déclaration de la propriété Declare
		/// </summary>
		public readonly UbiProperty DeclareProperty;
		/// <summary>
		/// Declaration for property IdDADSUSalarie
		/// </summary>
		public readonly UbiProperty IdDADSUSalarieProperty;
		/// <summary>
		/// Declaration for property IdSalarieContratExterne
		/// </summary>
		public readonly UbiProperty IdSalarieContratExterneProperty;
		/// <summary>
		/// Declaration for property DADSUSalarieContratOrganismePeriodes
		/// </summary>
		public readonly UbiProperty DADSUSalarieContratOrganismePeriodesProperty;
		/// <summary>
		/// Declaration for property DADSUSalarie
		/// </summary>
		public readonly UbiProperty DADSUSalarieProperty;
		/// <summary>
		/// Declaration for property SalarieContratExterne
		/// </summary>
		public readonly UbiProperty SalarieContratExterneProperty;
		#endregion

		#region Constructor
		/// <summary>
		/// Constructor for DADSUSalarieContratOrganismeModel
		/// </summary>
		/// <param name="world"></param>
		/// <param name="type"></param>
		/// <param name="name"></param>
		protected DADSUSalarieContratOrganismeModel(UbiBaseWorld world, Type type, string name) : base(world, type, name, "DADSUSalarieContratOrganisme")
		{
			#region Initialization of local properties

			DateDebutProperty = new UbiProperty(this, "DateDebut", UbiDate.DefaultDomain);
			DateFinProperty = new UbiProperty(this, "DateFin", UbiDate.DefaultDomain);
			// Uses the same DeclareEnum as the establishment model, written with its full
			// namespace.
			DeclareProperty = new UbiProperty(this, "Declare", UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.DeclarationDADSU.DeclareEnum), false), UbiProperty.Flags.PropertyMandatory);
			IdDADSUSalarieProperty = new UbiProperty(this, "IdDADSUSalarie", UbiGuid.DefaultDomain, UbiProperty.Flags.PropertyMandatory);
			IdSalarieContratExterneProperty = new UbiProperty(this, "IdSalarieContratExterne", UbiGuid.DefaultDomain, UbiProperty.Flags.PropertyMandatory);
			// Owned periods match on this contract's InstanceId as the first part of IdxContrat.
			// Because they are owned, they belong to this record and not to the employee.
			DADSUSalarieContratOrganismePeriodesProperty = new UbiProperty(this, "DADSUSalarieContratOrganismePeriodes", UbiCollection.DefaultDomain, "IDADSUSalarieContratOrganismePeriode.IdxContrat(InstanceId,*)", UbiProperty.Flags.PropertyOwned);
			DADSUSalarieProperty = new UbiProperty(this, "DADSUSalarie", UbiBaseObject.DefaultDomain, "IDADSUSalarie.IdxPrimaryKey(IdDADSUSalarie)", UbiProperty.Flags.PropertyMandatory);
			// Mandatory link to the external contract, resolved from IdSalarieContratExterne.
			SalarieContratExterneProperty = new UbiProperty(this, "SalarieContratExterne", UbiBaseObject.DefaultDomain, "ISalarieContratExterne.IdxPrimaryKey(IdSalarieContratExterne)", UbiProperty.Flags.PropertyMandatory);
			#endregion

			#region Initialization of object
			// Secondary key (employee, contract, start, end): the same contract can appear once
			// per distinct date range. DateDebut and DateFin are optional yet part of this key.
			MakeSecondaryKey(new UbiProperty[]{ IdDADSUSalarieProperty, IdSalarieContratExterneProperty, DateDebutProperty, DateFinProperty }, true);
			// Both id columns are declared to hold IPaieTransactable InstanceId values.
			IdDADSUSalarieProperty.PropertyReferences = new UbiPropertyThunk[]{ new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId"), };
			IdSalarieContratExterneProperty.PropertyReferences = new UbiPropertyThunk[]{ new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId"), };
			TableName = "DADSUSalarieContratOrganisme";
			CanHaveFactoryPatcher = false;
			
			#endregion

			ConstructorUserCode();
		}
		#endregion

		#region Base Public methods implementation and Indirection properties
		/// <summary>
		/// The cast holds because the override below always builds
		/// UbiList&lt;IDADSUSalarieContratOrganisme&gt;.
		/// </summary>
		public new UbiList<IDADSUSalarieContratOrganisme> NewCollection()
		{
			return (UbiList<IDADSUSalarieContratOrganisme>)base.NewCollection();
		}

		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IDADSUSalarieContratOrganisme>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.DeclarationDADSU.IDADSUSalarieContratOrganisme";
		}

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
