/*
 * Defines the metadata of a record that ties one DADSU to one DADSU establishment. It holds two
 * mandatory GUID keys and the object links resolved from them, the establishment code and company
 * name, Declare and NePasEnvoyer, and an owned collection of DADSUHonoraires. The constructor
 * creates every property first and then the index and secondary key, because those take the
 * property instances already built. The two indirection methods expose the record as a two-way
 * link: the establishment side by default, the DADSU side when reversed. The collection,
 * registration and resource methods return the typed list, the interface key and the shared
 * DeclarationDADSU strings.
 */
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
	/// Représente un établissement de la DADSU.
	/// </summary>
	[Serializable()]
	public abstract class DADSUEtablissementModel : PaieTransactableModel, IUbiIndirectionFactory, IUbiExtendedIndirectionFactory
	{
		#region Properties declaration
		/// <summary>
		/// Declaration for property IdDADSU
		/// </summary>
		public readonly UbiProperty IdDADSUProperty;
		/// <summary>
		/// Declaration for property IdEtablissementDADSU
		/// </summary>
		public readonly UbiProperty IdEtablissementDADSUProperty;
		/// <summary>
		/// Declaration for property Declare
		/// </summary>
		public readonly UbiProperty DeclareProperty;
		/// <summary>
		/// Declaration for property CodeEtablissement
		/// </summary>
		public readonly UbiProperty CodeEtablissementProperty;
		/// <summary>
		/// Declaration for property RaisonSocialeEtablissement
		/// </summary>
		public readonly UbiProperty RaisonSocialeEtablissementProperty;
		/// <summary>
		/// Declaration for property NePasEnvoyer
		/// </summary>
		public readonly UbiProperty NePasEnvoyerProperty;
		/// <summary>
		/// Declaration for property EtablissementDADSU
		/// </summary>
		public readonly UbiProperty EtablissementDADSUProperty;
		/// <summary>
		/// Declaration for property DADSU
		/// </summary>
		public readonly UbiProperty DADSUProperty;
		/// <summary>
		/// Declaration for property DADSUHonoraires
		/// </summary>
		public readonly UbiProperty DADSUHonorairesProperty;
		#endregion

		#region Indices declaration
		/// <summary>
		/// Indexes the same two keys as the secondary key but with the establishment id first, so
		/// lookups can start from the establishment side; the secondary key set in the constructor
		/// starts from IdDADSU.
		/// </summary>
		public readonly UbiIndex ByEtablissementDADSUIndex;
		#endregion

		#region Constructor
		/// <summary>
		/// Constructor for DADSUEtablissementModel
		/// </summary>
		/// <param name="world"></param>
		/// <param name="type"></param>
		/// <param name="name"></param>
		protected DADSUEtablissementModel(UbiBaseWorld world, Type type, string name) : base(world, type, name, "DADSUEtablissement")
		{
			#region Initialization of local properties

			IdDADSUProperty = new UbiProperty(this, "IdDADSU", UbiGuid.DefaultDomain, UbiProperty.Flags.PropertyMandatory);
			IdEtablissementDADSUProperty = new UbiProperty(this, "IdEtablissementDADSU", UbiGuid.DefaultDomain, UbiProperty.Flags.PropertyMandatory);
			DeclareProperty = new UbiProperty(this, "Declare", UbiCSharpEnum.Domain.MakeDomain(typeof(DeclareEnum), false), UbiProperty.Flags.PropertyMandatory);
			// CodeEtablissement and RaisonSocialeEtablissement both carry GdprOccult and are
			// marked as results twice, through the flags and through SetIsResult; the code is
			// mandatory with at most 40 characters, the company name optional with at most 100.
			CodeEtablissementProperty = new UbiProperty(this, "CodeEtablissement", UbiString.Domain.Make(40,UbiString.Domain.CmpEnum.Ignore,UbiString.Domain.CharConstraintEnum.NoConstraint), UbiProperty.Flags.PropertyResult | UbiProperty.Flags.GdprOccult | UbiProperty.Flags.PropertyMandatory);
			CodeEtablissementProperty.SetIsResult();
			RaisonSocialeEtablissementProperty = new UbiProperty(this, "RaisonSocialeEtablissement", UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.Ignore,UbiString.Domain.CharConstraintEnum.NoConstraint, false, true), UbiProperty.Flags.GdprOccult | UbiProperty.Flags.PropertyResult);
			RaisonSocialeEtablissementProperty.SetIsResult();
			NePasEnvoyerProperty = new UbiProperty(this, "NePasEnvoyer", UbiBoolean.DefaultDomain, UbiProperty.Flags.PropertyMandatory);
			// Both object links resolve through the target interface's primary-key index, fed by
			// the matching GUID column, so IdEtablissementDADSU and IdDADSU must be set for
			// EtablissementDADSU and DADSU to resolve.
			EtablissementDADSUProperty = new UbiProperty(this, "EtablissementDADSU", new UbiDomainThunk("AlteTra.Model.DeclarationDADSU.IEtablissementDADSU"), "IEtablissementDADSU.IdxPrimaryKey(IdEtablissementDADSU)", UbiProperty.Flags.PropertyResult | UbiProperty.Flags.PropertyMandatory);
			DADSUProperty = new UbiProperty(this, "DADSU", new UbiDomainThunk("AlteTra.Model.DeclarationDADSU.IDADSU"), "IDADSU.IdxPrimaryKey(IdDADSU)", UbiProperty.Flags.PropertyResult | UbiProperty.Flags.PropertyMandatory);
			// Owned fee records are matched on this record's InstanceId as the first part of their
			// secondary key.
			DADSUHonorairesProperty = new UbiProperty(this, "DADSUHonoraires", UbiCollection.DefaultDomain, "IDADSUHonoraire.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.PropertyOwned);
			#endregion
			#region Initialization of local indices
			// Built after the properties because it takes their instances; if this ran earlier,
			// the array would hold null entries.
			ByEtablissementDADSUIndex = new UbiIndex(this, "ByEtablissementDADSU", new UbiProperty[]{ IdEtablissementDADSUProperty, IdDADSUProperty} , true, true, "", true);
			#endregion

			#region Initialization of object
			MakeSecondaryKey(new UbiProperty[]{ IdDADSUProperty, IdEtablissementDADSUProperty }, true);
			TableName = "DADSUEtablissement";
			CanHaveFactoryPatcher = false;
			
			#endregion


			ConstructorUserCode();
		}
		#endregion

		#region Base Public methods implementation and Indirection properties
		/// <summary>
		/// Works in step with GetIndirectionPKProperties: false gives the establishment link keyed
		/// by IdEtablissementDADSU, and true gives the DADSU link keyed by IdDADSU; changing one
		/// method without the other would pair a link with the wrong key.
		/// </summary>
		public UbiProperty GetIndirectionProperty(bool reverse)
		{
			if(!reverse) return EtablissementDADSUProperty;
			else return DADSUProperty;
		}

		public UbiProperty[] GetIndirectionPKProperties(bool reverse)
		{
			if(reverse) return new UbiProperty[] { IdDADSUProperty };
			else return new UbiProperty[] { IdEtablissementDADSUProperty };
		}


		public new UbiList<IDADSUEtablissement> NewCollection()
		{
			return (UbiList<IDADSUEtablissement>)base.NewCollection();
		}

		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IDADSUEtablissement>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.DeclarationDADSU.IDADSUEtablissement";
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
