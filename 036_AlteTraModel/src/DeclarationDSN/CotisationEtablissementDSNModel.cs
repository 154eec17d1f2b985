/*
 * Describes a record tied to an establishment, a caisse and an external contract by three required
 * Guids, each also resolved to an object through a primary-key index expression. It holds a period
 * given by start and end dates, a declaration date, a fraction number that defaults to 1,
 * enum-typed regime and periodicity, codes, and decimal amounts of which only MontantCotisation is
 * required. The constructor builds properties, one single-column index per Guid, and a secondary
 * key over the three Guids plus the inherited InstanceId. It then marks each Guid as an
 * IPaieTransactable InstanceId and sets the table name. Collections and registration use
 * ICotisationEtablissementDSN.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Security.Model;
using AlteTra.Model.DeclarationDSN;
namespace AlteTra.Model.DeclarationDSN
{
	#region User code block (attributs et loadFromQuery : userCodeClasse)
	#endregion

	/// <summary>
	/// Summary description for AlteTra.Model.DeclarationDSN.CotisationEtablissementDSNModel.
	/// </summary>
	[Serializable]
	public abstract class CotisationEtablissementDSNModel : global::AlteTra.Model.Main.PaieTransactableModel
	{
		/// <summary>
		/// Required Guid used by EtablissementIndex, the secondary key and EtablissementProperty.
		/// </summary>
		public readonly UbiProperty IdEtablissementProperty;
		public readonly UbiProperty NumeroFractionProperty;
		public readonly UbiProperty RegimeProperty;
		/// <summary>
		/// Required Guid used by ContratExterneIndex, the secondary key and
		/// EtablissementContratExterneProperty.
		/// </summary>
		public readonly UbiProperty IdContratExterneProperty;
		public readonly UbiProperty DateDebutPeriodeProperty;
		public readonly UbiProperty DateFinPeriodeProperty;
		public readonly UbiProperty MontantCotisationProperty;
		public readonly UbiProperty CodeCotisationProperty;
		public readonly UbiProperty DateDeDeclarationProperty;
		/// <summary>
		/// Required Guid used by CaisseIndex, the secondary key and CaisseExterneProperty, whose
		/// name differs from this one.
		/// </summary>
		public readonly UbiProperty IdCaisseProperty;
		public readonly UbiProperty PeriodicitePaiementProperty;
		public readonly UbiProperty CodeCTPProperty;
		public readonly UbiProperty QualifiantProperty;
		/// <summary>
		/// MontantAssiette and MontantCTP are the only amounts without NotNullable, so either may
		/// be empty.
		/// </summary>
		public readonly UbiProperty MontantAssietteProperty;
		public readonly UbiProperty MontantCTPProperty;
		public readonly UbiProperty CaisseExterneProperty;
		public readonly UbiProperty EtablissementProperty;
		public readonly UbiProperty EtablissementContratExterneProperty;
		/// <summary>
		/// Each of the three indexes covers a single Guid column, so records can be looked up by
		/// any one of establishment, caisse or contract.
		/// </summary>
		public readonly UbiIndex EtablissementIndex;
		public readonly UbiIndex CaisseIndex;
		public readonly UbiIndex ContratExterneIndex;

		private void ConstructorUserCode()
		{
			#region Constructor User Code (userCodeConstructor)
			#endregion
		}

		#region Code que l'utilisateur peut rajouter pour patcher les méthodes internes du model (userCodeLoadFromReader)
		#endregion

		#region Code que l'utilisateur peut rajouter pour patcher les méthodes internes du model (userCodeLoadUpdate)
		#endregion

		#region Code que l'utilisateur peut rajouter pour patcher les méthodes internes du model (userCodeLoadDelete)
		#endregion

		#region Code que l'utilisateur peut rajouter pour patcher les méthodes internes du model (userCodeLoadDefaultValue)
		#endregion

		#region Code que l'utilisateur peut rajouter pour patcher les méthodes internes du model (userCodeLoadQuery)
		#endregion

		#region Code que l'utilisateur peut rajouter pour patcher les méthodes internes du model (userCodeGetCopy)
		#endregion

		/// <summary>
		/// Because the secondary key ends with the inherited InstanceId, two records with the same
		/// caisse, establishment and contract still have different key values whenever their
		/// InstanceId differs. ConstructorUserCode runs after every field is set.
		/// </summary>
		protected CotisationEtablissementDSNModel (UbiBaseWorld world, System.Type type, string name)
			: base (world, type, name, "CotisationEtablissementDSN")
		{
			// Properties
			this.IdEtablissementProperty = new UbiProperty(this, "IdEtablissement", UbiGuid.DefaultDomain, UbiProperty.Flags.NotNullable);
			this.NumeroFractionProperty = new UbiProperty(this, "NumeroFraction", UbiInteger.Int32Domain, UbiProperty.Flags.NotNullable);
			// New records start with NumeroFraction 1 when no value is given.
			this.NumeroFractionProperty.DefaultValue = 1;
			// Regime is the only enum without NotNullable. Its domain is made with true where
			// PeriodicitePaiement passes false.
			this.RegimeProperty = new UbiProperty(this, "Regime", UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.DeclarationDSN.RegimeDeclarationDSN), true));
			this.IdContratExterneProperty = new UbiProperty(this, "IdContratExterne", UbiGuid.DefaultDomain, UbiProperty.Flags.NotNullable);
			this.DateDebutPeriodeProperty = new UbiProperty(this, "DateDebutPeriode", UbiDate.DefaultDomain, UbiProperty.Flags.NotNullable);
			this.DateFinPeriodeProperty = new UbiProperty(this, "DateFinPeriode", UbiDate.DefaultDomain, UbiProperty.Flags.NotNullable);
			this.MontantCotisationProperty = new UbiProperty(this, "MontantCotisation", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.NotNullable);
			// CodeCotisation is required, whereas CodeCTP and Qualifiant below are optional and
			// pass two extra arguments to Make.
			this.CodeCotisationProperty = new UbiProperty(this, "CodeCotisation", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.NotNullable);
			this.DateDeDeclarationProperty = new UbiProperty(this, "DateDeDeclaration", UbiDate.DefaultDomain, UbiProperty.Flags.NotNullable);
			this.IdCaisseProperty = new UbiProperty(this, "IdCaisse", UbiGuid.DefaultDomain, UbiProperty.Flags.NotNullable);
			this.PeriodicitePaiementProperty = new UbiProperty(this, "PeriodicitePaiement", UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.DeclarationDSN.PeriodiciteDSN), false), UbiProperty.Flags.NotNullable);
			this.CodeCTPProperty = new UbiProperty(this, "CodeCTP", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.None, false, true));
			this.QualifiantProperty = new UbiProperty(this, "Qualifiant", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.None, false, true));
			this.MontantAssietteProperty = new UbiProperty(this, "MontantAssiette", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
			this.MontantCTPProperty = new UbiProperty(this, "MontantCTP", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
			// Looks up ICaisseExterne with IdCaisse, not with a column named IdCaisseExterne as in
			// CaisseExterneParametrageVersementModel.
			this.CaisseExterneProperty = new UbiProperty(this, "CaisseExterne", UbiBaseObject.DefaultDomain, "ICaisseExterne.IdxPrimaryKey(IdCaisse)", UbiProperty.Flags.NotNullable);
			this.EtablissementProperty = new UbiProperty(this, "Etablissement", UbiBaseObject.DefaultDomain, "IEtablissement.IdxPrimaryKey(IdEtablissement)", UbiProperty.Flags.NotNullable);
			// Resolves IEtablissementContratExterne from IdContratExterne, so that Guid must match
			// that interface's primary key.
			this.EtablissementContratExterneProperty = new UbiProperty(this, "EtablissementContratExterne", UbiBaseObject.DefaultDomain, "IEtablissementContratExterne.IdxPrimaryKey(IdContratExterne)", UbiProperty.Flags.NotNullable);

			// Indices
			this.EtablissementIndex = new UbiIndex(this, "Etablissement", new UbiProperty[] { this.IdEtablissementProperty}, false, true, "", true);
			this.CaisseIndex = new UbiIndex(this, "Caisse", new UbiProperty[] { this.IdCaisseProperty}, false, true, "", true);
			this.ContratExterneIndex = new UbiIndex(this, "ContratExterne", new UbiProperty[] { this.IdContratExterneProperty}, false, true, "", true);

			// keys
			MakeSecondaryKey (new UbiProperty[] { this.IdCaisseProperty,  this.IdEtablissementProperty,  this.IdContratExterneProperty,  base.InstanceIdProperty }, true);

			// AssociatedInfos
			this.IdEtablissementProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId") };
			// The same InstanceId reference is attached to all three Guid columns, so each one
			// holds the InstanceId of an IPaieTransactable object.
			this.IdContratExterneProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId") };
			this.IdCaisseProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId") };

			// Equal to the name given to the base constructor.
			this.TableName = "CotisationEtablissementDSN";
			CanHaveFactoryPatcher = false;


			ConstructorUserCode();
		}

		// Collection
		/// <summary>
		/// Create a new empty or default collection
		/// </summary>
		public new UbiList<global::AlteTra.Model.DeclarationDSN.ICotisationEtablissementDSN> NewCollection()
		{
			// The as cast gives null instead of an exception if the base returns a collection of
			// another type.
			return base.NewCollection() as UbiList<global::AlteTra.Model.DeclarationDSN.ICotisationEtablissementDSN>;
		}
		public override UbiCollection NewCollection (object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			// Builds the typed list owned by this model from the forwarded arguments.
			return new UbiList<global::AlteTra.Model.DeclarationDSN.ICotisationEtablissementDSN> (this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		protected override string GetDefaultRegistrationKey ()
		{
			// Must name the interface used as the collections' element type.
			return "AlteTra.Model.DeclarationDSN.ICotisationEtablissementDSN";
		}

		#region Méthodes à patcher

		public override System.Resources.ResourceManager GetResourceManager()
		{
			// Shared DeclarationDSNBaseStrings resources, as in every model of this namespace.
			return global::AlteTra.Model.DeclarationDSN.DeclarationDSNBaseStrings.ResourceManager;
		}

		#endregion

	}
}
