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
    /// Représente une période au sein du contrat (balise ORGANISME PRINCIPAL).
    /// </summary>
	[Serializable()]
	public abstract class DADSUSalarieContratOrganismePeriodeModel : PaieTransactableModel
	{
		#region Properties declaration
		/// <summary>
		/// Declaration for property IdDADSUSalariePeriodeActivite
		/// </summary>
		public readonly UbiProperty IdDADSUSalariePeriodeActiviteProperty;
		/// <summary>
		/// Declaration for property IdDADSUSalarieContratOrganisme
		/// </summary>
		public readonly UbiProperty IdDADSUSalarieContratOrganismeProperty;
		/// <summary>
		/// Declaration for property DADSUSalarieContratOrganisme
		/// </summary>
		public readonly UbiProperty DADSUSalarieContratOrganismeProperty;
		/// <summary>
		/// Declaration for property DADSUSalariePeriodeActivite
		/// </summary>
		public readonly UbiProperty DADSUSalariePeriodeActiviteProperty;
		/// <summary>
		/// Index by contract, behind the contract's DADSUSalarieContratOrganismePeriodes
		/// </summary>
		public readonly UbiIndex IdxContratIndex;
		#endregion

		#region Constructor
		/// <summary>
		/// Constructor for DADSUSalarieContratOrganismePeriodeModel
		/// </summary>
		/// <param name="world"></param>
		/// <param name="type"></param>
		/// <param name="name"></param>
		protected DADSUSalarieContratOrganismePeriodeModel(UbiBaseWorld world, Type type, string name) : base(world, type, name, "DADSUSalarieContratOrganismePeriode")
		{
			#region Initialization of local properties

			IdDADSUSalariePeriodeActiviteProperty = new UbiProperty(this, "IdDADSUSalariePeriodeActivite", UbiGuid.DefaultDomain, UbiProperty.Flags.PropertyMandatory);
			IdDADSUSalarieContratOrganismeProperty = new UbiProperty(this, "IdDADSUSalarieContratOrganisme", UbiGuid.DefaultDomain, UbiProperty.Flags.PropertyMandatory);
			// Link back to the owning contract, which holds these periods in its owned
			// DADSUSalarieContratOrganismePeriodes collection.
			DADSUSalarieContratOrganismeProperty = new UbiProperty(this, "DADSUSalarieContratOrganisme", UbiBaseObject.DefaultDomain, "IDADSUSalarieContratOrganisme.IdxPrimaryKey(IdDADSUSalarieContratOrganisme)", UbiProperty.Flags.PropertyMandatory);
			// Mandatory link to the activity period being covered, resolved from
			// IdDADSUSalariePeriodeActivite.
			DADSUSalariePeriodeActiviteProperty = new UbiProperty(this, "DADSUSalariePeriodeActivite", UbiBaseObject.DefaultDomain, "IDADSUSalariePeriodeActivite.IdxPrimaryKey(IdDADSUSalariePeriodeActivite)", UbiProperty.Flags.PropertyMandatory);
			#endregion

			#region Initialization of object
			// Secondary key (activity period, contract): an activity period is tied to a given
			// contract at most once. The activity period comes first; the parent contract's
			// collection looks records up by its InstanceId through IdxContrat.
			MakeSecondaryKey(new UbiProperty[]{ IdDADSUSalariePeriodeActiviteProperty, IdDADSUSalarieContratOrganismeProperty }, true);
			IdxContratIndex = new UbiIndex(this, "IdxContrat", new UbiProperty[]{ IdDADSUSalarieContratOrganismeProperty, InstanceIdProperty }, true, false, string.Empty, true);
			// Both id columns are declared to refer to an IPaieTransactable InstanceId.
			IdDADSUSalariePeriodeActiviteProperty.PropertyReferences = new UbiPropertyThunk[]{ new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId"), };
			IdDADSUSalarieContratOrganismeProperty.PropertyReferences = new UbiPropertyThunk[]{ new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId"), };
			TableName = "DADSUSalarieContratOrganismePeriode";
			CanHaveFactoryPatcher = false;
			
			#endregion

			ConstructorUserCode();
		}
		#endregion

		#region Base Public methods implementation and Indirection properties
		/// <summary>
		/// The cast holds because the override below always builds
		/// UbiList&lt;IDADSUSalarieContratOrganismePeriode&gt;.
		/// </summary>
		public new UbiList<IDADSUSalarieContratOrganismePeriode> NewCollection()
		{
			return (UbiList<IDADSUSalarieContratOrganismePeriode>)base.NewCollection();
		}

		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IDADSUSalarieContratOrganismePeriode>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.DeclarationDADSU.IDADSUSalarieContratOrganismePeriode";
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
