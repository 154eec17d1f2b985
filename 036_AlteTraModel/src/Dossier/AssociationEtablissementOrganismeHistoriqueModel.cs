/*
 * Defines the metadata for records that pair an establishment id, and the establishment it
 * resolves to, with a mandatory organismes text, a mandatory start date and an optional
 * end-of-validity date. The constructor builds each property descriptor, then the index and
 * secondary key that take those descriptors as arrays, then links the establishment id to a
 * reference, names the table and runs an empty hook. The typed NewCollection and its override
 * together yield UbiList collections of IAssociationEtablissementOrganismeHistorique.
 */
using System;
using Valdera.Script.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel;
using Valdera.Kernel.Core;
using AlteTra.Model.Main;

namespace AlteTra.Model.Dossier
{
	[System.Serializable]
	public abstract class AssociationEtablissementOrganismeHistoriqueModel : AlteTra.Model.Main.PaieTransactableModel
	{
		public readonly Valdera.Kernel.Meta.UbiProperty OrganismesProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty DateDebutProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty DateFinValiditeProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty IdEtablissementProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty EtablissementProperty;
		/// <summary>
		/// Indexes IdEtablissement alone, separately from the secondary key built in the
		/// constructor, which pairs the id with DateFinValidite.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiIndex IdxEtablissementIndex;

		protected AssociationEtablissementOrganismeHistoriqueModel(Valdera.Kernel.Meta.UbiBaseWorld world, System.Type type, string name) : base(world, type, name, "AssociationEtablissementOrganismeHistorique")
		{
			// Organismes is compared ignoring case, so two values that differ only in letter case
			// compare equal; it can hold up to 8000 characters.
			OrganismesProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Organismes", Valdera.Kernel.Core.UbiString.Domain.Make(8000, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.IgnoreCase, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.DbCharacterSet), Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			DateDebutProperty = new Valdera.Kernel.Meta.UbiProperty(this, "DateDebut", Valdera.Kernel.DateTime.UbiDate.DefaultDomain, Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			DateFinValiditeProperty = new Valdera.Kernel.Meta.UbiProperty(this, "DateFinValidite", Valdera.Kernel.DateTime.UbiDate.DefaultDomain);
			IdEtablissementProperty = new Valdera.Kernel.Meta.UbiProperty(this, "IdEtablissement", Valdera.Kernel.Core.UbiGuid.DefaultDomain, Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			// Etablissement carries an expression that looks up IEtablissement through
			// IdxPrimaryKey, with IdEtablissement as its argument, so it depends on the id
			// property declared just above.
			EtablissementProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Etablissement", Valdera.Kernel.Meta.UbiBaseObject.DefaultDomain, "IEtablissement.IdxPrimaryKey(IdEtablissement)", Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			// The index and the secondary key must come after the properties they list: readonly
			// fields stay null until assigned, so reordering would put null entries in these
			// arrays.
			IdxEtablissementIndex = new Valdera.Kernel.Meta.UbiIndex(this, "IdxEtablissement", new Valdera.Kernel.Meta.UbiProperty[] { IdEtablissementProperty }, false, true, "", true);
			base.MakeSecondaryKey(new Valdera.Kernel.Meta.UbiProperty[] { IdEtablissementProperty, DateFinValiditeProperty }, true);
 			// Declares IdEtablissement as referring to InstanceId of IPaieTransactable, through a
 			// thunk resolved against WorldObject.
 			IdEtablissementProperty.PropertyReferences = new Valdera.Kernel.Meta.UbiPropertyThunk[] {
				new Valdera.Kernel.Meta.UbiPropertyThunk(WorldObject,"IPaieTransactable","InstanceId")};

			TableName = "AssociationEtablissementOrganismeHistorique";
			CanHaveFactoryPatcher = false;
			ConstructorUserCode();
		}

		/// <summary>
		/// Hides the base NewCollection with a typed return; the explicit cast throws
		/// InvalidCastException if the base call yields any other collection type.
		/// </summary>
		public new Valdera.Kernel.Collections.UbiList<IAssociationEtablissementOrganismeHistorique> NewCollection()
		{
			return (Valdera.Kernel.Collections.UbiList<IAssociationEtablissementOrganismeHistorique>) base.NewCollection();
		}

		/// <summary>
		/// Builds the typed list and passes every argument through unchanged.
		/// </summary>
		public override Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new Valdera.Kernel.Collections.UbiList<IAssociationEtablissementOrganismeHistorique>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.Dossier.IAssociationEtablissementOrganismeHistorique";
		}

		public override System.Resources.ResourceManager GetResourceManager()
		{
			return DossierBaseStrings.ResourceManager;
		}

		/// <summary>
		/// Empty hook, called as the last constructor step, so any code placed here sees every
		/// descriptor, the table name and the factory-patcher flag already set.
		/// </summary>
		private void ConstructorUserCode()
		{
		}
	}
}
