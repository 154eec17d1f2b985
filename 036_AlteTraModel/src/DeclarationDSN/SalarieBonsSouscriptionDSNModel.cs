/*
 * Defines a model for a record tied to one employee by a required MatriculeSalarie and optional
 * NIR and NTT identifiers. It holds a required DSN date, a required title count and activity
 * duration, required acquisition price and unit value, and an optional gain fraction and
 * acquisition date. Unlike the other models in this namespace, the constructor declares no index
 * and no secondary key; it only builds the properties and sets the table name. Collections and
 * registration use ISalarieBonsSouscriptionDSN.
 */
using System;
using System.Xml.Serialization;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Security.Model;
namespace AlteTra.Model.DeclarationDSN
{
	#region User code block (attributs et loadFromQuery : userCodeClasse)
	#endregion

	/// <summary>
	/// Summary description for AlteTra.Model.DeclarationDSN.SalarieBonsSouscriptionDSNModel.
	/// </summary>
	[Serializable]
	public abstract class SalarieBonsSouscriptionDSNModel : global::AlteTra.Model.Main.PaieTransactableModel
	{
		/// <summary>
		/// Required Int32, like DureeExerciceActivite.
		/// </summary>
		public readonly UbiProperty NombreTitresProperty;
		/// <summary>
		/// PrixAcquisitionTitres and ValeurUnitaireTitres are required decimals. FractionGain uses
		/// the same domain settings except the third Make argument, and it is optional.
		/// </summary>
		public readonly UbiProperty PrixAcquisitionTitresProperty;
		public readonly UbiProperty ValeurUnitaireTitresProperty;
		public readonly UbiProperty FractionGainProperty;
		public readonly UbiProperty DateAcquisitionTitresProperty;
		public readonly UbiProperty DureeExerciceActiviteProperty;
		/// <summary>
		/// IdentifiantNIR is built with size 15, while IdentifiantNTT uses 40. Both are optional.
		/// </summary>
		public readonly UbiProperty IdentifiantNIRProperty;
		public readonly UbiProperty IdentifiantNTTProperty;
		/// <summary>
		/// The only required string property, so every record needs an employee identifier even
		/// when neither NIR nor NTT is given.
		/// </summary>
		public readonly UbiProperty MatriculeSalarieProperty;
		public readonly UbiProperty DateDSNProperty;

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
		/// No MakeSecondaryKey call appears here, so nothing in this model stops two records from
		/// having the same values. ConstructorUserCode still runs after all properties exist.
		/// </summary>
		protected SalarieBonsSouscriptionDSNModel (UbiBaseWorld world, System.Type type, string name)
			: base (world, type, name, "SalarieBonsSouscriptionDSN")
		{
			// Properties
			this.NombreTitresProperty = new UbiProperty(this, "NombreTitres", UbiInteger.Int32Domain, UbiProperty.Flags.NotNullable);
			this.PrixAcquisitionTitresProperty = new UbiProperty(this, "PrixAcquisitionTitres", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.NotNullable);
			this.ValeurUnitaireTitresProperty = new UbiProperty(this, "ValeurUnitaireTitres", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.NotNullable);
			this.FractionGainProperty = new UbiProperty(this, "FractionGain", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
			// Optional date, while DateDSN below is required.
			this.DateAcquisitionTitresProperty = new UbiProperty(this, "DateAcquisitionTitres", UbiDate.DefaultDomain);
			this.DureeExerciceActiviteProperty = new UbiProperty(this, "DureeExerciceActivite", UbiInteger.Int32Domain, UbiProperty.Flags.NotNullable);
			this.IdentifiantNIRProperty = new UbiProperty(this, "IdentifiantNIR", UbiString.Domain.Make(15, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.None, false, true));
			this.IdentifiantNTTProperty = new UbiProperty(this, "IdentifiantNTT", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.None, false, true));
			this.MatriculeSalarieProperty = new UbiProperty(this, "MatriculeSalarie", UbiString.Domain.Make(20, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.NotNullable);
			this.DateDSNProperty = new UbiProperty(this, "DateDSN", UbiDate.DefaultDomain, UbiProperty.Flags.NotNullable);

			// Matches the name given to the base constructor.
			this.TableName = "SalarieBonsSouscriptionDSN";
			CanHaveFactoryPatcher = false;


			ConstructorUserCode();
		}

		// Collection
		/// <summary>
		/// Create a new empty or default collection
		/// </summary>
		public new UbiList<global::AlteTra.Model.DeclarationDSN.ISalarieBonsSouscriptionDSN> NewCollection()
		{
			// The as cast yields null if the base returns another collection type.
			return base.NewCollection() as UbiList<global::AlteTra.Model.DeclarationDSN.ISalarieBonsSouscriptionDSN>;
		}
		public override UbiCollection NewCollection (object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			// Builds the ISalarieBonsSouscriptionDSN list owned by this model, forwarding every
			// argument.
			return new UbiList<global::AlteTra.Model.DeclarationDSN.ISalarieBonsSouscriptionDSN> (this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		protected override string GetDefaultRegistrationKey ()
		{
			// Full name of the interface used as the collections' element type.
			return "AlteTra.Model.DeclarationDSN.ISalarieBonsSouscriptionDSN";
		}

		#region Méthodes à patcher

		public override System.Resources.ResourceManager GetResourceManager()
		{
			// Every model in this namespace shares the DeclarationDSNBaseStrings resources.
			return global::AlteTra.Model.DeclarationDSN.DeclarationDSNBaseStrings.ResourceManager;
		}

		#endregion

	}
}
